/*
 * Loads customers, their contacts and their addresses from a database and lets the user send them
 * to an export client. When the form loads, bWload runs Zaladuj in the background, which fills
 * three lists from configured SQL queries filtered by FirmaId. When loading finishes, the customer
 * list is bound to the grid and the Export button is enabled. Export runs on bWexport: it builds
 * one kontrahent per customer, attaches that customer's addresses and employees, and sends them in
 * batches of 200. The caller must set FirmaId, IdUstawienia, uProdukty and uWebserwis before
 * showing the form; evLog is optional because every use checks it for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows.Forms;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Wapro
{
    
    /// <summary>
    /// Window for exporting customers, with two background workers: bWload fills the lists and
    /// bWexport sends them.
    /// </summary>
    public class w_konrahent : Telerik.WinControls.UI.RadForm
    {
        #region VARIABLES        
        /// <summary>
        /// Holds the message of an exception caught by Export; bWload_RunWorkerCompleted shows it
        /// instead of binding the grid when it is not empty.
        /// </summary>
        string errMsg;
        bool przerwij;

        string cdn;
        string cdo;

        private HelpProvider helpProvider;

        bralaVik.Helpers.New.EventLogHelper cdp;
        bralaVik.Rejestry.Helpers.Produkty cdq;
        bralaVik.Rejestry.Helpers.Webserwis cdr;


        /// <summary>
        /// Lists filled by Zaladuj and read by Export. Addresses and employees are matched to a
        /// customer by their Firma equalling Customer.Id.
        /// </summary>
        List<Customer> lCustomers;
        List<Address> lAdresses;
        List<Employee> lEmployees;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadButton butExport;
        private Telerik.WinControls.UI.RadButton butPrzerwa;
        private System.ComponentModel.BackgroundWorker bWload;
        private System.ComponentModel.BackgroundWorker bWexport;
        private Telerik.WinControls.UI.RadPanel panel;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadGridView dgKontrahenci;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Passed to the export client in Export.
        /// </summary>
        public int IdUstawienia;
        /// <summary>
        /// Substituted into the {0} placeholder of each load query in Zaladuj.
        /// </summary>
        public int FirmaId;

        string ConnStr { get { return cdn; } set { cdn = value; } }
        string ConnStrEmo { get { return cdo; } set { cdo = value; } }

        public bralaVik.Helpers.New.EventLogHelper evLog
        {
            get
            {
                return cdp;
            }

            set
            {
                cdp = value;
            }
        }
        public bralaVik.Rejestry.Helpers.Produkty uProdukty
        {
            get
            {
                return cdq;
            }

            set
            {
                cdq = value;
            }
        }
        public bralaVik.Rejestry.Helpers.Webserwis uWebserwis
        {
            get
            {
                return cdr;
            }

            set
            {
                cdr = value;
            }
        }

        #endregion

        #region INIT

        /// <summary>
        /// The lists start empty, so code that reads them before loading finishes sees empty lists.
        /// The connection strings are stored here, before the Load event can start bWload, which
        /// needs ConnStr.
        /// </summary>
        public w_konrahent(string connStr, string connStrEmo)
        {
            errMsg = string.Empty;
            lCustomers = new List<Customer>();
            lAdresses = new List<Address>();
            lEmployees = new List<Employee>();

            InitializeComponent();

            ConnStr = connStr;
            ConnStrEmo = connStrEmo;

        }

        #endregion

        #region CLASS
        
        /// <summary>
        /// Row shape for the customer query; EF SqlQuery fills the properties by column name.
        /// Eksport is not read from the query; it is bound to the grid's checkbox column.
        /// </summary>
        public class Customer
        {
            public bool Eksport { get; set; }
            public int Id { get; set; }
            public string Email { get; set; }
            public string Nazwa { get; set; }
            public string Regon { get; set; }
            public decimal? Kredyt { get; set; }
            public string NIP { get; set; }
            public string PoziomCenowy { get; set; }
            public string Telefon { get; set; }
            public string Faks { get; set; }
            public string Imie { get; set; }
            public string Nazwisko { get; set; }
            public decimal? Rabat { get; set; }
            public bool? Detalista { get; set; }
        }
        /// <summary>
        /// Address row; Firma holds the Customer.Id it belongs to. Typ is sent as a string.
        /// </summary>
        public class Address
        {
            public int Firma { get; set; }
            public int Id { get; set; }
            public string ISO { get; set; }
            public string Kod { get; set; }
            public string Miasto { get; set; }
            public string Ulica { get; set; }
            public string Lokal { get; set; }
            public string NIP { get; set; }
            public string Nazwa { get; set; }
            public string Numer { get; set; }
            public int Typ { get; set; }
        }
        /// <summary>
        /// Contact row linked to a customer through Firma; it is used only for customers whose
        /// Detalista is not true.
        /// </summary>
        public class Employee
        {
            public int Firma { get; set; }
            public string Email { get; set; }
            public string Imie { get; set; }
            public string Nazwisko { get; set; }
            public int Id { get; set; }
        }

        #endregion

        #region KONTROLKI UI

        /// <summary>
        /// The help provider ties F1 on this form to a topic in the help file. The waiting bar
        /// covers the whole panel while bWload runs.
        /// </summary>
        private void w_konrahent_Load(object sender, EventArgs e)
        {
            HelpProvider helpProv = new HelpProvider();
            helpProv.HelpNamespace = "opis.chm";
            helpProv.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProv.SetHelpKeyword(this, "zaawansowane.htm#wyslij-produkty");

            radWaitingBar1.Text = "Ładowanie produktów...";
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.StartWaiting();

            bWload.RunWorkerAsync();
        }
        /// <summary>
        /// Disabling Export stops a second RunWorkerAsync, which throws while the worker is busy.
        /// The waiting bar is attached to the grid panel only, so the buttons stay usable.
        /// </summary>
        private void butExport_Click(object sender, EventArgs e)
        {
            radWaitingBar1.Text = "Eksport kontrahentów....";

            radWaitingBar1.AssociatedControl = radPanel1;
            radWaitingBar1.StartWaiting();

            butPrzerwa.Enabled = true;
            butExport.Enabled = false;
            przerwij = false;

            bWexport.RunWorkerAsync();

        }
        /// <summary>
        /// CancelAsync only sets CancellationPending. Export checks it before each customer, so the
        /// current customer is finished first.
        /// </summary>
        private void butPrzerwa_Click(object sender, EventArgs e)
        {
            butPrzerwa.Enabled = false;

            przerwij = true;
            bWexport.CancelAsync();
        }
        #endregion

        #region FUNCTIONS

        /// <summary>
        /// Maps a customer's price level name to a numeric code. Each configured price column name
        /// has its prefix removed and is compared with _poziom. The first match wins, in the order
        /// of the checks. Example: if SklepCenaHurt is "ncenHurt2", ncenHurt becomes "2", so a
        /// customer with "2" gets "4", unless ncen is also "2", in which case the result is "3". A
        /// null or unmatched level gives "-1".
        /// </summary>
        string GetPoziom(string _poziom)
        {
            string result = "-1";

            string ncen = uProdukty.SklepCenaDetal.Replace("ncen", string.Empty);
            string ncenHurt = uProdukty.SklepCenaHurt.Replace("ncenHurt", string.Empty);
            string ncenPromo = uProdukty.SklepCenaPromo.Replace("ncenPromo", string.Empty);

            string poziomCenowy1 = uProdukty.SklepCenaNetto3.Replace("PoziomCenowy1", string.Empty);
            string poziomCenowy2 = uProdukty.SklepCenaNetto4.Replace("PoziomCenowy2", string.Empty);
            string poziomCenowy3 = uProdukty.SklepCenaNetto5.Replace("PoziomCenowy3", string.Empty);
            string poziomCenowy4 = uProdukty.SklepCenaNetto6.Replace("PoziomCenowy4", string.Empty);
            string poziomCenowy5 = uProdukty.SklepCenaNetto7.Replace("PoziomCenowy5", string.Empty);
            string poziomCenowy6 = uProdukty.SklepCenaNetto8.Replace("PoziomCenowy6", string.Empty);
            string poziomCenowy7 = uProdukty.SklepCenaNetto9.Replace("PoziomCenowy7", string.Empty);

            if (ncen == _poziom) result = "3";
            else if (ncenHurt == _poziom) result = "4";
            else if (poziomCenowy1 == _poziom) result = "5";
            else if (poziomCenowy2 == _poziom) result = "6";
            else if (poziomCenowy3 == _poziom) result = "7";
            else if (poziomCenowy4 == _poziom) result = "8";
            else if (poziomCenowy5 == _poziom) result = "9";
            else if (poziomCenowy6 == _poziom) result = "10";
            else if (poziomCenowy7 == _poziom) result = "11";
            else
                result = "-1";


            return result;
        }

        #endregion

        #region EXPORT

        void Export(BackgroundWorker _bw)
        {
            try
            {
                // One client is used for every batch and gets the settings id and both helpers.
                ixraLio.Eksport.klient eksKontrahenci = new ixraLio.Eksport.klient("MSSQL", IdUstawienia, uWebserwis, uProdukty, null);

                ixraLio.ERP.wyslij.kontrahenci.Raport raport = new ixraLio.ERP.wyslij.kontrahenci.Raport();

                int i = 0;
                int max = lCustomers.Count;

                // Every loaded customer is processed, whatever the state of its Eksport checkbox.
                foreach (Customer dr in lCustomers)
                {
                    // Returning here skips the final flush, so customers gathered since the last
                    // multiple of 200 are not sent.
                    if (_bw.CancellationPending)
                        return;

                    // A null Kredyt becomes 0. A null Rabat gives an empty string, because
                    // Nullable ToString returns "" when there is no value. A null or false
                    // Detalista gives "false".
                    ixraLio.ERP.wyslij.kontrahenci.kontrahent kontrahent = new ixraLio.ERP.wyslij.kontrahenci.kontrahent()
                    {
                        Email = dr.Email,
                        Id = dr.Id,
                        Nazwa = dr.Nazwa,
                        NIP = dr.NIP,
                        Regon = dr.Regon,
                        Kredyt = dr.Kredyt ?? 0,
                        Poziom = GetPoziom(dr.PoziomCenowy),
                        Telefon = dr.Telefon,
                        Faks = dr.Faks,
                        Imie = dr.Imie,
                        Nazwisko = dr.Nazwisko,
                        Rabat = dr.Rabat.ToString(),
                        Detalista = dr.Detalista == true ? "true" : "false"
                    };
                        
                    foreach (Address a in lAdresses.Where(a=>a.Firma == dr.Id))
                    {
                        ixraLio.ERP.wyslij.kontrahenci.adres adres = new ixraLio.ERP.wyslij.kontrahenci.adres()
                        {
                            Id = a.Id,
                            ISO = a.ISO,
                            Kod = a.Kod,
                            Lokal = a.Lokal,
                            Miasto = a.Miasto,
                            Nazwa = a.Nazwa,
                            NIP = a.NIP,
                            Numer = a.Numer,
                            Typ = a.Typ.ToString(),
                            Ulica = a.Ulica
                        };
                        // Only addresses whose Nazwa and Ulica are not empty strings are attached;
                        // a null value passes this check.
                        if(adres.Nazwa != string.Empty && adres.Ulica != string.Empty) kontrahent.Adres.Add(adres);
                    }


                    // A retail customer gets a single pracownik built from its own fields, and its
                    // loaded contacts are ignored.
                    if (dr.Detalista == true)
                    {
                        ixraLio.ERP.wyslij.kontrahenci.pracownik pracownik = new ixraLio.ERP.wyslij.kontrahenci.pracownik()
                        {
                            Email = dr.Email,
                            Id = dr.Id,
                            Imie = dr.Imie,
                            Nazwisko = dr.Nazwisko
                        };

                        kontrahent.Pracownik.Add(pracownik);
                    }
                    else
                    {
                        foreach (Employee e in lEmployees.Where(e => e.Firma == dr.Id))
                        {
                            ixraLio.ERP.wyslij.kontrahenci.pracownik pracownik = new ixraLio.ERP.wyslij.kontrahenci.pracownik()
                            {
                                Email = e.Email,
                                Id = e.Id,
                                Imie = e.Imie,
                                Nazwisko = e.Nazwisko
                            };

                            kontrahent.Pracownik.Add(pracownik);
                        }
                    }


                    raport.Kontrahent.Add(kontrahent);

                    i++; //to progress

                    // Sends a batch every 200 customers. For example, with 450 customers, batches
                    // go out at 200 and 400, and the last 50 are sent after the loop.
                    if (i % 200 == 0)
                    {
                        eksKontrahenci.Kontrahenci = raport;
                        // raport is passed by ref, so the client can replace it. Whatever entries
                        // remain in it afterwards are treated as failures and logged.
                        eksKontrahenci.Export(ref raport);

                        if (raport.Kontrahent.Count > 0)
                        {
                            foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent k in raport.Kontrahent.Cast<ixraLio.ERP.wyslij.kontrahenci.kontrahent>())
                            {
                                if (evLog != null) evLog.WriteEntry("Wystąpił błąd przy eksporcie kontrahenta: " + k.Nazwa + ". " + k.Msg, bralaVik.Helpers.New.EventType.Warning);
                            }
                        }

                        // A new report is started so the next batch does not resend customers
                        // already sent.
                        raport = new ixraLio.ERP.wyslij.kontrahenci.Raport();
                    }

                    //progress change
                    _bw.ReportProgress(i, String.Format("{0}/{1}", i.ToString(), max.ToString()));
                }

                //ostatnie elementy
                if (raport.Kontrahent.Count > 0)
                {
                    // Sends the final partial batch. Here only entries whose Odebrano is false are
                    // logged.
                    eksKontrahenci.Kontrahenci = raport;
                    eksKontrahenci.Export(ref raport);

                    if (raport.Kontrahent.Count > 0)
                    {
                        foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent k in raport.Kontrahent.Cast<ixraLio.ERP.wyslij.kontrahenci.kontrahent>())
                        {
                            if (evLog != null && !k.Odebrano) evLog.WriteEntry("Wystąpił błąd przy eksporcie kontrahenta: " + k.Nazwa + ". " + k.Msg, bralaVik.Helpers.New.EventType.Warning);
                        }
                    }

                }

                przerwij = false;
            }
            catch (Exception err)
            {
                // Any exception ends the whole export, including later batches. The worker still
                // completes normally, and only the message is kept.
                errMsg = err.Message;
            }
        }



        /// <summary>
        /// Runs on the worker thread; the worker is passed in so Export can check for cancellation
        /// and report progress.
        /// </summary>
        private void bWexport_DoWork(object sender, DoWorkEventArgs e)
        {
            Export(sender as BackgroundWorker);
        }
        /// <summary>
        /// ProgressPercentage carries the number of customers processed, not a percent. It is
        /// divided by the number of checked rows. Example: with 150 rows checked and i = 30, the
        /// text shows 20.00%. This runs on the UI thread, so it sets the bar text directly.
        /// </summary>
        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var worker = sender as BackgroundWorker;

            decimal procent = 0;

            int count = lCustomers.Where(c => c.Eksport == true).Count();

            if (count > 0)
            {
                procent = Math.Round((((decimal)e.ProgressPercentage / (decimal)(count))) * 100, 2);

                this.radWaitingBar1.Text = string.Format("Trwa eksport kontrahentów..." + " ({0}%)", procent);
            }
        }

        /// <summary>
        /// Restores the buttons and hides the waiting bar after a finished, failed or cancelled
        /// export.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            przerwij = false;

            butExport.Enabled = true;
            butPrzerwa.Enabled = false;

            radWaitingBar1.StopWaiting();
        }

        #endregion

        ///
        /// LOAD DATA
        ///

        #region FUNCTIONS

        void Zaladuj()
        {
            // Each query text comes from the configuration store by key 3 and a query id, with
            // FirmaId formatted into it. The three lists are replaced one after another. If an
            // exception occurs, it is logged, and the lists assigned before the failure keep their
            // new contents.
            try
            {
                using (emow2s sql = new emow2s(ConnStr))
                {
                    string query = string.Format(lormeVan.Get.Query.ConfigurationManager.GetWartosc(3, Model.Query.Rejestr.Klient.szukaj_NIE_WYSLANY), FirmaId);

                    lCustomers = sql.Database.SqlQuery<Customer>(query).ToList();

                    query = string.Format(lormeVan.Get.Query.ConfigurationManager.GetWartosc(3, Model.Query.Rejestr.Kontakty.szukaj_NIE_WYSLANY), FirmaId);

                    lEmployees = sql.Database.SqlQuery<Employee>(query).ToList();

                    query = string.Format(lormeVan.Get.Query.ConfigurationManager.GetWartosc(3, Model.Query.Rejestr.Adres.szukaj_NIE_WYSLANY), FirmaId);

                    lAdresses = sql.Database.SqlQuery<Address>(query).ToList();

                }
            }
            catch (Exception err)
            {
                if (evLog != null) evLog.WriteEntry("Wystąpił błąd podczas inicjacji kontrahentów: " + err.Message, bralaVik.Helpers.New.EventType.Error);
            }

        }

        #endregion

        #region LOAD

        /// <summary>
        /// Runs Zaladuj off the UI thread so the form stays responsive while the three queries run.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            Zaladuj();
        }
        private void bWload_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {

        }
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // errMsg is filled only by Export, so here it is normally empty.
            if (errMsg != string.Empty)
                MessageBox.Show(this, errMsg, "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                // Binding the list itself means that ticking a grid checkbox writes to that
                // Customer's Eksport property, which bWexport_ProgressChanged counts.
                dgKontrahenci.DataSource = lCustomers;

                butExport.Enabled = true;
                butPrzerwa.Enabled = false;
            }
            radWaitingBar1.StopWaiting();
        }

        #endregion

        #region DESIGNER

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base form is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid spans both columns above the two buttons. The waiting bar is
        /// added to the form after the panel, so it sits in front of it. bWexport enables progress
        /// reporting and cancellation, which ReportProgress and CancelAsync require.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_konrahent));
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.butExport = new Telerik.WinControls.UI.RadButton();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.butPrzerwa = new Telerik.WinControls.UI.RadButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.panel = new Telerik.WinControls.UI.RadPanel();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.dgKontrahenci = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.butExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butPrzerwa)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgKontrahenci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKontrahenci.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.Location = new System.Drawing.Point(4, 441);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(180, 47);
            this.butExport.TabIndex = 2;
            this.butExport.Text = "Eksportuj";
            this.butExport.ThemeName = "Windows8";
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWload_ProgressChanged);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // butPrzerwa
            // 
            this.butPrzerwa.Enabled = false;
            this.butPrzerwa.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwa.Image")));
            this.butPrzerwa.Location = new System.Drawing.Point(392, 441);
            this.butPrzerwa.Margin = new System.Windows.Forms.Padding(4);
            this.butPrzerwa.Name = "butPrzerwa";
            this.butPrzerwa.Size = new System.Drawing.Size(180, 47);
            this.butPrzerwa.TabIndex = 3;
            this.butPrzerwa.Text = "Przerwij";
            this.butPrzerwa.ThemeName = "Windows11";
            this.butPrzerwa.Click += new System.EventHandler(this.butPrzerwa_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.butExport, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.butPrzerwa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.radPanel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(777, 492);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(777, 492);
            this.panel.TabIndex = 3;
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(314, 173);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(148, 146);
            this.radWaitingBar1.TabIndex = 4;
            this.radWaitingBar1.ThemeName = "Windows11";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // radPanel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.radPanel1, 2);
            this.radPanel1.Controls.Add(this.dgKontrahenci);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(3, 3);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(771, 431);
            this.radPanel1.TabIndex = 4;
            // 
            // dgKontrahenci
            // 
            this.dgKontrahenci.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgKontrahenci.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgKontrahenci.Location = new System.Drawing.Point(0, 0);
            this.dgKontrahenci.Margin = new System.Windows.Forms.Padding(0);
            // 
            // 
            // 
            this.dgKontrahenci.MasterTemplate.AllowAddNewRow = false;
            this.dgKontrahenci.MasterTemplate.AllowCellContextMenu = false;
            this.dgKontrahenci.MasterTemplate.AllowColumnChooser = false;
            this.dgKontrahenci.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dgKontrahenci.MasterTemplate.AllowColumnReorder = false;
            this.dgKontrahenci.MasterTemplate.AllowDeleteRow = false;
            this.dgKontrahenci.MasterTemplate.AllowDragToGroup = false;
            this.dgKontrahenci.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.FieldName = "Eksport";
            gridViewCheckBoxColumn1.HeaderText = "Eksport";
            gridViewCheckBoxColumn1.Name = "colEksport";
            gridViewCheckBoxColumn1.Width = 90;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "colId";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 85;
            gridViewTextBoxColumn2.FieldName = "Nazwa";
            gridViewTextBoxColumn2.HeaderText = "Nazwa";
            gridViewTextBoxColumn2.Name = "colNazwa";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 175;
            gridViewTextBoxColumn3.FieldName = "NIP";
            gridViewTextBoxColumn3.HeaderText = "NIP";
            gridViewTextBoxColumn3.Name = "colNIP";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 125;
            gridViewTextBoxColumn4.FieldName = "Email";
            gridViewTextBoxColumn4.HeaderText = "Email";
            gridViewTextBoxColumn4.Name = "colEmail";
            gridViewTextBoxColumn4.Width = 125;
            this.dgKontrahenci.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4});
            this.dgKontrahenci.MasterTemplate.EnableFiltering = true;
            this.dgKontrahenci.MasterTemplate.EnableGrouping = false;
            this.dgKontrahenci.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dgKontrahenci.Name = "dgKontrahenci";
            this.dgKontrahenci.ShowGroupPanel = false;
            this.dgKontrahenci.Size = new System.Drawing.Size(771, 431);
            this.dgKontrahenci.TabIndex = 15;
            this.dgKontrahenci.ThemeName = "Windows11";
            // 
            // w_konrahent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 492);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_konrahent";
            this.Text = "Eksport kontrahentów";
            this.ThemeName = "Windows11";
            this.Load += new System.EventHandler(this.w_konrahent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.butExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butPrzerwa)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgKontrahenci.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgKontrahenci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
