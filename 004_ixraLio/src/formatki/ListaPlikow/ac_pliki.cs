/*
 * Manages the list of offer files for one shop. It shows records from the pliki table in a grid,
 * builds context menus from stored procedures for fetching a file online or adding one from disk,
 * and starts processing of a selected file. Long work runs on three BackgroundWorkers: bWload
 * reloads the grid, bWdownload fetches a file through a class and method named in the database and
 * then inserts a pliki record, and bWwork runs a processing method found by reflection on
 * przetwarzanie. Menu handlers fill shared fields such as Dystrybutor, TypPliku, Plik, rekordId
 * and rekordMetoda2 before RunWorkerAsync, workers report through ErrMsg, and each completed
 * handler reads ErrMsg afterwards. Timings of successful work collect in the static Debugs list
 * and go out as an HTML mail report or an event log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Reflection;
using System.IO;

using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.ERP;
using bralaVik.Rejestry.Helpers;

namespace ixraLio.formatki.ListaPlikow
{
    public partial class ac_pliki : Telerik.WinControls.UI.RadForm
    {
        private const string tekst = "Trwa pobieranie. Proszę czekać ...";
        /// <summary>
        /// Factory for the distributor settings form; only _tsmiBrak_Click uses it, when no
        /// distributors are configured.
        /// </summary>
        private IDystrybutorzyFormCreator dystrybutorzyFormCreator;
        /// <summary>
        /// Optional event log target. Success and error entries are written only when it is not
        /// null.
        /// </summary>
        public EventLogHelper evLog { get; set; }

        /// <summary>
        /// Per-product settings. Load reads NieUsuwajPlikow and SendMailRaport from it and
        /// RunAssembly reads the error flags, so it must be set before the form loads.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Produkty uProdukty { get; set; }
        public bralaVik.Rejestry.Helpers.SMTP uSMTP { get; set; }
        public bralaVik.Rejestry.Helpers.Logowanie uLogowanie { get; set; }

        public string ConnStr { get; set; }
        /// <summary>
        /// Id of the dystpa row that selects the download methods. A value of 0 means unknown, and
        /// Download then looks it up through GetIdFAssembly before calling GetAssembly.
        /// </summary>
        private int emoIdAssembly;
        /// <summary>
        /// Shared error channel. Worker threads write it and the RunWorkerCompleted handlers
        /// compare it with string.Empty to choose between the error box and the success path.
        /// </summary>
        public string ErrMsg { get; private set; }
        /// <summary>
        /// Folder that holds downloaded and imported files. The constructor sets it to pathApp plus
        /// "\xmlKatalog", and grid rows store only the file name relative to it.
        /// </summary>
        public string Path { get; set; }
        public int Dystrybutor { get; set; }
        public string Plik { get; set; }
        public int Sklep { get; set; }
        public string Czas { get; private set; }
        public string CzasPobierania { get; set; }
        /// <summary>
        /// Set by the Pause key and reset at the start of each download. If it is true when no file
        /// was produced, Download clears ErrMsg and the completed handler reports an interruption.
        /// </summary>
        private bool przerwij;
        public int TypPliku { get; set; }
        /// <summary>
        /// Copied from the checkbox when processing starts. Its negation goes to the Usun property
        /// of the processors.
        /// </summary>
        private bool nieUsuwajPlikow;
        public string NazwaDystrybutor { get; set; }
        public string PlikNazwa { get; set; }
        public string Link { get; set; }
        public string NazwaUstawienia { get; set; }

        /// <summary>
        /// Filled by bWload_DoWork on the worker thread and bound to the grid by the completed
        /// handlers on the UI thread.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Id of the pliki record being processed. It comes either from the selected grid row or
        /// from the record Download has just inserted.
        /// </summary>
        private int rekordId;
        public List<ixraLio.ExtensionMethods.DebugLogs.DebugLog> lDebugs = new List<ixraLio.ExtensionMethods.DebugLogs.DebugLog>();
        private string emoAsesembly = string.Empty;
        private string emoMetoda = string.Empty;
        private string emoMetoda2 = string.Empty;
        /// <summary>
        /// Per-application data folder under CommonApplicationData. It is passed to processors as
        /// StartPath, and GetFileHDD writes imported files into its xmlKatalog subfolder.
        /// </summary>
        private string pathApp = string.Empty;
        /// <summary>
        /// Name of the processing method. RunAssembly uses it to filter the rows returned by
        /// proc_NowyOnline3.
        /// </summary>
        private string rekordMetoda2 = String.Empty;
        /// <summary>
        /// Program name passed to processors. RunAssembly falls back to the same literal when this
        /// is blank.
        /// </summary>
        public string Soft = "Action2osCommerce";

        /// <summary>
        /// Static list, so it is shared by every instance of the form. Download and Przetwarzanie
        /// append to it and nothing in this class clears it, so the mail report lists every entry
        /// added so far.
        /// </summary>
        public static List<bralaVik.web.TimeDebug> Debugs { get; set; } = new List<bralaVik.web.TimeDebug>();

        public ac_pliki(IDystrybutorzyFormCreator dystrybutorzyFormCreator)
        {
            InitializeComponent();
            this.dystrybutorzyFormCreator = dystrybutorzyFormCreator;
            string fullName = System.Reflection.Assembly.GetEntryAssembly().FullName;
            string[] nameParts = fullName.Split(new char[] { ',' });
            string companyDir = string.Format("{0}\\vendor.example", System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            string appDir = string.Format("{0}\\vendor.example\\{1}", System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), nameParts[0].Trim());
            pathApp = appDir;
            // Creates the company folder first and then the application folder inside it, so both
            // exist before Path is derived from appDir.
            if(!System.IO.Directory.Exists(companyDir))
            {
                System.IO.Directory.CreateDirectory(companyDir);
            }

            if(!System.IO.Directory.Exists(appDir))
            {
                System.IO.Directory.CreateDirectory(appDir);
            }

            // Path ends up as appDir\xmlKatalog, the same folder that GetFileHDD builds from
            // pathApp. Load creates it if it is missing.
            Path = string.Format("{0}\\xmlKatalog",appDir);
        }

        /// <summary>
        /// Builds one of the two "add file" submenus from a stored procedure: proc_NowyOffline
        /// fills tsmiDodajPlik when _online is false, and proc_NowyOnline fills TSMIonlineNowy when
        /// it is true. Each result row becomes a path group → distributor → file item, and the file
        /// items keep the ids and method names their click handlers need. Errors are written to
        /// ErrMsg and not shown.
        /// </summary>
        private void OnlineNowe(bool _online)
        {
            DataTable dt = null;
            try
            {
                // Three dictionaries remove duplicates while the rows are read. A group or
                // distributor item is created once, and later rows with the same name reuse it.
                Dictionary<string, tsmi> dGrupy = new Dictionary<string, tsmi>(); // grupy (grupowane po dystb_Nazwa)
                Dictionary<string, tsmi> dGrupyD = new Dictionary<string, tsmi>(); // grupy dystrybutorów (grupowane po dyst_Nazwa)
                Dictionary<string, tsmi> dtsmi = new Dictionary<string, tsmi>();   // pliki dystrybutorów (po nazwie pliku i dyst_Id)
                dt = new DataTable();
                using(SqlConnection connection = new SqlConnection(ConnStr))
                {
                    connection.Open();
                    if(connection.State == ConnectionState.Open)
                    {
                        using(SqlCommand cmd = new SqlCommand((_online ? "proc_NowyOnline" : "proc_NowyOffline"), connection))
                        {
                            using(SqlDataAdapter ad = new SqlDataAdapter(cmd))
                            {
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add("@sklep", SqlDbType.Int).Value = Sklep;
                                ad.Fill(dt);
                            }
                        }
                    }
                    else
                    {
                        ErrMsg = "Brak połączenia z bazą danych programu";
                    }
                }

                foreach(DataRow r in dt.Rows)
                {
                    int dtId = r.Field<Int32>("dyst_Id");
                    string nazwa = r.Field<string>("dyst_Nazwa");
                    string dystNazwa = r.Field<string>("dystb_Nazwa");
                    string dystpaNazwa = r.Field<string>("dystpa_Nazwa");
                    string pltNazwa = r.Field<string>("plt_Nazwa");
                    // Menu text for a file item. With plt_Nazwa "Ceny XML" and an empty
                    // dystpa_Nazwa it is "Ceny XML"; with dystpa_Nazwa "API" it becomes "Ceny XML
                    // (API)".
                    string text = string.IsNullOrWhiteSpace(dystpaNazwa) ? pltNazwa : string.Format("{0} ({1})", pltNazwa, dystpaNazwa);

                    // ---------- GRUPA: dystb_Nazwa — poziom 1 submenu ----------
                    tsmi tsmiGrupaPk = null;
                    // First level of the menu, keyed by dystb_Nazwa. The icon resource name is the
                    // lower-cased text with commas and spaces turned into underscores, so "Hurt,
                    // Krajowy" looks up "hurt__krajowy".
                    if(dGrupy.TryGetValue(dystNazwa, out tsmiGrupaPk) == false)
                    {
                        tsmiGrupaPk = new tsmi();
                        tsmiGrupaPk.Name = String.Format("tsmiB_{0}", dystNazwa.Replace(" ", "_"));
                        tsmiGrupaPk.Text = dystNazwa;
                        tsmiGrupaPk.Image = GetBitmapFromResources(dystNazwa.ToLower().Replace(",", "_").Replace(" ", "_"));
                        dGrupy.Add(dystNazwa, tsmiGrupaPk);
                    }

                    // ---------- GRUPA: dystrybutor (dyst_Nazwa) — poziom 2 submenu ----------
                    tsmi tsmiGrupaDyst = null;
                    // Second level, keyed only by dyst_Nazwa. If the same distributor name appears
                    // under a second group, the existing item stays under the first group it was
                    // added to, and the new rows join it there.
                    if(dGrupyD.TryGetValue(nazwa, out tsmiGrupaDyst) == false)
                    {
                        tsmiGrupaDyst = new tsmi();
                        tsmiGrupaDyst.Name = String.Format("tsmiD_{0}", nazwa.Replace(" ", "_"));
                        tsmiGrupaDyst.Image = GetBitmapFromResources(dystNazwa.ToLower().Replace(",", "_").Replace(" ", "_"));
                        tsmiGrupaDyst.Text = nazwa;
                        tsmiGrupaPk.DropDown.Items.Add(tsmiGrupaDyst);
                        dGrupyD.Add(nazwa, tsmiGrupaDyst);
                    }

                    // ---------- POZYCJA: plik dystrybutora (klikalny) ----------
                    tsmi tsmiPlik = null;
                    // File items are keyed by text plus distributor id. For example "Ceny XML" and
                    // id 15 give the key "Ceny XML15", so one file type appears once per
                    // distributor even if several rows repeat it.
                    if(dtsmi.TryGetValue((text + dtId), out tsmiPlik) == false)
                    {
                        int dystpaId = r.Field<Int32>("dystpa_Id");
                        tsmiPlik = new tsmi();
                        tsmiPlik.Name = String.Format("tsmiP_{0}", dystpaId);
                        tsmiPlik.dystNazwa = nazwa;
                        tsmiPlik.emoAssembly = r.Field<string>("dysta_Assembly");
                        tsmiPlik.emoMetoda = r.Field<string>("dystpa_Metoda");
                        tsmiPlik.emoMetoda2 = r.Field<string>("dystpa_Metoda2");
                        // idAssembly stores the dystpa_Id. _tsmiP_Click copies it to
                        // emoIdAssembly, so an online download started from the menu skips the
                        // GetIdFAssembly lookup.
                        tsmiPlik.idAssembly = dystpaId;
                        tsmiPlik.idDyst = dtId;
                        tsmiPlik.idPlik = r.Field<Int32>("plt_Id");
                        tsmiPlik.Text = text;
                        tsmiPlik.Image = GetBitmapFromResources(pltNazwa.ToLower().Replace(" ", "_"));

                        // Online items download straight away through bWdownload, and offline
                        // items open a file dialog through GetFileHDD.
                        if(_online == true)
                        {
                            tsmiPlik.Click += new EventHandler(_tsmiP_Click);
                        }
                        else
                        {
                            tsmiPlik.Click += new EventHandler(_tsmiP_Click_Offline);
                        }

                        tsmiGrupaDyst.DropDown.Items.Add(tsmiPlik);
                        dtsmi.Add((text + dtId), tsmiPlik);
                    }
                }

                if(dGrupy.Count > 0)
                {
                    foreach(tsmi t in dGrupy.Values)
                    {
                        if(_online == true)
                        {
                            TSMIonlineNowy.DropDown.Items.Add(t);
                        }
                        else
                        {
                            tsmiDodajPlik.DropDown.Items.Add(t);
                        }
                    }
                }
                else
                {
                    // When no rows came back, a single placeholder item is added instead. Clicking
                    // it closes this form and opens the distributor settings form.
                    tsmi tl = new tsmi();
                    tl.Name = "tsmi_Brak";
                    tl.Text = "Brak dystrybutorów, kliknij i wybierz dystrybutorów do integracji.";
                    tl.Image = ixraLio.Properties.Resources.stop;
                    tl.Click += new EventHandler(_tsmiBrak_Click);
                    if(_online == true)
                    {
                        TSMIonlineNowy.DropDown.Items.Add(tl);
                    }
                    else
                    {
                        tsmiDodajPlik.DropDown.Items.Add(tl);
                    }
                }
                return;
            }
            catch(Exception ex)
            {
                ErrMsg = ex.Message;
                return;
            }
            finally
            {
                if(dt != null)
                    dt.Dispose();
            }
        }

        /// <summary>
        /// Looks up an image by resource name. ResourceManager.GetObject returns null for an
        /// unknown name, so a missing icon leaves the menu item without an image.
        /// </summary>
        private System.Drawing.Bitmap GetBitmapFromResources(string resourceName)
        {
            return (System.Drawing.Bitmap)ixraLio.Properties.Resources.ResourceManager.GetObject(resourceName);
        }

        private void _tsmiBrak_Click(object sender, EventArgs e)
        {
            // Close runs FormClosing first. While a worker is busy the close is cancelled, but the
            // distributor form below still opens in the same MDI parent.
            this.Close();

            Form f = dystrybutorzyFormCreator.CreateDystrybutorzyForm(ConnStr, Sklep, evLog);
            f.MdiParent = this.MdiParent;
            f.Show();
        }

        /// <summary>
        /// Copies the clicked item's ids and method name into the form's fields that Download
        /// reads, disables the context menu so no second job can start, and starts the download
        /// worker.
        /// </summary>
        private void _tsmiP_Click(object sender, EventArgs e)
        {
            // Resetting to 0 before copying from the item means an item with idAssembly 0 makes
            // Download fall back to GetIdFAssembly.
            emoIdAssembly = 0;
            tsmi b = (tsmi)sender;
            this.NazwaDystrybutor = b.dystNazwa;
            this.Dystrybutor = b.idDyst;
            this.TypPliku = b.idPlik;
            this.emoIdAssembly = b.idAssembly;
            this.emoMetoda2 = b.emoMetoda2;
            cMSrun.Enabled = false;
            tSPBar.Style = ProgressBarStyle.Marquee;
            tSSLabel.Text = "Trwa pobieranie pliku. Proszę czekać ...";
            bWdownload.RunWorkerAsync();
        }

        /// <summary>
        /// Offline path: only the distributor, the file type and the processing method are taken
        /// from the item. The file itself comes from disk through GetFileHDD, on the UI thread.
        /// </summary>
        private void _tsmiP_Click_Offline(object sender, EventArgs e)
        {
            emoIdAssembly = 0;
            tsmi b = (tsmi)sender;
            this.Dystrybutor = b.idDyst;
            this.TypPliku = b.idPlik;

            emoMetoda2 = b.emoMetoda2;
            rekordMetoda2 = b.emoMetoda2; //do przetwarzania
            GetFileHDD();
        }

        /// <summary>
        /// Registers F1 help, makes sure Path exists and moves old files from the program folder's
        /// xmlKatalog into Path. It then builds both menus, starts loading the grid and restores
        /// the checkbox from the product settings.
        /// </summary>
        private void ac_pliki_Load(object sender, EventArgs e)
        {
            HelpProvider hp = new HelpProvider() { HelpNamespace = "help.chm" };
            hp.SetHelpNavigator(this, HelpNavigator.Topic);
            hp.SetHelpKeyword(this, @"Lista_plikow.htm");

            if (!Directory.Exists(Path))
                Directory.CreateDirectory(Path);

            var xmlkatalog = String.Format("{0}\\xmlKatalog", Application.StartupPath);
            if(Directory.Exists(xmlkatalog))
            {
                // Each old file is copied into Path and the source is then deleted. File.Copy here
                // does not overwrite, so the file name must not already exist in Path.
                foreach(string item in Directory.GetFiles(xmlkatalog)) //wczytuję stare pliki
                {
                    FileInfo fi = new FileInfo(item);
                    File.Copy(item, String.Format("{0}\\{1}", Path, fi.Name));

                    if(File.Exists(item))
                        File.Delete(item);
                }
            }

            // The offline menu is built first and then the online menu. Each call adds items only
            // under its own parent menu.
            OnlineNowe(false);
            OnlineNowe(true);

            // Clearing here drops any text OnlineNowe left behind, so the completed handler only
            // reports errors from the grid load.
            ErrMsg = string.Empty;
            // The completed handler of the worker runs on the UI thread only after Load returns,
            // so setting the marquee after starting the worker still shows it during the load.
            bWload.RunWorkerAsync();
            tSPBar.Style = ProgressBarStyle.Marquee;
            tSSLabel.Text = "Trwa ładowanie danych. Proszę czekać ...";
            dGPliki.ContextMenuStrip = cMSrun;
            // Setting Checked raises CheckedChanged, which writes the same value back to
            // uProdukty.
            chkNieUsuwaj.Checked = uProdukty.NieUsuwajPlikow;
        }

        private void chkNieUsuwaj_CheckedChanged(object sender, EventArgs e)
        {
            uProdukty.NieUsuwajPlikow = chkNieUsuwaj.Checked;
        }

        /// <summary>
        /// Cancels closing while any of the three workers is busy, because their completed handlers
        /// still update controls on this form.
        /// </summary>
        private void ac_pliki_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bWwork.IsBusy || bWload.IsBusy || bWdownload.IsBusy)
            {
                MessageBox.Show(this, "Podczas pracy w tle nie można wyłączyć formatki!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Deletes the pliki record of the selected row through pliki.Usun and, only if that
        /// succeeds, removes the matching file from Path. The grid reloads afterwards whether or
        /// not the delete succeeded.
        /// </summary>
        private void usuńPlikToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ixraLio.objekty.baza.action.pliki p;
            try
            {
                // MultiSelect is off in the designer, so this loop sees at most one row.
                if(this.dGPliki.SelectedRows.Count > 0)
                {
                    using(SqlConnection connection = new SqlConnection(ConnStr))
                    {
                        connection.Open();
                        if(connection.State == ConnectionState.Open)
                        {
                            p = new ixraLio.objekty.baza.action.pliki();
                            p.Conn = connection;
                            foreach(DataGridViewRow r in this.dGPliki.SelectedRows)
                            {
                                int id = 0;
                                string patch = string.Format("{0}\\{1}", Path, r.Cells["Plik"].Value.ToString());
                                // If the Id cell does not parse, TryParse leaves id at 0 and the
                                // delete is tried with 0.
                                int.TryParse(r.Cells["Id"].Value.ToString(), out id);
                                p.Pl_id = id;

                                if(p.Usun() == true)
                                {
                                    if(File.Exists(patch))
                                        File.Delete(patch);
                                    tSSLabel.Text = "Plik został usunięty.";
                                }
                                else
                                {
                                    MessageBox.Show(this, "Błąd: " + p.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    tSSLabel.Text = "Błąd podczas usuwania.";
                                }
                            }
                        }
                        else
                        {
                            ErrMsg = "Brak połączenia z bazą danych programu";
                        }
                    }
                    bWload.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(this, "Do usunięcia pliku wymagane jest zaznaczenie wiersza.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, "Opis:" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                p = null;
            }
        }

        /// <summary>
        /// The Pause key asks the download worker to cancel and marks the run as interrupted.
        /// Whether the download stops depends on the invoked download class checking the worker it
        /// was given.
        /// </summary>
        private void dGPliki_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Pause)
            {
                bWdownload.CancelAsync();
                przerwij = true;
            }
        }

        /// <summary>
        /// Runs processing on the worker thread. The worker is passed on so that the invoked
        /// processors can report progress through it.
        /// </summary>
        private void bWwork_DoWork(object sender, DoWorkEventArgs e)
        {
            Przetwarzanie((BackgroundWorker)sender);
        }

        private void bWwork_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Processors report their status text through UserState; the percentage is ignored.
            tSSLabel.Text = e.UserState.ToString();
        }

        /// <summary>
        /// On success the grid is bound to the data already loaded and then reloaded in the
        /// background, so the record state changed by processing becomes visible. The menu is
        /// enabled again in both cases.
        /// </summary>
        private void bWwork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(this.ErrMsg != string.Empty)
            {
                MessageBox.Show(this, ErrMsg, "Błąd podczas przetwarzania.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSSLabel.Text = "Błąd";
            }
            else
            {
                dGPliki.DataSource = ds.Tables["pliki"].DefaultView;
                tSSLabel.Text = string.Format("Przetworzono plik. {0}", this.Czas);
                bWload.RunWorkerAsync();
            }
            tSPBar.Style = ProgressBarStyle.Continuous;
            cMSrun.Enabled = true;
        }

        /// <summary>
        /// Runs on the bWwork thread and uses the fields set by
        /// przetwarzaniePlikuToolStripMenuItem_Click. A przetwarzanie instance opens a connection
        /// to resolve the distributor name, RunAssembly then runs the actual processing, and on an
        /// empty ErrMsg the timing is logged and reported by mail or to the event log.
        /// </summary>
        public void Przetwarzanie(BackgroundWorker _bw)
        {
            DateTime start = DateTime.Now;

            ixraLio.objekty.baza.przetwarzanie p = new objekty.baza.przetwarzanie();
            p.Sklep = this.Sklep;
            p.ConnStr = this.ConnStr;
            p.Soft = Soft;
            p.PlikId = rekordId;
            p.StartPath = this.pathApp;
            // Files are deleted after processing unless the checkbox was ticked when processing
            // started.
            p.Usun = !nieUsuwajPlikow;
            p.OpenConnection();

            // Fills PlikNazwa from TypPliku for the log description; NazwaDystrybutor is replaced
            // by the name from the database.
            GetNazwaPliku(TypPliku);
            NazwaDystrybutor = p.getDystName(Dystrybutor);
            RunAssembly(_bw, Plik, Dystrybutor, TypPliku, rekordMetoda2);

            p.CloseConnection();

            // The report is only produced when RunAssembly left no error text.
            if(string.IsNullOrWhiteSpace(ErrMsg))
            {
                // AddDebug appears to measure from Start to now. The last element is then taken
                // both for the shared Debugs list and for the "Czas" status text.
                ixraLio.ExtensionMethods.DebugLogs.DebugLog.AddDebug(
                    new ExtensionMethods.DebugLogs.DebugLog.InputDebug()
                    {
                        Start = start,
                        Description = string.Format("Przetwarzanie pliku: *{1}* od dystrybutora: *{0}*", this.NazwaDystrybutor, this.PlikNazwa)
                    });
                Debugs.Add(ixraLio.ExtensionMethods.DebugLogs.DebugLog.PobierzElementy().LastOrDefault());
                Czas = string.Format("Czas przetwarzania: {0} sekund", ixraLio.ExtensionMethods.DebugLogs.DebugLog.PobierzElementy().LastOrDefault().Time);

                // A mail goes out only with mail reports turned on, SMTP settings present, at
                // least one Debugs entry and a recipient. With reports turned off, an event log
                // entry is written instead; with reports on but the SMTP check failing, nothing is
                // reported.
                bool sendMail = this.uProdukty.SendMailRaport;
                if (sendMail && uSMTP != null && Debugs.Count() > 0 && !string.IsNullOrWhiteSpace(uSMTP.To))
                {
                    ixraLio.ERP.email mail = new ixraLio.ERP.email(uSMTP.Pwd, uSMTP.User, uSMTP.Mail, uSMTP.Host, uSMTP.To, uSMTP.SMTPSSL, uSMTP.SMTPTLS, uSMTP.Port);
                    mail.Subject = string.Format("[vendor.example] ELRALIN - {0} - Raport pobierania i przetwarzania oferty", this.NazwaUstawienia);

                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    sb.Append("<table width=\"520\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\" style=\"font-family:Arial,sans-serif; font-size:13px; border:1px solid #ddd;\">");
                    sb.Append("<tr><td style=\"background:#ffffff; padding:14px 18px; border-bottom:3px solid #e67e22;\">");
                    sb.Append("<table cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr>");
                    sb.Append("<td style=\"padding-right:14px;\"><img src=\"https://www.vendor.example/Content/img/logo.png\" width=\"223\" height=\"60\" style=\"display:block;\" /></td>");
                    sb.Append("<td style=\"border-left:1px solid #ddd; padding-left:14px;\">");
                    sb.Append(string.Format("<div style=\"color:#2c3e50; font-size:15px; font-weight:bold;\">Raport ELRALIN</div><div style=\"color:#7f8c8d; font-size:11px; margin-top:2px;\">{0}</div>", this.NazwaUstawienia));
                    sb.Append("</td></tr></table></td></tr>");

                    foreach (bralaVik.web.TimeDebug td in Debugs)
                    {
                        // Download entries start with "Pobieranie pliku" and processing entries
                        // with "Przetwarzanie pliku", so the case-insensitive search picks the
                        // icon and the blue or orange left border of each row.
                        bool isDown = td.Description.IndexOf("Pobieranie", StringComparison.OrdinalIgnoreCase) >= 0;
                        string icon = isDown ? "&#128229;" : "&#9881;&#65039;";
                        string accent = isDown ? "#3498db" : "#e67e22"; // niebieski = pobieranie, pomarańczowy = przetwarzanie
                        // Each row shows the icon, the description and that entry's Time in
                        // seconds, with the accent colour inserted into the border style.
                        sb.AppendLine(string.Format(
                            "<tr><td style=\"padding:6px 14px 0 14px;\"><table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr>" +
                            "<td style=\"background:#ecf0f1; border-left:4px solid {2}; padding:10px 14px;\">{0} {1} &#8212; <b>{3}s</b></td>" +
                            "</tr></table></td></tr>", icon, td.Description, accent, td.Time));
                    }

                    // pasek z podsumowaniem - "master" success tylko tutaj (process zakończony bez błędu)
                    sb.Append(string.Format(
                        "<tr><td style=\"padding:6px 14px 14px 14px;\"><table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr>" +
                        "<td style=\"background:#27ae60; color:white; font-weight:bold; padding:10px 14px;\">&#9989; Ca&#322;kowity czas: <b>{0}s</b></td>" +
                        "</tr></table></td></tr>", Debugs.LastOrDefault().Total));
                    // The footer row closes the layout table that the header opened.
                    sb.Append("<tr><td style=\"background:#ecf0f1; padding:8px 14px; font-size:11px; color:#7f8c8d; text-align:center; border-top:1px solid #ddd;\">Wygenerowano automatycznie przez oprogramowanie ELRALIN &#8212; vendor.example</td></tr>");
                    sb.Append("</table>");

                    mail.isHTML = true;
                    mail.HTML = sb.ToString();
                    // The recipient from the SMTP settings is passed again explicitly, together
                    // with a null second argument.
                    mail.Send(uSMTP.To, null);
                }
                else if (!sendMail && evLog != null)
                {
                    evLog.WriteEntry(String.Format("{0} zakończono powodzeniem. {1}", ixraLio.ExtensionMethods.DebugLogs.DebugLog.PobierzElementy().LastOrDefault().Description, Czas), NazwaDystrybutor, EventType.Information);
                }
            }
        }

        /// <summary>
        /// Finds and runs the processing method for one distributor and file type. proc_NowyOnline3
        /// returns candidate rows, they are filtered by method name and sorted by dystpa_Id, and
        /// each match is looked up as a public method of przetwarzanie. A fresh instance gets the
        /// shop, program, connection, file record, paths, log helper and delete flag set through
        /// reflection. The outcome always ends up in ErrMsg, including exceptions from the invoked
        /// method.
        /// </summary>
        public void RunAssembly(BackgroundWorker _bw, string plik, int _dystrubutor, int _typPliku, string _metoda2)
        {
            try
            {
                // Log helper handed to the processor. The error flags come from the product
                // settings.
                bralaVik.Helpers.New.EventLogHelper evLogHlpr = new EventLogHelper(ConnStr, Sklep, "Action2osCommerce", uProdukty.errSystem, uProdukty.errDB);

                DataSet dsAssembly = new DataSet();

                using(SqlConnection connection = new SqlConnection(ConnStr))
                {
                    using(SqlCommand cmd = new SqlCommand("proc_NowyOnline3", connection))
                    {
                        using(SqlDataAdapter ad = new SqlDataAdapter(cmd))
                        {
                            connection.Open();
                            if(connection.State == ConnectionState.Open)
                            {
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add("@dystrybutor", SqlDbType.Int).Value = _dystrubutor;
                                cmd.Parameters.Add("@plik", SqlDbType.Int).Value = _typPliku;
                                ad.Fill(dsAssembly, "Assembly");
                            }
                            else
                            {
                                ErrMsg = "Brak połączenia z bazą danych programu";
                            }
                        }
                    }
                }

                if(dsAssembly.Tables.Contains("Assembly"))
                {
                    if(dsAssembly.Tables["Assembly"].Rows.Count > 0)
                    {
                        // Keeps only rows whose dystpa_Metoda2 equals the requested name. Single
                        // quotes are doubled for the DataTable filter syntax, so "A'B" becomes
                        // "dystpa_Metoda2 = 'A''B'"; a null name matches only empty values.
                        DataRow[] rows = dsAssembly.Tables["Assembly"].Select(String.Format("dystpa_Metoda2 = '{0}'", (_metoda2 ?? string.Empty).Replace("'", "''")), "dystpa_Id");
                        foreach(DataRow r in rows)
                        {
                            // The processing class lives in the program's own assembly.
                            Assembly assembly = typeof(ixraLio.objekty.baza.przetwarzanie).Assembly;
                            Type processorType = assembly.GetType("ixraLio.objekty.baza.przetwarzanie");
                            if(processorType != null)
                            {
                                MethodInfo mInfo = processorType.GetMethod(r["dystpa_Metoda2"].ToString());
                                if(mInfo != null)
                                {
                                    ParameterInfo[] pInfo = mInfo.GetParameters();
                                    // A new processor instance is created for each matching row.
                                    // Its parameterless constructor is used, and the properties
                                    // are set before OpenConnection runs.
                                    object classInstance = Activator.CreateInstance(processorType, null);
                                    processorType.GetProperty("Sklep").SetValue(classInstance, Sklep, null);
                                    // An empty or whitespace Soft is replaced with the default
                                    // program name, so the processor never receives a blank one.
                                    if(!string.IsNullOrWhiteSpace(Soft))
                                    {
                                        processorType.GetProperty("Soft").SetValue(classInstance, Soft, null);
                                    }
                                    else
                                    {
                                        processorType.GetProperty("Soft").SetValue(classInstance, "Action2osCommerce", null);
                                    }
                                    processorType.GetProperty("ConnStr").SetValue(classInstance, ConnStr, null);
                                    processorType.GetProperty("PlikId").SetValue(classInstance, rekordId, null);
                                    processorType.GetProperty("StartPath").SetValue(classInstance, this.pathApp, null);
                                    processorType.GetProperty("evLog").SetValue(classInstance, evLogHlpr, null);

                                    processorType.GetProperty("Usun").SetValue(classInstance, !nieUsuwajPlikow, null);

                                    // Distributor 15 also gets a discount. The value is parsed
                                    // from a uLogowanie setting and stays 0 when that setting does
                                    // not parse.
                                    if(15 == _dystrubutor)
                                    {
                                        decimal upust = 0;
                                        Decimal.TryParse(uLogowanie.UMatterhorn, out upust);
                                        processorType.GetProperty("Upust").SetValue(classInstance, upust, null);
                                    }

                                    processorType.GetMethod("OpenConnection").Invoke(classInstance, null);

                                    // A method without parameters must return bool. True clears
                                    // ErrMsg and false copies the processor's ErrMsg. In both
                                    // cases the loop continues with the next matching row, without
                                    // CloseConnection or break.
                                    if(pInfo.Length == 0)
                                    {
                                        if((bool)mInfo.Invoke(classInstance, null))
                                        {
                                            this.ErrMsg = string.Empty;
                                        }
                                        else
                                        {
                                            this.ErrMsg = processorType.GetProperty("ErrMsg").GetValue(classInstance, null).ToString();
                                        }
                                        continue;
                                    }
                                    else
                                    {
                                        object[] arg;
                                        // Methods with more than two parameters get a fourth
                                        // argument: a fixed name for distributors 47, 117 and 61.
                                        // Any distributor id above 9999 gets the name from
                                        // NazwaDystrybutor regardless of the parameter count.
                                        // Everything else gets just the worker and the file path,
                                        // so distributor 5 with a two-parameter method receives
                                        // (_bw, plik).
                                        if(pInfo.Length > 2 && 47 == _dystrubutor)
                                        {
                                            arg = new object[] { _bw, plik, _dystrubutor, "Imperator" };
                                        }
                                        else if(pInfo.Length > 2 && 117 == _dystrubutor)
                                        {
                                            arg = new object[] { _bw, plik, _dystrubutor, "MidOceanBrands" };
                                        }
                                        else if(pInfo.Length > 2 && 61 == _dystrubutor)
                                        {
                                            arg = new object[] { _bw, plik, _dystrubutor, "RacingStreet" };
                                        }
                                        else if(_dystrubutor > 9999)
                                        {
                                            arg = new object[] { _bw, plik, _dystrubutor, NazwaDystrybutor };
                                        }
                                        else
                                        {
                                            arg = new object[] { _bw, plik };
                                        }
                                        mInfo.Invoke(classInstance, arg);
                                        // For methods with parameters the return value is ignored.
                                        // Success or failure is judged only by the processor's
                                        // ErrMsg, which must not be null because ToString is
                                        // called on it.
                                        this.ErrMsg = processorType.GetProperty("ErrMsg").GetValue(classInstance, null).ToString();
                                    }

                                    processorType.GetMethod("CloseConnection").Invoke(classInstance, null);
                                    // After one method with parameters has run, the loop stops, so
                                    // at most one of them runs per call.
                                    break;
                                }
                                else
                                {
                                    this.ErrMsg = "Brak połączenia z baza danych";
                                }
                            }
                            else
                            {
                                this.ErrMsg = "Metoda " + r["dystpa_Metoda2"].ToString() + " nie jest zaimplementowana.";
                            }
                        }
                    }
                }
                // If the table is empty or no row matches, nothing runs and ErrMsg keeps whatever
                // it held before.
                return;
            }
            catch(Exception ex)
            {
                // Exceptions thrown inside an invoked method arrive wrapped in a
                // TargetInvocationException, so only that wrapper's message is kept here.
                this.ErrMsg = ex.Message;
                return;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Copies the selected row's file path, distributor, file type, record id and processing
        /// method into the fields that Przetwarzanie reads, then starts bWwork and disables the
        /// context menu until bWwork_RunWorkerCompleted enables it again.
        /// </summary>
        private void przetwarzaniePlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.nieUsuwajPlikow = chkNieUsuwaj.Checked;
            if(this.dGPliki.SelectedRows.Count > 0)
            {

                foreach(DataGridViewRow r in this.dGPliki.SelectedRows)
                {
                    // Grid rows hold only the file name, so it is joined with Path to get the full
                    // path.
                    this.Plik = string.Format("{0}\\{1}", this.Path, r.Cells["Plik"].Value.ToString());
                    this.Dystrybutor = IntHelper.ParseString(r.Cells["DystrybutorId"].Value.ToString());
                    this.TypPliku = IntHelper.ParseString(r.Cells["TypId"].Value.ToString());
                    Int32.TryParse(r.Cells["Id"].Value.ToString(), out rekordId);
                    rekordMetoda2 = r.Cells["Metoda2"].Value.ToString();

                    tSPBar.Style = ProgressBarStyle.Marquee;
                    tSSLabel.Text = "Trwa przetwarzanie pliku. Proszę czekać ...";
                    bWwork.RunWorkerAsync();
                    cMSrun.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show(this, "Do przetwarzania pliku wymagane jest zaznaczenie wiersza.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        /// <summary>
        /// Runs on the worker thread and loads the shop's files, newest first by pl_Id. The left
        /// joins keep files whose distributor or file type row is missing, with null names. Column
        /// aliases give the grid its column names, and other handlers read cells through these
        /// names.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ds = new DataSet();

                string sql = String.Format("Select pl_Id [Id], dyst_Nazwa [Dystrybutor], plt_Nazwa [Typ], pl_Nazwa [Data], pl_Plik [Plik],  pl_Typ [TypId], pl_Dystrybutor [DystrybutorId] , pl_Metoda2 [Metoda2] from pliki " +
                    "Left JOIN sl_dystrybutor on (dyst_Id=pl_Dystrybutor) Left JOIN sl_pliki on (plt_Id=pl_Typ) Where pl_Sklep={0} Order by pl_Id desc", Sklep.ToString());

                using(SqlConnection connection = new SqlConnection(ConnStr))
                {
                    using(SqlDataAdapter ad = new SqlDataAdapter(sql, connection))
                    {
                        connection.Open();
                        // A connection that is not open sets an error and returns before ErrMsg is
                        // cleared, so the completed handler shows it.
                        if(connection.State != ConnectionState.Open)
                        {
                            ErrMsg = "Brak połączenia";
                            return;
                        }
                        ad.Fill(ds, "pliki");
                    }
                }
                this.ErrMsg = string.Empty;
            }
            catch(Exception ex)
            {
                ErrMsg = ex.Message;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Binds the loaded table and hides columns 5, 6 and 7. In the query's column order these
        /// are TypId, DystrybutorId and Metoda2, which handlers read but users do not need to see.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(this.ErrMsg != string.Empty)
            {
                MessageBox.Show(this, this.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSSLabel.Text = "Błąd";
            }
            else
            {
                dGPliki.DataSource = ds.Tables["pliki"].DefaultView;
                tSSLabel.Text = "Załadowane dane.";
                dGPliki.Columns[6].Visible = false;
                dGPliki.Columns[5].Visible = false;
                dGPliki.Columns[7].Visible = false;

                foreach(var column in dGPliki.Columns)
                {
                    ((DataGridViewColumn)column).AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
            tSPBar.Style = ProgressBarStyle.Continuous;
        }

        /// <summary>
        /// Lets the user pick a file, copies it into pathApp\xmlKatalog, which is the same folder
        /// as Path, and inserts an unprocessed pliki record for the current distributor, file type
        /// and method name. The grid reloads only when the insert succeeds. Errors go to ErrMsg
        /// without a message box, because this runs on the UI thread and outside the workers'
        /// completed handlers.
        /// </summary>
        private void GetFileHDD()
        {
            // The label names XML files but the pattern is *.*, so any file can be chosen.
            this.oFDhdd.Filter = "XML files (*.xml)|*.*";
            this.oFDhdd.FilterIndex = 1;
            this.oFDhdd.RestoreDirectory = true;

            if(this.oFDhdd.ShowDialog() == DialogResult.OK)
            {
                // The current time serves both as the record's display name and as the source of
                // the file name. Colons are not allowed in Windows file names, so they become dots
                // before HashString is applied.
                string czas = System.DateTime.Now.ToString();
                string patch = string.Empty;
                FileInfo fi = new FileInfo(oFDhdd.FileName);
                // Distributor 16 keeps the original file name, distributor 37 gets a .xls name
                // built from the time, and every other distributor gets a .xml name.
                if(Dystrybutor == 16)
                {
                    patch = String.Format("{0}\\xmlKatalog\\{1}", pathApp.ToString(), fi.Name);
                }
                else if(Dystrybutor == 37)// exist
                {
                    patch = String.Format("{0}\\xmlKatalog\\{1}.xls", pathApp.ToString(), czas.Replace(":", ".").HashString());
                }
                else
                {
                    patch = String.Format("{0}\\xmlKatalog\\{1}.xml", pathApp.ToString(), czas.Replace(":", ".").HashString());
                }
                try
                {
                    // An existing file with the same target name is deleted first, so the copy
                    // replaces it.
                    if(System.IO.File.Exists(patch))
                        System.IO.File.Delete(patch);
                    File.Copy(oFDhdd.FileName, patch);

                    fi = new FileInfo(patch);
                    using(SqlConnection connection = new SqlConnection(ConnStr))
                    {
                        connection.Open();
                        if(connection.State == ConnectionState.Open)
                        {
                            ixraLio.objekty.baza.action.pliki p = new ixraLio.objekty.baza.action.pliki();
                            p.Conn = connection;
                            p.Pl_nazwa = czas;
                            p.Pl_plik = fi.Name;
                            p.Pl_dystrybutor = Dystrybutor;
                            p.Pl_przetworzony = false;
                            p.Pl_sklep = Sklep;
                            p.Pl_typ = TypPliku;
                            p.Pl_Metoda2 = emoMetoda2;

                            if(p.Dodaj() == false)
                            {
                                this.ErrMsg = p.ErrMsg;
                            }
                            else
                            {
                                this.ErrMsg = string.Empty;
                                bWload.RunWorkerAsync();
                            }
                        }
                    }
                    return;
                }
                catch(Exception ex)
                {
                    this.ErrMsg = ex.Message;
                    return;
                }
                finally
                {
                    fi = null;
                }
            }
        }

        /// <summary>
        /// Starts a download with whatever ids are currently in the fields, disabling the menu the
        /// same way as _tsmiP_Click.
        /// </summary>
        private void GetFile()
        {
            cMSrun.Enabled = false;
            tSPBar.Style = ProgressBarStyle.Marquee;
            tSSLabel.Text = "Trwa pobieranie pliku. Proszę czekać ...";
            bWdownload.RunWorkerAsync();
        }

        private void bWdownload_DoWork(object sender, DoWorkEventArgs e)
        {
            // ErrMsg and the interrupt flag are reset before each download, so a Pause pressed
            // before the worker started does not count.
            ErrMsg = string.Empty;
            przerwij = false;
            Download((BackgroundWorker)sender);
        }

        /// <summary>
        /// Errors show a message box. Otherwise either the interruption is reported, or the grid is
        /// reloaded so the new record appears. The menu is enabled again in every case.
        /// </summary>
        private void bWdownload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if(this.ErrMsg != string.Empty)
            {
                MessageBox.Show(this, ErrMsg, "Błąd podczas pobierania.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tSSLabel.Text = "Błąd";
            }
            else
            {
                if(przerwij == true)
                {
                    tSSLabel.Text = "Przerwano na życzenie użytkownika.";
                }
                else
                {
                    bWload.RunWorkerAsync();
                    tSSLabel.Text = "Pobrano plik.";
                }
            }
            cMSrun.Enabled = true;
            tSPBar.Style = ProgressBarStyle.Continuous;
        }

        private void bWdownload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            tSSLabel.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Maps a file type id to a display name for logs and reports. For example 5 gives "Ceny
        /// XML", and an id without a case, such as 30, gives "Nieznany plik".
        /// </summary>
        private void GetNazwaPliku(int Plik)
        {
            string _plikNazwa = string.Empty;
            switch(Plik)
            {
                case 1:
                    _plikNazwa = "Duży XML";
                    break;

                case 2:
                    _plikNazwa = "Mały XML";
                    break;

                case 3:
                    _plikNazwa = "Opisy XML";
                    break;

                case 4:
                    _plikNazwa = "Zdjęcia XML";
                    break;

                case 5:
                    _plikNazwa = "Ceny XML";
                    break;

                case 6:
                    _plikNazwa = "Dostępność XML";
                    break;

                case 7:
                    _plikNazwa = "Technika XML";
                    break;

                case 8:
                    _plikNazwa = "Grupy XML";
                    break;

                case 9:
                    _plikNazwa = "Duży CSV";
                    break;

                case 10:
                    _plikNazwa = "Duży Excel";
                    break;

                case 11:
                    _plikNazwa = "Mały Excel";
                    break;

                case 12:
                    _plikNazwa = "Plik DBF";
                    break;

                case 13:
                    _plikNazwa = "Dostępność CSV";
                    break;

                case 14:
                    _plikNazwa = "Producent XML";
                    break;

                case 15:
                    _plikNazwa = "Aktualizacja XML";
                    break;

                case 16:
                    _plikNazwa = "Klasy XML";
                    break;

                case 17:
                    _plikNazwa = "Wielkości XML";
                    break;

                case 18:
                    _plikNazwa = "Grupy CSV";
                    break;

                case 19:
                    _plikNazwa = "Opisy CSV";
                    break;

                case 20:
                    _plikNazwa = "Produkty CSV";
                    break;
                case 21:
                    _plikNazwa = "Produkty WebApi";
                    break;
                case 22:
                    _plikNazwa = "Opisy WebApi";
                    break;
                case 23:
                    _plikNazwa = "Zdjęcia WebApi";
                    break;
                case 24:
                    _plikNazwa = "Ceny CSV";
                    break;
                case 25:
                    _plikNazwa = "Ceneo";
                    break;
                case 26:
                    _plikNazwa = "Stare Ceneo";
                    break;
                case 27:
                    _plikNazwa = "Nokaut";
                    break;
                case 28:
                    _plikNazwa = "Nowy Nokaut";
                    break;
                case 29:
                    _plikNazwa = "Zdjęcia CSV";
                    break;
                default:
                    _plikNazwa = "Nieznany plik";
                    break;
            }

            this.PlikNazwa = _plikNazwa;
        }

        /// <summary>
        /// Runs on the download worker. It resolves the download method row if needed, calls
        /// GetAssembly to write the file to a time-based .xml name in Path, renames the file for
        /// some distributors, and inserts an unprocessed pliki record whose id and path become
        /// rekordId and Plik. On success the timing is added to Debugs and written to the event
        /// log.
        /// </summary>
        public void Download(BackgroundWorker _bw)
        {
            var start = DateTime.Now;
            lDebugs = new List<ixraLio.ExtensionMethods.DebugLogs.DebugLog>();

            GetNazwaPliku(TypPliku);

            string czas = System.DateTime.Now.ToString();
            // Every download first targets a .xml name built from the current time. Only after the
            // file exists is it given a .csv or .xls name for the distributors that need one.
            string patch = string.Format("{0}\\{1}.xml", Path, czas.Replace(":", ".").HashString());

            this.ErrMsg = string.Empty;

            try
            {
                // Menu downloads already set emoIdAssembly. A value of 0 means the download method
                // row must first be found from Dystrybutor and TypPliku.
                if(emoIdAssembly == 0)
                {
                    GetIdFAssembly();
                }
                GetAssembly(patch);

                FileInfo patchFileInfo = null;
                // Whether the download worked is judged by the file existing on disk, not only by
                // ErrMsg, so a method that reports an error but still wrote the file still gets a
                // record.
                if(File.Exists(patch))// sprawdzam czy plik istnieje na dysku
                {
                    patchFileInfo = new FileInfo(patch);
                    // Distributor 21 gets a .csv copy for file types other than 1, 2 and 8,
                    // distributor 46 always gets .csv, and distributor 37 always gets .xls.
                    // Distributor 1 with type 10 gets .xls. Each branch copies with overwrite,
                    // deletes the .xml and points patch at the new file.
                    if(Dystrybutor == 21 && TypPliku != 1 && TypPliku != 2 && TypPliku != 8)
                    {
                        string xcsv = patchFileInfo.FullName.Replace(".xml", ".csv");
                        File.Copy(patchFileInfo.FullName, xcsv, true);
                        if(File.Exists(patch))
                        {
                            File.Delete(patch);
                        }

                        patch = xcsv;
                        patchFileInfo = new FileInfo(patch);
                    }
                    else if(Dystrybutor == 46)
                    {
                        string xcsv = patchFileInfo.FullName.Replace(".xml", ".csv");
                        File.Copy(patchFileInfo.FullName, xcsv, true);
                        if(File.Exists(patch))
                        {
                            File.Delete(patch);
                        }

                        patch = xcsv;
                        patchFileInfo = new FileInfo(patch);
                    }
                    else if(Dystrybutor == 37)
                    {
                        string xcsv = patchFileInfo.FullName.Replace(".xml", ".xls");
                        File.Copy(patchFileInfo.FullName, xcsv, true);
                        if(File.Exists(patch))
                        {
                            File.Delete(patch);
                        }

                        patch = xcsv;
                        patchFileInfo = new FileInfo(patch);
                    }
                    else if(Dystrybutor == 1 && TypPliku == 10)
                    {
                        string xcsv = patchFileInfo.FullName.Replace(".xml", ".xls");
                        File.Copy(patchFileInfo.FullName, xcsv, true);
                        if(File.Exists(patch))
                        {
                            File.Delete(patch);
                        }

                        patch = xcsv;
                        patchFileInfo = new FileInfo(patch);
                    }

                    // The record stores only the file name, so the grid and the delete handlers
                    // rebuild the full path from Path.
                    using(SqlConnection connection = new SqlConnection(ConnStr))
                    {
                        connection.Open();
                        if(connection.State == ConnectionState.Open)
                        {
                            ixraLio.objekty.baza.action.pliki p = new ixraLio.objekty.baza.action.pliki();
                            p.Conn = connection;
                            p.Pl_nazwa = czas;
                            p.Pl_plik = patchFileInfo.Name;
                            p.Pl_dystrybutor = Dystrybutor;
                            p.Pl_przetworzony = false;
                            p.Pl_sklep = Sklep;
                            p.Pl_typ = TypPliku;
                            p.Pl_Metoda2 = emoMetoda2;

                            if(p.Dodaj() == false)
                            {
                                this.ErrMsg = p.ErrMsg;
                            }
                            else
                            {
                                // The new record id and the full path let a later processing run
                                // work on this file.
                                rekordId = p.Pl_id;
                                this.Plik = patch;
                            }
                        }
                        else
                        {
                            ErrMsg = "Brak połączenia z bazą danych programu";
                        }
                    }
                }
                else // nie ma pliku sytuacja wyjątkowa
                {
                    // Without a file, any existing error text is wrapped in a "no file on disk"
                    // message. After a Pause, the error is cleared instead so the completed
                    // handler reports an interruption.
                    if(!przerwij) //nie ma pliku na dysku
                    {
                        if(this.ErrMsg != string.Empty)
                        {
                            this.ErrMsg = string.Format("Brak pliku na dysku, błąd podczas pobierania pliku. Opis: {0}.", ErrMsg);
                        }
                    }
                    else
                    {
                        ErrMsg = string.Empty;
                    }
                }
            }
            catch(Exception ex)
            {
                this.ErrMsg = ex.Message;
            }

            finally
            {
            }

            // The success log runs only when ErrMsg is blank, which also covers the interrupted
            // case, where ErrMsg was cleared.
            if(string.IsNullOrWhiteSpace(ErrMsg))
            {
                ixraLio.ExtensionMethods.DebugLogs.DebugLog.AddDebug(
                    new ExtensionMethods.DebugLogs.DebugLog.InputDebug()
                    {
                        Start = start,
                        Description = string.Format("Pobieranie pliku: *{1}* oferty od dystrybutora: *{0}*", this.NazwaDystrybutor, this.PlikNazwa)
                    });
                Debugs.Add(ixraLio.ExtensionMethods.DebugLogs.DebugLog.PobierzElementy().LastOrDefault());
                this.CzasPobierania = string.Format("Czas pobierania: {0} sekund", ixraLio.ExtensionMethods.DebugLogs.DebugLog.PobierzElementy().LastOrDefault().Time);

                if(evLog != null)
                {
                    evLog.WriteEntry(String.Format("{0} zakończono powodzeniem. {1}", ixraLio.ExtensionMethods.DebugLogs.DebugLog.PobierzElementy().LastOrDefault().Description, CzasPobierania), NazwaDystrybutor, EventType.Information);
                }
            }
        }

        /// <summary>
        /// Looks up the download method row for the current distributor and file type through
        /// proc_GetIdFAssembly2. When several rows come back, the last one wins for the id and both
        /// method name fields. Any exception resets emoIdAssembly to 0, and GetDownloadMethods then
        /// queries with 0.
        /// </summary>
        private void GetIdFAssembly()
        {
            try
            {
                using(DataTable dt = new DataTable())
                {
                    using(SqlConnection connection = new SqlConnection(ConnStr))
                    using(SqlCommand cmd = new SqlCommand("proc_GetIdFAssembly2", connection))
                    {
                        cmd.CommandType = CommandType.StoredProcedure;
                        using(SqlDataAdapter ad = new SqlDataAdapter(cmd))
                        {
                            connection.Open();
                            if(connection.State == ConnectionState.Open)
                            {
                                cmd.Parameters.Add("@dystrybutor", SqlDbType.Int).Value = Dystrybutor;
                                cmd.Parameters.Add("@typ", SqlDbType.Int).Value = TypPliku;
                                ad.Fill(dt);
                            }
                            else
                            {
                                ErrMsg = "Brak połączenia z bazą danych programu";
                            }
                        }
                    }

                    foreach(DataRow r in dt.Rows)
                    {
                        // A dystpa_Id that does not parse sets emoIdAssembly to 0.
                        Int32.TryParse(r["dystpa_Id"].ToString(), out emoIdAssembly);
                        emoMetoda2 = r["dystpa_Metoda2"].ToString();
                        rekordMetoda2 = r["dystpa_Metoda2"].ToString(); //do przetwarzania
                    }
                }
            }
            catch
            {
                emoIdAssembly = 0;
            }
        }

        /// <summary>
        /// Runs every download method listed for emoIdAssembly. For each row it resolves the class
        /// from the dysta_Assembly column, finds the method named in dystpa_Metoda, builds an
        /// instance and arguments, invokes the method and turns the result into ErrMsg. Errors are
        /// caught per row, so a failing row does not stop the rest, but the last row processed
        /// decides the final ErrMsg.
        /// </summary>
        private void GetAssembly(string _filename)
        {
            try
            {
                using(SqlConnection connection = new SqlConnection(ConnStr))
                {
                    // This connection only supplies the connection string for
                    // CreateDownloadInstance. GetDownloadMethods opens its own connection.
                    connection.Open();
                    if(connection.State == ConnectionState.Open)
                    {
                        using(DataTable dt = GetDownloadMethods())
                        {
                            foreach(DataRow r in dt.Rows)
                            {
                                try
                                {
                                    Type classType = LoadDownloadClassType(Dystrybutor, TypPliku, r["dysta_Assembly"].ToString());

                                    if(classType != null)
                                    {
                                        var methodInfo = classType.GetMethod(r["dystpa_Metoda"].ToString());

                                        if(methodInfo != null)
                                        {
                                            var classInstance = CreateDownloadInstance(Dystrybutor, classType, connection);
                                            var prepParams = PrepareParameters(methodInfo.GetParameters().Length, Dystrybutor, _filename);
                                            var invokeResult = methodInfo.Invoke(classInstance, prepParams);

                                            ReadDownloadError(Dystrybutor, TypPliku, classType, classInstance, invokeResult);
                                        }
                                        else
                                        {
                                            this.ErrMsg = "Metoda *" + r["dystpa_Metoda"].ToString() + "* nie jest zaimplementowana.";
                                        }
                                    }
                                    else
                                    {
                                        this.ErrMsg = "Brak assembly *" + r["dysta_Assembly"].ToString() + "*.";
                                    }
                                }
                                catch(Exception ex)
                                {
                                    this.ErrMsg = ex.Message;

                                    // Invoke wraps exceptions from the called method, so the inner
                                    // exception's message is appended to show the actual cause.
                                    if(ex.InnerException != null)
                                    {
                                        this.ErrMsg += Environment.NewLine + ex.InnerException.Message;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                this.ErrMsg = ex.Message;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Chooses the arguments for a download method from its parameter count and the
        /// distributor. For example distributor 7 with two parameters gets (bWdownload,
        /// outputFile), distributor 4 gets (bWdownload, Sklep, pathApp), and any one-parameter
        /// method gets (outputFile). The exception is distributor 1 with types 21, 22, 23 or 30,
        /// which gets (bWdownload) alone.
        /// </summary>
        private object[] PrepareParameters(int parametersCount, int dystrybutorId, string outputFile)
        {
            object[] args = null;
            if(parametersCount > 1)
            {
                switch(dystrybutorId)
                {
                    case 10:
                    case 26:
                        args = new object[] { bWdownload, Sklep };
                        break;
                    case 4:
                        args = new object[] { bWdownload, Sklep, pathApp };
                        break;
                    // For distributor 128 the argument list depends on the parameter count: two
                    // parameters get the worker and shop, three add pathApp, and any other count
                    // leaves args null, so the fallback below applies.
                    case 128:
                        if(parametersCount == 2)
                        {
                            args = new object[] { bWdownload, Sklep };
                        }
                        else if(parametersCount == 3)
                        {
                            args = new object[] { bWdownload, Sklep, pathApp };
                        }
                        break;
                    default:
                        args = new object[] { bWdownload, outputFile };
                        break;
                }
            }
            // Reached for methods with at most one parameter, or when the 128 case chose nothing.
            // The list then holds either the worker or the output file.
            if(args == null)
            {
                if(dystrybutorId == 1)
                {
                    if(TypPliku == 21
                        || TypPliku == 22
                        || TypPliku == 23
                        || TypPliku == 30)
                    {
                        args = new object[] { bWdownload };
                    }
                    else
                    {
                        args = new object[] { outputFile };
                    }
                }
                else
                {
                    args = new object[] { outputFile };
                }
            }

            return args;
        }

        /// <summary>
        /// Returns the download method rows for emoIdAssembly from proc_NowyOnline2. If the
        /// connection is not open, an empty table comes back and ErrMsg is set.
        /// </summary>
        private DataTable GetDownloadMethods()
        {
            DataTable dt = new DataTable();
            using(SqlConnection connection = new SqlConnection(ConnStr))
            using(SqlCommand cmd = new SqlCommand("proc_NowyOnline2", connection))
            {
                cmd.CommandType = CommandType.StoredProcedure;
                using(SqlDataAdapter ad = new SqlDataAdapter(cmd))
                {
                    connection.Open();
                    if(connection.State == ConnectionState.Open)
                    {
                        cmd.Parameters.Add("@assembly", SqlDbType.Int).Value = emoIdAssembly;
                        ad.Fill(dt);
                    }
                    else
                    {
                        ErrMsg = "Brak połączenia z bazą danych programu";
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Builds the download class instance. Distributor 1 with types 21, 22, 23 or 30 uses
        /// przetwarzanie's parameterless constructor and sets its properties by reflection.
        /// Distributor ids above 9999 pass the numeric id to the constructor, and all others pass
        /// the fixed program name; both also pass the registry settings, the connection string and
        /// the shop as a string.
        /// </summary>
        private object CreateDownloadInstance(int dystrybutorId, Type type, SqlConnection sqlConn)
        {
            object classInstance = null;
            if(dystrybutorId == 1
                && (TypPliku == 21
                    || TypPliku == 22
                    || TypPliku == 23
                    || TypPliku == 30))
            {
                classInstance = Activator.CreateInstance(type, null);
                type.GetProperty("Sklep").SetValue(classInstance, Sklep, null);
                type.GetProperty("Soft").SetValue(classInstance, "Action2osCommerce", null);
                type.GetProperty("Rejestry_MSSQL").SetValue(classInstance, "Example Vendor\\Action2sklep\\MSSQL", null);
                type.GetProperty("PlikId").SetValue(classInstance, rekordId, null);
                type.GetProperty("StartPath").SetValue(classInstance, this.pathApp, null);
                type.GetProperty("Usun").SetValue(classInstance, !nieUsuwajPlikow, null);
            }
            else if(Dystrybutor > 9999)
            {
                // Activator picks the constructor whose parameter types match these four
                // arguments. A class without such a constructor throws, and GetAssembly turns that
                // into ErrMsg.
                classInstance = Activator.CreateInstance(type, new object[] { uLogowanie.Rejestry, dystrybutorId, sqlConn.ConnectionString, Sklep.ToString() });
            }
            else
            {
                classInstance = Activator.CreateInstance(type, new object[] { this.uLogowanie.Rejestry, "Action2osCommerce", sqlConn.ConnectionString, Sklep.ToString() });
            }

            return classInstance;
        }
        /// <summary>
        /// Turns a download call's result into ErrMsg. For distributor 1 with types 21, 22, 23 or
        /// 30 the return value is not inspected and the instance's ErrMsg is copied. Otherwise
        /// success needs a true return and a blank ErrMsg; for example a false return with an empty
        /// ErrMsg gives the generic "download failed, no details" text.
        /// </summary>
        private void ReadDownloadError(int dystrybutorId, int typPlikuId, Type type, object classInstance, object invokeResult)
        {
            if(dystrybutorId == 1)
            {
                if(typPlikuId == 21
                    || typPlikuId == 22
                    || typPlikuId == 23
                    || typPlikuId == 30)
                {
                    this.ErrMsg = type.GetProperty("ErrMsg").GetValue(classInstance, null).ToString();
                }
                else
                {
                    if((bool)invokeResult == true && string.IsNullOrWhiteSpace(type.GetProperty("ErrMsg").GetValue(classInstance, null) as string))
                    {
                        this.ErrMsg = string.Empty;
                    }
                    else
                    {
                        var errMsgResult = type.GetProperty("ErrMsg").GetValue(classInstance, null) as string;
                        if(string.IsNullOrWhiteSpace(errMsgResult))
                        {
                            this.ErrMsg = "Pobieranie nieudane. Brak szczegółów na temat błędu.";
                        }
                        else
                        {
                            this.ErrMsg = errMsgResult;
                        }
                    }
                }
            }
            else
            {
                if((bool)invokeResult == true && string.IsNullOrWhiteSpace(type.GetProperty("ErrMsg").GetValue(classInstance, null) as string))
                {
                    this.ErrMsg = string.Empty;
                }
                else
                {
                    var errMsgResult = type.GetProperty("ErrMsg").GetValue(classInstance, null) as string;
                    if(string.IsNullOrWhiteSpace(errMsgResult))
                    {
                        this.ErrMsg = "Pobieranie nieudane. Brak szczegółów na temat błędu.";
                    }
                    else
                    {
                        this.ErrMsg = errMsgResult;
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the download class inside the program's own assembly. For distributor 1 with
        /// types 21, 22, 23 or 30 this is always przetwarzanie. Every other case needs a non-blank
        /// type name from the database and throws ArgumentException without one. An unknown name
        /// returns null, which GetAssembly reports as a missing class.
        /// </summary>
        private Type LoadDownloadClassType(int dystrybutorId, int typPlikuId, string assemblyPath)
        {
            Type classType = null;

            // Download classes are looked up in the program's own assembly, which holds the
            // readers. The dysta_Assembly column holds a type name inside it, not a path to another
            // assembly.
            var lib = typeof(ixraLio.objekty.baza.przetwarzanie).Assembly;


            if(dystrybutorId == 1)
            {
                if(typPlikuId == 21
                    || typPlikuId == 22
                    || typPlikuId == 23
                    || typPlikuId == 30)
                {
                    classType = lib.GetType("ixraLio.objekty.baza.przetwarzanie");
                }
                else
                {
                    if(string.IsNullOrWhiteSpace(assemblyPath))
                    {
                        throw new ArgumentException(string.Format("Id dystrybutora {0}, id pliku {1}. Brak przypisanej klasy pobierania pliku.", dystrybutorId, typPlikuId));
                    }
                    classType = lib.GetType(assemblyPath);
                }
            }
            else
            {
                if(string.IsNullOrWhiteSpace(assemblyPath))
                {
                    throw new ArgumentException(string.Format("Id dystrybutora {0}, id pliku {1}. Brak przypisanej klasy pobierania pliku.", dystrybutorId, typPlikuId));
                }
                classType = lib.GetType(assemblyPath);
            }

            return classType;
        }

        /// <summary>
        /// Deletes every row currently in the grid, without asking first. Each record is deleted
        /// through pliki.Usun, and its file in Path is removed only when that succeeds; a failed
        /// row shows an error box and the loop goes on. The grid reloads afterwards.
        /// </summary>
        private void UsuńWszystkiePlikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ixraLio.objekty.baza.action.pliki p;
            try
            {
                using(SqlConnection connection = new SqlConnection(ConnStr))
                {
                    connection.Open();
                    if(connection.State == ConnectionState.Open)
                    {
                        p = new ixraLio.objekty.baza.action.pliki();
                        p.Conn = connection;
                        foreach(DataGridViewRow r in this.dGPliki.Rows)
                        {
                            int id = 0;
                            string patch = string.Format("{0}\\{1}", Path, r.Cells["Plik"].Value.ToString());
                            int.TryParse(r.Cells["Id"].Value.ToString(), out id);
                            p.Pl_id = id;

                            if(p.Usun() == true)
                            {
                                if(File.Exists(patch))
                                    File.Delete(patch);
                                tSSLabel.Text = "Plik został usunięty.";
                            }
                            else
                            {
                                MessageBox.Show(this, "Błąd: " + p.ErrMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                tSSLabel.Text = "Błąd podczas usuwania.";
                            }
                        }
                    }
                    else
                    {
                        ErrMsg = "Brak połączenia z bazą danych programu";
                    }
                }
                bWload.RunWorkerAsync();
                return;
            }
            catch(Exception ex)
            {
                MessageBox.Show(this, "Opis:" + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                p = null;
            }
        }

        /// <summary>
        /// For the selected row, looks up the distributor and file type names, asks for
        /// confirmation and opens Explorer with the file highlighted. A missing file shows an error
        /// instead.
        /// </summary>
        private void otworzLokalizacjePlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if(this.dGPliki.SelectedRows.Count > 0)
                {
                    using(var dbContext = new ixraLio.Data.ELRALIN.ELRALINModel(ConnStr))
                    {
                        foreach(DataGridViewRow r in this.dGPliki.SelectedRows)
                        {
                            string patch = string.Format("{0}\\{1}", Path, r.Cells["Plik"].Value.ToString());
                            string dystId = r.Cells["DystrybutorId"].Value.ToString();
                            string typPliku = r.Cells["TypId"].Value.ToString();
                            // Ids are compared as strings against the cell text. If no record
                            // matches, FirstOrDefault returns null, the property read throws, and
                            // the catch below logs the error.
                            string dystName = dbContext.sl_dystrybutor.Where(x => x.dyst_Id.ToString() == dystId).FirstOrDefault().dyst_Nazwa;
                            string tname = dbContext.sl_pliki.Where(x => x.plt_Id.ToString() == typPliku).FirstOrDefault().plt_Nazwa;

                            if(MessageBox.Show(string.Format("Czy chcesz otworzyć lokalizację pliku {0} od dystrybutora {1} ?", tname, dystName), "Lista plików", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                if(File.Exists(patch))
                                {
                                    // The /select switch makes Explorer open the containing folder
                                    // with this file selected. The path is quoted so that spaces
                                    // survive.
                                    System.Diagnostics.Process.Start("explorer.exe", string.Format("/select,\"{0}\"", patch));
                                }
                                else
                                {
                                    MessageBox.Show(this, string.Format("Plik od dystrybutora {0} nie istnieje. Pobierz ponownie.", dystName), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are only written to the event log, and nothing is shown to the user.
                if(evLog != null)
                {
                    evLog.WriteEntry(string.Format("Błąd podczas otwierania lokalizacji pliku. Opis: {0}", ex.Message), NazwaDystrybutor, EventType.Error);
                }
            }
        }
    }
}
