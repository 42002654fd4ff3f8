/*
 * A packing-station window that loads the items of one or more orders, checks each scanned barcode
 * against them and, once every item is scanned, creates or reprints courier shipments and updates
 * the orders. bWLoad reads items and flags using SQL text given to the constructor, then
 * PrepareTheEnd builds one JobOrder per order into Jobs before any scanning starts. Each scan goes
 * through Packing, which updates the matching ItemPack row and records the scan through SaveCode
 * under the form's Session. The End button starts bwClose, whose Step counter places the
 * package-size dialogs for Hide jobs before TheEnd sends parcels, prints labels and writes flags
 * and tracking numbers to the ERP. Callers must set uDeliveryMain and the other public properties
 * before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ixraLio;
using bralaVik.Rejestry.Helpers;
using System.Diagnostics;
using ixraLio.formatki;
using wapro2sklep.model;
using ixraLio.Parcel.Formatki;
using Newtonsoft.Json;
using ixraLio.Parcel;
using ixraLio.Parcel.model;
using bralaVik.ERP.Dokumenty;
using Telerik.WinControls.UI;
using bralaVik.Helpers.New;
using bralaVik.Cryptography;
using DeliveryType = ixraLio.Parcel.Shipping.DeliveryType;
using PackageType = ixraLio.Parcel.Shipping.PackageType;
using PackagePack = ixraLio.Parcel.Shipping.PackagePack;
using SortAndVisible = ixraLio.formatki.FormVisibilityColumns.SortAndVisible;
using static ixraLio.Parcel.Formatki.UniversalControl;
using Packing = wapro2sklep.Formatki.Wapro.w_spakuj_cs.Packing;
using zamowienia = wapro2sklep.model.zamowienia;
using waybill = wapro2sklep.model.waybill;
using wyslane = wapro2sklep.model.wyslane;
using AppUser = wapro2sklep.model.AppUser;
using DeliveryUser = wapro2sklep.model.DeliveryUser;

namespace wapro2sklep.Formatki.Wapro
{
    /// <summary>
    /// Form for one packing session. Its public properties are configuration read by the worker
    /// threads and by TheEnd. The private lists below hold the session state and are shared between
    /// the UI thread and the two BackgroundWorkers. The workers run one at a time: Load starts
    /// bWLoad, and the End button starts bwClose, which runs once or twice.
    /// </summary>
    public class w_pakuj_item_cs : Telerik.WinControls.UI.RadForm
    {
        #region ZMIENNE

        /// <summary>
        /// Delivery settings read throughout without a null check. It supplies ShowImage and
        /// ImageSize for thumbnails, DefaultTemplate as a fallback template, EnableGeneratePacking
        /// for the close sequence, and PathToLabels for saved labels. It also supplies EnableDebug,
        /// LaterAddToERP and NoSaveGrid.
        /// </summary>
        private bralaVik.Rejestry.Helpers.Delivery _uDeliveryMain;
        public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain
        {
            get { return _uDeliveryMain; }
            set { _uDeliveryMain = value; }
        }

        /// <summary>
        /// When true, bWLoad does not call PrepareTheEnd, so Jobs stays empty and the closing steps
        /// have no orders to work on. The closing report is also suppressed by this flag.
        /// </summary>
        private bool _DoNotPrintLabelWhenPacking;
        public bool DoNotPrintLabelWhenPacking
        {
            get { return _DoNotPrintLabelWhenPacking; }
            set { _DoNotPrintLabelWhenPacking = value; }
        }

        /// <summary>
        /// Flags loaded in bWLoad through QueryFlag and passed to the package-size dialog for Hide
        /// jobs.
        /// </summary>
        private List<Flag> _lFlag = new List<Flag>();
        public List<Flag> lFlag
        {
            get { return _lFlag; }
            set { _lFlag = value; }
        }

        /// <summary>
        /// Order data from the caller, one Packing entry per order Id. PrepareTheEnd looks entries
        /// up by Id to create a missing zamowienia row and to copy address, contact, amount and
        /// description into each job.
        /// </summary>
        private List<Packing> _Orders = new List<Packing>();
        public List<Packing> Orders
        {
            get { return _Orders; }
            set { _Orders = value; }
        }

        /// <summary>
        /// Composite format string used by TheEnd. {0} receives the comma-joined delivery address
        /// ids of all jobs and {1} the bracketed ERPDB name; IdUstawienia is passed as the SQL
        /// parameter.
        /// </summary>
        private string _QueryDeliveryAddress;
        public string QueryDeliveryAddress
        {
            get { return _QueryDeliveryAddress; }
            set { _QueryDeliveryAddress = value; }
        }

        /// <summary>
        /// Database name placed in brackets into QueryDeliveryAddress. It is a different field from
        /// ErpDB, which the constructor sets and which fills QueryFlag.
        /// </summary>
        private string _ERPDB;
        public string ERPDB
        {
            get { return _ERPDB; }
            set { _ERPDB = value; }
        }

        /// <summary>
        /// Selects the ERP connection and the orders implementation in TheEnd. TheEnd overwrites it
        /// with 6 when the config reports IsNavireo.
        /// </summary>
        private int _IdProgramu = 0;
        public int IdProgramu
        {
            get { return _IdProgramu; }
            set { _IdProgramu = value; }
        }

        /// <summary>
        /// When false, rows whose IsService is true are dropped from lItems at load, so they need
        /// no scan. AllItems still holds them.
        /// </summary>
        private bool _PackServices = false;
        public bool PackServices
        {
            get { return _PackServices; }
            set { _PackServices = value; }
        }
        
        /// <summary>
        /// Shop setting id used to filter the zamowienia, Deliveries and Printers reads. It is also
        /// stamped into every order, log and waybill row inserted here.
        /// </summary>
        private int _IdUstawienia = 0;
        public int IdUstawienia
        {
            get { return _IdUstawienia; }
            set { _IdUstawienia = value; }
        }

        /// <summary>
        /// Integer user id written into waybill rows and passed to the ERP flag calls. It is
        /// separate from EmoUserID.
        /// </summary>
        private int _UserID = 0;
        public int UserID
        {
            get { return _UserID; }
            set { _UserID = value; }
        }

        /// <summary>
        /// User id stored on every scan record. When set, PrepareTheEnd first looks for this user's
        /// own printer and then for the user's per-delivery printers.
        /// </summary>
        private Guid? _EmoUserID = null;
        public Guid? EmoUserID
        {
            get { return _EmoUserID; }
            set { _EmoUserID = value; }
        }
        
        /// <summary>
        /// Packing flag applied to each order in the ERP after shipping. A value above 0 is enough
        /// on its own to trigger the ERP part of TheEnd, and it goes into the scheduled JSON when
        /// LaterAddToERP is on.
        /// </summary>
        private int _FlagaID = 0;
        public int FlagaID
        {
            get { return _FlagaID; }
            set { _FlagaID = value; }
        }
        
        private string errMsg = string.Empty;
        /// <summary>
        /// SQL text returning ItemPack rows, taken from the constructor.
        /// </summary>
        private string QueryItem = string.Empty;
        /// <summary>
        /// One Guid per form instance, stamped into every Pack row so that all scans of this window
        /// can be grouped together.
        /// </summary>
        Guid Session = Guid.NewGuid();
        /// <summary>
        /// Close-sequence counter. It is 0 before the first bwClose run, 1 while the package-size
        /// dialogs are pending, and 2 once the run that calls TheEnd has been started.
        /// </summary>
        private int Step = 0;

        /// <summary>
        /// Event log writer; the catch blocks write to it only when it is not null.
        /// </summary>
        private bralaVik.Helpers.New.EventLogHelper _evLog;
        public bralaVik.Helpers.New.EventLogHelper evLog
        {
            get { return _evLog; }
            set { _evLog = value; }
        }

        List<SortAndVisible> lVisibleColumns = new List<SortAndVisible>();
        /// <summary>
        /// One JobOrder per order, built by PrepareTheEnd and used by TheEnd. The types used here
        /// are ERPOff (no usable shipping), Print (waybills already exist), Send (new shipment),
        /// Hide (new shipment after a package-size dialog) and Skip (dialog cancelled).
        /// </summary>
        List<JobOrder> Jobs = new List<JobOrder>();
        
        /// <summary>
        /// Every row returned by QueryItem; this whole list is passed to the package-size dialog.
        /// </summary>
        List<ItemPack> AllItems = new List<ItemPack>();
        /// <summary>
        /// The rows that must be scanned, bound to the grid. It is a filtered copy of AllItems, or
        /// the very same list when PackServices is true.
        /// </summary>
        List<ItemPack> lItems = new List<ItemPack>();
        /// <summary>
        /// Courier service definitions loaded at start. Template and waybill shipment ids are
        /// matched against it.
        /// </summary>
        List<DeliveryType> lTemplates = new List<DeliveryType>();

        /// <summary>
        /// ConnStr is used only to load items and flags. ConnStrEmo serves templates, orders,
        /// deliveries, printers, waybills and logs.
        /// </summary>
        string ConnStr = string.Empty;
        string ConnStrEmo = string.Empty;
        string QueryFlag = string.Empty;
        string ErpDB = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadGridView dGVItem;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadLabel lbInputScan;
        private Telerik.WinControls.UI.RadTextBox txtInputScan;
        private System.ComponentModel.BackgroundWorker bWLoad;
        private Telerik.WinControls.UI.RadListView lvOutPutScna;
        private Telerik.WinControls.UI.RadLabel lbOutPutScan;
        private Telerik.WinControls.UI.RadButton butEnd;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private System.Windows.Forms.TableLayoutPanel tlpSkaner;
        private Telerik.WinControls.UI.RadCheckBox chkManual;
        private Telerik.WinControls.UI.RadButton butSaveScan;
        private System.ComponentModel.BackgroundWorker bwClose;
        private Telerik.WinControls.UI.RadNotifyIcon radNotifyIcon1;

        #endregion


        /// <summary>
        /// Only stores the arguments; nothing is queried until Load starts bWLoad. The tray icon is
        /// made visible here because Packing reports every scan through its balloon tips.
        /// </summary>
        public w_pakuj_item_cs(string query, string connStr, string connStrEmo, string queryFlag, string erpDB)
        {
            InitializeComponent();
            radNotifyIcon1.ShowTrayIcon = true;
            this.QueryItem = query;
            this.ConnStr = connStr;
            this.ConnStrEmo = connStrEmo;
            this.QueryFlag = queryFlag;
            this.ErpDB = erpDB;
        }
        
        /// <summary>
        /// Returns the live list bound to the grid, so QtyIn, Pack and Icon reflect every scan made
        /// so far.
        /// </summary>
        public List<ItemPack> GetItems()
        {
            return lItems;
        }

        /// <summary>
        /// Focus goes to the scan box at once. Any code entered before bWLoad finishes meets an
        /// empty lItems and is recorded as unknown. The waiting bar covers tlpMain until
        /// bWLoad_RunWorkerCompleted stops it.
        /// </summary>
        private void s_pakuj_item_cs_Load(object sender, EventArgs e)
        {
            txtInputScan.Focus();

            radWaitingBar1.AssociatedControl = tlpMain;
            dotsRingWaitingBarIndicatorElement1.Text = "Proszę czekać...";
            radWaitingBar1.Text = "Proszę czekać...";
            radWaitingBar1.StartWaiting();
            bWLoad.RunWorkerAsync();
        }

        /// <summary>
        /// Appends one Pack row per call with the current time, EmoUserID and Session. It opens its
        /// own connection from Form1.GetConnStr rather than using ConnStr or ConnStrEmo. For scans,
        /// state is the PackState cast to int; bWLoad passes an empty code with 0, and butEnd_Click
        /// an empty code with 5. Exceptions are logged and swallowed, so a failed insert does not
        /// stop the scan from being counted. It is called from both the worker thread and the UI
        /// thread.
        /// </summary>
        public void SaveCode(string code, int state, bool? manual, int? orderId)
        {
            try
            {
                using (emow2s _wapro = new emow2s(Form1.GetConnStr("connStr_emow2s", 10)))
                {
                    wapro2sklep.model.Pack save = new wapro2sklep.model.Pack
                    {
                        packing_Date = DateTime.Now,
                        packing_Scan = code,
                        packing_State = state,
                        packing_User = EmoUserID,
                        packing_Order = orderId,
                        packing_Session = Session,
                        packing_Manual = manual
                    };
                    _wapro.SingleInsert(save);
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Nie udało się zapisać informacji o pakowaniu. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Matches a scanned code against lItems and updates the first matching row. It searches
        /// first for an unpacked row whose SKU or EAN equals the code, then for a packed one. The
        /// comparison is exact and case-sensitive. Every outcome writes a Pack row and adds a
        /// coloured line to lvOutPutScna.
        /// </summary>
        public void Packing(string code)
        {
            try
            {
                HelperPack.PackState state = HelperPack.PackState.Red;
                ListViewDataItem item = new ListViewDataItem(code);
                // Trace with Qty 2: the first scan moves QtyIn from 0 to 1 and shows yellow; the
                // second moves it to 2, sets Pack and shows green. A third scan finds no unpacked
                // row and falls through to the packed search. When the same code appears in two
                // orders, the first row in list order fills up before the next one.
                ItemPack itemPack = lItems.Where(w => w.Pack == false && (w.SKU == code || w.EAN == code)).FirstOrDefault();
                if (itemPack != null)
                {
                    item.ForeColor = Color.Green;
                    state = HelperPack.PackState.Green;
                    // Counts go up only while QtyIn is below Qty. If an unpacked row already has
                    // QtyIn equal to or above Qty, the else branch records a Repetition without
                    // changing any count.
                    if (itemPack.QtyIn < itemPack.Qty)
                    {
                        itemPack.QtyIn++;
                        if (itemPack.QtyIn == itemPack.Qty)
                        {
                            itemPack.Pack = true;
                            item.ForeColor = Color.Green;
                            state = HelperPack.PackState.Green;
                            itemPack.Icon = Properties.Resources.state_green;
                        }
                        else
                        {
                            item.ForeColor = Color.Orange;
                            state = HelperPack.PackState.Yellow;
                            itemPack.Icon = Properties.Resources.state_yellow;
                        }
                        // chkManual.Checked is stored so that manually typed codes can be told
                        // apart from scanner input in the Pack table.
                        SaveCode(code, (int)state, this.chkManual.Checked, itemPack.OrderID);
                        // When no unpacked row remains, the scan box is disabled and butEnd is
                        // enabled. butEnd starts disabled in the designer, so the close sequence
                        // cannot begin until every row of lItems is complete.
                        if (lItems.Where(w => w.Pack == false).Count() == 0)
                        {
                            radNotifyIcon1.ShowBalloonTip("Gratulacje", "Zostały przeskanowane wszystkie produkty", Properties.Resources.state_ico_green, true, 10);
                            txtInputScan.Enabled = false;
                            butEnd.Enabled = true;
                        }
                    }
                    else
                    {
                        item.ForeColor = Color.Orange;
                        itemPack.Icon = Properties.Resources.state_green;
                        state = HelperPack.PackState.Repetition;
                        SaveCode(code, (int)state, this.chkManual.Checked, itemPack.OrderID);
                        radNotifyIcon1.ShowBalloonTip("Przeskanowano następny produkt", string.Format("{0} posiada nadliczbową ilość", itemPack.Name), Properties.Resources.state_ico_yellow, true, 10);
                    }
                }
                else
                {
                    // The code belongs to a row that is already complete. It is logged as an extra
                    // piece, and QtyIn stays unchanged.
                    itemPack = lItems.Where(w => w.Pack == true && (w.SKU == code || w.EAN == code)).FirstOrDefault();
                    if (itemPack != null)
                    {
                        item.ForeColor = Color.Orange;
                        state = HelperPack.PackState.Repetition;
                        itemPack.Icon = Properties.Resources.state_green;
                        SaveCode(code, (int)state, this.chkManual.Checked, itemPack.OrderID);
                        radNotifyIcon1.ShowBalloonTip("Przeskanowano następny produkt", string.Format("{0} posiada nadliczbową ilość", itemPack.Name), Properties.Resources.state_ico_yellow, true, 10);
                    }
                    else
                    {
                        item.ForeColor = Color.Red;
                        state = HelperPack.PackState.Red;
                        // An unknown code is saved with no order and a null manual flag.
                        SaveCode(code, (int)state, null, null);
                        radNotifyIcon1.ShowBalloonTip("Nieznana pozycja w zamóweniu", "Kod kreskowy: " + code, Properties.Resources.state_ico_red, true, 10);
                    }
                }
                // The list view line is added only if nothing above threw.
                lvOutPutScna.Items.Add(item);
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Nie udało się obsłużyć pakowania. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// Handles Tab at form level, whichever control has focus. When the scan box holds text, it
        /// is processed the same way as Enter. Returning true for every Tab, even with an empty
        /// box, keeps focus from moving to another control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Tab)
            {
                if (!string.IsNullOrEmpty(txtInputScan.Text))
                {
                    Packing(txtInputScan.Text);
                    txtInputScan.Text = string.Empty;
                    dGVItem.MasterTemplate.Refresh();
                    txtInputScan.Focus();
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Enter passes the text untrimmed and clears the box even when it was empty. The refresh
        /// redraws the QtyIn, Pack and Icon values that Packing changed on the bound objects.
        /// </summary>
        private void txtInputScan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                RadTextBox rtb = (RadTextBox)sender;
                if (!string.IsNullOrEmpty(rtb.Text))
                {
                    Packing(rtb.Text);
                }
                rtb.Text = string.Empty;
                dGVItem.MasterTemplate.Refresh();
                txtInputScan.Focus();
            }
        }

        /// <summary>
        /// Manual entry path. Emptiness is tested on the fully trimmed text, but only CR, LF and
        /// tab are trimmed before matching. So " 590 " is passed with its spaces and will not match
        /// an SKU of "590".
        /// </summary>
        private void butSaveScan_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtInputScan.Text.Trim()))
            {
                Packing(txtInputScan.Text.Trim(new char[] { '\r', '\n', '\t' }));
                txtInputScan.Text = string.Empty;
                dGVItem.MasterTemplate.Refresh(); //grupowanie nie pokazuje aktualnej zawartości
                txtInputScan.Focus();
            }
        }



        #region Ładowanie

        /// <summary>
        /// Runs on a worker thread. It loads courier service types, then items through QueryItem on
        /// ConnStr, then optional thumbnails, the service filter, red icons, and flags from
        /// QueryFlag with ErpDB as {0}. It builds Jobs before any scan, so the job types are known
        /// when the grid appears. An exception stops the remaining steps and stores its message in
        /// errMsg; RunWorkerCompleted still runs with whatever lists were filled.
        /// </summary>
        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                lTemplates = ixraLio.Parcel.Shipping.DeliveryTypes(ConnStrEmo);

                using (emow2s _wapro = new emow2s(ConnStr))
                {
                    AllItems = _wapro.Database.SqlQuery<ItemPack>(QueryItem).ToList();
                    

                    // Thumbnails are built on AllItems, so the rows shared with lItems already
                    // carry them.
                    if(uDeliveryMain.ShowImage)
                    {
                        foreach (ItemPack item in AllItems)
                        {
                            item.Thumbnail = Orders_cs.CreateThumbnail(item.Image, uDeliveryMain.ImageSize);
                        }
                    }


                    if (!PackServices)
                    {
                        lItems = AllItems.Where(w => w.IsService == false).ToList();
                    }
                    else
                    {
                        lItems = AllItems;
                    }

                    // Every row starts with the red icon; Packing switches it to yellow or green.
                    foreach (ItemPack item in lItems)
                    {
                        item.Icon = Properties.Resources.state_red;
                    }

                    // QueryFlag is a format string whose {0} receives the ErpDB name given to the
                    // constructor.
                    string query = string.Format(QueryFlag, ErpDB);
                    lFlag = _wapro.Database.SqlQuery<Flag>(query).ToList();
                }

                if (!DoNotPrintLabelWhenPacking)
                {
                    PrepareTheEnd();
                }
                // Session-opening record: empty code, state 0, no order and no manual flag.
                SaveCode(string.Empty, 0, null, null);
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Nie udało się załadować danych. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
                errMsg = ex.Message;
            }
        }

        /// <summary>
        /// Runs on the UI thread after loading. It groups rows by SupplierName ascending with
        /// groups expanded, binds lItems, and restores the saved column layout under the keys
        /// "w_pakuj_item_cs" and "ListItem". The Thumbnail column is shown only with ShowImage, and
        /// rows then auto-size to fit the images.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Telerik.WinControls.Data.GroupDescriptor descriptor = new Telerik.WinControls.Data.GroupDescriptor();
            descriptor.GroupNames.Add("SupplierName", System.ComponentModel.ListSortDirection.Ascending);
            this.dGVItem.GroupDescriptors.Add(descriptor);
            dGVItem.DataSource = lItems;
            dGVItem.MasterTemplate.AutoExpandGroups = true;


            // The layout is restored after binding so that the saved order applies to the bound
            // columns. The Thumbnail visibility set next overrides whatever was saved for that
            // column.
            FormVisibilityColumns.LoadTableOrder("w_pakuj_item_cs", "ListItem", dGVItem, evLog);
            dGVItem.ContextMenuOpening += FormVisibilityColumns.ContextMenuOpening;

            if (uDeliveryMain.ShowImage)
            {
                dGVItem.Columns["Thumbnail"].IsVisible = true;
                dGVItem.AutoSizeRows = true;
            }
            else
            {
                dGVItem.Columns["Thumbnail"].IsVisible = false;
            }

            // Jobs comes from PrepareTheEnd in bWLoad. When any job is Hide, the End button gets a
            // two-line caption.
            if( Jobs.Where(w1 => w1.Type == JobType.Hide).Count() > 0)
            {
                butEnd.Text = "Zakończ pakowanie\r\ni przejdź do excela";
            }

            dGVItem.BestFitColumns();

            radWaitingBar1.StopWaiting();
        }

        #endregion

        /// <summary>
        /// Replaces the grid's default copy: only the current cell's text goes to the clipboard.
        /// Nothing is copied when there is no current cell or its value is null.
        /// </summary>
        private void dGVItem_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (dGVItem.CurrentCell != null && dGVItem.CurrentCell.Value != null)
            {
                e.DataObject.SetData(DataFormats.Text, false, dGVItem.CurrentCell.Value.ToString());
                Clipboard.SetDataObject(e.DataObject);
            }
        }

        /// <summary>
        /// Reachable only after all rows are packed (see Packing). It writes the closing Pack row
        /// with state 5 and starts bwClose under the waiting bar. bwClose_RunWorkerCompleted
        /// decides whether a second run is needed.
        /// </summary>
        private void butEnd_Click(object sender, EventArgs e)
        {
            SaveCode(string.Empty, 5, null, null);

            dotsRingWaitingBarIndicatorElement1.Text = "Proszę czekać...";
            radWaitingBar1.Text = "Proszę czekać na zakończenie zadania...";
            radWaitingBar1.AssociatedControl = tlpMain;
            radWaitingBar1.StartWaiting();
            bwClose.RunWorkerAsync();
        }

        /// <summary>
        /// Saves the column layout under the same keys LoadTableOrder used, passing
        /// uDeliveryMain.NoSaveGrid through.
        /// </summary>
        private void s_pakuj_item_cs_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormVisibilityColumns.SaveTableOrder("w_pakuj_item_cs", "ListItem", dGVItem, evLog, uDeliveryMain.NoSaveGrid);
        }

        /// <summary>
        /// The Save button is visible and enabled only in manual mode. Enter and Tab in the scan
        /// box work either way.
        /// </summary>
        private void chkManual_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            Telerik.WinControls.UI.RadCheckBox check = (Telerik.WinControls.UI.RadCheckBox)sender;
            butSaveScan.Visible = check.Checked;
            butSaveScan.Enabled = check.Checked;
        }


        #region PrepareTheEnd/TheEnd

        /// <summary>
        /// Builds Jobs from lItems, one job per distinct OrderID. For each order it makes sure a
        /// zamowienia row exists for this shop and finds the delivery template whose name matches
        /// the order's delivery method. It then resolves a printer and its type and classifies the
        /// job. An exception logs and ends the loop, leaving Jobs with the jobs added so far.
        /// </summary>
        public void PrepareTheEnd()
        {
            Jobs = new List<JobOrder>();
            try
            {
                // OrderID is the only grouping key, so items of the same order collapse into one
                // job whatever their supplier.
                var elementsGroup = lItems.GroupBy(x => x.OrderID).ToList();

                using (emow2s _wapro = new emow2s(ConnStrEmo))
                {
                    foreach (var group in elementsGroup)
                    {
                        JobOrder job = new JobOrder();
                        job.OrderID = group.Key;

                        zamowienia order = _wapro.zamowienia.Where(w => w.lz_Zamowienie == group.Key && w.lz_Sklep == IdUstawienia).FirstOrDefault();

                        Packing pack = Orders.Where(w => w.Id == group.Key).FirstOrDefault();
                        // A missing order row is inserted from the caller's data. An Orders entry
                        // with this Id must exist here, because its fields are read without a null
                        // check.
                        if (order == null)
                        {
                            Packing pack_ = Orders.Where(w => w.Id == group.Key).FirstOrDefault();
                            order = new zamowienia
                            {
                                lz_NumerSklepu = "0",
                                lz_NumerListu = string.Empty,
                                lz_Zamowienie = group.Key,
                                lz_Sklep = IdUstawienia,
                                lz_Data = DateTime.Now,
                                lz_Dostawa = pack_.DeliveryMethod,
                                lz_NumerERP = pack_.Number,
                                lz_Platnosc = pack_.PaymentName
                            };
                            _wapro.SingleInsert(order);
                        }

                        // A template matches on the same shop setting and a delivery name that is
                        // equal after Trim and ToLower on both sides. For example, " Courier A"
                        // matches "courier a ".
                        wapro2sklep.model.Delivery xTemplate = _wapro.Deliveries.Where(w => w.delivery_Setting == order.lz_Sklep && w.delivery_Name.Trim().ToLower() == order.lz_Dostawa.Trim().ToLower()).FirstOrDefault();
                        // A template that is missing, or whose template or shipping id is null or
                        // 0, is replaced by uDeliveryMain.DefaultTemplate when that is above 0.
                        // The default is taken as found; its own ids are not checked.
                        if (xTemplate == null || (xTemplate != null && (xTemplate.delivery_Template == null || xTemplate.delivery_Shipping == null || xTemplate.delivery_Template == 0 || xTemplate.delivery_Shipping == 0)))
                        {
                            if (uDeliveryMain.DefaultTemplate > 0)
                            {
                                xTemplate = _wapro.Deliveries.Where(w => w.delivery_Id == uDeliveryMain.DefaultTemplate).FirstOrDefault();
                            }
                        }
                        // With no template even after the fallback, the job becomes ERPOff with
                        // only its order number. TheEnd still marks such an order packed but sends
                        // nothing.
                        if (xTemplate == null)
                        {
                            job.Type = JobType.ERPOff;
                            job.OrderNumber = order.lz_NumerERP;
                            Jobs.Add(job);
                            continue;
                        }

                        wapro2sklep.model.Shipping ship = _wapro.Shippings.Where(w => w.Id == xTemplate.delivery_Shipping).FirstOrDefault();
                        // Without a Shipping row, Flag and ChangeShippingERP are 0. For the
                        // shipment part of the ERP update, that means no flag change and no
                        // carrier id.
                        job.Flag = ship == null ? 0 : ship.Flag;
                        job.ChangeShippingERP = ship == null ? 0 : ship.ShippingERP;
                        job.OrderNumber = order.lz_NumerERP;
                        job.DeliveryID = xTemplate.delivery_Id;
                        job.TemplateID = xTemplate.delivery_Template.GetValueOrDefault();
                        job.ShippingID = xTemplate.delivery_Shipping.GetValueOrDefault();
                        job.Label = xTemplate.delivery_Label.GetValueOrDefault();
                        job.PaymentOnDelivery = xTemplate.delivery_PaymentOnDelivery;
                        job.ShipmentInsurance = xTemplate.delivery_ShipmentInsurance;
                        job.AddServices = xTemplate.delivery_AddServices;
                        job.Width = xTemplate.delivery_ShipmentWidth.GetValueOrDefault();
                        job.Height = xTemplate.delivery_ShipmentHeight.GetValueOrDefault();
                        job.Depth = xTemplate.delivery_ShipmentDepth.GetValueOrDefault();
                        job.Weight = xTemplate.delivery_ShipmentWeight.GetValueOrDefault();

                        // Address, contact, amount and customer come from the caller's Orders.
                        // Without a matching entry these fields are left unset, and TheEnd's
                        // address lookup has no id to match.
                        if (pack != null)
                        {
                            job.DeliveryAdrressID = pack.DeliveryAddressId.GetValueOrDefault();
                            job.DeliveryPoint = pack.DeliveryPoint;
                            job.Email = pack.Email;
                            job.Phone = pack.Phone;
                            job.TaxID = pack.TaxID;
                            job.Currency = pack.Currency;
                            job.Amount = pack.Amount;
                            job.Customer = pack.Customer;
                            job.DescriptionDocument = pack.DescriptionDocument;
                        }

                        Packing packOther = Orders.Where(w => w.Id == group.Key).FirstOrDefault();

                        if (packOther != null)
                        {
                            job.Description = packOther.DescriptionDocument;
                        }


                        // Whether waybills already exist for the order decides below between
                        // reprinting (Print) and creating a new shipment.
                        List<waybill> waybills = _wapro.Waybills.Where(w => w.DocumentId == order.lz_Zamowienie).ToList();

                        // Printer resolution starts from the template printer. With EmoUserID set,
                        // the user's own printer and its type take precedence. Otherwise the
                        // user's per-delivery entries are used, preferring the one whose
                        // ComputerId equals this machine's host name, else the first entry.
                        // typPrintera stays -1 while no type is known.
                        string printer = xTemplate.delivery_Printer;

                        int typPrintera = -1;
                        

                        if (EmoUserID != null)
                        {
                            AppUser appUser = _wapro.AppUsers.Where(w => w.Id == EmoUserID).FirstOrDefault();
                            if(appUser != null && !string.IsNullOrEmpty(appUser.Printer))
                            {
                                printer = appUser.Printer;
                                typPrintera = appUser.TypePrinter;
                            }
                            else
                            {
                                List<DeliveryUser> deliveryUsers = _wapro.DeliveryUsers.Where(w => w.UserId == EmoUserID && w.DeliveryId == xTemplate.delivery_Id).ToList();
                                // With no per-delivery entries, both lookups give null and the
                                // template printer is kept.
                                if (deliveryUsers != null)
                                {
                                    string host = System.Net.Dns.GetHostName();
                                    DeliveryUser dlvu = deliveryUsers.Where(w => w.ComputerId == host).FirstOrDefault();
                                    if (dlvu != null)
                                    {
                                        printer = dlvu.PrintId;
                                    }
                                    else
                                    {
                                        dlvu = deliveryUsers.FirstOrDefault();
                                        if(dlvu != null)
                                        {
                                            printer = dlvu.PrintId;
                                        }
                                    }
                                }
                            }
                            
                        }

                        // When no usable printer was found, the shop's printer list is used: the
                        // host-name match first, otherwise the first printer of the shop. An empty
                        // name and "-- wybierz --" both count as no printer.
                        List<wapro2sklep.model.Printer> printerDb = _wapro.Printers.Where(w => w.Setting == IdUstawienia).ToList();
                        if (string.IsNullOrEmpty(printer) || printer == "-- wybierz --")
                        {
                            if (printerDb != null)
                            {
                                string host = System.Net.Dns.GetHostName();
                                wapro2sklep.model.Printer pr = printerDb.Where(w => w.ComputerId == host).FirstOrDefault();
                                if (pr != null)
                                {
                                    printer = pr.PrintId;
                                    typPrintera = pr.TypePrint;
                                }
                                else
                                {
                                    pr = printerDb.FirstOrDefault();
                                    if (pr != null)
                                    {
                                        printer = pr.PrintId;
                                        typPrintera = pr.TypePrint;
                                    }
                                }
                            }

                        }
                        else
                        {
                            // A named printer with no known type takes its type from the shop's
                            // printer list. If the name is not listed, the first shop printer
                            // replaces both name and type. Example: printer "P2" with a list of
                            // [P1] becomes P1.
                            if (typPrintera == -1)
                            {
                                wapro2sklep.model.Printer pr = printerDb.Where(w => w.PrintId == printer).FirstOrDefault();
                                if (pr != null)
                                {
                                    printer = pr.PrintId;
                                    typPrintera = pr.TypePrint;
                                }
                                else
                                {
                                    pr = printerDb.FirstOrDefault();
                                    if (pr != null)
                                    {
                                        printer = pr.PrintId;
                                        typPrintera = pr.TypePrint;
                                    }
                                }
                            }
                        }

                        // Last resort for the type: the template's delivery_TypePrinter.
                        if (typPrintera == -1)
                        {
                            typPrintera = xTemplate.delivery_TypePrinter;
                        }



                        // Classification: no shipping id gives ERPOff; existing waybills give
                        // Print; otherwise a new shipment is made. That shipment is Hide when the
                        // package type's SKU is "-------", and Send otherwise.
                        if (!xTemplate.delivery_Shipping.HasValue || xTemplate.delivery_Shipping.Value == 0)
                        {
                            job.Type = JobType.ERPOff;
                        }
                        else if (waybills.Count > 0)
                        {
                            //Wydruk listów przewozowych z wapro
                            job.Type = JobType.Print;
                            // Print jobs keep their waybill ids only when a printer is known.
                            // Without one, WayBills stays empty, and TheEnd logs that waybills or
                            // printer are missing.
                            if (!string.IsNullOrEmpty(printer) && printer != "-- wybierz --")
                            {
                                job.Printer.Name = printer;
                                job.Printer.TypPrinter = typPrintera;
                                foreach (waybill wayBill in waybills)
                                {
                                    job.WayBills.Add(wayBill.Id);
                                }
                            }
                            else
                            {
                                job.Printer.Name = string.Empty;
                                job.Msg = "Nie zdefiniowano drukarki na stole pakowania!";
                            }
                        }
                        else
                        {
                            //Pobranie usługi dla podanej formy dostawy
                            PackageType packageType = ixraLio.Parcel.Shipping.GetPackageTypes(ConnStrEmo).Where(x => x.Id == xTemplate.delivery_PackageSize).FirstOrDefault();
                            // The service is looked up in lTemplates by template id, and the
                            // package type by delivery_PackageSize. Either lookup can return null.
                            job.CheckService = lTemplates.Where(a => a.Id == xTemplate.delivery_Template).FirstOrDefault();
                            job.CheckSKU = packageType;
                            if (!string.IsNullOrEmpty(printer) && printer != "-- wybierz --")
                            {
                                // Only the printer name is stored for new shipments. TheEnd prints
                                // their labels with the type from PrintType, or 0 when it has
                                // none.
                                job.Printer.Name = printer;
                            }
                            else
                            {
                                job.Printer.Name = string.Empty;
                                job.Msg = "Nie zdefiniowano drukarki na stole pakowania!";
                            }

                            // Hide jobs get their parcel sizes from the PackageSizes_cs dialog in
                            // bwClose_RunWorkerCompleted. Send jobs use the template dimensions.
                            if (packageType != null && packageType.SKU == "-------")
                            {
                                job.Type = JobType.Hide;
                            }
                            else
                            {
                                job.Type = JobType.Send;
                            }
                        }
                        Jobs.Add(job);
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Nie udało się przygotować zadań do wykonania. Błąd: " + ex.Message, EventType.Exception);
                }
            }
        }

        /// <summary>
        /// Processes Jobs after scanning, in two parts. First, each non-Skip job reprints existing
        /// labels (Print) or creates a shipment and prints its labels (Send, Hide); the order is
        /// then marked packed and a type-12 log row is written. ERPOff jobs get only that last
        /// step. Second, when a flag or tracking number calls for it and every scanned row is
        /// packed, it updates the ERP and clears LaterAddToERP. Each part has its own try block, so
        /// a failure in the first does not stop the second.
        /// </summary>
        public void TheEnd()
        {
            try
            {
                using (emow2s _wapro = new emow2s(ConnStrEmo))
                {
                    // Trace: jobs with address ids 5 and 7 and ERPDB "ERP" give {0} = "5,7" and
                    // {1} = "[ERP]". The query runs once for all jobs.
                    string query = string.Format(QueryDeliveryAddress, string.Join(",", Jobs.Select(s => s.DeliveryAdrressID)), string.Format("[{0}]", ERPDB));
                    List<MiejsceDostawy> addresses = _wapro.Database.SqlQuery<MiejsceDostawy>(query, IdUstawienia).ToList();

                    foreach (JobOrder job in Jobs)
                    {
                        DeliveryType checkService = null;
                        // Skip jobs come from cancelled dialogs. Continuing here also skips the
                        // packed mark and the log row at the end of the loop.
                        if (job.Type == JobType.Skip)
                            continue;

                        string msg = string.Empty;
                        AuthParcel auth = null;
                        ShipperName shipper = null;
                        IParcel parcel = null;
                        string currierName = string.Empty;
                        ixraLio.Parcel.Shipping.CurrierPrefix prefix = null;
                        // A new ConfigParcel, and new parcel, auth and prefix variables, are
                        // created for each job.
                        ConfigParcel config = new ConfigParcel { ConnStrEmo = ConnStrEmo, IsDebug = uDeliveryMain.EnableDebug };

                        if (job.Type == JobType.Print)
                        {
                            if (job.WayBills.Count > 0 && !string.IsNullOrEmpty(job.Printer.Name))
                            {
                                List<waybill> waybills = _wapro.Waybills.Where(w => job.WayBills.Contains(w.Id)).ToList();
                                foreach (waybill wayBill in waybills)
                                {
                                    if (job.PrintType == null)
                                    {
                                        // The label definition is resolved from the first waybill
                                        // whose carrier and label type match. Later waybills of
                                        // the same job reuse it.
                                        job.PrintType = ixraLio.Parcel.Shipping.GetLabels().Where(a => (int)a.Currier == wayBill.Carrier && a.TypeLabel == wayBill.Label).FirstOrDefault();
                                    }

                                    int typePrint = 0;
                                    // Print mode mapping: 1 and 3 pass through unchanged. 2 stays
                                    // 2 only when the waybill's TypePrinter is also 2, otherwise
                                    // it becomes 1; for example, TypePrinter 0 gives 1. Any other
                                    // value, or no label definition, gives 0.
                                    switch (job.PrintType != null ? job.PrintType.TypePrint : 0)
                                    {
                                        case 1:
                                            typePrint = 1;
                                            break;
                                        case 2:
                                            typePrint = 2;
                                            if (job.PrintType.TypePrint != wayBill.TypePrinter && wayBill.TypePrinter != 2)
                                            {
                                                typePrint = 1;
                                            }
                                            break;
                                        case 3:
                                            typePrint = 3;
                                            break;
                                        default:
                                            typePrint = 0;
                                            break;
                                    }

                                    // The courier client and its credentials are created from the
                                    // first waybill's Shipment id and reused for the job's
                                    // remaining waybills. Only the courier-prefixed credentials
                                    // are loaded here, not the Shipper_ data.
                                    if (parcel == null)
                                    {
                                        checkService = lTemplates.Where(a => a.Id == wayBill.Shipment.GetValueOrDefault()).FirstOrDefault();
                                        parcel = ixraLio.Parcel.Fabryka.WybierzSpedytora(checkService.Id, ConnStrEmo);
                                        currierName = ixraLio.Parcel.Shipping.GetCurrierName(checkService.Currier);
                                        prefix = ixraLio.Parcel.Shipping.ChooseCurrier(currierName);
                                        auth = new bralaVik.Rejestry.Helpers.Delivery(ConnStrEmo, "ListaDelivery", IdUstawienia, job.ShippingID).SetObject<AuthParcel>(prefix.Prefix);
                                    }
                                    InputLabel inputLabel = new InputLabel { Authorization = auth };
                                    // The label type comes from the label definition when one was
                                    // found, otherwise from the waybill's own Label, defaulting to
                                    // 1.
                                    inputLabel.LabelType = job.PrintType == null ? wayBill.Label.GetValueOrDefault(1) : job.PrintType.TypeLabel;
                                    inputLabel.ShipmentId = wayBill.Shipment.GetValueOrDefault().ToString();
                                    inputLabel.OrderId = wayBill.CurrierOrder;
                                    inputLabel.TrackingNumber = wayBill.TrackingNumber;
                                    OutputParcel output = parcel.PrintLabel(inputLabel, config);
                                    if (output.Result)
                                    {
                                        // The label is saved under PathToLabels, keyed by the
                                        // waybill id, before it is printed.
                                        UniversalControl.SaveFile(uDeliveryMain.PathToLabels, output.ContentLabel, wayBill.Id, output.Extension);
                                        PrintPDF.PrintFile(output.ContentLabel, job.Printer.Name, evLog, typePrint);
                                        msg = string.Format("Wydrukowano etykietę {0} na drukarce {1} dla zamówienia {2}", wayBill.TrackingNumber, job.Printer, job.OrderNumber);
                                        evLog.WriteEntry(msg, EventType.Success);
                                        job.ReturnMsg = msg;
                                    }
                                    else
                                    {
                                        msg = string.Format("Nie udało się wydrukować etykiety dla zamówienia {0}. Błąd: {1}", job.OrderNumber, output.Message);
                                        evLog.WriteEntry(msg, EventType.Warning);
                                        job.ReturnMsg = msg;
                                    }
                                }
                            }
                            else
                            {
                                msg = "Brak listów przewozowych lub drukarki dla zamówienia: " + job.OrderNumber;
                                evLog.WriteEntry(msg, EventType.Warning);
                                job.ReturnMsg = msg;
                            }
                        }
                        else if (job.Type != JobType.ERPOff)
                        {
                            string serviceSize = string.Empty;
                            string emptySize = string.Empty;
                            // New-shipment path for Send and Hide. For Hide jobs the dialog may
                            // have replaced TemplateID and ShippingID, so the service and registry
                            // follow the dialog's choice.
                            checkService = lTemplates.Where(a => a.Id == job.TemplateID).FirstOrDefault();
                            parcel = ixraLio.Parcel.Fabryka.WybierzSpedytora(checkService.Id, ConnStrEmo);
                            currierName = ixraLio.Parcel.Shipping.GetCurrierName(checkService.Currier);
                            prefix = ixraLio.Parcel.Shipping.ChooseCurrier(currierName);
                            // Courier credentials and sender data come from the courier account's
                            // settings for this ShippingID, where its window saves them ("ListaDelivery",
                            // Form1's courier list). The credentials are read under the courier's
                            // prefix, the sender under "Shipper_".
                            bralaVik.Rejestry.Helpers.Delivery registry = new bralaVik.Rejestry.Helpers.Delivery(ConnStrEmo, "ListaDelivery", IdUstawienia, job.ShippingID);
                            auth = registry.SetObject<AuthParcel>(prefix.Prefix);
                            shipper = registry.SetObject<ShipperName>("Shipper_");
                            // The connection is checked before any shipment data is built. A
                            // failure only leaves an error message on the job.
                            OutputParcel connection = parcel.CheckConnection(auth, config);
                            // Package SKU "-------" sends an empty size, and a null CheckSKU also
                            // leaves the size empty.
                            if (job.CheckSKU != null && job.CheckSKU.SKU == "-------")
                            {
                                serviceSize = emptySize;
                            }
                            else if (job.CheckSKU != null)
                            {
                                serviceSize = job.CheckSKU.SKU;
                            }
                            if (shipper != null)
                            {
                                // Postal codes go to the courier without dashes; for example,
                                // "00-950" becomes "00950".
                                shipper.postalCode = shipper.postalCode.Replace("-", string.Empty).Trim();
                            }

                            if (connection.Result)
                            {
                                List<DeliveryType> addServices = new List<DeliveryType>();
                                // AddServices is a ';'-separated list of service SKUs. Each is
                                // kept only if it exists for the same courier; unknown entries are
                                // dropped silently.
                                if (!string.IsNullOrEmpty(job.AddServices))
                                {
                                    List<DeliveryType> additionalServices = ixraLio.Parcel.Shipping.GetAdditionalServices().ToList();
                                    foreach (string addService in job.AddServices.Split(new char[] { ';' }))
                                    {
                                        DeliveryType service = additionalServices.Where(a => a.SKU == addService && a.Currier == checkService.Currier).FirstOrDefault();
                                        if (service != null)
                                        {
                                            addServices.Add(service);
                                        }
                                    }
                                }

                                // The address is picked from the batch query by the job's
                                // DeliveryAdrressID. The receiver uses the prepared address,
                                // except for country, which is read from the unprepared row.
                                MiejsceDostawy address = addresses.Where(a => a.Id == job.DeliveryAdrressID).FirstOrDefault();
                                MiejsceDostawy preparedAddress = Orders_cs.PrepereAddress(address, evLog);
                                InputParcel input = new InputParcel
                                {
                                    Addservices = addServices,
                                    ServiceSizeType = serviceSize,
                                    Content = job.Description,
                                    Comment = "Pakowanie",
                                    LabelType = job.Label.GetValueOrDefault(1),
                                    ServiceType = checkService.SKU,
                                    Amount = job.Amount,
                                    Authorization = auth,
                                    COD = job.PaymentOnDelivery,
                                    Insurance = job.ShipmentInsurance,
                                    Currency = job.Currency,
                                    PackSizes = new List<Sizes>(),
                                    Payment = new PAYMENTDATA { accountNumber = "", paymentMethod = default(PayMethod) },
                                    Receiver = new ReceiverAddress
                                    {
                                        name = preparedAddress.Nazwa,
                                        city = preparedAddress.Miejscowosc,
                                        addressType = string.Empty,
                                        CompanyName = preparedAddress.Nazwa,
                                        houseNumber = preparedAddress.NrDomu,
                                        contactEmail = job.Email,
                                        apartmentNumber = preparedAddress.NrLokalu,
                                        contactPerson = string.Empty,
                                        contactPhone = job.Phone,
                                        country = address.Kraj,
                                        IsCompany = !string.IsNullOrEmpty(job.TaxID),
                                        postalCode = preparedAddress.KodPocztowy,
                                        street = preparedAddress.Ulica,
                                        isPackstation = false,
                                        isPostfiliale = false,
                                        postnummer = string.Empty,
                                        TaxID = job.TaxID
                                    },
                                    Reference = string.Format("Zamówienie {0}", job.OrderNumber),
                                    ServiceID = checkService.Id,
                                    DeliveryPoint = job.DeliveryPoint,
                                    Shipper = shipper
                                };

                                // Parcel dimensions: one Sizes per package chosen in the dialog,
                                // or else a single package from the template's width, height,
                                // depth and weight.
                                if (job.ManyPackages.Count > 0)
                                {
                                    input.PackSizes = new List<Sizes>();
                                    foreach (PackagePack package in job.ManyPackages)
                                    {
                                        input.PackSizes.Add(new Sizes { SizeX = package.Width, SizeY = package.Height, SizeZ = package.Length, Weight = package.Weight });
                                    }
                                }
                                else
                                {
                                    input.PackSizes = new List<Sizes> { new Sizes { SizeX = job.Width, SizeY = job.Height, SizeZ = job.Depth, Weight = job.Weight } };
                                }

                                OutputParcel sent = parcel.SendTheParcel(input, config);
                                // On success, a type-13 log row is written. The job's tracking
                                // number becomes the first non-empty TrackingNumber among the
                                // returned waybills, else the first non-empty ShipmentId; the ERP
                                // part uses it later.
                                if (sent.Result)
                                {
                                    job.IsWayBill = true;
                                    wyslane sentLog = new wyslane
                                    {
                                        log_Data = DateTime.Now,
                                        log_Dokument = job.OrderID,
                                        log_Sklep = IdUstawienia,
                                        log_Typ = 13,
                                        log_ShopStatus = null,
                                        log_Status = string.Empty
                                    };
                                    _wapro.SingleInsert(sentLog);

                                    if (sent.WallBils.Where(w => !string.IsNullOrEmpty(w.TrackingNumber)).Count() > 0)
                                    {
                                        job.TrackingNumber = sent.WallBils.Where(w => !string.IsNullOrEmpty(w.TrackingNumber)).FirstOrDefault().TrackingNumber;
                                    }
                                    else if (sent.WallBils.Where(w => !string.IsNullOrEmpty(w.ShipmentId)).Count() > 0)
                                    {
                                        job.TrackingNumber = sent.WallBils.Where(w => !string.IsNullOrEmpty(w.ShipmentId)).FirstOrDefault().ShipmentId;
                                    }

                                    // Each returned waybill becomes a waybill row with
                                    // LaterAddToERP set to true. The second part of this method
                                    // sets it back to false for the order's first waybill row.
                                    foreach (WayBill wayBill in sent.WallBils)
                                    {
                                        waybill record = new waybill
                                        {
                                            Carrier = (int)checkService.Currier,
                                            Date = sent.Created,
                                            DocumentId = job.OrderID,
                                            Number = wayBill.ShipmentId,
                                            CurrierOrder = sent.OrderId,
                                            Setting = IdUstawienia,
                                            DocumentNumber = job.OrderNumber,
                                            Shipment = checkService.Id,
                                            Template = job.ShippingID,
                                            Label = job.Label,
                                            TypePrinter = job.PrintType != null ? job.PrintType.TypePrint : 0,
                                            State = sent.Status,
                                            TrackingNumber = wayBill.TrackingNumber,
                                            Customer = job.Customer,
                                            FlagId = job.Flag,
                                            LaterAddToERP = true,
                                            UserId = UserID,
                                            ShippingERP = job.ChangeShippingERP,
                                            HostName = Form1.HostName(),
                                            AppVersion = Form1.GetAppVersion(),
                                            TypeLabel = input.LabelType
                                        };
                                        _wapro.SingleInsert(record);

                                        // When a printer is set, label content returned by the
                                        // send call is saved and printed directly. If no content
                                        // came back, a separate PrintLabel call fetches it using
                                        // job.Label, default 1.
                                        if (!string.IsNullOrEmpty(job.Printer.Name) && job.Printer.Name != "-- wybierz --")
                                        {
                                            if (wayBill.Content != null)
                                            {
                                                UniversalControl.SaveFile(uDeliveryMain.PathToLabels, wayBill.Content, record.Id, wayBill.Extension);
                                                PrintPDF.PrintFile(wayBill.Content, job.Printer.Name, evLog, job.PrintType != null ? job.PrintType.TypePrint : 0);
                                                msg = string.Format("Wydrukowano etykietę {0} na drukarce {1} dla zamówienia {2}", wayBill.TrackingNumber, job.Printer, job.OrderNumber);
                                                evLog.WriteEntry(msg, EventType.Success);
                                                job.ReturnMsg = msg;
                                            }
                                            else
                                            {
                                                InputLabel inputLabel = new InputLabel
                                                {
                                                    Authorization = auth,
                                                    LabelType = job.Label.GetValueOrDefault(1),
                                                    ShipmentId = wayBill.ShipmentId,
                                                    OrderId = sent.OrderId,
                                                    TrackingNumber = wayBill.TrackingNumber
                                                };
                                                OutputParcel label = parcel.PrintLabel(inputLabel, config);
                                                if (label.Result)
                                                {
                                                    UniversalControl.SaveFile(uDeliveryMain.PathToLabels, label.ContentLabel, record.Id, wayBill.Extension);
                                                    PrintPDF.PrintFile(label.ContentLabel, job.Printer.Name, evLog, job.PrintType != null ? job.PrintType.TypePrint : 0);
                                                    msg = string.Format("Wydrukowano etykietę {0} na drukarce {1} dla zamówienia {2} ({3})", wayBill.TrackingNumber, job.Printer, job.OrderNumber, currierName);
                                                    evLog.WriteEntry(msg, EventType.Warning);
                                                    job.ReturnMsg = msg;
                                                }
                                                else
                                                {
                                                    msg = string.Format("Nie udało się pobrać etykiety dla zamówienia {0} ({1}). Błąd: {2}", job.OrderNumber, currierName, label.Message);
                                                    evLog.WriteEntry(msg, EventType.Warning);
                                                    job.ReturnMsg = msg;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            msg = "Nie zdefiniowano drukarki dla zamówienia: " + job.OrderNumber;
                                            evLog.WriteEntry(msg, EventType.Warning);
                                            job.ReturnMsg = msg;
                                        }
                                    }
                                }
                                else
                                {
                                    msg = string.Format("Nie udało się utworzyć przesyłki dla zamówienia {0} ({1}). Błąd: {2}", job.OrderNumber, currierName, sent.Message);
                                    evLog.WriteEntry(msg, EventType.Error);
                                    job.ReturnMsg = msg;
                                }
                            }
                            else
                            {
                                msg = string.Format("Brak połączenia z przewoźnikiem dla zamówienia {0} ({1}). Błąd: {2}", job.OrderNumber, currierName, connection.Message);
                                evLog.WriteEntry(msg, EventType.Error);
                                job.ReturnMsg = msg;
                            }
                        }

                        // Runs for every job that reaches this point, including ERPOff jobs and
                        // failed shipments. The order is marked packed and a type-12 log row is
                        // added. With LaterAddToERP the row is flagged as scheduled and carries
                        // FlagaID and the packed action id as JSON.
                        _wapro.zamowienia
                            .Where(z => z.lz_Sklep == IdUstawienia && z.lz_Zamowienie == job.OrderID)
                            .UpdateFromQuery(z => new zamowienia { lz_Spakowano = true });

                        wyslane change = new wyslane
                        {
                            log_Data = DateTime.Now,
                            log_Dokument = job.OrderID,
                            log_Sklep = IdUstawienia,
                            log_Typ = 12,
                            log_ShopStatus = null,
                            log_Status = string.Empty,
                            log_IsScheduled = uDeliveryMain.LaterAddToERP,
                            log_JSON = uDeliveryMain.LaterAddToERP
                                ? JsonConvert.SerializeObject(new JsonScheduled { FlagID = FlagaID, ActionId = ixraLio.typlogow.StateHelper.GetActionId(ixraLio.typlogow.OrderState.OrderPacked) })
                                : string.Empty
                        };
                        _wapro.SingleInsert(change);
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                {
                    evLog.WriteEntry("Nie udało się wysłać przesyłek. Błąd: " + ex.Message, EventLogEntryType.Error);
                }
            }

            // The ERP part runs when a packing flag is configured or any job carries a flag, a
            // carrier change or a tracking number.
            if (FlagaID > 0 || Jobs.Where(w => w.Flag > 0 || w.ChangeShippingERP > 0 || !string.IsNullOrEmpty(w.TrackingNumber)).Count() > 0)
            {
                try
                {
                    // Requires every lItems row to be packed. butEnd also requires that, so this
                    // holds on the normal path.
                    if (lItems.Count == lItems.Where(w => w.Pack).Count())
                    {
                        DbConfigParameters configParameters = new DbConfigParameters();
                        using (lormeVan.Set.Connection.iConnection conn = lormeVan.Set.Fabryka.GetConn(IdProgramu))
                        {
                            conn.Dane = new lormeVan.Set.Connection.Wejcie
                            {
                                AppConfig = new DbConfigParameters(),
                                DefaultConfig = new DbConfigParametersDefault(),
                                IdUstawienia = IdUstawienia,
                                EmoDB = "connStr_emow2s"
                            };
                            // When the connection opens and IsNavireo is set, IdProgramu is
                            // switched to 6 before the orders interface is fetched. The new value
                            // stays on the form.
                            if (conn.Open(null))
                            {
                                if (configParameters.IsNavireo)
                                {
                                    IdProgramu = 6;
                                }
                                using (lormeVan.Set.Zamowienia.IZamowienia ERP = lormeVan.Set.Fabryka.GetZamowienia(IdProgramu))
                                {
                                    ERP.Conn = conn.Dane.Conn;
                                    ERP.Trans = null;
                                    DbConfigParameters dbp = new DbConfigParameters();
                                    // The credentials are stored encrypted in the config and
                                    // decrypted here. SecondDatabaseName is used when it is set.
                                    ERP.ConnectionInfo = new lormeVan.Set.Zamowienia.ConnectionInfo
                                    {
                                        AppPassword = CryptoDES.Decrypt(dbp.AppPassword, "<DES_KEY>"),
                                        AppUserName = CryptoDES.Decrypt(dbp.AppUserName, "<DES_KEY>"),
                                        DatabaseName = !string.IsNullOrEmpty(dbp.SecondDatabaseName) ? dbp.SecondDatabaseName : dbp.DatabaseName,
                                        IsWindowsAuthentication = dbp.IsWindowsAuthentication,
                                        Password = CryptoDES.Decrypt(dbp.Password, "<DES_KEY>"),
                                        Server = dbp.Server,
                                        UserName = CryptoDES.Decrypt(dbp.UserName, "<DES_KEY>"),
                                        Przekazano = true
                                    };

                                    // Only Send, Hide and Print jobs are updated in the ERP;
                                    // ERPOff and Skip jobs are left untouched.
                                    foreach (JobOrder job in Jobs.Where(w => w.Type == JobType.Send || w.Type == JobType.Hide || w.Type == JobType.Print))
                                    {
                                        if (job.Type == JobType.Skip)
                                            continue;

                                        string msg = string.Empty;
                                        string errMsg = string.Empty;
                                        // The ERP flag is read once per job, before any change.
                                        // Both comparisons below use this value.
                                        int erpFlag = ERP.GetFlag(job.OrderID);
                                        // The shipment flag and tracking number are written only
                                        // for jobs that got a new waybill in this session; Print
                                        // jobs skip them. Trace: job.Flag 4, erpFlag 2, IsWayBill
                                        // true sets the flag to 4. With erpFlag already 4, only an
                                        // "already set" note is added.
                                        if (job.Type != JobType.Print)
                                        {
                                            if (job.IsWayBill && erpFlag != job.Flag && job.Flag > 0)
                                            {
                                                if (!ERP.ZmienFlage(job.OrderID, 0, IdUstawienia, UserID, string.Empty, string.Empty, job.Flag, string.Empty, ref msg))
                                                {
                                                    errMsg = string.Format("Nie udało się ustawić flagi w programie wapro. Nr zamówienia: {0}\r{1}", job.OrderNumber, ERP.ErrMsg);
                                                    evLog.WriteEntry(errMsg, EventLogEntryType.Error);
                                                    job.ReturnMsg += string.Format("{0}{1}", Environment.NewLine, errMsg);
                                                }
                                                else
                                                {
                                                    job.ReturnMsg += string.Format("{0}{1}{2}", Environment.NewLine, "Ustawiono flagę w programie wapro->", job.Flag);
                                                }
                                            }
                                            else if (job.IsWayBill)
                                            {
                                                job.ReturnMsg += string.Format("{0}{1}{2}", Environment.NewLine, "Flaga w programie wapro jest już ustawiona->", job.Flag);
                                            }

                                            if (job.IsWayBill && !string.IsNullOrEmpty(job.TrackingNumber))
                                            {
                                                // The tracking number and the carrier id from the
                                                // Shipping row (ChangeShippingERP) are sent together
                                                // with the current IdProgramu.
                                                if (!ERP.ZmienNumerPrzesylki(new SetPaczka { Dostawca = string.Empty, DokId = job.OrderID, DostawcaId = job.ChangeShippingERP, IdProgramu = IdProgramu, NumerPaczki = job.TrackingNumber }, ref msg))
                                                {
                                                    errMsg = string.Format("Nie udało się zmienić numeru przesyłki. Nr zamówienia: {0}\r{1}", job.OrderNumber, ERP.ErrMsg);
                                                    evLog.WriteEntry(errMsg, EventLogEntryType.Error);
                                                    job.ReturnMsg += string.Format("{0}{1}", Environment.NewLine, errMsg);
                                                }
                                                else
                                                {
                                                    errMsg = string.Format("Zmieniono numer przesyłki. Nr zamówienia: {0}", job.OrderNumber);
                                                    evLog.WriteEntry(errMsg, EventLogEntryType.Error);
                                                    job.ReturnMsg += string.Format("{0}{1}", Environment.NewLine, errMsg);
                                                }
                                            }
                                        }

                                        // The packing flag is applied when FlagaID is above 0 and
                                        // differs from the flag read before the shipment flag
                                        // change. Trace: erpFlag 2, job.Flag 4, FlagaID 7 makes
                                        // two calls, ending at 7.
                                        if (erpFlag != FlagaID && FlagaID > 0)
                                        {
                                            if (!ERP.ZmienFlage(job.OrderID, 0, IdUstawienia, UserID, string.Empty, string.Empty, FlagaID, string.Empty, ref msg))
                                            {
                                                errMsg = string.Format("Nie udało się ustawić flagi pakowania w programie wapro. Nr zamówienia: {0}\r{1}", job.OrderNumber, ERP.ErrMsg);
                                                evLog.WriteEntry(errMsg, EventLogEntryType.Error);
                                                job.ReturnMsg += string.Format("{0}{1}", Environment.NewLine, errMsg);
                                            }
                                            else
                                            {
                                                job.ReturnMsg += string.Format("{0}{1}{2}", Environment.NewLine, "Ustawiono flagę pakowania w programie wapro->", FlagaID);
                                            }
                                        }
                                        else
                                        {
                                            job.ReturnMsg += string.Format("{0}{1}{2}", Environment.NewLine, "Flaga zamówienia bez zmian->", job.Flag);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // On a failed ERP connection, Send and Hide jobs get a message;
                                // Print jobs get none.
                                foreach (JobOrder job in Jobs.Where(w => w.Type == JobType.Send || w.Type == JobType.Hide))
                                {
                                    job.ReturnMsg += string.Format("{0}Nie udało się połączyć z programem wapro", Environment.NewLine);
                                }
                            }
                        }

                        // For each job that has at least one waybill row, type-23 and type-24 log
                        // rows are written when the job's AddFlag or AddWayBill is set.
                        // LaterAddToERP is then cleared on the first matching waybill row only.
                        using (emow2s _wapro = new emow2s(ConnStrEmo))
                        {
                            foreach (JobOrder job in Jobs)
                            {
                                waybill record = _wapro.Waybills.Where(w => w.DocumentId == job.OrderID).FirstOrDefault();
                                if (record != null)
                                {
                                    if (job.AddFlag)
                                    {
                                        wyslane flagLog = new wyslane
                                        {
                                            log_Data = DateTime.Now,
                                            log_Dokument = job.OrderID,
                                            log_Sklep = IdUstawienia,
                                            log_Typ = 23,
                                            log_ShopStatus = null,
                                            log_Status = string.Empty
                                        };
                                        _wapro.SingleInsert(flagLog);
                                    }
                                    if (job.AddWayBill)
                                    {
                                        wyslane wayBillLog = new wyslane
                                        {
                                            log_Data = DateTime.Now,
                                            log_Dokument = job.OrderID,
                                            log_Sklep = IdUstawienia,
                                            log_Typ = 24,
                                            log_ShopStatus = null,
                                            log_Status = string.Empty
                                        };
                                        _wapro.SingleInsert(wayBillLog);
                                    }
                                    record.LaterAddToERP = false;
                                    _wapro.SingleUpdate(record);
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Nie udało się zaktualizować zamówień w programie wapro. Błąd: " + ex.Message, EventLogEntryType.Error);
                    }
                }
            }
        }

        #endregion


        /// <summary>
        /// Worker for the close sequence. With EnableGeneratePacking, the first run (Step 0) only
        /// sets Step to 1 and returns, so that RunWorkerCompleted can show the package-size dialogs
        /// on the UI thread; the second run calls TheEnd. Without it, each job's order is marked
        /// packed and gets a type-12 log row, with no shipments and no ERP update.
        /// </summary>
        private void bwClose_DoWork(object sender, DoWorkEventArgs e)
        {
            if (uDeliveryMain.EnableGeneratePacking)
            {
                if (Step == 0)
                {
                    Step = 1;
                    return;
                }
                TheEnd();
            }
            else
            {
                try
                {
                    using (emow2s _wapro = new emow2s(ConnStrEmo))
                    {
                        foreach (JobOrder job in Jobs)
                        {
                            _wapro.zamowienia
                                .Where(z => z.lz_Sklep == IdUstawienia && z.lz_Zamowienie == job.OrderID)
                                .UpdateFromQuery(z => new zamowienia { lz_Spakowano = true });

                            wyslane change = new wyslane
                            {
                                log_Data = DateTime.Now,
                                log_Dokument = job.OrderID,
                                log_Sklep = IdUstawienia,
                                log_Typ = 12,
                                log_ShopStatus = null,
                                log_Status = string.Empty
                            };
                            _wapro.SingleInsert(change);
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                    {
                        evLog.WriteEntry("Nie udało się zaktualizować spakowanych zamówień. Błąd: " + ex.Message, EventType.Exception);
                    }
                }
            }
        }

        /// <summary>
        /// Step trace with EnableGeneratePacking: after the first run Step is 1, dialogs are shown
        /// for Hide jobs, Step becomes 2 and bwClose is restarted. After TheEnd, Step is 2 and the
        /// else branch shows the report and closes the form. Without EnableGeneratePacking the form
        /// closes after a single run.
        /// </summary>
        private void bwClose_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            radWaitingBar1.StopWaiting();
            if (uDeliveryMain.EnableGeneratePacking)
            {
                if (Step == 1)
                {
                    // Each Hide job opens a modal dialog filled with the job's delivery, template,
                    // shipping, amount, printer and all items. Its package types come from
                    // CheckSKU.DeliveryTypeID, which PrepareTheEnd sets for every Hide job.
                    foreach (JobOrder job in Jobs.Where(w1 => w1.Type == JobType.Hide))
                    {
                        PackageSizes_cs pakcageSizes = new PackageSizes_cs("ListItem", ConnStrEmo, IdUstawienia, evLog);
                        pakcageSizes.OrderTitle = "nr zamówienia " + job.OrderNumber;
                        pakcageSizes.DeliveryID = job.DeliveryID;
                        pakcageSizes.TemplateId = job.TemplateID;
                        pakcageSizes.ShippingId = job.ShippingID;
                        pakcageSizes.DescriptionDocument = job.DescriptionDocument;
                        pakcageSizes.Amount = job.Amount;
                        pakcageSizes.WindowState = FormWindowState.Maximized;
                        pakcageSizes.CurrierID = (int)job.CheckService.Currier;
                        pakcageSizes.DescriptionDocument = job.Description;
                        pakcageSizes.lItems = AllItems;
                        pakcageSizes.lPackages = ixraLio.Parcel.Shipping.GetPackageTypesID(job.CheckSKU.DeliveryTypeID, ConnStrEmo);
                        pakcageSizes.FlagID = FlagaID;
                        pakcageSizes.Flags = lFlag;
                        pakcageSizes.PrinterID = job.Printer.Name;

                        pakcageSizes.ShowDialog();

                        // OK copies the chosen packages into the job, appending each SKUPackage
                        // code, along with the dialog's delivery, service, COD, insurance, printer
                        // and label settings. TheEnd then sends using these values.
                        if (pakcageSizes.IsOK)
                        {
                            foreach (PackagePack package in pakcageSizes.GetManyPackages())
                            {
                                job.SKUPackage += package.SKUPackage;
                                job.ManyPackages.Add(package);
                            }

                            job.TemplateID = pakcageSizes.Delivery.delivery_Template.GetValueOrDefault();
                            job.AddServices = pakcageSizes.Delivery.delivery_AddServices;
                            job.ShippingID = pakcageSizes.Delivery.delivery_Shipping.GetValueOrDefault();
                            job.PaymentOnDelivery = pakcageSizes.IsCOD;
                            job.ShipmentInsurance = pakcageSizes.IsInsurance;
                            job.Printer.Name = pakcageSizes.PrinterID;

                            if(!string.IsNullOrEmpty(pakcageSizes.PrinterID))
                            {
                                job.Printer.Name = pakcageSizes.PrinterID;
                            }

                            job.Label = pakcageSizes.Delivery.delivery_Label;
                        }
                        else
                        {
                            // Cancelling marks the job Skip, so TheEnd neither sends it nor marks
                            // its order packed.
                            evLog.WriteEntry("Anulowano pakowanie zamówienia: z numerem: " + job.OrderNumber, EventType.Warning);
                            job.Type = JobType.Skip;
                            job.ReturnMsg = string.Format("Anulowano zamówienia: {0}", job.OrderNumber);
                        }
                    }
                    // Step goes from 1 to 2, so the restarted worker calls TheEnd.
                    Step += 1;

                    dotsRingWaitingBarIndicatorElement1.Text = "Proszę czekać...";
                    radWaitingBar1.Text = "Proszę czekać na zakończenie zadania...";
                    radWaitingBar1.AssociatedControl = tlpMain;
                    radWaitingBar1.StartWaiting();
                    bwClose.RunWorkerAsync();
                }
                else
                {
                    // The report lists every job with its ReturnMsg and tracking number. It
                    // appears only when at least one Hide job existed and
                    // DoNotPrintLabelWhenPacking is false.
                    int cnt = Jobs.Where(w => w.Type == JobType.Hide).Count();

                    if (!DoNotPrintLabelWhenPacking)
                    {
                        if (cnt > 0)
                        {
                            Raport_cs raport2 = new Raport_cs()
                            {
                                lOrders = Jobs.Select(a => new Order { Message = a.ReturnMsg, Id = a.OrderID, TrackingNumber = a.TrackingNumber }).ToList()
                            };
                            raport2.ShowDialog();
                        }
                    }
                    
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Grid column FieldNames must match ItemPack property names such as
        /// Thumbnail, Icon, QtyIn and Pack for binding to work. butEnd and butSaveScan start
        /// disabled, and the save button starts hidden. The two BackgroundWorkers and the input
        /// events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn1 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewImageColumn gridViewImageColumn2 = new Telerik.WinControls.UI.GridViewImageColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_pakuj_item_cs));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.dGVItem = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.tlpSkaner = new System.Windows.Forms.TableLayoutPanel();
            this.butSaveScan = new Telerik.WinControls.UI.RadButton();
            this.lvOutPutScna = new Telerik.WinControls.UI.RadListView();
            this.lbOutPutScan = new Telerik.WinControls.UI.RadLabel();
            this.txtInputScan = new Telerik.WinControls.UI.RadTextBox();
            this.lbInputScan = new Telerik.WinControls.UI.RadLabel();
            this.chkManual = new Telerik.WinControls.UI.RadCheckBox();
            this.butEnd = new Telerik.WinControls.UI.RadButton();
            this.radNotifyIcon1 = new Telerik.WinControls.UI.RadNotifyIcon();
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.bwClose = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dGVItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVItem.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            this.tlpSkaner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butSaveScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvOutPutScna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbOutPutScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbInputScan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGVItem
            // 
            this.dGVItem.AutoScroll = true;
            this.dGVItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVItem.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.dGVItem.Location = new System.Drawing.Point(4, 154);
            this.dGVItem.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVItem.MasterTemplate.AllowAddNewRow = false;
            this.dGVItem.MasterTemplate.AllowCellContextMenu = false;
            this.dGVItem.MasterTemplate.AllowDeleteRow = false;
            this.dGVItem.MasterTemplate.AllowDragToGroup = false;
            this.dGVItem.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "SupplierName";
            gridViewTextBoxColumn1.HeaderText = "Dostawca";
            gridViewTextBoxColumn1.Name = "SupplierName";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewImageColumn1.FieldName = "Thumbnail";
            gridViewImageColumn1.HeaderText = "Zdjęcie";
            gridViewImageColumn1.Name = "Thumbnail";
            gridViewImageColumn1.Width = 100;
            gridViewTextBoxColumn2.FieldName = "SKU";
            gridViewTextBoxColumn2.HeaderText = "SKU";
            gridViewTextBoxColumn2.Name = "SKU";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 109;
            gridViewTextBoxColumn3.FieldName = "EAN";
            gridViewTextBoxColumn3.HeaderText = "EAN";
            gridViewTextBoxColumn3.Name = "EAN";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 109;
            gridViewTextBoxColumn4.FieldName = "Name";
            gridViewTextBoxColumn4.HeaderText = "Nazwa";
            gridViewTextBoxColumn4.Name = "Name";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 109;
            gridViewTextBoxColumn5.FieldName = "OrderNumber";
            gridViewTextBoxColumn5.HeaderText = "Zamówienie";
            gridViewTextBoxColumn5.Name = "OrderNumber";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 109;
            gridViewImageColumn2.FieldName = "Icon";
            gridViewImageColumn2.HeaderText = "Status";
            gridViewImageColumn2.Name = "Icon";
            gridViewImageColumn2.Width = 90;
            gridViewDecimalColumn1.FieldName = "Qty";
            gridViewDecimalColumn1.HeaderText = "Ilość";
            gridViewDecimalColumn1.Name = "Qty";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 88;
            gridViewDecimalColumn2.FieldName = "QtyIn";
            gridViewDecimalColumn2.HeaderText = "Spakowano";
            gridViewDecimalColumn2.Name = "QtyIn";
            gridViewDecimalColumn2.Width = 149;
            gridViewCheckBoxColumn1.FieldName = "Pack";
            gridViewCheckBoxColumn1.HeaderText = "Spakowane";
            gridViewCheckBoxColumn1.Name = "Pack";
            gridViewCheckBoxColumn1.Width = 133;
            gridViewDecimalColumn3.FieldName = "Price";
            gridViewDecimalColumn3.HeaderText = "Cena";
            gridViewDecimalColumn3.Name = "Price";
            gridViewDecimalColumn3.ReadOnly = true;
            gridViewDecimalColumn3.Width = 102;
            gridViewDecimalColumn4.FieldName = "Value";
            gridViewDecimalColumn4.HeaderText = "Wartość";
            gridViewDecimalColumn4.Name = "Value";
            gridViewDecimalColumn4.ReadOnly = true;
            gridViewDecimalColumn4.Width = 102;
            gridViewDecimalColumn5.FieldName = "Weight";
            gridViewDecimalColumn5.HeaderText = "Waga";
            gridViewDecimalColumn5.Name = "Weight";
            gridViewDecimalColumn5.Width = 88;
            gridViewTextBoxColumn6.FieldName = "Unit";
            gridViewTextBoxColumn6.HeaderText = "J.m.";
            gridViewTextBoxColumn6.Name = "Unit";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 129;
            gridViewDecimalColumn6.FieldName = "OrderID";
            gridViewDecimalColumn6.HeaderText = "Id zamówienia";
            gridViewDecimalColumn6.Name = "OrderID";
            gridViewDecimalColumn6.ReadOnly = true;
            gridViewDecimalColumn6.Width = 88;
            gridViewTextBoxColumn7.FieldName = "Location";
            gridViewTextBoxColumn7.HeaderText = "Lokalizacja";
            gridViewTextBoxColumn7.Name = "Location";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 109;
            this.dGVItem.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewImageColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewImageColumn2,
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewCheckBoxColumn1,
            gridViewDecimalColumn3,
            gridViewDecimalColumn4,
            gridViewDecimalColumn5,
            gridViewTextBoxColumn6,
            gridViewDecimalColumn6,
            gridViewTextBoxColumn7});
            this.dGVItem.MasterTemplate.EnableFiltering = true;
            this.dGVItem.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVItem.Name = "dGVItem";
            this.dGVItem.ShowGroupPanel = false;
            this.dGVItem.Size = new System.Drawing.Size(1375, 389);
            this.dGVItem.TabIndex = 3;
            this.dGVItem.ThemeName = "Windows11";
            this.dGVItem.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVItem_Copying);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(293, 129);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(168, 118);
            this.radWaitingBar1.TabIndex = 6;
            this.radWaitingBar1.Text = "Proszę czekać";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsRingWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 50;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsRing;
            ((Telerik.WinControls.UI.RadWaitingBarElement)(this.radWaitingBar1.GetChildAt(0))).WaitingSpeed = 50;
            ((Telerik.WinControls.UI.WaitingBarContentElement)(this.radWaitingBar1.GetChildAt(0).GetChildAt(0))).WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsRing;
            ((Telerik.WinControls.UI.WaitingBarSeparatorElement)(this.radWaitingBar1.GetChildAt(0).GetChildAt(0).GetChildAt(0))).Dash = false;
            // 
            // dotsRingWaitingBarIndicatorElement1
            // 
            this.dotsRingWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.Name = "dotsRingWaitingBarIndicatorElement1";
            this.dotsRingWaitingBarIndicatorElement1.Text = "Proszę czekać";
            this.dotsRingWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.dGVItem, 0, 1);
            this.tlpMain.Controls.Add(this.radPanel1, 0, 0);
            this.tlpMain.Controls.Add(this.butEnd, 0, 2);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.Size = new System.Drawing.Size(1383, 647);
            this.tlpMain.TabIndex = 7;
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.tlpSkaner);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPanel1.Location = new System.Drawing.Point(3, 3);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(1377, 144);
            this.radPanel1.TabIndex = 4;
            this.radPanel1.ThemeName = "Windows11";
            // 
            // tlpSkaner
            // 
            this.tlpSkaner.AutoScroll = true;
            this.tlpSkaner.ColumnCount = 4;
            this.tlpSkaner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSkaner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSkaner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSkaner.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSkaner.Controls.Add(this.butSaveScan, 1, 1);
            this.tlpSkaner.Controls.Add(this.lvOutPutScna, 3, 0);
            this.tlpSkaner.Controls.Add(this.lbOutPutScan, 2, 0);
            this.tlpSkaner.Controls.Add(this.txtInputScan, 1, 0);
            this.tlpSkaner.Controls.Add(this.lbInputScan, 0, 0);
            this.tlpSkaner.Controls.Add(this.chkManual, 0, 1);
            this.tlpSkaner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSkaner.Location = new System.Drawing.Point(0, 0);
            this.tlpSkaner.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSkaner.Name = "tlpSkaner";
            this.tlpSkaner.RowCount = 4;
            this.tlpSkaner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSkaner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSkaner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tlpSkaner.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSkaner.Size = new System.Drawing.Size(1377, 144);
            this.tlpSkaner.TabIndex = 128;
            // 
            // butSaveScan
            // 
            this.butSaveScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butSaveScan.Enabled = false;
            this.butSaveScan.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.butSaveScan.Image = ((System.Drawing.Image)(resources.GetObject("butSaveScan.Image")));
            this.butSaveScan.Location = new System.Drawing.Point(347, 43);
            this.butSaveScan.Name = "butSaveScan";
            this.tlpSkaner.SetRowSpan(this.butSaveScan, 2);
            this.butSaveScan.Size = new System.Drawing.Size(338, 74);
            this.butSaveScan.TabIndex = 128;
            this.butSaveScan.Text = "Zapisz";
            this.butSaveScan.ThemeName = "Windows11";
            this.butSaveScan.Visible = false;
            this.butSaveScan.Click += new System.EventHandler(this.butSaveScan_Click);
            // 
            // lvOutPutScna
            // 
            this.lvOutPutScna.AllowColumnReorder = false;
            this.lvOutPutScna.AllowEdit = false;
            this.lvOutPutScna.AllowRemove = false;
            this.lvOutPutScna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvOutPutScna.Location = new System.Drawing.Point(1035, 3);
            this.lvOutPutScna.Name = "lvOutPutScna";
            this.tlpSkaner.SetRowSpan(this.lvOutPutScna, 4);
            this.lvOutPutScna.Size = new System.Drawing.Size(339, 138);
            this.lvOutPutScna.TabIndex = 2;
            this.lvOutPutScna.ThemeName = "Windows11";
            // 
            // lbOutPutScan
            // 
            this.lbOutPutScan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbOutPutScan.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lbOutPutScan.Location = new System.Drawing.Point(848, 6);
            this.lbOutPutScan.Name = "lbOutPutScan";
            this.lbOutPutScan.Size = new System.Drawing.Size(181, 27);
            this.lbOutPutScan.TabIndex = 2;
            this.lbOutPutScan.Text = "Zeskanowane kody:";
            // 
            // txtInputScan
            // 
            this.txtInputScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtInputScan.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.txtInputScan.Location = new System.Drawing.Point(347, 3);
            this.txtInputScan.Name = "txtInputScan";
            this.txtInputScan.Size = new System.Drawing.Size(338, 34);
            this.txtInputScan.TabIndex = 0;
            this.txtInputScan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtInputScan_KeyDown);
            // 
            // lbInputScan
            // 
            this.lbInputScan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbInputScan.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lbInputScan.Location = new System.Drawing.Point(110, 6);
            this.lbInputScan.Name = "lbInputScan";
            this.lbInputScan.Size = new System.Drawing.Size(231, 27);
            this.lbInputScan.TabIndex = 1;
            this.lbInputScan.Text = "Zeskanuj kod kreskowy:";
            // 
            // chkManual
            // 
            this.chkManual.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkManual.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.chkManual.Location = new System.Drawing.Point(35, 46);
            this.chkManual.Margin = new System.Windows.Forms.Padding(5);
            this.chkManual.Name = "chkManual";
            this.chkManual.Size = new System.Drawing.Size(304, 27);
            this.chkManual.TabIndex = 127;
            this.chkManual.Text = "Ręczne wprowadzanie kodu";
            this.chkManual.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkManual_ToggleStateChanged);
            // 
            // butEnd
            // 
            this.butEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butEnd.Enabled = false;
            this.butEnd.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.butEnd.Image = ((System.Drawing.Image)(resources.GetObject("butEnd.Image")));
            this.butEnd.Location = new System.Drawing.Point(3, 550);
            this.butEnd.Name = "butEnd";
            this.butEnd.Size = new System.Drawing.Size(1377, 94);
            this.butEnd.TabIndex = 3;
            this.butEnd.Text = "Zakończ pakowanie";
            this.butEnd.ThemeName = "Windows11";
            this.butEnd.Click += new System.EventHandler(this.butEnd_Click);
            // 
            // radNotifyIcon1
            // 
            this.radNotifyIcon1.BalloonIcon = ((System.Drawing.Icon)(resources.GetObject("radNotifyIcon1.BalloonIcon")));
            this.radNotifyIcon1.ThemeName = "Windows11";
            this.radNotifyIcon1.TrayIcon = ((System.Drawing.Icon)(resources.GetObject("radNotifyIcon1.TrayIcon")));
            // 
            // bWLoad
            // 
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // bwClose
            // 
            this.bwClose.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwClose_DoWork);
            this.bwClose.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwClose_RunWorkerCompleted);
            // 
            // w_pakuj_item_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1383, 647);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.radWaitingBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "s_pakuj_item_cs";
            this.Text = "Pakowanie";
            this.ThemeName = "Windows11";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.s_pakuj_item_cs_FormClosed);
            this.Load += new System.EventHandler(this.s_pakuj_item_cs_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGVItem.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.tlpSkaner.ResumeLayout(false);
            this.tlpSkaner.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butSaveScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvOutPutScna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbOutPutScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbInputScan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
