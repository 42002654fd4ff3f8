/*
 * Loads every distinct feature name for one settings id and lets the user give each one a group
 * name. On load, a background worker reads the export flags and the product-symbol column from
 * uProdukty. It then fetches the parameter list and runs one UNION query over ef.atrybutycechy and
 * ef.towar. It pairs each distinct feature name with its group stored in cechy_grupowanie. The
 * completion handler runs on the UI thread and either binds that list to the grid or reports the
 * error, by message box or, when wTle is set, to the event log. Editing a group cell writes
 * straight to cechy_grupowanie, and the search box filters the grid by feature name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing;
using ixraLio.DataNew;
using System.Linq;
using calbetro.Connection;

namespace wapro2sklep.Formatki.Wapro
{
    public class w_cechy_grupuj : Form
    {
        bool przerwij;

        /// <summary>
        /// Filled by GetEksport from uProdukty; Zaladuj reads both flags: the table-based branch
        /// needs eksParTabela and the field-based branch needs eksParPole. When both are false, the
        /// completion handler closes the form.
        /// </summary>
        bool eksParPole = false;
        bool eksParTabela = false;
        string FTPpath = string.Empty;
        string HTTPpath = string.Empty;
        /// <summary>
        /// Column used as [KOD] in the generated SQL. It is put into the query text as written,
        /// without quoting, so it must be a plain column name.
        /// </summary>
        string poleSymbol = "KOD";
        /// <summary>
        /// When true, errors and warnings go to evLog instead of message boxes, and the form closes
        /// itself after a failure.
        /// </summary>
        public bool wTle = false;
        /// <summary>
        /// m=1 dodawaj
        /// m=2 aktualizuj
        /// </summary>
        public int MetodaAktualizacji = 1;

        /// <summary>
        /// These three ids must be set before the form loads. IdUstawienia and FirmaId fill the
        /// parameter query, IdUstawienia also keys every cechy_grupowanie row, and MagazynId is
        /// only copied into the result as a constant column.
        /// </summary>
        public int IdUstawienia;
        public int FirmaId;
        public int MagazynId;


        /// <summary>
        /// Copied into every result row as the constant 1 or 0 in the czyAtrybut column.
        /// </summary>
        bool _czyAtrybut;
        public bool czyAtrybut
        {
            get { return _czyAtrybut; }
            set { _czyAtrybut = value; }
        }

        /// <summary>
        /// Copied, with single quotes doubled, into every result row as the separator column.
        /// </summary>
        string _seperatorAtrybutu;
        public string seperatorAtrybutu
        {
            get { return _seperatorAtrybutu; }
            set { _seperatorAtrybutu = value; }
        }

        /// <summary>
        /// Holds the "Wapro" table shown in the grid, plus "Parametry" and "EMO", which Zaladuj
        /// fills while it builds the list. A new DataSet replaces it on each load.
        /// </summary>
        public DataSet ds;
        string errMsg = string.Empty;

        private bralaVik.Helpers.New.EventLogHelper _evLog;
        public bralaVik.Helpers.New.EventLogHelper evLog
        {
            get { return _evLog; }
            set { _evLog = value; }
        }

        private bralaVik.Rejestry.Helpers.Produkty _uProdukty;
        public bralaVik.Rejestry.Helpers.Produkty uProdukty
        {
            get { return _uProdukty; }
            set { _uProdukty = value; }
        }

        /// <summary>
        /// ConnStr opens the plain ADO.NET connection for the source queries, while only the
        /// connection string of ConnEmo is used, to build ModelERP contexts for the group table.
        /// </summary>
        readonly string ConnStr;
        readonly SqlConnection ConnEmo;

        private HelpProvider helpProvider;
        private IContainer components = null;
        private Panel panel;
        private TableLayoutPanel tLPpro;
        private DataGridView dGProdukty;
        public Button butZapisz;
        public BackgroundWorker bWload;
        private Panel panel1;
        private Panel panel2;
        private RadioButton rBParametr;
        private Label lbSzukaj;
        private Button butSzukaj;
        private TextBox txtSzukaj;
        public ToolStripProgressBar tSPBar;
        public ToolStripStatusLabel tSSLabel;
        private StatusStrip statusStrip1;

        public w_cechy_grupuj(string connStr, SqlConnection connEmo)
        {
            InitializeComponent();
            ConnStr = connStr;
            ConnEmo = connEmo;
        }

        /// <summary>
        /// RunWorkerAsync returns at once and raises RunWorkerCompleted back on this thread, so the
        /// marquee and label set below are in place before the completion handler replaces them.
        /// </summary>
        private void w_cechy_Load(object sender, EventArgs e)
        {
            bWload.RunWorkerAsync();
            tSPBar.Style = ProgressBarStyle.Marquee;
            tSSLabel.Text = "Ładuję stany ...";

            #region Help
            // F1 on this form opens the given topic in the compiled help file.
            HelpProvider hp = new HelpProvider();
            hp.HelpNamespace = "Wapro_Instrukcja.chm";
            hp.SetHelpNavigator(this, HelpNavigator.Topic);
            hp.SetHelpKeyword(this, "wapro2emo/umwapro/dziedziczenie_cech.htm");
            #endregion
        }

        /// <summary>
        /// GetEksport must run first, because Zaladuj builds its SQL from the flags and column name
        /// it sets.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            GetEksport();
            Zaladuj();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a T-SQL string literal, for example a'b
        /// becomes a''b. Null gives an empty string through Convert.ToString.
        /// </summary>
        private static string SqlTekst(object wartosc)
        {
            return Convert.ToString(wartosc).Replace("'", "''");
        }

        /// <summary>
        /// Builds the "Wapro" table before anything can fail, so the table always exists after this
        /// call even when the try block stops early. Failures only set errMsg, which the completion
        /// handler checks.
        /// </summary>
        private void Zaladuj()
        {
            errMsg = string.Empty;
            ds = new DataSet();

            DataTable dt = new DataTable("Wapro");

            #region Kolumny

            DataColumn column = null;

            column = new DataColumn("Nazwa Cechy", typeof(System.String));
            column.AllowDBNull = true;
            // The feature name is read-only in the grid; only the group column can be edited.
            column.ReadOnly = true;
            dt.Columns.Add(column);

            column = new DataColumn("Nazwa grupy", typeof(System.String));
            column.AllowDBNull = true;
            column.ReadOnly = false;
            dt.Columns.Add(column);

            ds.Tables.Add(dt);
            #endregion

            // tworzymy na przyszłość zbiór grup - szablon do uzupełnienia
            List<Grupowanie> grupy = new List<Grupowanie>();

            try
            {
                using (SqlConnection conn = new SqlConnection(ConnStr))
                {
                    conn.Open();
                    if (conn.State == ConnectionState.Open)
                    {
                        //Pobieramy watości do zapytania
                        string query = string.Format($"{lormeVan.Get.Query.ConfigurationManager.GetWartosc((int)lormeVan.Get.Query.Enums.ConfigListWapro.SQLcolumnsABCdefPars, "")}", IdUstawienia, FirmaId);
                        SqlDataAdapter adapterParametry = new SqlDataAdapter(query, conn);
                        adapterParametry.Fill(ds, "Parametry");

                        // The first column of uwapro_ust_bazy decides whether the tabelaCechy
                        // column of the result carries "ef.atrybutycechywersje" or an empty
                        // string.
                        SqlCommand cmd = new SqlCommand { CommandText = "Select * from uwapro_ust_bazy", CommandType = CommandType.Text, Connection = conn };
                        SqlDataReader dr = cmd.ExecuteReader();

                        bool atrybutyTabelaCechyIstnieje = false;
                        while (dr.Read())
                        {
                            atrybutyTabelaCechyIstnieje = dr[0].ToString() == "to_atrybuty_cechy" ? true : false;
                        }
                        dr.Close();

                        string zapytanie = string.Empty;

                        if (ds.Tables["Parametry"].Rows.Count > 0)
                        {

                            foreach (DataRow rz in ds.Tables["Parametry"].Rows)
                            {
                                // Parametr "1" means a value kept in ef.atrybutycechy, read from
                                // the affa_ column named by poleSymbol. Rows with a null or
                                // all-blank value are dropped. Every piece ends with "UNION " so
                                // the pieces can be chained.
                                if (rz["Parametr"].ToString() == "1" && eksParTabela)
                                {
                                    zapytanie = zapytanie + 
                                        string.Format(@"select distinct
	                                            ef.atrybutycechy.affa_{0} as [KOD]
	                                            ,'{1}' as [Parametr]
	                                            ,'{2}' as [Nazwa Cechy]
	                                            ,'{3}' as [Wartość]
	                                            ,'{4}' as [ID_Ust]
	                                            ,'{5}' as [magazynId]
	                                            ,'{6}' as czyAtrybut
	                                            ,'{7}' as separator
	                                            ,'{8}' as tabelaCechy
                                            from ef.atrybutycechy
                                            left outer join ef.atrybuty on ef.atrybutycechy.affa_indeks_atrybutu = ef.atrybuty.afa_indeks
                                            left outer join ef.uniw_pozycja on ef.atrybutycechy.affa_Id_nadrzedny = ef.uniw_pozycja.uwp_id
                                            where ef.atrybutycechy.affa_{0} is not null
                                                and replace(ef.atrybutycechy.affa_{0}, ' ','')<>''
                                        UNION ", poleSymbol, SqlTekst(rz["Nazwa"]), SqlTekst(rz["Name"]), SqlTekst(rz["Wartosc"]), IdUstawienia, MagazynId, (czyAtrybut ? 1 : 0), SqlTekst(seperatorAtrybutu), atrybutyTabelaCechyIstnieje ? "ef.atrybutycechywersje" : "");
                                }
                                else if (rz["Parametr"].ToString() == "0" && eksParPole)
                                {
                                    // Parametr "0" means a value kept in a ef.towar column whose
                                    // name is "za_" plus Wartosc. For example, Wartosc "Kolor"
                                    // reads za_Kolor, cast to nvarchar(max) so every branch of the
                                    // UNION has the same type.
                                    zapytanie = zapytanie +
                                        string.Format(@"select distinct
	                                            {0} as [KOD]
	                                            ,'{1}' as [Parametr]
	                                            ,'{2}' as [Nazwa Cechy]
	                                            ,cast(za_{3} as nvarchar(max)) as [Wartość]
	                                            ,'{4}' as [ID_Ust]
	                                            ,'{5}' as [magazynId]
	                                            ,'{6}' as czyAtrybut
	                                            ,'{7}' as separator
	                                            ,'{8}' as tabelaCechy
                                            from ef.towar 
                                            where za_{3} is not null
                                            and za_{3}<>''
                                            and {0}<>''
                                        UNION ", poleSymbol, SqlTekst(rz["Nazwa"]), SqlTekst(rz["Name"]), SqlTekst(rz["Wartosc"]), IdUstawienia, MagazynId, (czyAtrybut ? 1 : 0), SqlTekst(seperatorAtrybutu), atrybutyTabelaCechyIstnieje ? "ef.atrybutycechywersje" : "");
                                }
                            }
                            
                            // Cuts the trailing "UNION " (six characters) and wraps the rest so
                            // that duplicates across branches are removed and rows are ordered by
                            // feature name first. If no parameter row matched its flag, zapytanie
                            // is empty, Length-6 is negative, Substring throws, and the catch
                            // stores the message in errMsg.
                            zapytanie = "select distinct * from (" + zapytanie.Substring(0, zapytanie.Length-6) + ") F order by [Nazwa Cechy], [KOD], [Wartość] ";

                            SqlDataAdapter adapter = new SqlDataAdapter(zapytanie, conn);
                            adapter.Fill(ds, "EMO");

                            foreach(DataRow r in ds.Tables["EMO"].Rows)
                            {
                                // Collects each trimmed feature name once, in the order of first
                                // appearance. Because the query sorts by [Nazwa Cechy], the list
                                // comes out in that order too, apart from the effect of trimming.
                                if (grupy.Where(g=> g.ParametrNazwa == r["Nazwa Cechy"].ToString().Trim()).FirstOrDefault() == null)
                                {
                                    grupy.Add(new Grupowanie
                                    {
                                        ParametrNazwa = r["Nazwa Cechy"].ToString().Trim()
                                    });
                                }
                            }
                        }
                        else
                        {
                            // Handled here instead of in the query builder, because an empty
                            // parameter list would otherwise reach the Substring above.
                            errMsg = "Brak danych do eksportu. \r\nMoże parametry nie są zaznaczone do exportu. ";
                        }
                        conn.Close();
                    }
                }

                // uzupełnienie grup

                using (ModelERP ctx = new ModelERP(ConnEmo.ConnectionString))
                {
                    // Runs one lookup per feature in cechy_grupowanie, keyed by name and
                    // IdUstawienia. A feature with no stored row shows an empty group name.
                    foreach (var grupa in grupy)
                    {
                        var grp = ctx.cechy_grupowanie.Where(w => w.cg_NazwaCechy == grupa.ParametrNazwa && w.cg_IdUstawienia == IdUstawienia).FirstOrDefault();
                        DataRow row = ds.Tables["Wapro"].NewRow();
                        row["Nazwa Cechy"] = grupa.ParametrNazwa;
                        row["Nazwa grupy"] = grp?.cg_NazwaGrupy ?? String.Empty;
                        ds.Tables["Wapro"].Rows.Add(row);
                    }
                }

                // Marks the rows as unchanged, so later edits in the grid are the only changes the
                // table records.
                ds.Tables["Wapro"].AcceptChanges();
            }
            catch (Exception x)
            {
                // Only the message is kept. The completion handler decides whether to show it or
                // log it, depending on wTle.
                errMsg = x.Message;
                evLog?.WriteEntry("Błąd: " + x.Message, EventLogEntryType.Error);
            }
            finally { }
        }

        /// <summary>
        /// An empty symbol falls back to "KOD". Otherwise the "a." alias prefix is removed, so
        /// "a.KOD" becomes "KOD", because the generated queries use no table alias for this column.
        /// </summary>
        private void GetEksport()
        {
            eksParPole = uProdukty.CechyPolaDodatkowe;
            eksParTabela = uProdukty.CechyTabeleDodatkowe;
            poleSymbol = uProdukty.SklepSymbolProduktu;
            FTPpath = uProdukty.CechyFTP;
            HTTPpath = uProdukty.CechyHTTP;

            if (poleSymbol == string.Empty)
            {
                poleSymbol = "KOD";
            }
            else
            {
                poleSymbol = poleSymbol.Replace("a.", string.Empty);
            }
        }

        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            butZapisz.Enabled = true;
            // When neither export flag is set, Zaladuj still ran, but no query branch could have
            // matched. The else branch reports that case and always closes the form.
            if (eksParPole || eksParTabela)
            {
                if (errMsg != string.Empty)
                {
                    if (wTle == false)
                    {
                        tSSLabel.Text = "Wystąpił błąd ";
                        MessageBox.Show(this, errMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Close();
                    }
                    else
                    {
                        if (evLog != null)
                        {
                            evLog.WriteEntry("Ostrzeżenie: " + System.Environment.NewLine + errMsg, EventLogEntryType.Error);
                        }
                        Close();
                    }
                }
                else
                {
                    // Looks up the "Wapro" table by name among the DataSet tables before binding,
                    // and logs a warning if it is absent.
                    bool istnieje = false;
                    foreach (var item in ds.Tables)
                    {
                        if (((DataTable)item).TableName == "Wapro")
                        {
                            istnieje = true;
                        }
                    }

                    if (istnieje)
                    {
                        dGProdukty.DataSource = ds.Tables["Wapro"].DefaultView;
                        tSSLabel.Text = "Gotowe";
                    }
                    else
                    {
                        if (evLog != null)
                        {
                            evLog.WriteEntry("Ostrzeżenie: " + "Tabela Wapro nie istnieje.", EventLogEntryType.Error);
                        }
                        tSSLabel.Text = "Błąd";
                    }
                }
                tSPBar.Style = ProgressBarStyle.Continuous;
            }
            else
            {
                if (wTle == false)
                {
                    MessageBox.Show(this, "Nie ma parametrów do exportu", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tSSLabel.Text = "Gotowe";
                    tSPBar.Style = ProgressBarStyle.Continuous;
                }
                else
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Ostrzeżenie: " + "Nie ma parametrów do exportu", EventLogEntryType.Error);
                    }
                }
                Close();
            }
        }

        private void txtSzukaj_TextChanged(object sender, EventArgs e)
        {
            Szukaj();
        }

        /// <summary>
        /// Runs on every keystroke through TextChanged. An empty box clears the filter and rebinds
        /// the full view.
        /// </summary>
        private void Szukaj()
        {
            try
            {
                TextBox tb_szukaj = this.txtSzukaj;
                // Searches the Wapro table that the grid shows after loading, and filters on the
                // feature name. If the data was never loaded, the lookup throws and the catch
                // shows the message.
                DataView dv = ds.Tables["Wapro"].DefaultView;

                if (tb_szukaj.Text == string.Empty)
                {
                    dv.RowFilter = string.Empty;
                    // Setting the DataSource to null first makes the grid rebind to the view,
                    // which no longer has a filter.
                    dGProdukty.DataSource = null;
                    dGProdukty.DataSource = ds.Tables["Wapro"].DefaultView;
                }
                else
                {
                    // Single quotes in the search text are doubled so the text stays inside the
                    // RowFilter literal. The LIKE wildcards in the filter match the text anywhere
                    // in the feature name.
                    dv.RowFilter = string.Format("[Nazwa Cechy] like '%{0}%'", tb_szukaj.Text.Replace("'", "''"));
                    dGProdukty.DataSource = dv;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Szukaj: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Header cells raise this event with index -1, which the first check skips. Each branch
        /// then acts only on the column that was edited.
        /// </summary>
        private void dGProdukty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1 && e.ColumnIndex > -1)
            {
                DataGridView dgv = (DataGridView)sender;
                DataGridViewColumn c = dgv.Columns[e.ColumnIndex];
                if (c.Name == "pro_eksport")
                {
                    bool afx = false;
                    bool.TryParse(dgv.Rows[e.RowIndex].Cells["pro_eksport"].Value.ToString(), out afx);
                    string atrybuty_nazwaa = dgv.Rows[e.RowIndex].Cells["KOD"].Value.ToString();
                    string atrybuty_a = dgv.Rows[e.RowIndex].Cells["wartosc"].Value.ToString();
                    DataRow[] rows = new DataRow[] { };
                    rows = ds.Tables["EMO"].Select(String.Format("KOD='{0}' AND wartosc='{1}'", atrybuty_nazwaa, atrybuty_a));
                    foreach (DataRow r in rows)
                    {
                        r["pro_eksport"] = afx;
                        r.AcceptChanges();
                    }
                }

                if (c.Name == "Nazwa grupy")
                {
                    try
                    {
                        // The group text is saved as soon as the cell changes. A cleared cell
                        // holds DBNull, whose ToString gives an empty string, so an empty group
                        // name is stored.
                        string grupa = dgv.Rows[e.RowIndex].Cells["Nazwa grupy"].Value.ToString();
                        string cechaNazwa = dgv.Rows[e.RowIndex].Cells["Nazwa Cechy"].Value.ToString();

                        using (ModelERP ctx = new ModelERP(ConnEmo.ConnectionString))
                        {
                            // Updates the row for this feature and settings id if one exists, or
                            // adds a new one. SaveChanges writes it at once, and any failure is
                            // shown in a message box with the grid value left as edited.
                            var cg = ctx.cechy_grupowanie.Where(w => w.cg_NazwaCechy == cechaNazwa && w.cg_IdUstawienia == IdUstawienia).FirstOrDefault();
                            if (cg != null)
                            {
                                cg.cg_NazwaGrupy = grupa;
                            }
                            else
                            {
                                cg = new cechy_grupowanie();
                                cg.cg_IdUstawienia = IdUstawienia;
                                cg.cg_NazwaCechy = cechaNazwa;
                                cg.cg_NazwaGrupy = grupa;
                                ctx.cechy_grupowanie.Add(cg);
                            }
                            ctx.SaveChanges();
                        }
                    }
                    catch (Exception w)
                    {

                        MessageBox.Show(this, "Błąd zapisu informacji o grupach parametrów " + w.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }



        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-row table: an 80-pixel search panel, a grid that fills the remaining
        /// height and spans both columns, and a 57-pixel row for the save button. It also wires the
        /// grid, search box, worker and Load handlers. The save button starts out disabled and is
        /// enabled by the completion handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(w_cechy_grupuj));
            panel = new Panel();
            tLPpro = new TableLayoutPanel();
            butZapisz = new Button();
            dGProdukty = new DataGridView();
            panel1 = new Panel();
            panel2 = new Panel();
            rBParametr = new RadioButton();
            lbSzukaj = new Label();
            butSzukaj = new Button();
            txtSzukaj = new TextBox();
            bWload = new BackgroundWorker();
            tSPBar = new ToolStripProgressBar();
            tSSLabel = new ToolStripStatusLabel();
            statusStrip1 = new StatusStrip();
            panel.SuspendLayout();
            tLPpro.SuspendLayout();
            ((ISupportInitialize)dGProdukty).BeginInit();
            panel1.SuspendLayout();
            panel2.SuspendLayout();
            statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tLPpro);
            panel.Dock = DockStyle.Fill;
            panel.Location = new Point(0, 0);
            panel.Margin = new Padding(4);
            panel.Name = "panel";
            panel.Size = new Size(708, 425);
            panel.TabIndex = 5;
            // 
            // tLPpro
            // 
            tLPpro.ColumnCount = 2;
            tLPpro.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tLPpro.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tLPpro.Controls.Add(butZapisz, 0, 2);
            tLPpro.Controls.Add(dGProdukty, 0, 1);
            tLPpro.Controls.Add(panel1, 0, 0);
            tLPpro.Dock = DockStyle.Fill;
            tLPpro.Location = new Point(0, 0);
            tLPpro.Margin = new Padding(4);
            tLPpro.Name = "tLPpro";
            tLPpro.RowCount = 3;
            tLPpro.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            tLPpro.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tLPpro.RowStyles.Add(new RowStyle(SizeType.Absolute, 57F));
            tLPpro.Size = new Size(708, 425);
            tLPpro.TabIndex = 0;
            // 
            // butZapisz
            // 
            butZapisz.Enabled = false;
            butZapisz.Image = (Image)resources.GetObject("butZapisz.Image");
            butZapisz.ImageAlign = ContentAlignment.MiddleLeft;
            butZapisz.Location = new Point(4, 372);
            butZapisz.Margin = new Padding(4);
            butZapisz.Name = "butZapisz";
            butZapisz.Size = new Size(180, 48);
            butZapisz.TabIndex = 1;
            butZapisz.Text = "Zapisz";
            butZapisz.UseVisualStyleBackColor = true;
            // 
            // dGProdukty
            // 
            dGProdukty.AllowUserToAddRows = false;
            dGProdukty.AllowUserToDeleteRows = false;
            dGProdukty.AllowUserToOrderColumns = true;
            dGProdukty.BorderStyle = BorderStyle.None;
            dGProdukty.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tLPpro.SetColumnSpan(dGProdukty, 2);
            dGProdukty.Dock = DockStyle.Fill;
            dGProdukty.Location = new Point(4, 84);
            dGProdukty.Margin = new Padding(4);
            dGProdukty.Name = "dGProdukty";
            dGProdukty.Size = new Size(700, 280);
            dGProdukty.TabIndex = 2;
            dGProdukty.CellValueChanged += new DataGridViewCellEventHandler(dGProdukty_CellValueChanged);
            // 
            // panel1
            // 
            tLPpro.SetColumnSpan(panel1, 2);
            panel1.Controls.Add(panel2);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(3, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(702, 74);
            panel1.TabIndex = 3;
            // 
            // panel2
            // 
            panel2.Controls.Add(rBParametr);
            panel2.Controls.Add(lbSzukaj);
            panel2.Controls.Add(butSzukaj);
            panel2.Controls.Add(txtSzukaj);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Margin = new Padding(4);
            panel2.Name = "panel2";
            panel2.Size = new Size(702, 74);
            panel2.TabIndex = 4;
            // 
            // rBParametr
            // 
            rBParametr.AutoSize = true;
            rBParametr.Location = new Point(74, 41);
            rBParametr.Margin = new Padding(4);
            rBParametr.Name = "rBParametr";
            rBParametr.Size = new Size(87, 21);
            rBParametr.TabIndex = 9;
            rBParametr.Text = "Parametr";
            rBParametr.UseVisualStyleBackColor = true;
            // 
            // lbSzukaj
            // 
            lbSzukaj.AutoSize = true;
            lbSzukaj.Location = new Point(11, 15);
            lbSzukaj.Margin = new Padding(4, 0, 4, 0);
            lbSzukaj.Name = "lbSzukaj";
            lbSzukaj.Size = new Size(50, 17);
            lbSzukaj.TabIndex = 7;
            lbSzukaj.Text = "Szukaj:";
            // 
            // butSzukaj
            // 
            butSzukaj.Location = new Point(336, 9);
            butSzukaj.Margin = new Padding(4);
            butSzukaj.Name = "butSzukaj";
            butSzukaj.Size = new Size(143, 28);
            butSzukaj.TabIndex = 6;
            butSzukaj.Text = "Szukaj";
            butSzukaj.UseVisualStyleBackColor = true;
            // 
            // txtSzukaj
            // 
            txtSzukaj.Location = new Point(71, 11);
            txtSzukaj.Margin = new Padding(4);
            txtSzukaj.Name = "txtSzukaj";
            txtSzukaj.Size = new Size(243, 22);
            txtSzukaj.TabIndex = 5;
            txtSzukaj.TextChanged += new EventHandler(txtSzukaj_TextChanged);
            // 
            // bWload
            // 
            bWload.DoWork += new DoWorkEventHandler(bWload_DoWork);
            bWload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bWload_RunWorkerCompleted);
            // 
            // tSPBar
            // 
            tSPBar.Name = "tSPBar";
            tSPBar.Size = new Size(133, 20);
            // 
            // tSSLabel
            // 
            tSSLabel.Name = "tSSLabel";
            tSSLabel.Size = new Size(29, 21);
            tSSLabel.Text = "...";
            // 
            // statusStrip1
            // 
            statusStrip1.ImageScalingSize = new Size(20, 20);
            statusStrip1.Items.AddRange(new ToolStripItem[] { tSPBar, tSSLabel });
            statusStrip1.Location = new Point(0, 425);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Padding = new Padding(1, 0, 19, 0);
            statusStrip1.Size = new Size(708, 26);
            statusStrip1.TabIndex = 4;
            statusStrip1.Text = "statusStrip1";
            // 
            // w_cechy_grupuj
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(708, 451);
            this.Controls.Add(panel);
            this.Controls.Add(statusStrip1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "w_cechy_grupuj";
            this.Text = "Grupowanie cech";
            this.Load += new EventHandler(w_cechy_Load);
            panel.ResumeLayout(false);
            tLPpro.ResumeLayout(false);
            ((ISupportInitialize)dGProdukty).EndInit();
            panel1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds one trimmed feature name while Zaladuj gathers the distinct names. Duplicates are
        /// kept out by the lookup before each Add.
        /// </summary>
        class Grupowanie
        {
            string _parametrNazwa;
            public string ParametrNazwa
            {
                get { return _parametrNazwa; }
                set {  _parametrNazwa = value; }
            }


        }
    }
}
