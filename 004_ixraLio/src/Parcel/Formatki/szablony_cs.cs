/*
 * A window that lists delivery templates for the chosen shop settings and lets the user edit a
 * template or send a real test parcel with it. When the form loads, bwLoad reads delivery types,
 * shops, templates and carrier accounts from the database in the background. Its completion
 * handler then binds those lists to the grid's combo columns and to the grid itself. Sending a
 * test parcel runs in three steps: the menu click stores the template id (and, for manual sizes,
 * the package SKU) in fields; bwCheck books the parcel; and bwCheck's completion handler reports
 * the result from errState, errMsg and ShippingId.
 */
using Chilkat;
using bralaVik.Rejestry.Helpers;
using ixraLio.formatki;
using ixraLio.Parcel.model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using static ixraLio.Parcel.Shipping;

namespace ixraLio.Parcel.Formatki
{
    public class szablony_cs : RadForm
    {
        // Id testowanego szablonu
        int CheckId;
        // numery nadanych przesyłek
        private string ShippingId = String.Empty;
        // informacje o błędzie
        private string errMsg = String.Empty;
        // sku testowanej paczki
        string SKUPackage = String.Empty;
        // stan błędu
        bool errState = false;
        // zmienne logu zdarzeń
        public string EmoAppVersion { get; set; }
        /// <summary>
        /// Account settings shared with the dialogs. It must be set before a test or before closing
        /// the form, because EnableDebug, PathToLabels and NoSaveGrid are read from it without a
        /// null check.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; }
        public string EmoProgramName { get; set; }
        /// <summary>
        /// The current shop setting. It is the fallback when Settings is empty, the value of the
        /// automatic grid filter and the Setting stored on test waybills.
        /// </summary>
        public int IdUstawienia { get; set; }
        /// <summary>
        /// Used for logging in both background workers and passed on to the dialogs and the layout
        /// helpers.
        /// </summary>
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        public static int Curierr { get; set; }
        // połączenie z bazą emo.pl
        readonly string ConnStrEmo;
        // połączenie z bazą sklepu
        readonly string ConnStr;
        // lista szablonów
        List<DeliveryViewModel> lDeliveries = new List<DeliveryViewModel>();
        // lista sposobów wysyłania
        List<Shipping.DeliveryType> lTemplates = new List<Shipping.DeliveryType>();
        // lista kont
        List<ixraLio.Parcel.model.Shipping> lShippings = new List<ixraLio.Parcel.model.Shipping>();
        // lista sklepów
        List<sklepy> lSettings = new List<ixraLio.Parcel.model.sklepy>();
        // lista ustawień
        public List<int> Settings { get; set; } = new List<int>();

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.UI.RadGridView dGVTemplate;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem SendTestPackage;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private System.ComponentModel.BackgroundWorker bwCheck;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private System.Windows.Forms.ToolStripMenuItem konfiguracjaSzablonuToolStripMenuItem;

        /// <summary>
        /// connStr is only passed on to the template editor; every database and carrier call in
        /// this form uses connStrEmo.
        /// </summary>
        public szablony_cs(string connStr, string connStrEmo)
        {
            InitializeComponent();
            ConnStrEmo = connStrEmo;
            ConnStr = connStr;
        }

        /// <summary>
        /// The waiting bar is tied to the grid and spins until bwLoad_RunWorkerCompleted stops it.
        /// </summary>
        private void szablony_cs_Load(object sender, EventArgs e)
        {
            radWaitingBar1.AssociatedControl = dGVTemplate;
            radWaitingBar1.StartWaiting();
            bwLoad.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread, so it only fills the list fields; binding them to controls is
        /// left to bwLoad_RunWorkerCompleted on the UI thread.
        /// </summary>
        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            errMsg = String.Empty;
            try
            {
                // Delivery types are cached in lTemplates; the test send looks up the selected
                // template's type here instead of querying again.
                lTemplates = Shipping.DeliveryTypes(ConnStrEmo);
                using (ModelPackage data = new ModelPackage(ConnStrEmo))
                {
                    // sklepy
                    var settings = data.Settings.OrderBy(app=>app.s_Nazwa).ToList();

                    // pobierz listę ustawień
                    if (Settings.Count == 0)
                    {
                        // With no settings supplied, the form shows only the current one, so an
                        // empty Settings and IdUstawienia = 5 gives Settings = [5].
                        Settings.Add(IdUstawienia);
                    }
                    // Keeps the name order of the query above, restricted to the shops in
                    // Settings.
                    lSettings = settings.Where(a => Settings.Contains(a.s_Id)).ToList();
                    // szablony
                    List<ixraLio.Parcel.model.Delivery> lDeliverie = data.Deliveries.Where(a => a.delivery_Setting.HasValue && Settings.Contains(a.delivery_Setting.Value)).ToList();
                    // Each template becomes a view-model row with the fixed text "Edycja" in its
                    // Edit field.
                    lDeliveries = lDeliverie.Select(a => new DeliveryViewModel
                    {
                        delivery_Setting = a.delivery_Setting,
                        delivery_Id = a.delivery_Id,
                        delivery_Name = a.delivery_Name,
                        delivery_Shipping = a.delivery_Shipping,
                        delivery_Template = a.delivery_Template,
                        Edit = "Edycja"
                    }).ToList();
                    // Spedytorzy
                    lShippings = data.Shippings.ToList();
                }
            }
            catch (Exception xx)
            {
                // On failure, lists assigned before the exception keep their new contents and the
                // rest keep their earlier values, so the grid may open partly or fully empty.
                evLog.WriteEntry("Błąd przy ładowaniu szablonów. Opis: " + xx.Message, bralaVik.Helpers.New.EventType.BLAD);
            }
        }

        /// <summary>
        /// Combo columns are matched by their designer Name, so these strings must stay equal to
        /// the names set in InitializeComponent.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The "as" cast yields null if the column is not a combo column, and the next line
            // would then throw.
            GridViewComboBoxColumn column = dGVTemplate.Columns["delivery_Template"] as GridViewComboBoxColumn;
            column.DataSource = lTemplates;
            column.DisplayMember = "Name";
            column.ValueMember = "Id";

            GridViewComboBoxColumn column1 = dGVTemplate.Columns["delivery_Shipping"] as GridViewComboBoxColumn;
            column1.DataSource = lShippings;
            column1.DisplayMember = "Name";
            column1.ValueMember = "Id";

            GridViewComboBoxColumn column2 = dGVTemplate.Columns["delivery_Setting"] as GridViewComboBoxColumn;
            column2.DataSource = lSettings;
            column2.DisplayMember = "s_Nazwa";
            column2.ValueMember = "s_Id";

            // The grid is bound after the combo data sources, so its id values can be shown as
            // names right away.
            dGVTemplate.DataSource = lDeliveries;
            dGVTemplate.BestFitColumns();

            dGVTemplate.ContextMenuOpening += FormVisibilityColumns.ContextMenuOpening;

            // The layout file name comes from the form's Name, set to "szablony_cs" in
            // InitializeComponent, which gives "szablony_cs.xml".
            FormVisibilityColumns.LoadTableOrder($"{Name}.xml", EmoProgramName, dGVTemplate, evLog);

            dGVTemplate.ContextMenuStrip = cmsMain;
            // List z przypisanymi ustawieniami dodajemy filtr prze pierwsze ustawienie
            if (lSettings.Count > 20)
            {
                // Only when more than 20 shops are listed, for example 21, does the grid open
                // filtered to rows whose delivery_Setting equals IdUstawienia; with 20 or fewer,
                // all rows show.
                FilterDescriptor filter = new FilterDescriptor();
                filter.PropertyName = "delivery_Setting";
                filter.Operator = FilterOperator.IsEqualTo;
                filter.Value = IdUstawienia;
                filter.IsFilterEditor = true;
                dGVTemplate.FilterDescriptors.Add(filter);
            }
            dGVTemplate.MasterTemplate.Refresh();
            // Pairs with StartWaiting in szablony_cs_Load.
            radWaitingBar1.StopWaiting();
        }

        private void SendTestPackage_Click(object sender, EventArgs e)
        {
            GridViewSelectedRowsCollection select = dGVTemplate.SelectedRows;
            if (dGVTemplate.SelectedRows.Count > 0)
            {
                // Only the first selected row is tested; its id is kept in CheckId for
                // bwCheck_DoWork to reload the template.
                CheckId = (int)select.FirstOrDefault().Cells["delivery_Id"].Value;
                // A null package size becomes 0; unless a package type has Id 0, the lookup below
                // then finds nothing and no size dialog opens.
                int checkPackage = select.FirstOrDefault().Cells["delivery_PackageSize"].Value == null ? 0 : (int)select.FirstOrDefault().Cells["delivery_PackageSize"].Value;
                Shipping.PackageType package = Shipping.GetPackageTypes(ConnStrEmo).Where(x => x.Id == checkPackage).FirstOrDefault();
                // Only the "Manual" package type asks the user for sizes; any other type takes its
                // SKU directly in bwCheck_DoWork.
                if (package != null && package.SKU == "Manual")
                {
                    // ręczne ustawienie rozmiaru przesyłki
                    PackageSizes_cs cs = new PackageSizes_cs(EmoProgramName, ConnStrEmo, IdUstawienia, evLog);
                    cs.WindowState = FormWindowState.Maximized;
                    // pobranie listy z wymiarami
                    cs.lPackages = Shipping.GetPackageTypesID(package.DeliveryTypeID, ConnStrEmo);
                    // wymiar fizyczny paczki pobierane z systemcow
                    cs.uDeliveryMain = uDeliveryMain;
                    // ShowDialog blocks until the size dialog closes, so GetManyPackages reads the
                    // user's final choice.
                    cs.ShowDialog();
                    // ustawianie paczki
                    var lPack = cs.GetManyPackages();
                    // If no package is chosen, SKUPackage keeps whatever an earlier test left in
                    // it.
                    if (lPack.Count > 0)
                    {
                        // ustawianie opcji testowej przesyłki
                        foreach (var pack in lPack)
                        {
                            // Each pass overwrites the field, so the last package wins: with three
                            // packages, the third one's SKU is sent.
                            SKUPackage = pack.SKUPackage;
                        }
                    }
                }
                radWaitingBar1.StartWaiting();
                // RunWorkerAsync throws InvalidOperationException if the worker is still busy with
                // an earlier test.
                bwCheck.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć jeden rekord do testowania", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bwCheck_DoWork(object sender, DoWorkEventArgs e)
        {
            // errState is not reset here; each outcome below sets it together with errMsg.
            errMsg = String.Empty;
            try
            {
                // The template is read again from the database rather than from the grid row, so
                // the test uses the saved values.
                using (ModelPackage data = new ModelPackage(ConnStrEmo))
                {
                    // pobranie wybranego rekordu
                    var xTemplate = data.Deliveries.Where(a => a.delivery_Id == CheckId).FirstOrDefault();
                    // Each branch below sets errState and errMsg together;
                    // bwCheck_RunWorkerCompleted uses them to choose the message.
                    if (xTemplate != null)
                    {
                        // A null or zero account id fails this comparison and ends in the "choose
                        // a carrier" message.
                        if (xTemplate.delivery_Shipping > 0)
                        {
                            var xType = lTemplates.Where(a => a.Id == xTemplate.delivery_Template).FirstOrDefault();
                            // The factory returns the carrier implementation for the template's
                            // delivery type id.
                            IParcel parcel = Fabryka.WybierzSpedytora(xType.Id, ConnStrEmo);
                            var currier = Shipping.GetCurrierName(xType.Currier);
                            var currierPrefix = Shipping.ChooseCurrier(currier);
                            #region UZUPELNIANIE OBIEKTU DLA W SPOSOB WYSYLKI
                            // Loads the stored settings of the template's account; the carrier
                            // prefix selects which keys fill AuthParcel, and "Shipper_" selects
                            // the sender address.
                            var delivery = new bralaVik.Rejestry.Helpers.Delivery(ConnStrEmo, EmoProgramName, IdUstawienia, xTemplate.delivery_Shipping.Value);
                            AuthParcel auth = delivery.SetObject<AuthParcel>(currierPrefix.Prefix);
                            ShipperName shipper = delivery.SetObject<ShipperName>("Shipper_");
                            #endregion
                            // sprawdzenie ustawień połączenia
                            OutputParcel checkConn = parcel.CheckConnection(auth, new ConfigParcel() { ConnStrEmo = ConnStrEmo, IsDebug = uDeliveryMain.EnableDebug });
                            // Stays empty if the template's package size matches no package type.
                            string SingleSKUPackage = String.Empty;
                            var package = Shipping.GetPackageTypes(ConnStrEmo).Where(x => x.Id == xTemplate.delivery_PackageSize).FirstOrDefault();
                            // A manual size uses the SKU picked in SendTestPackage_Click;
                            // otherwise the package type's own SKU is used.
                            if (package != null && package.SKU == "Manual")
                            {
                                SingleSKUPackage = SKUPackage;
                            }
                            else if (package != null)
                            {
                                SingleSKUPackage = package.SKU;
                            }
                            // usunięcie myślników
                            if (shipper != null)
                            {
                                // Dashes are removed from the sender's postal code, so "12-345"
                                // becomes "12345".
                                shipper.postalCode = shipper.postalCode.Replace("-", String.Empty).Trim();
                            }
                            
                            // Nothing is sent unless the connection check with the same
                            // credentials succeeds.
                            if (checkConn.Result)
                            {
                                #region SPRAWDZENIE PRZESYŁKI
                                // przygotowanie przesyłki
                                InputParcel inputParcel = new InputParcel
                                {
                                    ServiceSizeType = SingleSKUPackage,
                                    Content = "Oprogramowanie",
                                    Comment = "Opis klienta",
                                    LabelType = xTemplate.delivery_Label.GetValueOrDefault(),
                                    ServiceType = xType.SKU,
                                    Amount = 100,
                                    Authorization = auth,
                                    COD = xTemplate.delivery_PaymentOnDelivery,
                                    Insurance = xTemplate.delivery_ShipmentInsurance,
                                    Currency = "PLN",
                                    PackSizes = new List<Sizes>(),
                                    Payment = new PAYMENTDATA
                                    {
                                        accountNumber = "",
                                        paymentMethod = PayMethod.BANK_TRANSFER
                                    },
                                    Receiver = new ReceiverAddress
                                    {
                                        name = "ONET SPÓŁKA AKCYJNA",
                                        city = "Kraków",
                                        addressType = String.Empty,
                                        CompanyName = "ONET SPÓŁKA AKCYJNA",
                                        houseNumber = "10",
                                        contactEmail = "kontakt@firma.example",
                                        apartmentNumber = String.Empty,
                                        contactPerson = "Jan Kowalski",
                                        contactPhone = "+48600000001",
                                        country = "PL",
                                        IsCompany = true,
                                        postalCode = "31462",
                                        street = "ul. Pilotów",
                                        isPackstation = false,
                                        isPostfiliale = false,
                                        postnummer = String.Empty,
                                        TaxID = "7340009469"
                                    },
                                    Reference = $"TEST/{Guid.NewGuid()}",
                                    ServiceID = xType.Id,
                                    DeliveryPoint = "",
                                    Shipper = shipper
                                };
                                // Both names refer to the same object, so changes through
                                // inputParcel1 also show in inputParcel.
                                InputParcel inputParcel1 = inputParcel;
                                // The parcel carries one package with the template's sizes and
                                // weight; each missing value becomes 0.
                                inputParcel1.PackSizes.Add(new Sizes
                                {
                                    SizeX = xTemplate.delivery_ShipmentWidth ?? 0,
                                    SizeY = xTemplate.delivery_ShipmentHeight ?? 0,
                                    SizeZ = xTemplate.delivery_ShipmentDepth ?? 0,
                                    Weight = xTemplate.delivery_ShipmentWeight ?? 0
                                });

                                // The MelleRa service also needs a delivery point, so a fixed one
                                // is set for the test.
                                if (currier == "MELLERA")
                                {
                                    // This fixed delivery point is set only for the "MELLERA"
                                    // carrier name; every other carrier keeps an empty
                                    // DeliveryPoint.
                                    inputParcel1.DeliveryPoint = "KRA175M";
                                }

                                // This books a real shipment with the carrier; the unique "TEST/"
                                // reference with a new Guid marks it as a test.
                                OutputParcel sendParcel = parcel.SendTheParcel(inputParcel1, new ConfigParcel() { ConnStrEmo = ConnStrEmo, IsDebug = uDeliveryMain.EnableDebug });
                                if (sendParcel.Result)
                                {
                                    errState = false;
                                    // ok
                                    errMsg = "OK";
                                    string tracking = string.Empty;
                                    string ShippingList = String.Empty;
                                    // Each waybill returned by the carrier is saved as its own
                                    // record and may bring its own label.
                                    foreach (var parcelss in sendParcel.WallBils)
                                    {
                                        waybill waybil = new waybill
                                        {
                                            Carrier = (int)xType.Currier,
                                            Date = sendParcel.Created,
                                            DocumentId = null,
                                            Number = parcelss.ShipmentId,
                                            CurrierOrder = sendParcel.OrderId,
                                            Setting = IdUstawienia,
                                            DocumentNumber = "Paczka testowa",
                                            Shipment = xType.Id,
                                            Template = xTemplate.delivery_Shipping,
                                            State = sendParcel.Status,
                                            TrackingNumber = parcelss.TrackingNumber,
                                        };
                                        if (!string.IsNullOrEmpty(parcelss.TrackingNumber))
                                        {
                                            tracking += $"{parcelss.TrackingNumber}, ";
                                        }

                                        if (!string.IsNullOrEmpty(parcelss.ShipmentId))
                                        {
                                            // The ids are joined with a trailing separator, so
                                            // shipments "A1" and "B2" give "A1, B2, ".
                                            ShippingList += $"{parcelss.ShipmentId}, ";
                                        }
                                        // The row is inserted before its label is saved, and
                                        // SaveFile receives waybil.Id.
                                        data.SingleInsert(waybil);

                                        if (parcelss.Content != null)
                                        {
                                            // A label file is written to PathToLabels only when
                                            // the carrier returned its content.
                                            UniversalControl.SaveFile(uDeliveryMain.PathToLabels, parcelss.Content, waybil.Id, parcelss.Extension);
                                        }
                                    }

                                    // Read by bwCheck_RunWorkerCompleted for the success message.
                                    ShippingId = ShippingList;
                                }
                                else
                                {
                                    errState = true;
                                    // The carrier's own message is appended so the user sees why
                                    // the booking failed.
                                    errMsg = "Błąd przy nadaniu przesyłki. Opis: " + sendParcel.Message;
                                }

                                #endregion
                            }
                            else
                            {
                                errState = true;
                                // błąd przy uzupełnianiu
                                errMsg = "Błąd przy połączeniu. Opis: " + checkConn.Message;
                            }
                        }
                        else
                        {
                            errState = true;
                            // meessage box
                            errMsg = "Proszę wybrać spedytora.";
                        }
                    }
                    else
                    {
                        errState = true;
                        // meessage box
                        errMsg = "Nie znaleziono szablonu.";
                    }
                }
            }
            catch (Exception ww)
            {
                // The exception message is shown to the user and written to the event log.
                errState = true;
                // The exception text is shown to the user in the same form as the other failure
                // messages.
                errMsg = "Błąd przy testowaniu szablonu przesyłki. Opis: " + ww.Message;
                //error
                evLog?.WriteEntry("Błąd przy testowaniu szablonu przesyłki. Opis: " + ww.Message, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Runs on the UI thread, so showing message boxes and stopping the waiting bar are allowed
        /// here.
        /// </summary>
        private void bwCheck_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An empty errMsg means there is nothing to report.
            if (!String.IsNullOrEmpty(errMsg))
            {
                if (errState)
                {
                    // errState is true for every failure path in bwCheck_DoWork.
                    MessageBox.Show("Opis błędu: " + errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // ShippingId holds the comma-separated shipment ids collected in
                    // bwCheck_DoWork.
                    MessageBox.Show("Nadano paczkę o numerze: " + ShippingId, "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            radWaitingBar1.StopWaiting();
        }

        private void konfiguracjaSzablonuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            GridViewSelectedRowsCollection select = dGVTemplate.SelectedRows;
            if (dGVTemplate.SelectedRows.Count > 0)
            {
                // Only the first selected row is edited, even when several are selected.
                GridViewRowInfo gr = select.FirstOrDefault();
                ShopConfig(gr);
            }
            else
            {
                MessageBox.Show("Proszę zaznaczyć jeden rekord do edycji", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Konfiguracja szablonu
        /// </summary>
        /// <param name="select"></param>
        private void ShopConfig(GridViewRowInfo select)
        {
            // id szablonu
            int idSzablonu = select.Cells["delivery_Id"].Value == null ? 0 : (int)select.Cells["delivery_Id"].Value;
            // The template editor receives the template id, its name and the shared settings
            // before it is shown as a modal dialog.
            szablon cs = new szablon(ConnStr, ConnStrEmo, false);
            cs.EmoProgramName = EmoProgramName;
            cs.EmoAppVersion = EmoAppVersion;
            cs.DeliveryName = select.Cells["delivery_Name"].Value == null ? string.Empty : select.Cells["delivery_Name"].Value.ToString();
            cs.IdUstawienia = IdUstawienia;
            cs.uDeliveryMain = uDeliveryMain;
            cs.evLog = evLog;
            cs.DeliveryID = idSzablonu;
            cs.ShowDialog();
            // Only positive ids from the editor are copied into the grid row; 0 or less leaves the
            // cell unchanged.
            if (cs.ShippingId > 0)
            {
                select.Cells["delivery_Shipping"].Value = cs.ShippingId;
            }
            if (cs.TemplateId > 0)
            {
                select.Cells["delivery_Template"].Value = cs.TemplateId;
            }
            // Both refreshes redraw the row so the combo columns show the names for the new ids.
            dGVTemplate.Refresh();
            dGVTemplate.MasterTemplate.Refresh();
        }

        private void dGVTemplate_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Rows with a negative index, such as the header, do not open the editor.
            if (e.RowIndex >= 0)
            {
                ShopConfig(e.Row);
            }
        }

        private void dGVTemplate_Copying(object sender, GridViewClipboardEventArgs e)
        {
            // The grid's default copy is cancelled, and only the current cell's text is placed on
            // the clipboard.
            e.Cancel = true;
            // When the cell is empty, the cancelled copy leaves the clipboard unchanged.
            if (dGVTemplate.CurrentCell.Value != null)
            {
                try
                {
                    e.DataObject.SetData(DataFormats.Text, false, dGVTemplate.CurrentCell.Value.ToString());
                    Clipboard.SetDataObject(e.DataObject);
                }
                catch (Exception wwe)
                {
                    MessageBox.Show("Błąd podczas kopiowania. Opis: " + wwe.Message);
                }
            }
        }

        private void szablony_cs_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the column layout to the same file that bwLoad_RunWorkerCompleted loads; the
            // NoSaveGrid flag is passed on to the helper.
            FormVisibilityColumns.SaveTableOrder($"{Name}.xml", EmoProgramName, dGVTemplate, evLog, uDeliveryMain.NoSaveGrid);
        }

        private void dGVTemplate_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F8 removes the saved layout file for this grid.
            if (e.Control && e.KeyCode == Keys.F8)
            {
                FormVisibilityColumns.RemoveTableOrder($"{Name}.xml", EmoProgramName, dGVTemplate, evLog);
            }
        }

        /// <summary>
        /// Releases the designer's components container, which owns the context menu, and then the
        /// form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column Name values set here are the keys used by bwLoad_RunWorkerCompleted and the row
        /// handlers. The form's Name also becomes the layout file name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            GridViewTextBoxColumn gridViewTextBoxColumn1 = new GridViewTextBoxColumn();
            GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn1 = new GridViewComboBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn2 = new GridViewComboBoxColumn();
            GridViewComboBoxColumn gridViewComboBoxColumn3 = new GridViewComboBoxColumn();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(szablony_cs));
            windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            dGVTemplate = new RadGridView();
            cmsMain = new ContextMenuStrip(components);
            SendTestPackage = new ToolStripMenuItem();
            konfiguracjaSzablonuToolStripMenuItem = new ToolStripMenuItem();
            bwLoad = new BackgroundWorker();
            radWaitingBar1 = new RadWaitingBar();
            dotsSpinnerWaitingBarIndicatorElement1 = new DotsSpinnerWaitingBarIndicatorElement();
            bwCheck = new BackgroundWorker();
            windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            ((ISupportInitialize)dGVTemplate).BeginInit();
            ((ISupportInitialize)dGVTemplate.MasterTemplate).BeginInit();
            cmsMain.SuspendLayout();
            ((ISupportInitialize)radWaitingBar1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // dGVTemplate
            // 
            dGVTemplate.ContextMenuStrip = cmsMain;
            dGVTemplate.Dock = DockStyle.Fill;
            dGVTemplate.Location = new System.Drawing.Point(0, 0);
            dGVTemplate.Margin = new Padding(4);
            // 
            // 
            // 
            dGVTemplate.MasterTemplate.AllowAddNewRow = false;
            dGVTemplate.MasterTemplate.AllowCellContextMenu = false;
            dGVTemplate.MasterTemplate.AllowColumnReorder = false;
            dGVTemplate.MasterTemplate.AllowDeleteRow = false;
            dGVTemplate.MasterTemplate.AllowDragToGroup = false;
            dGVTemplate.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "delivery_Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "delivery_Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 60;
            gridViewTextBoxColumn2.FieldName = "delivery_Name";
            gridViewTextBoxColumn2.HeaderText = "Sposób wysyłki";
            gridViewTextBoxColumn2.Name = "delivery_Name";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 84;
            gridViewComboBoxColumn1.FieldName = "delivery_Shipping";
            gridViewComboBoxColumn1.HeaderText = "Twoje konto";
            gridViewComboBoxColumn1.Name = "delivery_Shipping";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 70;
            gridViewComboBoxColumn2.FieldName = "delivery_Template";
            gridViewComboBoxColumn2.HeaderText = "Szablon wysyłki";
            gridViewComboBoxColumn2.Name = "delivery_Template";
            gridViewComboBoxColumn2.ReadOnly = true;
            gridViewComboBoxColumn2.Width = 86;
            gridViewComboBoxColumn3.FieldName = "delivery_Setting";
            gridViewComboBoxColumn3.HeaderText = "Ustawienia";
            gridViewComboBoxColumn3.Name = "delivery_Setting";
            gridViewComboBoxColumn3.Width = 68;
            dGVTemplate.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewComboBoxColumn1,
            gridViewComboBoxColumn2,
            gridViewComboBoxColumn3});
            dGVTemplate.MasterTemplate.EnableFiltering = true;
            dGVTemplate.MasterTemplate.EnableGrouping = false;
            dGVTemplate.MasterTemplate.ViewDefinition = tableViewDefinition1;
            dGVTemplate.Name = "dGVTemplate";
            dGVTemplate.ShowGroupPanel = false;
            dGVTemplate.Size = new System.Drawing.Size(873, 383);
            dGVTemplate.TabIndex = 3;
            dGVTemplate.ThemeName = "Windows8";
            dGVTemplate.CellDoubleClick += new GridViewCellEventHandler(dGVTemplate_CellDoubleClick);
            dGVTemplate.Copying += new GridViewClipboardEventHandler(dGVTemplate_Copying);
            dGVTemplate.KeyDown += new KeyEventHandler(dGVTemplate_KeyDown);
            // 
            // cmsMain
            // 
            cmsMain.Items.AddRange(new ToolStripItem[] {
            SendTestPackage,
            konfiguracjaSzablonuToolStripMenuItem});
            cmsMain.Name = "contextMenuStrip1";
            cmsMain.Size = new System.Drawing.Size(192, 48);
            // 
            // SendTestPackage
            // 
            SendTestPackage.Image = (System.Drawing.Image)resources.GetObject("SendTestPackage.Image");
            SendTestPackage.Name = "SendTestPackage";
            SendTestPackage.Size = new System.Drawing.Size(191, 22);
            SendTestPackage.Text = "Wyślij testowa paczkę";
            SendTestPackage.Click += new EventHandler(SendTestPackage_Click);
            // 
            // konfiguracjaSzablonuToolStripMenuItem
            // 
            konfiguracjaSzablonuToolStripMenuItem.Image = (System.Drawing.Image)resources.GetObject("konfiguracjaSzablonuToolStripMenuItem.Image");
            konfiguracjaSzablonuToolStripMenuItem.Name = "konfiguracjaSzablonuToolStripMenuItem";
            konfiguracjaSzablonuToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            konfiguracjaSzablonuToolStripMenuItem.Text = "Konfiguracja szablonu";
            konfiguracjaSzablonuToolStripMenuItem.Click += new EventHandler(konfiguracjaSzablonuToolStripMenuItem_Click);
            // 
            // bwLoad
            // 
            bwLoad.DoWork += new DoWorkEventHandler(bwLoad_DoWork);
            bwLoad.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwLoad_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            radWaitingBar1.Location = new System.Drawing.Point(368, 156);
            radWaitingBar1.Name = "radWaitingBar1";
            radWaitingBar1.ShowText = true;
            radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            radWaitingBar1.TabIndex = 5;
            radWaitingBar1.ThemeName = "Windows8";
            radWaitingBar1.WaitingIndicators.Add(dotsSpinnerWaitingBarIndicatorElement1);
            radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(150, 100);
            radWaitingBar1.WaitingSpeed = 100;
            radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // bwCheck
            // 
            bwCheck.DoWork += new DoWorkEventHandler(bwCheck_DoWork);
            bwCheck.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwCheck_RunWorkerCompleted);
            // 
            // szablony_cs
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(873, 383);
            Controls.Add(radWaitingBar1);
            Controls.Add(dGVTemplate);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "szablony_cs";
            Text = "Szablony przesyłek";
            ThemeName = "Windows8";
            FormClosed += new FormClosedEventHandler(szablony_cs_FormClosed);
            Load += new EventHandler(szablony_cs_Load);
            ((ISupportInitialize)dGVTemplate.MasterTemplate).EndInit();
            ((ISupportInitialize)dGVTemplate).EndInit();
            cmsMain.ResumeLayout(false);
            ((ISupportInitialize)radWaitingBar1).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
