/*
 * Lets the user pick a folder of jpg, png or jpeg pictures, match each picture to a product in the
 * database, mark flags for each picture in a grid, and then export the pictures and their flags.
 * Loading and exporting both run on bWorker, and typ, set just before RunWorkerAsync, tells
 * bWorker_DoWork which of the two jobs to run. Zaladuj builds dt, which the grid shows and edits
 * and which Eksportuj then walks. The worker never touches controls: it returns its results
 * through licznik, errMsg and ReportProgress, and the completion handler binds the grid or shows
 * the error on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;

using System.Diagnostics;

using bralaVik.Helpers;

using bralaVik.Helpers.New;

using ixraLio.Eksport.Interface.Obrazki;

using erp_api.wapro;
using produkt = erp_api.wapro.produkt;
using Query = ixraLio.Eksport.Interface.Obrazki.Query;

using subiekt_api.pro;
namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_nowezdjecia : System.Windows.Forms.Form
    {
        #region Zmienne prywatne

        /// <summary>
        /// Number of steps in the current background job. Zaladuj sets it to the file or folder
        /// count and Eksportuj sets it to the row count; bWorker_ProgressChanged reads it as the
        /// bar maximum.
        /// </summary>
        private int licznik;

        #endregion Zmienne prywatne

        #region Zmienne publiczne

        /// <summary>
        /// Table of found pictures. Zaladuj replaces it on every load, and the grid columns bind to
        /// its columns through their DataPropertyName.
        /// </summary>
        public DataTable dt;

        #endregion Zmienne publiczne

        #region Inne zmienne

        /// <summary>
        /// Folder chosen in butFolder_Click and read by Zaladuj on the worker thread.
        /// </summary>
        private string filePath;

        /// <summary>
        /// Job selector read by bWorker_DoWork: 1 loads pictures and 2 exports them. Any other
        /// value makes the worker do nothing.
        /// </summary>
        private int typ;

        #endregion Inne zmienne

        #region Właściwości

        public int SklepId { get; set; }

        /// <summary>
        /// Passed to GetSciezkaDoZdjec to get the picture folder configured for this company.
        /// </summary>
        public int FirmaId { get; set; }

        /// <summary>
        /// Overwritten from the combo box each time a folder is chosen, and passed as the first
        /// argument of sys.znajdzTowar.
        /// </summary>
        public string symbolProduktu { get; set; }

        /// <summary>
        /// Passed to sys.znajdzTowar when a picture is matched to a product.
        /// </summary>
        public int idMagazynu { get; set; }

        /// <summary>
        /// Optional. When it is null, a failure while loading the combo data is not recorded
        /// anywhere.
        /// </summary>
        public EventLogHelper evLog { get; set; }

        #endregion Właściwości

        #region Zmienne prywatne

        /// <summary>
        /// Empty means the last background job succeeded. It is set on the worker thread and read
        /// in bWorker_RunWorkerCompleted.
        /// </summary>
        private string errMsg;

        /// <summary>
        /// Holds the "Dane" table that the combo box binds to.
        /// </summary>
        private DataSet DSA;

        #endregion Zmienne prywatne

        #region Zmienne prywatne

        /// <summary>
        /// Every connection opened by this form uses this connection string.
        /// </summary>
        private readonly string ConnStr;

        #endregion Zmienne prywatne


        #region Konstruktor

        /// <summary>
        /// The data fields are created before InitializeComponent, so they already exist when
        /// designer-wired events fire. ConnStr is first used in the Load handler, which runs after
        /// the constructor.
        /// </summary>
        public w_nowezdjecia(string connStr)
        {
            dt = new DataTable("Produkt");
            filePath = string.Empty;
            errMsg = string.Empty;
            DSA = new DataSet();
            this.InitializeComponent();

            this.ConnStr = connStr;
        }

        #endregion Konstruktor

        #region Funkcje

        /// <summary>
        /// Funkcja wykonywana podczas ładowania okna programu
        /// </summary>
        /// <param name="sender">obiekt typu object</param>
        /// <param name="e">obiekt typu EventArgs</param>
        private void w_nowezdjecia_Load(object sender, EventArgs e)
        {
            // Must run before the binding below, because it fills the "Dane" table. The query
            // result must contain a TwSymbol column, since that column serves as both the value
            // and the display text.
            LadowanieSymboluProduktu();

            cbSymbol.DataSource = DSA.Tables["Dane"].DefaultView;
            cbSymbol.ValueMember = "TwSymbol";
            cbSymbol.DisplayMember = "TwSymbol";
        }

        /// <summary>
        /// Funkcja wczytuje z bazy danych do obiektu DataSet dane zapytania zdefiniowanego w konfiguracji
        /// </summary>
        private void LadowanieSymboluProduktu()
        {
            try
            {
                using (SqlConnection sqlConn = new SqlConnection(ConnStr))
                {
                    // The SQL text comes from the appTW application setting. Fill opens and closes
                    // the connection itself.
                    using (SqlDataAdapter sqlAdapter = new SqlDataAdapter(ConfigurationManager.AppSettings["appTW"].ToString(), sqlConn))
                    {
                        sqlAdapter.Fill(DSA, "Dane");
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, never shown, and the method returns normally either way.
                if (evLog != null)
                {
                    evLog.WriteEntry("Błąd wykonania akcji: " + ex.Message, EventLogEntryType.Error);
                }

                return;
            }
        }
        /// <summary>
        /// Funkcja wykonywana podczas naciśnięcia przycisku
        /// </summary>
        /// <param name="sender">obiekt typu object</param>
        /// <param name="e">obiekt typu EventArgs</param>
        private void butFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fb = new FolderBrowserDialog();

            if (fb.ShowDialog() == DialogResult.OK)
            {
                // The symbol is copied on the UI thread before the worker starts, because the
                // worker only reads the property. It becomes an empty string when nothing is
                // selected.
                symbolProduktu = cbSymbol.SelectedValue == null ? string.Empty : cbSymbol.SelectedValue.ToString();

                typ = 1;
                filePath = fb.SelectedPath;
                txtSciezka.Text = filePath;

                tSPBar.Style = ProgressBarStyle.Continuous;
                // Preliminary maximum, counting the picture files directly in the folder.
                // ProgressChanged replaces it with licznik, which is the folder count when the
                // folder has no pictures of its own. Matching uses EndsWith on the lowercased full
                // path, so "A.JPG" counts as a picture.
                tSPBar.Maximum = Directory.EnumerateFiles(filePath).Where(file => file.ToLower().EndsWith("jpg") || file.ToLower().EndsWith("png") || file.ToLower().EndsWith("jpeg")).Count();

                this.bWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Funkcja odpowiedzialna za załadowanie obrazków
        /// </summary>
        /// <param name="worker">obiekt typu Backgroundworker</param>
        private void Zaladuj(BackgroundWorker worker)
        {
            // Builds a fresh table on each load. Its column names must match the grid's
            // DataPropertyName values and the names used by Eksportuj and
            // dgvImages_CellValueChanged.
            errMsg = string.Empty;
            dt = new DataTable("Produkt");

            DataColumn column = new DataColumn("Id", typeof(int));
            dt.Columns.Add(column);

            // Id produktu
            column = new DataColumn("IdProdukt", typeof(int));
            dt.Columns.Add(column);

            // Nazwa pliku
            column = new DataColumn("Plik", typeof(string));
            dt.Columns.Add(column);

            // Symbol produktu
            column = new DataColumn("Symbol", typeof(string));
            dt.Columns.Add(column);

            column = new DataColumn("Eksport", typeof(bool));
            dt.Columns.Add(column);

            column = new DataColumn("Allegro", typeof(bool));
            dt.Columns.Add(column);

            column = new DataColumn("Glowne", typeof(bool));
            dt.Columns.Add(column);

            column = new DataColumn("WybraneGlowne", typeof(bool));
            dt.Columns.Add(column);


            try
            {
                // When a picture folder is configured for the company, existing pictures are
                // looked up by file in that folder; otherwise they are looked up by content.
                var sciezka = Query.WFMAG.GetSciezkaDoZdjec(ConnStr, FirmaId);

                int i = 1;

                int filesCount = 0;
                int dirsCount = 0;

                // Only files directly inside the chosen folder are collected; subfolders are not
                // searched here.
                var files = Directory.EnumerateFiles(filePath).Where(file => file.ToLower().EndsWith("jpg") || file.ToLower().EndsWith("png") || file.ToLower().EndsWith("jpeg")).ToArray();
                filesCount = files.Length;

                var dirs = Directory.EnumerateDirectories(filePath).ToArray();
                dirsCount = dirs.Length;

                // Pictures in the chosen folder take precedence. Subfolders are read only when
                // that folder holds no pictures, and then each subfolder stands for one product.
                if (filesCount > 0)
                {
                    licznik = filesCount;
                    using (SqlConnection sqlConn = new SqlConnection(ConnStr))
                    {
                        sqlConn.Open();

                        if (sqlConn.State == System.Data.ConnectionState.Open)
                        {
                            foreach (string file in files)
                            {
                                // Each file gets its own transaction, so the product lookup, the
                                // picture lookup and the symbol read share one transaction that is
                                // committed once the row is built.
                                using (SqlTransaction sqlTransakcja = sqlConn.BeginTransaction())
                                {
                                    // The product name is the file name up to the first
                                    // underscore, with the extension removed and spaces turned
                                    // into slashes. For example, "AB 12_front.jpg" gives "AB 12",
                                    // which becomes "AB/12", and "AB 12.png" gives "AB/12" as
                                    // well.
                                    var nazwaProduktu = new FileInfo(file).Name.Split('_')[0].Replace(".jpeg", string.Empty).Replace(".jpg", string.Empty).Replace(".png", string.Empty).Replace(" ", "/");
                                    // A result greater than 0 means a product was found; the
                                    // row-building code below branches on this.
                                    var idProduktu = sys.znajdzTowar(symbolProduktu, nazwaProduktu, idMagazynu, sqlConn, sqlTransakcja);

                                    // This object is only used to look the picture up here;
                                    // nothing is inserted during loading.
                                    produkt.zdjecia item = new produkt.zdjecia(sqlConn, sqlTransakcja)
                                    {
                                        Conn = sqlConn,
                                        Transaction = sqlTransakcja,
                                        Zd_zdjecie = File.ReadAllBytes(file),
                                        Zd_Symbol = nazwaProduktu
                                    };

                                    int idZdjecia = 0;

                                    // An idZdjecia of 0 marks a picture that is not yet in the
                                    // database. Eksportuj inserts only such rows.
                                    if (string.IsNullOrWhiteSpace(sciezka))
                                    {
                                        idZdjecia = item.FindImageId();
                                    }
                                    else
                                    {
                                        idZdjecia = item.FindImageIdByFile(sciezka);
                                    }

                                  

                                    DataRow dr = dt.NewRow();
                                    dr["Id"] = idZdjecia;
                                    dr["Plik"] = file;
                                    // When a product is found, the grid shows the database symbol.
                                    // Otherwise it shows the name derived from the file, and
                                    // IdProdukt keeps the non-positive lookup result.
                                    if (idProduktu > 0)
                                    {
                                        dr["IdProdukt"] = idProduktu;
                                        dr["Symbol"] = sys.SymbolTowaru(idProduktu, sqlConn, sqlTransakcja);
                                    }
                                    else
                                    {
                                        dr["IdProdukt"] = idProduktu;
                                        dr["Symbol"] = nazwaProduktu;
                                    }
                                    // All flags start off; the user sets them in the grid before
                                    // exporting.
                                    dr["Eksport"] = false;
                                    dr["Allegro"] = false;
                                    dr["Glowne"] = false;
                                    dr["WybraneGlowne"] = false;
                                    dt.Rows.Add(dr);

                                    sqlTransakcja.Commit();

                                    // Progress counts files from 1 to n and reports the text "i z
                                    // n", so the third of five files reports 3 and "3 z 5".
                                    worker.ReportProgress(i, string.Format("{0} z {1}", i.ToString(), filesCount));
                                    i++;
                                }
                            }

                            sqlConn.Close();
                        }
                    }
                }
                else if (dirsCount > 0)
                {
                    // In folder mode, progress counts folders rather than files.
                    licznik = dirsCount;
                    using (SqlConnection sqlConn = new SqlConnection(ConnStr))
                    {
                        sqlConn.Open();

                        if (sqlConn.State == System.Data.ConnectionState.Open)
                        {
                            foreach (var dir in dirs)
                            {
                                // Only pictures directly inside each subfolder are read.
                                foreach (string file in Directory.EnumerateFiles(dir).Where(file => file.ToLower().EndsWith("jpg") || file.ToLower().EndsWith("png") || file.ToLower().EndsWith("jpeg")))
                                {
                                    using (SqlTransaction sqlTransakcja = sqlConn.BeginTransaction())
                                    {
                                        var fInfo = new FileInfo(file);
                                        // The product name is the last segment of the subfolder
                                        // path. For example, "D:\zdj\AB-12" gives "AB-12".
                                        var nazwaProduktu = dir.Split(Path.DirectorySeparatorChar).Last();
                                        var idProduktu = sys.znajdzTowar(symbolProduktu, nazwaProduktu, idMagazynu, sqlConn, sqlTransakcja);

                                        produkt.zdjecia item = new produkt.zdjecia(sqlConn, sqlTransakcja)
                                        {
                                            Conn = sqlConn,
                                            Transaction = sqlTransakcja,
                                            Zd_zdjecie = File.ReadAllBytes(file),
                                            Zd_Symbol = nazwaProduktu
                                        };

                                        int idZdjecia = 0;

                                        if (string.IsNullOrWhiteSpace(sciezka))
                                        {
                                            idZdjecia = item.FindImageId();
                                        }
                                        else
                                        {
                                            idZdjecia = item.FindImageIdByFile(sciezka);
                                        }


                                        DataRow dr = dt.NewRow();
                                        dr["Id"] = idZdjecia;
                                        dr["Plik"] = file;
                                        if (idProduktu > 0)
                                        {
                                            dr["IdProdukt"] = idProduktu;
                                            dr["Symbol"] = sys.SymbolTowaru(idProduktu, sqlConn, sqlTransakcja);
                                        }
                                        else
                                        {
                                            dr["IdProdukt"] = idProduktu;
                                            dr["Symbol"] = nazwaProduktu;
                                        }
                                        dr["Eksport"] = false;
                                        dr["Allegro"] = false;
                                        dr["Glowne"] = false;
                                        dr["WybraneGlowne"] = false;
                                        dt.Rows.Add(dr);

                                        sqlTransakcja.Commit();
                                    }
                                }

                                // Progress is reported once per folder, after all of its files
                                // have been processed.
                                worker.ReportProgress(i, string.Format("{0} z {1}", i.ToString(), dirsCount));
                                i++;

                            }

                            sqlConn.Close();
                        }
                    }
                }


                // Leaves every row Unchanged, so later edits are not mixed with the load itself.
                dt.AcceptChanges();

            }
            catch (Exception ex)
            {
                // Any exception ends the load. errMsg makes the completion handler show the
                // message instead of binding dt.
                errMsg = ex.Message;
            }
        }

        /// <summary>
        /// Funkcja odpowiedzialna za eksport wybranych zdjęć
        /// </summary>
        /// <param name="worker">obiekt typu Backgroundworker</param>
        private void Eksportuj(BackgroundWorker worker)
        {
            errMsg = string.Empty;

            int i = 1;
            int count = 0;

            // Every row is visited, including rows with no flag set.
            count = dt.Rows.Count;

            // ustawienie globalnej liczby
            licznik = count;

            var sciezka = Query.WFMAG.GetSciezkaDoZdjec(ConnStr, FirmaId);

            try
            {
                using (SqlConnection sqlConn = new SqlConnection(ConnStr))
                {
                    sqlConn.Open();

                    if (sqlConn.State == System.Data.ConnectionState.Open)
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // ustawienie transakcji
                            SqlTransaction sqlTransakcja = sqlConn.BeginTransaction();

                            int idProduktu = 0;
                            // Sprawdzenie czy istnieje produkt do którego ma być wstawione zdjęcie
                            int.TryParse(row["IdProdukt"].ToString(), out idProduktu);


                            int idZdjecia = 0;
                            // Sprawdzenie czy dodano zdjęcie do bazy
                            int.TryParse(row["Id"].ToString(), out idZdjecia);

                            bool pomin = false;
                            // Only rows that are not yet in the database and have a matched
                            // product are inserted. Rows that already have an Id go straight to
                            // the flag update.
                            if (idZdjecia == 0 && idProduktu > 0)
                            {
                                var file = new FileInfo(row["Plik"].ToString());

                                bool glowne = false;
                                bool.TryParse(row["Glowne"].ToString(), out glowne);

                                produkt.zdjecia item = new produkt.zdjecia(sqlConn, sqlTransakcja)
                                {
                                    Conn = sqlConn,
                                    Transaction = sqlTransakcja,
                                    Zd_zdjecie = File.ReadAllBytes(row["Plik"].ToString()),
                                    Zd_Symbol = row["Symbol"].ToString(),
                                    Zd_idtowar = idProduktu,
                                    Zd_id = (long)sys.IdentityZdjecie(sqlConn, sqlTransakcja),
                                    Zd_Nazwa = file.Name,
                                    Zd_glowne = glowne
                                };

                                // Happens only when "Zapisz do folderu" is checked and a picture
                                // folder is configured. Otherwise the picture bytes stay on the
                                // item.
                                if (chkDoFolderu.Checked)
                                {
                                    try
                                    {
                                        if (!string.IsNullOrWhiteSpace(sciezka))
                                        {
                                            // Separators are trimmed from both ends, then the
                                            // symbol folder and the file name are appended. For
                                            // example, "D:\Zdjecia\" with symbol "AB-12" and file
                                            // "front.jpg" gives "D:\Zdjecia\AB-12\front.jpg".
                                            var sciezkaTmp = sciezka.TrimStart(Path.DirectorySeparatorChar).TrimEnd(Path.DirectorySeparatorChar);
                                            var sciezkaDoZdjecia = sciezkaTmp + Path.DirectorySeparatorChar + item.Zd_Symbol + Path.DirectorySeparatorChar;

                                            if (!Directory.Exists(sciezkaDoZdjecia))
                                            {
                                                Directory.CreateDirectory(sciezkaDoZdjecia);
                                            }

                                            var path = sciezkaDoZdjecia + file.Name;

                                            // The third argument makes an existing file of the
                                            // same name be overwritten.
                                            File.Copy(row["Plik"].ToString(), path, true);

                                            // Clears the bytes read above, so Dodaj receives no
                                            // picture content once the file has been copied.
                                            item.Zd_zdjecie = null;
                                        }
                                    }
                                    catch (Exception)
                                    {

                                    }

                                }
                                

                                // When Dodaj fails, the row's transaction is rolled back and
                                // idZdjecia stays 0, so the flag update below is skipped too.
                                if (!item.Dodaj())
                                {
                                    pomin = true;
                                }
                                else
                                {
                                    // Reads the id back after the insert, so the flag update and
                                    // the grid both get it.
                                    idZdjecia = item.FindImageId();
                                }
                            }

                            // The database name is saved so the same connection can switch back
                            // after the procedure call.
                            var currentDatabase = sqlConn.Database;
                            if (idZdjecia > 0)
                            {
                                // The procedure runs in the "sklep_HAN" database on this
                                // connection and inside the row's transaction.
                                sqlConn.ChangeDatabase("sklep_HAN");

                                row["Id"] = idZdjecia;

                                bool eksport = false;
                                bool allegro = false;
                                bool zGlowne = false;

                                bool.TryParse(row["Eksport"].ToString(), out eksport);
                                bool.TryParse(row["Allegro"].ToString(), out allegro);
                                bool.TryParse(row["WybraneGlowne"].ToString(), out zGlowne);

                                // Receives the picture id, the shop id and three flags.
                                // WybraneGlowne is sent as @vMainImage; Glowne is only used for
                                // the insert above.
                                SqlCommand scmd = new SqlCommand("AktualizacjaAllegro", sqlConn)
                                {
                                    CommandType = CommandType.StoredProcedure,
                                    Transaction = sqlTransakcja
                                };

                                scmd.Parameters.Add("@id", SqlDbType.Int).Value = idZdjecia;
                                scmd.Parameters.Add("@type", SqlDbType.Int).Value = SklepId;
                                scmd.Parameters.Add("@vSend", SqlDbType.Bit).Value = eksport;
                                scmd.Parameters.Add("@vAllegro", SqlDbType.Bit).Value = allegro;
                                scmd.Parameters.Add("@vMainImage", SqlDbType.Bit).Value = zGlowne;

                                scmd.ExecuteNonQuery();

                                // Switching back makes the next row's queries run in the original
                                // database again.
                                sqlConn.ChangeDatabase(currentDatabase);
                            }

                            if (!pomin)
                            {
                                sqlTransakcja.Commit();
                            }
                            else
                            {
                                sqlTransakcja.Rollback();
                            }

                            // The Id cell may have been rewritten above, so the row is accepted
                            // again.
                            row.AcceptChanges();
                            worker.ReportProgress(i, string.Format("{0} z {1}", i.ToString(), count));
                            i++;
                        }

                        sqlConn.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows that were committed before the exception stay committed; the current row's
                // transaction is not committed.
                errMsg = ex.Message;
            }
        }

        /// <summary>
        /// Funkcja odpowiedzialna za kończenie wątku obrazków
        /// </summary>
        /// <param name="sender">obiekt typu object</param>
        /// <param name="e">obiekt typu RunWorkerCompletedEventArgs</param>
        private void bWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the button that butExport_Click disabled. This runs after both load and
            // export jobs.
            butExport.Enabled = true;

            if (errMsg == string.Empty)
            {
                // The grid is bound only on success. Binding again after an export shows the Id
                // values filled in for newly inserted pictures.
                dgvImages.DataSource = dt.DefaultView;
                tSSLabel.Text = "Gotowy";
            }
            else
            {
                MessageBox.Show(this, "Wystąpił błąd: " + errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Funkcja odpowiedzialna za akcje w trakcie uruchomionego wątku obrazków
        /// </summary>
        /// <param name="sender">obiekt typu object</param>
        /// <param name="e">obiekt typu ProgressChangedEventArgs</param>
        private void bWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The maximum is reset on every report, because licznik is set on the worker thread
            // after the click handler has set its own maximum.
            tSPBar.Maximum = licznik;
            tSPBar.Value = e.ProgressPercentage;
            tSSLabel.Text = string.Format("Przetworzono pliki: {0}", e.UserState);
        }

        /// <summary>
        /// Funkcja wykonywana podczas naciśnięcia przycisku
        /// </summary>
        /// <param name="sender">obiekt typu object</param>
        /// <param name="e">obiekt typu EventArgs</param>
        private void butExport_Click(object sender, EventArgs e)
        {
            // The job type must be set before RunWorkerAsync, because DoWork reads it on the
            // worker thread.
            typ = 2;

            butExport.Enabled = false;

            tSPBar.Style = ProgressBarStyle.Continuous;
            // Temporary maximum; Eksportuj sets licznik to the same row count.
            tSPBar.Maximum = dt.Rows.Count;

            this.bWorker.RunWorkerAsync();
        }

        #endregion Funkcje

        /// <summary>
        /// Funkcja odpowiedzialna za akcję bWorker
        /// </summary>
        /// <param name="sender">obiekt typu object</param>
        /// <param name="e">obiekt typu DoWorkEventArgs</param>
        private void bWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a background thread, so the two jobs may only reach the UI through
            // ReportProgress and the completion event.
            BackgroundWorker worker = (BackgroundWorker)sender;

            switch (typ)
            {
                case 1:
                    Zaladuj(worker);
                    break;
                case 2:
                    Eksportuj(worker);
                    break;
            }
        }

        #region Zdarzenia

        /// <summary>
        /// Funkcja wykonywana podczas zmiany wartości komórki w gridzie ( zamiana zaznaczenia wszystkich lub pojedynczego zdjęcia )
        /// </summary>
        /// <param name="sender">obiekt typu object</param>
        /// <param name="e">obiekt typu EventArgs</param>
        private void dgvImages_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var dgv = (DataGridView)sender;

                var dataGridViewColumn = dgv.Columns[e.ColumnIndex];
                bool val = false;
                // Only the four checkbox columns are copied to dt; edits in any other column are
                // ignored.
                if (dataGridViewColumn != null && (dataGridViewColumn.Name == "Eksport" || dataGridViewColumn.Name == "Allegro" || dataGridViewColumn.Name == "Glowne" || dataGridViewColumn.Name == "WybraneGlowne"))
                {
                    string filtr = string.Empty;

                    // With "Zaznacz wszystkie" checked, the new value goes to every row whose Id
                    // is greater than 0, so pictures not yet in the database (Id 0) are left
                    // unchanged. Otherwise it goes to the rows sharing the edited row's Id; when
                    // that Id is 0, this means every row with Id 0.
                    if (chkWszytko.Checked)
                    {
                        filtr = "Id>0";
                    }
                    else
                    {
                        filtr = string.Format("Id='{0}'", dgv.Rows[e.RowIndex].Cells["Id"].Value.ToString());
                    }

                    var rows = dt.Select(filtr);

                    foreach (DataRow item in rows)
                    {
                        // The value is read back from the edited cell and parsed as a bool; if
                        // parsing fails, val is false.
                        bool.TryParse(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), out val);

                        item[dataGridViewColumn.Name] = val;
                        // Accepting each row keeps dt free of pending changes, as it is after
                        // loading.
                        item.AcceptChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while applying the value is shown to the user, and the grid stays as
                // it was.
                MessageBox.Show(this, "Wystąpił błąd: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion Zdarzenia
    }
}
