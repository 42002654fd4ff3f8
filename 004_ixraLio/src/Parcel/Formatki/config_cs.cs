/*
 * Edits the Parcel module's settings and the printers tied to this module setting. On load, a
 * background worker reads templates, shops, printers, COD payment methods and flags from the
 * module database and the ERP database. The completion handler then binds them to the controls and
 * copies every saved option from uDelivery into the checkboxes and fields. The save button writes
 * the controls back into uDelivery and calls its Save. Printer rows and per-printer label types
 * are not part of that save: the two grids' RowsChanged handlers insert, update or delete each
 * database row as soon as it changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// Konfiguracja modułu Paczki. 
    /// </summary>
    public partial class config_cs : Telerik.WinControls.UI.RadForm
    {
        /// <summary>
        /// Id ustawienia modułu.
        /// </summary>
        private int IdUstawienia;

        /// <summary>
        /// Numer rodzaju programu.
        /// </summary>
        private int IdProgramu;

        /// <summary>
        /// Czy przy ładowaniu dodać drukarki z tego komputera.
        /// </summary>
        private bool AddPrinters;

        /// <summary>
        /// Numer Id drukarki w tabeli. 
        /// </summary>
        public int PrinterId { get; set; }

        #region EventLoger
        /// <summary>
        /// Error log used by the load worker and the grid handlers. The load worker calls it
        /// without a null check, so it has to be set before the form loads.
        /// </summary>
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        #endregion

        #region uDelivery

        /// <summary>
        /// Settings object this form edits. The load worker reads its Settings and CODPayments and
        /// may add to Settings, so it must be assigned before the form is shown. The completion
        /// handler copies it into the controls, and the save button writes the controls back and
        /// calls Save.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Delivery uDelivery { get; set; }

        #endregion

        /// <summary>
        /// Flags read with QueryFlag from the ERP database and bound to cbFlagError by Id and Name.
        /// The list stays empty when QueryFlag is empty.
        /// </summary>
        private List<UniversalControl.Flag> lFlags { get; set; } = new List<UniversalControl.Flag>();

        /// <summary>
        /// Zapytanie dla pobrania flag
        /// </summary>
        public string QueryFlag { get; set; } = string.Empty;
       
      


        /// <summary>
        /// Dostępne drukarki dla typów wydruku
        /// </summary>
        public List<Shipping.PrintType> lTypeLabels = new List<Shipping.PrintType>();

        /// <summary>
        /// connstr i connstremo to dane do połączenia z bazami.
        /// </summary>
        string ConnStrEmo = string.Empty, ConnStr = string.Empty;

        /// <summary>
        /// Lista sklepów.
        /// </summary>
        List<ixraLio.Parcel.model.sklepy> lShops = new List<ixraLio.Parcel.model.sklepy>();
        /// <summary>
        /// Lista szablonów programów przewoźników.
        /// </summary>
        List<ixraLio.Parcel.model.Delivery> lTemplate = new List<ixraLio.Parcel.model.Delivery>();
        /// <summary>
        /// Lista drukarek. 
        /// </summary>
        List<ixraLio.Parcel.model.Printer> lPrinters = new List<ixraLio.Parcel.model.Printer>();
        /// <summary>
        /// Lista drukarek windows w systemie. 
        /// </summary>
        List<bralaVik.Helpers.Printer> lWindowsPrinters = new List<bralaVik.Helpers.Printer>();

        /// <summary>
        /// Lista dostępnych sposobów pobrania.  
        /// </summary>
        List<Shipping.PackageType> lPayments = new List<Shipping.PackageType>();

        /// <summary>
        /// Nazwa bazy ERP.
        /// </summary>
        string ERPDB = string.Empty;

        #region Kontrolki

        /// <summary>
        /// Designer container for the non-visual components; it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.UI.RadPageViewPage radPVPMain;
        private Telerik.WinControls.UI.RadNavigationView radNVSettings;
        private System.Windows.Forms.TableLayoutPanel tplConf;
        private Telerik.WinControls.UI.RadLabel lbSettings;
        private Telerik.WinControls.UI.RadCheckBox chkTitle;
        private Telerik.WinControls.UI.RadCheckedDropDownList cbSettings;
        private Telerik.WinControls.UI.RadLabel lbDays;
        private System.Windows.Forms.Panel panelMain;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        /// <summary>
        /// Worker that runs the whole data load. Both Load and the add-printers menu item start it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bWLoad;
        private Telerik.WinControls.UI.RadButton butSave;
        private Telerik.WinControls.UI.RadSpinEditor spinDays;
        private Telerik.WinControls.UI.RadPageViewPage radPVPPrint;
        /// <summary>
        /// Printer rows for this setting. Each add, edit or delete is written to the database in
        /// dGVPrinters_RowsChanged.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView dGVPrinters;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dodajDrukarkiZTegoKompueraToolStripMenuItem;
        private Telerik.WinControls.UI.RadCheckBox chkDoNotPrintLabelWhenPacking;
        private Telerik.WinControls.UI.RadLabel lbPathToLabels;
        private Telerik.WinControls.UI.RadLabel lbPathToImages;
        private System.Windows.Forms.TextBox txtPathToLabels;
        private System.Windows.Forms.TextBox txtPathToImages;
        private System.Windows.Forms.FolderBrowserDialog fBDialog;
        private Telerik.WinControls.UI.RadCheckBox chkShowServices;
        private Telerik.WinControls.UI.RadCheckBox chkPackServices;
        private Telerik.WinControls.UI.RadDropDownList cbDefaultTemplate;
        private Telerik.WinControls.UI.RadLabel lbDefaultTemplate;
        private Telerik.WinControls.UI.RadCheckBox chkShowImage;
        private Telerik.WinControls.UI.RadCheckBox chkShowPrice;
        private Telerik.WinControls.UI.RadLabel lbSizeImage;
        private Telerik.WinControls.UI.RadSpinEditor spinImageSize;
        private Telerik.WinControls.UI.RadCheckBox chkEnableDebug;
        private Telerik.WinControls.UI.RadCheckBox chkEnableGeneratePacking;
        private Telerik.WinControls.UI.RadCheckBox chkShowOnlyPacking;
        private Telerik.WinControls.UI.RadCheckBox chkCreateManualWZ;
        private Telerik.WinControls.UI.RadCheckedDropDownList cbCODPayments;
        private Telerik.WinControls.UI.RadLabel lbCODPayments;
        private Telerik.WinControls.UI.RadCheckBox chkCollectDataAndSuggest;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Telerik.WinControls.UI.RadCheckBox chkLeterAddToERP;
        private Telerik.WinControls.UI.RadCheckBox chkReplaceCyvanoReference;
        private System.Windows.Forms.TableLayoutPanel tlpPrinters;
        /// <summary>
        /// Label types of the printer selected in dGVPrinters, filled by LoadPrinterDetails and
        /// persisted row by row in dGVLabels_RowsChanged.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView dGVLabels;
        private Telerik.WinControls.UI.RadLabel lbPrinterLabel;
        private Telerik.WinControls.UI.RadCheckBox chkCreatePackageNow;
        private Telerik.WinControls.UI.RadCheckBox chkCreateDocument;
        private Telerik.WinControls.UI.RadCheckBox chkWithOutAlert;
        private Telerik.WinControls.UI.RadCheckBox chkWithOutRaport;
        private Telerik.WinControls.UI.RadCheckBox chkNoSavePackage;
        private Telerik.WinControls.UI.RadCheckBox chkAllowChangeAddress;
        private Telerik.WinControls.UI.RadDropDownList cbFlagError;
        private Telerik.WinControls.UI.RadLabel lbFlagError;
        private Telerik.WinControls.UI.RadCheckBox chkNoSaveGrid;
        private Telerik.WinControls.UI.RadCheckBox chkSplitMultiParcelIntoSingles;
        private Telerik.WinControls.UI.RadCheckBox chkReplaceDeliveryMethod;
        private System.Windows.Forms.TextBox txtFieldChangeDeliveryMethod;
        private Telerik.WinControls.UI.RadLabel lbFieldChangeDeliveryMethod;

        #endregion

        /// <summary>
        /// Kontrs inicajlizujący okno konfiguracji. 
        /// </summary>
        /// <param name="connStrEmo">Connection String do modułu</param>
        /// <param name="connStr">Connection string do bazy ERP</param>
        /// <param name="erpDB">Nazwa bazy ERP</param>
        /// <param name="idUstawienia">Id ustwienia modułu</param>
        /// <param name="idProgramu">Id programu</param>
        public config_cs(string connStrEmo, string connStr, string erpDB, int idUstawienia, int idProgramu)
        {
            // InitializeComponent runs first so that all designer controls exist before any
            // handler can use them. The two connection strings are kept apart: ConnStrEmo opens
            // the module tables and ConnStr opens the ERP database. Both are opened through
            // ModelPackage.
            this.InitializeComponent();
            ConnStrEmo = connStrEmo;
            ConnStr = connStr;
            this.IdUstawienia = idUstawienia;
            this.IdProgramu = idProgramu;
            ERPDB = erpDB;
        }

        /// <summary>
        /// Only sets up the waiting bar over panelMain and starts bWLoad. No data is read here, so
        /// the window stays responsive while the worker runs.
        /// </summary>
        private void config_cs_Load(object sender, EventArgs e)
        {
            radWaitingBar1.AssociatedControl = panelMain;
            dotsRingWaitingBarIndicatorElement1.Text = "Pobieranie danych...";
            radWaitingBar1.Text = "Pobieranie danych...";
            radWaitingBar1.StartWaiting();
            bWLoad.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread, so it fills only fields and never touches controls.
        /// bWLoad_RunWorkerCompleted binds the results afterwards. Any exception is logged and
        /// e.Cancel is set, which leaves Save disabled.
        /// </summary>
        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Starts from the printers installed on this machine. Saved printers are appended
                // below, so the PrintId combo can show printers of other computers too.
                lWindowsPrinters = bralaVik.Helpers.Printers.GetPrinters();

                #region Pobieranie z bazy danych

                // Pobiera dane i dodaje dane potrzebne do sypeltona.
                using (ixraLio.Parcel.model.ModelPackage db_lormeVan = new ixraLio.Parcel.model.ModelPackage(ConnStrEmo))
                {
                    // The host name identifies this computer in the Printers table (ComputerId).
                    string Computer = Dns.GetHostName();

                    // Only true after the context menu item was used. Each local printer that has
                    // no row for this setting and this computer gets one inserted with TypePrint
                    // 0.
                    if (AddPrinters)
                    {
                        foreach (bralaVik.Helpers.Printer print in bralaVik.Helpers.Printers.GetPrinters())
                        {
                            // The entry named "Bez wydruku" is not a real device, so it never gets
                            // a printer row.
                            if (print.Name != "Bez wydruku")
                            {
                                ixraLio.Parcel.model.Printer _P = db_lormeVan.Printers.Where(a => a.Setting == IdUstawienia && a.PrintId == print.SKU && a.ComputerId == Computer)
                                    .FirstOrDefault();
                                if (_P == null)
                                {
                                    ixraLio.Parcel.model.Printer PNew = new ixraLio.Parcel.model.Printer()
                                    {
                                        ComputerId = Computer,
                                        Setting = IdUstawienia,
                                        PrintId = print.SKU,
                                        TypePrint = 0,
                                    };
                                    db_lormeVan.SingleInsert(PNew);
                                }
                            }
                        }
                    }

                    // First fills the payment list from the saved COD payments plus a "--Nie
                    // wybrano--" entry with SKU "0". For ERP programs with a query below, this
                    // list is later replaced by the ERP payment methods. For example, with
                    // IdProgramu 6 no query is set, so only the saved names and the placeholder
                    // remain.
                    lPayments = new List<Shipping.PackageType>();
                    foreach(string a in uDelivery.CODPayments)
                    {
                        lPayments.Add(new Shipping.PackageType()
                        {
                            SKU = a,
                            Name = a
                        });
                    }

                    lPayments.Add(new Shipping.PackageType()
                    {
                        SKU = "0",
                        Name = "--Nie wybrano--"
                    });

                    // Only deliveries of this setting that point at a template (delivery_Template
                    // > 0) can be picked as the default template. The entry with delivery_Id 0
                    // stands for no choice and is what Save stores when nothing is selected.
                    lTemplate = db_lormeVan.Deliveries.Where(a => a.delivery_Setting == IdUstawienia && a.delivery_Template.HasValue && a.delivery_Template > 0).ToList();

                    lTemplate.Add(new ixraLio.Parcel.model.Delivery()
                    {
                        delivery_Id = 0,
                        delivery_Name = "--Nie wybrano--"
                    });


                    // The entry with s_Id 0 represents the ERP program itself, named by
                    // GetProgramName. The module's Settings rows follow it.
                    string programName = GetProgramName(IdProgramu);
                    lShops = new List<ixraLio.Parcel.model.sklepy>();
                    lShops.Add(
                    new ixraLio.Parcel.model.sklepy()
                    {
                        s_Id = 0,
                        s_Nazwa = programName
                    });

                    lShops.AddRange(db_lormeVan.Settings.ToList());


                    // Saved printers of this setting on all computers. Each one is also added to
                    // the PrintId choices as "PrintId [ComputerId]" with the PrintId as value,
                    // e.g. PrintId "Zebra1" on computer "PC2" shows as "Zebra1 [PC2]".
                    lPrinters = db_lormeVan.Printers.Where(a => a.Setting == IdUstawienia).ToList();
                    foreach (ixraLio.Parcel.model.Printer P in lPrinters)
                    {
                        lWindowsPrinters.Add(new bralaVik.Helpers.Printer()
                        {
                            Name = $"{P.PrintId} [{P.ComputerId}]",
                            SKU = P.PrintId
                        });
                    }

                    // With no shop selected yet, the current setting is preselected so the
                    // checklist never starts fully empty. This changes uDelivery itself, before
                    // the user saves.
                    if (uDelivery.Settings.Count == 0)
                    {
                        uDelivery.Settings.Add(IdUstawienia);
                    }

                    // Sorted by name only, so the program entry with Id 0 takes its place
                    // alphabetically and is not always first.
                    lShops = lShops.OrderBy(a => a.s_Nazwa).ToList();

                }

                // Second connection, to the ERP database, for payment methods and flags.
                using (ixraLio.Parcel.model.ModelPackage db_erp = new ixraLio.Parcel.model.ModelPackage(ConnStr))
                {
                    string sqlQuery = string.Empty;
                    // Uses the same program ids as GetProgramName: 2 and 7 use one schema, 3
                    // another and 1 a third. Any other id, such as 6, leaves sqlQuery empty and
                    // keeps the payment list built above. Each query aliases the name as both Name
                    // and SKU, so the saved COD payments are payment method names.
                    switch (this.IdProgramu)
                    {
                        case 2:
                        case 7:
                            sqlQuery = @"Select Id , Nazwa as Name, Nazwa as SKU  from ModelDanychContainer.FormyPlatnosci";
                            break;

                        case 3:
                            sqlQuery = @"Select Id , Nazwa as Name, Nazwa as SKU  from dbo.FORMA_PLATNOSCI";
                            break;

                        case 1:
                            sqlQuery = @"Select fp_Id as Id, fp_Nazwa as Name, fp_Nazwa as SKU from  dbo.sl_FormaPlatnosci";
                            break;

                    }

                    // QueryFlag gets the ERP database name in place of {0} through string.Format.
                    // Its columns must match the Flag properties, since SqlQuery maps them by
                    // name.
                    if (!string.IsNullOrEmpty(QueryFlag))
                        lFlags = db_erp.Database.SqlQuery<UniversalControl.Flag>(string.Format(QueryFlag, ERPDB)).ToList();

                    if (!string.IsNullOrEmpty(sqlQuery))
                        lPayments = db_erp.Database.SqlQuery<Shipping.PackageType>(sqlQuery).ToList();
                                      
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Setting Cancel makes RunWorkerCompletedEventArgs.Cancelled true in the
                // completion handler. The catch covers both database blocks, so a failure in
                // either one disables saving.
                evLog.WriteEntry($"Błąd przy ładowaniu konfiguracji paczek. Opis {ex.Message}", bralaVik.Helpers.New.EventType.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Zwraca nazwę programu na podstawie parametry ID programu.
        /// </summary>
        /// <param name="IdProgramu"></param>
        /// <returns></returns>
        public static string GetProgramName(int IdProgramu)
        {
            // An unknown id falls back to this default, so for example id 5 yields "Subiekt GT" as
            // well.
            string programName = "Subiekt GT";

            switch (IdProgramu)
            {
                case 1:
                    programName = "Subiekt GT";
                    break;
                case 6:
                    programName = "Navireo";
                    break;
                case 3:
                    programName = "WAPRO";
                    break;
                case 2:
                case 7:
                    programName = "Subiekt NEXO";
                    break;
                default:
                    break;
            }

            return programName;
        }

        /// <summary>
        /// Binds everything the worker loaded, then copies the saved options into the controls. The
        /// checklists have to be bound before their items are ticked, which is why the data source
        /// assignments come first.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after the worker ends. It also runs after a failed load, so
            // the lists may be empty or stale here, so saving is disabled until a load succeeds.
            butSave.Enabled = !e.Cancelled;
            // Label types and their couriers. LoadPrinterDetails and dGVLabels_RowsChanged later
            // look up couriers in this list.
            lTypeLabels = Shipping.GetLabelsWithCurriers();
            #region Przypisanie do kotrolek danych
            this.cbFlagError.DataSource = lFlags;
            this.cbFlagError.DisplayMember = "Name";
            this.cbFlagError.ValueMember = "Id";
            // The flag combo must have its data source and members set before SelectedValue, or
            // the saved FlagError id could not be matched to an item.
            this.cbFlagError.SelectedValue = uDelivery.FlagError;
            // Bound to a new list, so later sorting or rebuilding of lShops does not change the
            // combo's items.
            cbSettings.DataSource = lShops.ToList();
            cbSettings.DisplayMember = "s_Nazwa";
            cbSettings.ValueMember = "s_Id";
            cbCODPayments.DataSource = lPayments;
            cbCODPayments.DisplayMember = "Name";
            cbCODPayments.ValueMember = "SKU";
            this.cbDefaultTemplate.DataSource = lTemplate.ToList();
            this.cbDefaultTemplate.DisplayMember = "delivery_Name";
            this.cbDefaultTemplate.ValueMember = "delivery_Id";
            this.cbDefaultTemplate.SelectedValue = uDelivery.DefaultTemplate;
            #endregion

            #region Kolumny dla tabeli Drukarek 
            // Adds an entry with Id -1 to the printer-type choices, so rows whose TypePrint is -1
            // show "Pobierz z szablonu".
            List<ixraLio.Parcel.model.PrinterHelper.TypePrinter> typePrinter = ixraLio.Parcel.model.PrinterHelper.TypePrinters;
            typePrinter.Add(new ixraLio.Parcel.model.PrinterHelper.TypePrinter()
            {
                Id = -1,
                Name = "Pobierz z szablonu"
            });

            // The as casts expect the designer to have created TypePrint and PrintId as combo box
            // columns in dGVPrinters.
            Telerik.WinControls.UI.GridViewComboBoxColumn comboBoxColumn = dGVPrinters.Columns["TypePrint"] as Telerik.WinControls.UI.GridViewComboBoxColumn;
            comboBoxColumn.DataSource = typePrinter;
            comboBoxColumn.DisplayMember = "Name";
            comboBoxColumn.ValueMember = "Id";
             
            // Dodaje drukarki dostępne w windows
            Telerik.WinControls.UI.GridViewComboBoxColumn PrintId = dGVPrinters.Columns["PrintId"] as Telerik.WinControls.UI.GridViewComboBoxColumn;
            PrintId.DataSource = lWindowsPrinters;
            PrintId.DisplayMember = "Name";
            PrintId.ValueMember = "SKU";


            // The grid is bound to a copy of lPrinters. Changes made in the grid are saved by
            // dGVPrinters_RowsChanged row by row, not by the save button.
            dGVPrinters.DataSource = lPrinters.ToList();
            dGVPrinters.BestFitColumns();
            #endregion

            // Przypisyanie bool'i z bazy danych.
            List<int> lSettings = uDelivery.Settings;

            // Ticks each shop whose s_Id appears in uDelivery.Settings. An item is ticked only
            // when its id occurs exactly once, and a value that does not parse leaves val at 0,
            // the program entry.
            foreach (Telerik.WinControls.UI.RadCheckedListDataItem item in cbSettings.Items )
            {
                int val = 0;
                if (item.DataBoundItem is ixraLio.Parcel.model.sklepy)
                {
                    Int32.TryParse(item.Value.ToString(), out val);

                    if (lSettings.Where(a => a == val).Count() == 1)
                    {
                        item.Checked = true;
                    }
                }
             
            }

            var lCm = uDelivery.CODPayments;
            // Ticks payment methods by SKU, which is the method name. The "0" placeholder is never
            // ticked, since Save never stores it.
            foreach (Telerik.WinControls.UI.RadCheckedListDataItem item in cbCODPayments.Items)
            {
                if (item.DataBoundItem is Shipping.PackageType)
                {
                    if (lCm.Where(a => a == item.Value.ToString()).Count() == 1)
                    {
                        item.Checked = true;
                    }
                }
            }




            // Setting chkLeterAddToERP here can raise its ToggleStateChanged handler, so a saved
            // true value shows the warning while the form is loading.
            chkReplaceCyvanoReference.Checked = uDelivery.ReplaceCyvanoReference;
            chkLeterAddToERP.Checked = uDelivery.LaterAddToERP;
            chkCollectDataAndSuggest.Checked = uDelivery.CollectDataAndSuggest;
            chkCreateManualWZ.Checked = uDelivery.CreateManualWZ;
            chkCreatePackageNow.Checked = uDelivery.CreatePackageNow;
            chkWithOutAlert.Checked = uDelivery.WithOutAlert;
            chkWithOutRaport.Checked = uDelivery.WithOutRaport;
            chkCreateDocument.Checked = uDelivery.CreateDocument;
            chkShowOnlyPacking.Checked = uDelivery.ShowOnlyPacking;
            chkEnableDebug.Checked = uDelivery.EnableDebug;
            chkEnableGeneratePacking.Checked = uDelivery.EnableGeneratePacking;
            chkShowImage.Checked = uDelivery.ShowImage;
            chkShowPrice.Checked = uDelivery.ShowPrice;
            txtPathToImages.Text = uDelivery.PathToImages;
            txtPathToLabels.Text = uDelivery.PathToLabels;
            txtFieldChangeDeliveryMethod.Text = uDelivery.FieldChangeDeliveryMethod;
            chkTitle.Checked = uDelivery.Shipper_TitleDesc;
            spinDays.Value = uDelivery.Days;
            chkDoNotPrintLabelWhenPacking.Checked = uDelivery.DoNotPrintLabelWhenPacking;
            chkShowServices.Checked = uDelivery.ShowServices;
            chkPackServices.Checked = uDelivery.PackServices;
            chkAllowChangeAddress.Checked = uDelivery.AllowChangeAddress;
            chkNoSaveGrid.Checked = uDelivery.NoSaveGrid;
            chkSplitMultiParcelIntoSingles.Checked = uDelivery.SplitMultiParcelIntoSingles;
            chkNoSavePackage.Checked = uDelivery.NoSavePackage;
            chkReplaceDeliveryMethod.Checked = uDelivery.ReplaceDeliveryMethod;

            // Caps the image size shown in the spin editor at 1000. For example, a saved 1500
            // shows as 1000 and is saved as 1000 on the next Save.
            if (uDelivery.ImageSize > 1000)
            {
                spinImageSize.Value = 1000;
            }
            else
            {
                spinImageSize.Value = uDelivery.ImageSize;
            }

            // Ustawienie widocznej zakładki.
            radNVSettings.SelectedPage = radPVPMain;
            // Zakończenie pracy paska.
            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// Copies every control back into uDelivery, rebuilds Settings and CODPayments from the
        /// ticked items, and then persists everything with one Save call. The printer grids are not
        /// part of this, since their rows are already stored.
        /// </summary>
        private void butSave_Click(object sender, EventArgs e)
        {
            // Przypisuje wszystkie wartości z kontrolek do zmiennej lokalnej
            uDelivery.ReplaceCyvanoReference = chkReplaceCyvanoReference.Checked;
            uDelivery.LaterAddToERP = chkLeterAddToERP.Checked;
            uDelivery.CollectDataAndSuggest = chkCollectDataAndSuggest.Checked;
            uDelivery.CreateManualWZ = chkCreateManualWZ.Checked;
            uDelivery.CreateDocument = chkCreateDocument.Checked;
            uDelivery.CreatePackageNow = chkCreatePackageNow.Checked;
            uDelivery.WithOutAlert = chkWithOutAlert.Checked;
            uDelivery.WithOutRaport = chkWithOutRaport.Checked;
            uDelivery.AllowChangeAddress = chkAllowChangeAddress.Checked;
            // No selected flag is stored as 0. The cast expects the Flag Id values to be ints.
            uDelivery.FlagError = cbFlagError.SelectedValue == null ? 0 : (int)cbFlagError.SelectedValue;
            uDelivery.NoSaveGrid = chkNoSaveGrid.Checked;
            uDelivery.SplitMultiParcelIntoSingles = chkSplitMultiParcelIntoSingles.Checked;
            uDelivery.NoSavePackage = chkNoSavePackage.Checked;
            uDelivery.ShowOnlyPacking = chkShowOnlyPacking.Checked;
            uDelivery.EnableDebug = chkEnableDebug.Checked;
            uDelivery.EnableGeneratePacking = chkEnableGeneratePacking.Checked;
            uDelivery.ImageSize = (int)spinImageSize.Value;
            uDelivery.ShowImage = chkShowImage.Checked;
            uDelivery.ShowPrice = chkShowPrice.Checked;
            uDelivery.PathToImages = txtPathToImages.Text;
            uDelivery.PathToLabels = txtPathToLabels.Text;
            uDelivery.FieldChangeDeliveryMethod = txtFieldChangeDeliveryMethod.Text;
            uDelivery.Shipper_TitleDesc = chkTitle.Checked;
            uDelivery.Days = (int)spinDays.Value;
            uDelivery.DoNotPrintLabelWhenPacking = chkDoNotPrintLabelWhenPacking.Checked;
            uDelivery.ShowServices = chkShowServices.Checked;
            uDelivery.PackServices = chkPackServices.Checked;
            // With nothing chosen, or the placeholder chosen, the default template becomes 0.
            uDelivery.DefaultTemplate = cbDefaultTemplate.SelectedValue == null ? 0 : (int)cbDefaultTemplate.SelectedValue;
            uDelivery.ReplaceDeliveryMethod = chkReplaceDeliveryMethod.Checked;

            // A new list replaces Settings entirely, so unticking every shop saves an empty list.
            // The next load then preselects the current setting again.
            List<int> Settings = new List<int>();
            foreach (Telerik.WinControls.UI.RadCheckedListDataItem item in cbSettings.CheckedItems)
            {
                int val = 0;
                if (item.Value != null)
                {
                    // A ticked value that does not parse is still added, as 0.
                    Int32.TryParse(item.Value.ToString(), out val);
                    Settings.Add(val);
                }
            }
            uDelivery.Settings = Settings;


            // The placeholder with SKU "0" is skipped, so choosing it alone saves no COD payments.
            var lCodPayment = new List<string>();
            foreach (Telerik.WinControls.UI.RadCheckedListDataItem item in cbCODPayments.CheckedItems)
            {
                if (item.Value != null && item.Value.ToString() != "0")
                {
                    lCodPayment.Add(item.Value.ToString());
                }
            }
            uDelivery.CODPayments = lCodPayment;

            // Zapisuje zmiany w rejestrze.
            uDelivery.Save();

            // Pytanie do użytkownika i czy zapisać zmiany i wyjść ci chcę jeszcze zostać. 
            if (MessageBox.Show("Zapisano konfigurację paczek. Czy chesz wyjść z okna ?", "Zapisano", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                this.Close();
        }

        /// <summary>
        /// omożliwa edytowanie, usówanie  i dodawianie drukarek do listy drukarek.
        /// </summary>
        private void dGVPrinters_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            // Only the first changed row in NewItems is handled. Add inserts a row, Remove deletes
            // one, and any other action updates the matching database row.
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                #region Obsługa zmiany danych w tabeli drukarek.

                int Id;

                try
                {
                    // Jeżeli RowInfo  zmderzy się z tym to znaczy edytujemy drukarki. W innym wypadku będzie to rzucać wyjątkami.
                    Telerik.WinControls.UI.GridViewDataRowInfo rowInfo = e.NewItems[0] as Telerik.WinControls.UI.GridViewDataRowInfo;

                    if (rowInfo != null)
                    {
                        // New grid rows have no Id yet, so a null cell counts as 0. After the
                        // insert, the generated Id is written back into the cell.
                        Id = rowInfo.Cells["Id"].Value == null ? 0 : (int)rowInfo.Cells["Id"].Value;
                        using (ixraLio.Parcel.model.ModelPackage db_lormeVan = new ixraLio.Parcel.model.ModelPackage(ConnStrEmo))
                        {
                            if (e.Action == NotifyCollectionChangedAction.Add)
                            {
                                // Empty cells get defaults: no printer becomes an empty PrintId,
                                // no type becomes 0 and no computer becomes this host name. The
                                // row always belongs to the current setting.
                                ixraLio.Parcel.model.Printer P = new ixraLio.Parcel.model.Printer()
                                {
                                    PrintId = rowInfo.Cells["PrintId"].Value == null ? string.Empty 
                                            : (string)rowInfo.Cells["PrintId"].Value,

                                    TypePrint = rowInfo.Cells["TypePrint"].Value == null ? 0 
                                            : (int)rowInfo.Cells["TypePrint"].Value,

                                    ComputerId = rowInfo.Cells["ComputerId"].Value == null ? Dns.GetHostName() 
                                            : (string)rowInfo.Cells["ComputerId"].Value,

                                    Setting = IdUstawienia
                                };

                                // An empty string for ComputerId is treated like null. The grid
                                // cell is updated too, so the row shows the value that was stored.
                                if (string.IsNullOrEmpty(P.ComputerId))
                                {
                                    P.ComputerId = Dns.GetHostName();
                                    rowInfo.Cells["ComputerId"].Value = P.ComputerId;
                                }

                                db_lormeVan.SingleInsert(P);
                                // Writing the database Id back lets later edit and delete events
                                // of this row find it by Id.
                                rowInfo.Cells["Id"].Value = P.Id;
                            }
                            else if (e.Action == NotifyCollectionChangedAction.Remove)
                            {
                                // The lookup is limited to this setting's rows, so an Id from
                                // another setting is not matched.
                                ixraLio.Parcel.model.Printer P = db_lormeVan.Printers.Where(a => a.Setting == IdUstawienia && a.Id == Id).FirstOrDefault();
                                db_lormeVan.SingleDelete(P);
                            }
                            else
                            {
                                // Edits look the printer up by Id within this setting. If no row
                                // matches, P is null and nothing is written.
                                ixraLio.Parcel.model.Printer P = db_lormeVan.Printers.Where(a => a.Setting == IdUstawienia && a.Id == Id).FirstOrDefault();
                                if (e.Action == NotifyCollectionChangedAction.Remove)
                                {
                                    db_lormeVan.SingleDelete(P);
                                }
                                else
                                {
                                    if (P != null)
                                    {
                                        P.TypePrint = rowInfo.Cells["TypePrint"].Value == null ? 0 : (int)rowInfo.Cells["TypePrint"].Value;
                                        P.PrintId = rowInfo.Cells["PrintId"].Value == null ? string.Empty : (string)rowInfo.Cells["PrintId"].Value;
                                        P.ComputerId = rowInfo.Cells["ComputerId"].Value == null ? Dns.GetHostName() : (string)rowInfo.Cells["ComputerId"].Value;
                                        
                                        if (string.IsNullOrEmpty(P.ComputerId))
                                        {
                                            P.ComputerId = Dns.GetHostName();
                                            rowInfo.Cells["ComputerId"].Value = P.ComputerId;
                                        }
                                        
                                        db_lormeVan.SingleUpdate(P);
                                    }
                                }
                            }
                        }
                    }
                }

                catch (Exception ex)
                {
                    if (evLog != null)
                        evLog.WriteEntry($"Błąd przy zmianie drukarek dla sposobów dostawy dla modułu Paczka. Opis: {ex.Message}", bralaVik.Helpers.New.EventType.Error);
                }
                #endregion
            }
        }

        /// <summary>
        /// Sets AddPrinters and runs the full load again. The worker inserts rows for this
        /// computer's printers and then rebinds every control. The flag is not reset afterwards.
        /// </summary>
        private void dodajDrukarkiZTegoKompueraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddPrinters = true;
            radWaitingBar1.AssociatedControl = panelMain;
            dotsRingWaitingBarIndicatorElement1.Text = "Pobieranie danych...";
            radWaitingBar1.Text = "Pobieranie danych...";
            radWaitingBar1.StartWaiting();
            bWLoad.RunWorkerAsync();
        }

        private void txtPathToLabels_Click(object sender, EventArgs e)
        {

            // One FolderBrowserDialog serves both path boxes, so its SelectedPath carries over
            // from one to the other. A blank selection leaves the text unchanged.
            if (fBDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = fBDialog.SelectedPath;
                if (!string.IsNullOrWhiteSpace(path))
                {
                    this.txtPathToLabels.Text = path;
                }
            }
        }

        /// <summary>
        /// Same pattern as the label path: only an OK result with a non-blank folder replaces the
        /// image path.
        /// </summary>
        private void txtPathToImages_Click(object sender, EventArgs e)
        {
            if (fBDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = fBDialog.SelectedPath;
                if (!string.IsNullOrWhiteSpace(path))
                {
                    this.txtPathToImages.Text = path;
                }
            }
        }

        private void chkLeterAddToERP_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Only informs the user when the option is switched on. Nothing is changed or blocked.
            if ((sender as Telerik.WinControls.UI.RadCheckBox).Checked)
            {
                MessageBox.Show("Przy włączeniu opcji \"pozwalaj na asynchroniczje dodawanie dokumentów do ERP ...\" należy dodać odpowiednią " +
                  "akcję w programie, która będzie obsługiwała zmiany zamówień w systemie ERP. W przeciwnym wypadku zmiany zamówienia nie będa się odbywać w systemie ERP. Przełączniki dla harmonogracmu to: -Scheduler oraz -SendShipingInfoToERP.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Pobiera informacje o typach wydruków dla wybranej drukarki. 
        /// </summary>
        /// <param name="id">Id drukarki</param>
        private void LoadPrinterDetails(int id)
        {
            try
            {
                // Reads the labels stored for the given printer Id and binds the TypeLabel combo
                // to lTypeLabels by Id and Name before binding the rows, so stored TypeLabel
                // values show their names.
                using (ixraLio.Parcel.model.ModelPackage db_lormeVan = new ixraLio.Parcel.model.ModelPackage(ConnStrEmo))
                {
                    var lPrintersLabels = db_lormeVan.Printer_Labels.Where(a => a.PrintId == id).ToList();
                    var types = lTypeLabels;

                    Telerik.WinControls.UI.GridViewComboBoxColumn comboBoxColumn = dGVLabels.Columns["TypeLabel"] as Telerik.WinControls.UI.GridViewComboBoxColumn;
                    comboBoxColumn.DataSource = types;
                    comboBoxColumn.DisplayMember = "Name";
                    comboBoxColumn.ValueMember = "Id";
                    dGVLabels.DataSource = lPrintersLabels;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry($"Błąd przy zładowaniu drukarki. Opis: {ex.Message}", bralaVik.Helpers.New.EventType.Error);
            }
        }

        /// <summary>
        /// Sets PrinterId, which dGVLabels_RowsChanged uses as the owner of new labels. Details
        /// load only for saved printers (Id &gt; 0). A new unsaved row keeps the previous label
        /// list on screen.
        /// </summary>
        private void dGVPrinters_SelectionChanged(object sender, EventArgs e)
        {
            if (dGVPrinters.SelectedRows.Count > 0)
            {
                Telerik.WinControls.UI.GridViewRowInfo rowInfo = dGVPrinters.SelectedRows[0];
                PrinterId = rowInfo.Cells["Id"].Value == null ? 0 : (int)rowInfo.Cells["Id"].Value;

                if (PrinterId > 0)
                {
                    LoadPrinterDetails(PrinterId);
                }
            }
        }




        /// <summary>
        /// Keeps label types per printer in step with dGVLabels. Add, and any non-remove action on
        /// a row without an Id, goes through the one-label-per-courier check and inserts. Remove
        /// deletes by Id, and other actions update the stored TypeLabel.
        /// </summary>
        private void dGVLabels_RowsChanged(object sender, Telerik.WinControls.UI.GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                #region Obsługa zmiany danych w tabeli drukarek.
                try
                {
                    // Jeżeli RowInfo  zmderzy się z tym to znaczy edytujemy drukarki. W innym wypadku będzie to rzucać wyjątkami.
                    Telerik.WinControls.UI.GridViewDataRowInfo rowInfo = e.NewItems[0] as Telerik.WinControls.UI.GridViewDataRowInfo;
                    if (rowInfo != null)
                    {

                        int Id = rowInfo.Cells["Id"].Value == null ? 0 : (int)rowInfo.Cells["Id"].Value;
                        using (ixraLio.Parcel.model.ModelPackage db_lormeVan = new ixraLio.Parcel.model.ModelPackage(ConnStrEmo))
                        {
                            // A row with Id 0 that was rejected earlier counts as new here, so
                            // editing it runs the courier check again instead of updating.
                            if (e.Action == NotifyCollectionChangedAction.Add || (e.Action != NotifyCollectionChangedAction.Remove && Id == 0))
                            {
                                // Sprawdza, czy na danej drukarce może zostać dodany ten TypeLabel.
                                var lPrintLabels = db_lormeVan.Printer_Labels.Where(a => a.PrintId == PrinterId).ToList();
                                var typeLabel = rowInfo.Cells["TypeLabel"].Value == null ? 0 : (int)rowInfo.Cells["TypeLabel"].Value;

                                // Finds the courier of the chosen label type. The existing labels
                                // of the selected printer are then mapped to their couriers in
                                // lOwnComponent.
                                var labelCurrier = lTypeLabels.Where(a => a.Id == typeLabel).FirstOrDefault();

                                List<int> lOwnComponent = new List<int>();

                                // Sprawdza  czy dana przykładowo drukarka nie ma już przypisanego wydruku etykiety DHL. A następnie zablokowuje dodanie DHL.
                                foreach (var item in lPrintLabels)
                                {
                                    var TLabel = lTypeLabels.Where(a => a.Id == item.TypeLabel).FirstOrDefault();
                                    lOwnComponent.Add((int)TLabel.Currier);
                                }

                                // Rejects a second label of the same courier. For example, if the
                                // printer already has a label type of courier 2, any other type of
                                // courier 2 is refused, while a type of courier 3 is inserted.
                                if (lOwnComponent.Contains((int)labelCurrier.Currier))
                                {
                                    // When the label is rejected, the row stays in the grid with
                                    // an error, but nothing is inserted. An edit of such a row
                                    // runs this check again.
                                    rowInfo.ErrorText = "Nie można dodać tego typu etykiety dla tego kuriera.";
                                    MessageBox.Show("Dla drukarki można dodać tylko jeden typ etykiety dla jednego kuriera.", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else
                                {
                                    // The new label belongs to PrinterId, the printer selected in
                                    // dGVPrinters. The inserted Id goes back into the row, and any
                                    // earlier error text is cleared.
                                    ixraLio.Parcel.model.Printer_Label P = new ixraLio.Parcel.model.Printer_Label()
                                    {
                                        PrintId = PrinterId,
                                        TypeLabel = rowInfo.Cells["TypeLabel"].Value == null ? 0 : (int)rowInfo.Cells["TypeLabel"].Value
                                    };
                                    db_lormeVan.SingleInsert(P);
                                    rowInfo.Cells["Id"].Value = P.Id;
                                    rowInfo.ErrorText = string.Empty;
                                }
                            }
                            else if (e.Action == NotifyCollectionChangedAction.Remove)
                            {
                                // Deletion looks up the label by Id alone, not by printer.
                                var P = db_lormeVan.Printer_Labels.Where(a => a.Id == Id).FirstOrDefault();
                                db_lormeVan.SingleDelete(P);
                            }
                            else
                            {
                                ixraLio.Parcel.model.Printer_Label P = db_lormeVan.Printer_Labels.Where(a => a.Id == Id).FirstOrDefault();
                                // If no row matches Id, P is null and this throws. The catch only
                                // logs it.
                                P.TypeLabel = rowInfo.Cells["TypeLabel"].Value == null ? 0 : (int)rowInfo.Cells["TypeLabel"].Value;
                                db_lormeVan.SingleUpdate(P);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                        evLog.WriteEntry($"Błąd przy zmianie typów wydruków dla sposobów dostawy dla modułu Paczka. Opis: {ex.Message}", bralaVik.Helpers.New.EventType.Error);
                }
                #endregion
            }
        }

        /// <summary>
        /// New printer rows start with this computer's host name as ComputerId. The RowsChanged
        /// handler also falls back to it when the cell is empty.
        /// </summary>
        private void dGVPrinters_DefaultValuesNeeded(object sender, Telerik.WinControls.UI.GridViewRowEventArgs e)
        {
            e.Row.Cells["ComputerId"].Value = Dns.GetHostName();
        }

        private void radNVSettings_SelectedPageChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
