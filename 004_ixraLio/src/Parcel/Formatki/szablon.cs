/*
 * Edits one shipping-method record: carrier, service template, package size, label format,
 * printer, additional services, default dimensions and user/computer printer links. A background
 * worker reads the record and lookup lists, then its completion handler binds the dropdowns,
 * filters them by carrier type, restores the stored values and only then attaches the carrier
 * change handler. Save paths copy control values into the shared Delivery entity and update it, or
 * in no-save mode only copy them and close. The test button saves, optionally collects manual
 * packages, then a second worker authenticates, sends a test parcel, stores waybills and label
 * files, and offers printing.
 */
using bralaVik.Rejestry.Helpers;
using ixraLio.Parcel.model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace ixraLio.Parcel.Formatki {
    /// <summary>
    /// Klasa szablonu dostawy
    /// </summary>
    public partial class szablon : RadForm {
        /// <summary>
        /// Replaced in the constructor by the full list read from the database. The load completion
        /// and the carrier handler filter it by carrier type for cbTemplate, and the test worker
        /// looks up the stored template id in it to get the service SKU, the carrier and the
        /// carrier implementation.
        /// </summary>
        List<Shipping.DeliveryType> lTemplates = new List<Shipping.DeliveryType>();                 //Lista szablonów przesyłek dostępnych dłą konktetnego spedytora
        /// <summary>
        /// Built when the field is initialized, without a connection string, so it exists before
        /// the constructor body runs. The label dropdown is filtered from it by carrier type plus
        /// the entries whose Currier is None. The test worker maps the stored label id to a
        /// TypeLabel through it.
        /// </summary>
        List<Shipping.PrintType> lLabels = Shipping.GetLabels();            //Lista postaci wydruków dostępna dla konktetnego spedytora
        /// <summary>
        /// All carrier rows, read by the load worker and bound to cbShipping with Id as the value.
        /// The carrier handler searches it when the selected value arrives as an int, and the load
        /// worker uses it to turn the record's carrier id into CurrierID.
        /// </summary>
        List<model.Shipping> lShippings = new List<model.Shipping>();                       //Lista spedytorów
        /// <summary>
        /// Rows that link this delivery id to a user, a computer and a printer. The list is the
        /// grid's data source, and each row change is written to the database separately by
        /// dGVUsers_RowsChanged.
        /// </summary>
        List<DeliveryUser> lDeliveryUsers = new List<DeliveryUser>();               //Lista komputerów/użytkowników korzystających z przesyłki 
        /// <summary>
        /// Packages chosen in the manual package dialog before a test. When the list is non-empty,
        /// each entry becomes one size in the test parcel and replaces the template's single
        /// default size.
        /// </summary>
        List<Shipping.PackagePack> SamplePackages = new List<Shipping.PackagePack>();                       //Lista paczek przesyłki
        /// <summary>
        /// Source of the grid's user combo column, shown by UserName and stored by Id.
        /// </summary>
        List<AppUser> lUsers = new List<AppUser>();                     //Lista użytkowników

        /// <summary>
        /// Read by bwCheck_RunWorkerCompleted together with errMsg. True means errMsg holds a
        /// failure text, and false with a non-empty errMsg means the test parcel was sent.
        /// </summary>
        private bool errState;
        /// <summary>
        /// Passed from each worker to its completion handler. After loading, an empty value means
        /// success. After a test, it is cleared at the start of the worker and set again on every
        /// path.
        /// </summary>
        private string errMsg = string.Empty;
        private readonly string ConnStrEmo;                                             //Tekst połączenia do bazy głównej
        private readonly string ConnStr;
        /// <summary>
        /// When true, the form edits a Delivery supplied by the caller. The print, sizes and users
        /// pages and the test button are hidden, and the save button copies values into Delivery
        /// and closes without writing to the database.
        /// </summary>
        private readonly bool WithOutsave;                                              //Flaga określająca czy wyświetlamy okno z zapisem czy bez zapisu

        public string DeliveryName { get; set; } = string.Empty;                      //Nazwa sposobu wysyłki



        /// <summary>
        /// Dereferenced by the test worker for its EnableDebug flag and for PathToLabels, where
        /// label files are written. It is also handed to the manual package dialog, so it has to be
        /// set before a test is started.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; }
        /// <summary>
        /// Id of the package size currently chosen in cbPackageSize, kept up to date by its change
        /// handler. butCheck_Click looks it up to decide whether the size is the manual one that
        /// needs the package dialog.
        /// </summary>
        public int PackageSizeId { get; set; }
        /// <summary>
        /// Id of the service template chosen in cbTemplate, kept up to date by the template
        /// handler. The load completion filters package sizes by whatever value it holds at that
        /// moment.
        /// </summary>
        public int TemplateId { get; set; }
        public int ShippingId { get; set; }
        /// <summary>
        /// SKU of the last package picked in the manual package dialog. The test worker uses it as
        /// the parcel size SKU only when the template's package type has the SKU "Manual".
        /// </summary>
        private string SKUPackage = string.Empty;
        public string EmoProgramName { get; set; }                      //Nazwa programu
        public string EmoAppVersion { get; set; }                       //Wersja programu
        /// <summary>
        /// Key of the Delivery row. The load worker, the test worker and the user-link grid all
        /// query by it, and new user links are stored under it.
        /// </summary>
        public int DeliveryID { get; set; }                             //ID sposobu dostawy
        /// <summary>
        /// Passed with the program name to the delivery settings helper in the test worker, and
        /// stored as the setting on each test waybill.
        /// </summary>
        public int IdUstawienia { get; set; }                           //Id ustawienia
        /// <summary>
        /// Obiekt logujący
        /// </summary>
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }          //Obiekt odpowiedzialny za logowanie
        /// <summary>
        /// sposób i szablon wysyłki
        /// </summary>
        public model.Delivery Delivery { get; set; }                    //Szablon wysyłki
        /// <summary>
        /// ID spedytora
        /// </summary>
        public int CurrierID { get; set; }                              //Identyfikator spedytora
        /// <summary>
        /// Konstruktur z parametrami
        /// </summary>
        /// <param name="connStr">tekst połączenia</param>
        /// <param name="connStrEmo"></param>
        /// <param name="withOutsave"></param>
        public szablon(string connStr, string connStrEmo, bool withOutsave = false) {
            InitializeComponent();
            this.ConnStrEmo = connStrEmo;
            this.ConnStr = connStr;
            this.WithOutsave = withOutsave;
            // Templates are read here, before the load worker starts, so the load completion, the
            // carrier handler and the test worker can filter this list in memory.
            this.lTemplates = Shipping.DeliveryTypes(this.ConnStrEmo);
            //To link operation is important to avoid a case when subscribe more then 1 eventhandler.
            cbShipping.SelectedValueChanged -= this.cbShipping_SelectedValueChanged;

        }

        private void szablony_cs_Load(object sender, EventArgs e) {
            this.Text = "Szablon przesyłki dla : " + DeliveryName;
            // The waiting bar covers the main panel while the load worker runs. The completion
            // handler stops it at its end, on both the success path and the error path.
            this.radWaitingBar1.AssociatedControl = this.panelMain;
            radWaitingBar1.StartWaiting();

            // In no-save mode the print, sizes and users pages are removed. Their own save buttons
            // would write to the database, and that mode only edits the caller's Delivery.
            if (this.WithOutsave) {
                this.radNVSettings.Pages.Remove(this.radPVPPrint);
                this.radNVSettings.Pages.Remove(this.radPVPSizes);
                this.radNVSettings.Pages.Remove(this.radPVPUsers);
            }
            this.butCheck.Visible = !this.WithOutsave;
            this.butSave.Text = this.WithOutsave ? "Zamknij" : "Zapisz";

            // Loading runs off the UI thread. Controls are touched only in
            // bwLoad_RunWorkerCompleted, which runs back on the UI thread after this call returns.
            this.bwLoad.RunWorkerAsync();
        }

        private void bwLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            try {
                using (ModelPackage m = new ModelPackage(ConnStrEmo)) {
                    // A caller-supplied Delivery survives only in no-save mode. In every other
                    // case the record is read again by DeliveryID, and the result is null when no
                    // row has that id.
                    if (!WithOutsave || Delivery == null) {
                        Delivery = m.Deliveries.Where(a => a.delivery_Id == DeliveryID).FirstOrDefault();
                    }
                    lShippings = m.Shippings.ToList();
                    // Only the links that belong to this delivery id are loaded for the grid.
                    lDeliveryUsers = m.DeliveryUsers.Where(a => a.DeliveryId == DeliveryID).ToList();
                    lUsers = m.AppUsers.ToList();


                    // CurrierID comes from the carrier row the record points to. For example,
                    // delivery_Shipping 3 finds the carrier with Id 3, and a TypeShipping of 2
                    // makes CurrierID 2. A missing carrier or an unset delivery_Shipping leaves
                    // CurrierID unchanged.
                    if (Delivery != null) {
                        if (Delivery.delivery_Shipping != null) {

                            model.Shipping cShipping = lShippings.Where(a => a.Id == Delivery.delivery_Shipping).FirstOrDefault();

                            if (cShipping != null) {
                                CurrierID = cShipping.TypeShipping.GetValueOrDefault();
                            }
                        }
                    }
                }
            } catch (Exception er) {
                // An exception only fills errMsg. The completion handler then shows the message
                // instead of binding the controls.
                errMsg = "Błąd przy ładowaniu. Opis: " + er.Message;
            }
        }


        private void bwLoad_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            //Wyświetlamy zakładkę pakieityzjacji
            this.radNVSettings.SelectedPage = this.radPVPPackage;
            // Controls are bound only when the load worker left errMsg empty. Otherwise the
            // message is shown, the dropdowns stay unbound, and the carrier handler is still
            // attached below.
            if (this.errMsg == string.Empty) {
                //Uzupełniamy dane
                var cbUser = this.dGVUsers.Columns["UserId"] as GridViewComboBoxColumn;
                cbUser.DataSource = this.lUsers;
                cbUser.DisplayMember = "UserName";
                cbUser.ValueMember = "Id";
                var cbPrint = this.dGVUsers.Columns["PrintId"] as GridViewComboBoxColumn;
                cbPrint.DataSource = bralaVik.Helpers.Printers.GetPrinters();
                cbPrint.DisplayMember = "Name";
                cbPrint.ValueMember = "SKU";
                this.dGVUsers.DataSource = this.lDeliveryUsers;
                this.cbShipping.DataSource = this.lShippings;
                this.cbShipping.DisplayMember = "Name";
                this.cbShipping.ValueMember = "Id";
                // With no known carrier type (CurrierID 0), every template is offered. Otherwise
                // only templates whose Currier cast to int equals CurrierID are offered.
                if (this.CurrierID > 0) {
                    this.cbTemplate.DataSource = this.lTemplates.Where(a => (int)a.Currier == CurrierID);
                } else {
                    this.cbTemplate.DataSource = this.lTemplates;
                }
                this.cbTemplate.DisplayMember = "Name";
                this.cbTemplate.ValueMember = "Id";
                // Labels whose Currier is None are offered for every carrier, alongside the
                // carrier's own labels. With CurrierID 0 the unfiltered list is bound instead.
                if (CurrierID > 0) {
                    this.cbLabels.DataSource = this.lLabels.Where(a => (int)a.Currier == CurrierID || a.Currier == Shipping.Curriers.None).ToList();
                } else {
                    this.cbLabels.DataSource = this.lLabels;
                }
                this.cbLabels.DisplayMember = "Name";
                this.cbLabels.ValueMember = "TypeLabel";
                this.cbPrinter.DataSource = bralaVik.Helpers.Printers.GetPrinters();
                this.cbPrinter.DisplayMember = "Name";
                this.cbPrinter.ValueMember = "SKU";
                this.cbPrinterType.DataSource = PrinterHelper.TypePrinters;
                this.cbPrinterType.DisplayMember = "Name";
                this.cbPrinterType.ValueMember = "Id";

                // Package sizes are filtered by TemplateId as it stands now. When the template
                // handler runs, it rebinds this list for the selected template, and falls back to
                // the sizes with DeliveryTypeID 0 when the template has none of its own.
                List<Shipping.PackageType> lPackages = Shipping.GetPackageTypes(this.ConnStrEmo).Where(a => a.DeliveryTypeID == this.TemplateId).ToList();

                this.cbPackageSize.DataSource = lPackages;
                this.cbPackageSize.DisplayMember = "Name";
                this.cbPackageSize.ValueMember = "Id";
                // Unlike templates and labels, services are filtered even when CurrierID is 0. In
                // that case only services whose Currier casts to 0, or is None, remain.
                this.cbAddServices.DataSource = Shipping.GetAdditionalServices().Where(a => (int)a.Currier == CurrierID || a.Currier == Shipping.Curriers.None).ToList();
                this.cbAddServices.DisplayMember = "Name";
                this.cbAddServices.ValueMember = "SKU";
                if (this.Delivery == null) {
                    MessageBox.Show("Nie znaleziono szablonu", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } else {
                    // delivery_AddServices holds service SKUs joined by ';', as Save writes them.
                    // For example, "A;B" checks the items whose value is A or B. With no stored
                    // value, the one-entry placeholder array is matched instead.
                    string[] Checkeds = new string[] { "Brak ustawienia" };
                    if (Delivery.delivery_AddServices != null) {
                        Checkeds = Delivery.delivery_AddServices.Split(';');
                    }
                    foreach (RadCheckedListDataItem item in this.cbAddServices.Items.ToList()) {
                        if (item.Value != null) {
                            // An item is checked only when its SKU appears exactly once in the
                            // stored list. Items whose value is null are skipped.
                            if (Checkeds.Where(a => a == item.Value.ToString()).Count() == 1) {
                                item.Checked = true;
                            }
                        }
                    }
                    this.cbPrinterType.SelectedValue = Delivery.delivery_TypePrinter;
                    this.cbLabels.SelectedValue = Delivery.delivery_Label;
                    this.cbShipping.SelectedValue = Delivery.delivery_Shipping;
                    this.cbTemplate.SelectedValue = Delivery.delivery_Template;
                    // A null printer selects "0". butPrintSave_Click stores the same value when no
                    // printer is chosen, and szablon_FormClosing treats it as no printer.
                    this.cbPrinter.SelectedValue = Delivery.delivery_Printer == null ? "0" : Delivery.delivery_Printer;
                    this.cbPackageSize.SelectedValue = Delivery.delivery_PackageSize;
                    this.chkCOD.Checked = Delivery.delivery_PaymentOnDelivery;
                    this.chkInsurance.Checked = Delivery.delivery_ShipmentInsurance;
                    // Null dimensions and weight show as 0. szablon_FormClosing refuses to close
                    // while any of them is still 0.
                    this.nUDWeight.Value = Delivery.delivery_ShipmentWeight.GetValueOrDefault();
                    this.nUDHeight.Value = Delivery.delivery_ShipmentHeight.GetValueOrDefault();
                    this.nUDWidth.Value = Delivery.delivery_ShipmentWidth.GetValueOrDefault();
                    this.nUDDepth.Value = Delivery.delivery_ShipmentDepth.GetValueOrDefault();
                }
            } else {
                MessageBox.Show(this.errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The carrier handler is attached only after cbShipping's value was set above. The
            // initial selection therefore does not rebind templates, labels and services and
            // replace the lists whose stored selections were just restored.
            cbShipping.SelectedValueChanged += this.cbShipping_SelectedValueChanged;
            radWaitingBar1.StopWaiting();

        }

        /// <summary>
        /// Label file contents returned by the last test parcel, handed to the print dialog.
        /// butCheck_Click replaces the list before each test so labels do not accumulate.
        /// </summary>
        public List<byte[]> Contens = new List<byte[]>();                                           //Lista plików graficznych dla etykiety
        /// <summary>
        /// Text shown after a successful test. It holds the returned shipment ids, or the tracking
        /// numbers when no shipment id came back.
        /// </summary>
        private string TrackingNumber = string.Empty;                                   //Numer śledzenia przesyłki

        /// <summary>
        /// Sends a real test shipment with the saved template. It reads the record back from the
        /// database by its id, so butCheck_Click has to save first. On
        /// success, errMsg is set to "OK" and errState to false, which the completion handler reads
        /// as success.
        /// </summary>
        private void bwCheck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e) {
            this.errMsg = string.Empty;
            try {
                using (ModelPackage db = new ModelPackage(this.ConnStrEmo)) {
                    // The record is read from a fresh context, so the test uses the values Save
                    // just wrote to the database rather than the form's Delivery instance.
                    model.Delivery xTemplate = db.Deliveries.Where(a => a.delivery_Id == this.DeliveryID).FirstOrDefault();
                    if (xTemplate != null) {
                        // A null delivery_Shipping compares as false here, so it takes the "choose
                        // a carrier" branch, just as 0 does.
                        if (xTemplate.delivery_Shipping > 0) {
                            // The template's Id selects the carrier implementation from the
                            // factory. Its Currier gives the carrier name, and the name gives the
                            // prefix under which the authorization settings are stored.
                            Shipping.DeliveryType checkService = lTemplates.Where(a => a.Id == xTemplate.delivery_Template).FirstOrDefault();
                            IParcel sendParcel = Fabryka.WybierzSpedytora(checkService.Id, this.ConnStrEmo);
                            string CurrierName = Shipping.GetCurrierName(checkService.Currier);
                            Shipping.CurrierPrefix cp = Shipping.ChooseCurrier(CurrierName);
                            // Carrier settings are read for this program, setting id and carrier
                            // row. Authorization data uses the carrier prefix, and sender data
                            // uses the "Shipper_" prefix.
                            bralaVik.Rejestry.Helpers.Delivery deliv = new bralaVik.Rejestry.Helpers.Delivery(this.ConnStrEmo, this.EmoProgramName, this.IdUstawienia, xTemplate.delivery_Shipping.GetValueOrDefault());
                            AuthParcel authParcel = deliv.SetObject<AuthParcel>(cp.Prefix);
                            ShipperName DaneNadawcy = deliv.SetObject<ShipperName>("Shipper_");
                            // The connection is checked before anything is sent. A failed check
                            // ends with a connection error and nothing is sent.
                            OutputParcel outAuth = sendParcel.CheckConnection(authParcel, new ConfigParcel {
                                ConnStrEmo = this.ConnStrEmo,
                                IsDebug = uDeliveryMain.EnableDebug
                            });
                            string SKUpackage = string.Empty;
                            // A package type whose SKU is "Manual" takes the SKU picked in the
                            // manual dialog instead. A package size id that is not found leaves
                            // the SKU empty.
                            Shipping.PackageType PackageSizeType = Shipping.GetPackageTypes(this.ConnStrEmo).Where(x => x.Id == xTemplate.delivery_PackageSize).FirstOrDefault();
                            if (PackageSizeType != null) {
                                if (PackageSizeType.SKU == "Manual") {
                                    SKUpackage = SKUPackage;
                                } else {
                                    SKUpackage = PackageSizeType.SKU;
                                }
                            }
                            if (DaneNadawcy != null) {
                                // The sender's postal code loses dashes and surrounding spaces.
                                // For example, "12-345 " becomes "12345".
                                DaneNadawcy.postalCode = DaneNadawcy.postalCode.Replace("-", string.Empty).Trim();
                            }
                            if (outAuth.Result) {                                     //Jeżeli jest ok, to wysyłamy
                                // An authorization object returned by the check is stored back
                                // under the carrier prefix and saved before the parcel is sent.
                                if (outAuth.Auth != null) {
                                    deliv.SaveObject<AuthParcel>(cp.Prefix, outAuth.Auth);
                                    deliv.Save();
                                }
                                List<Shipping.DeliveryType> lDeliveryType = new List<Shipping.DeliveryType>();
                                string[] Checkeds;
                                // Each stored SKU is resolved to a service of this template's
                                // carrier. For example, "A;B" adds A and B when both exist for
                                // that carrier, and an empty stored value adds none.
                                if (!string.IsNullOrEmpty(xTemplate.delivery_AddServices)) {
                                    Checkeds = xTemplate.delivery_AddServices.Split(';');
                                    for (int i = 0; i < Checkeds.Length; i++) {
                                        string addService = Checkeds[i];
                                        // Each stored entry is looked up by service SKU and this
                                        // template's carrier. Entries with no match are skipped
                                        // silently.
                                        Shipping.DeliveryType additionalService = Shipping.GetAdditionalServices().Where(a => a.SKU == addService && a.Currier == checkService.Currier).FirstOrDefault();
                                        if (additionalService != null) {
                                            lDeliveryType.Add(additionalService);
                                        }
                                    }
                                }
                                // The test parcel has fixed content, comment, amount 100,
                                // currency, payment and receiver. Each run gets a new TEST/
                                // reference with a fresh Guid.
                                InputParcel Paczka = new InputParcel {
                                    ServiceSizeType = SKUpackage,
                                    Content = "Oprogramowanie",
                                    Comment = "Opis klienta",
                                    LabelType = xTemplate.delivery_Label.GetValueOrDefault(),
                                    ServiceType = checkService.SKU,
                                    Amount = new decimal(100),
                                    Authorization = authParcel,
                                    COD = xTemplate.delivery_PaymentOnDelivery,
                                    Insurance = xTemplate.delivery_ShipmentInsurance,
                                    Currency = "PLN",
                                    PackSizes = new List<Sizes>(),
                                    Payment = new PAYMENTDATA { accountNumber = "", paymentMethod = PayMethod.BANK_TRANSFER },
                                    Addservices = lDeliveryType,
                                    Receiver = new ReceiverAddress {
                                        name = "ONET SPÓŁKA AKCYJNA",
                                        city = "Kraków",
                                        addressType = string.Empty,
                                        CompanyName = "ONET SPÓŁKA AKCYJNA",
                                        houseNumber = "10",
                                        contactEmail = "info@sklep.example",
                                        apartmentNumber = string.Empty,
                                        contactPerson = "Jan Kowalski",
                                        contactPhone = "+48600000001",
                                        country = "PL",
                                        IsCompany = true,
                                        postalCode = "31462",
                                        street = "ul. Pilotów",
                                        isPackstation = false,
                                        isPostfiliale = false,
                                        postnummer = string.Empty,
                                        TaxID = "7340009469"
                                    },
                                    Reference = string.Format("TEST/{0}", Guid.NewGuid()),
                                    ServiceID = checkService.Id,
                                    DeliveryPoint = "",
                                    Shipper = DaneNadawcy
                                };
                                // Packages from the manual dialog each become one size entry.
                                // Otherwise the template's default dimensions and weight, with
                                // null read as 0, form a single package.
                                if (SamplePackages.Count > 0) {
                                    foreach (Shipping.PackagePack p in SamplePackages) {
                                        Paczka.PackSizes.Add(new Sizes {
                                            SizeX = p.Width,
                                            SizeY = p.Height,
                                            SizeZ = p.Length,
                                            Weight = p.Weight
                                        });
                                    }
                                } else {
                                    Paczka.PackSizes.Add(new Sizes {
                                        SizeX = xTemplate.delivery_ShipmentWidth ?? 0,
                                        SizeY = xTemplate.delivery_ShipmentHeight ?? 0,
                                        SizeZ = xTemplate.delivery_ShipmentDepth ?? 0,
                                        Weight = xTemplate.delivery_ShipmentWeight ?? 0
                                    });
                                }
                                // For two carrier names a fixed delivery point code is set. Every
                                // other carrier keeps the empty value assigned above.
                                if (CurrierName == "MELLERA") {
                                    Paczka.DeliveryPoint = "KRA175M";
                                } else if (CurrierName == "OrlenPaczka") {
                                    Paczka.DeliveryPoint = "WS-321597-A6-34";
                                }
                                // The stored label id is mapped to its TypeLabel through lLabels.
                                // When no label has that id, LabelType keeps the raw stored value
                                // set in the initializer.
                                Shipping.PrintType PrintTypeLabel = lLabels.Where(a => a.Id == xTemplate.delivery_Label).FirstOrDefault();

                                if (PrintTypeLabel != null) {
                                    Paczka.LabelType = PrintTypeLabel.TypeLabel;
                                }


                                OutputParcel ReceiveUploadParcel = sendParcel.SendTheParcel(Paczka, new ConfigParcel {
                                    ConnStrEmo = this.ConnStrEmo,
                                    IsDebug = uDeliveryMain.EnableDebug
                                });
                                // On success, each returned waybill becomes a database row and,
                                // when it carries content, a saved label file. On failure only the
                                // carrier's message is reported.
                                if (ReceiveUploadParcel.Result) {
                                    errState = false;
                                    errMsg = "OK";
                                    string strTrackingNumberStatusMPK = string.Empty;
                                    string strTrackingNumberStatusMPT = string.Empty;
                                    foreach (var wallbill in ReceiveUploadParcel.WallBils) {

                                        // Each waybill row records the carrier type, the carrier's
                                        // order id and status, this setting, the service, the
                                        // carrier row id as Template, and the host and app
                                        // version.
                                        waybill wB = new waybill {
                                            Carrier = (int)checkService.Currier,
                                            Date = ReceiveUploadParcel.Created,
                                            DocumentId = null,
                                            Number = wallbill.ShipmentId,
                                            CurrierOrder = ReceiveUploadParcel.OrderId,
                                            Setting = this.IdUstawienia,
                                            DocumentNumber = "Paczka testowa",
                                            Shipment = checkService.Id,
                                            Template = xTemplate.delivery_Shipping,
                                            State = ReceiveUploadParcel.Status,
                                            TrackingNumber = wallbill.TrackingNumber,
                                            Customer = "Testowy klient",
                                            HostName = Orders_cs.HostName(),
                                            AppVersion = this.EmoAppVersion,
                                            TypeLabel = Paczka.LabelType
                                        };
                                        //Budujemy tekst do okna
                                        if (!string.IsNullOrEmpty(wallbill.TrackingNumber)) {
                                            // Numbers are appended with ", " separators. For
                                            // example, two waybills with tracking numbers T1 and
                                            // T2 give "T1, T2, ".
                                            strTrackingNumberStatusMPK += string.Format("{0}, ", wallbill.TrackingNumber);
                                        }
                                        if (!string.IsNullOrEmpty(wallbill.ShipmentId)) {
                                            strTrackingNumberStatusMPT += string.Format("{0}, ", wallbill.ShipmentId);
                                        }
                                        // The waybill is inserted before its label is saved,
                                        // because SaveFile receives wB.Id after the insert.
                                        db.SingleInsert(wB);
                                        if (wallbill.Content != null) {
                                            UniversalControl.SaveFile(this.uDeliveryMain.PathToLabels, wallbill.Content, wB.Id, wallbill.Extension);
                                            this.Contens.Add(wallbill.Content);
                                        }
                                    }
                                    // Shipment ids take priority. Tracking numbers are used only
                                    // when no shipment id came back.
                                    this.TrackingNumber = strTrackingNumberStatusMPT;
                                    if (string.IsNullOrEmpty(TrackingNumber)) {
                                        this.TrackingNumber = strTrackingNumberStatusMPK.TrimEnd(',');
                                    }
                                }
                                else {
                                    errMsg = "Błąd przy nadawaniu przesyłki. Opis: " + ReceiveUploadParcel.Message;
                                    errState = true;
                                }
                            } else {
                                errState = true;
                                errMsg = "Błąd przy połączeniu. Opis: " + outAuth.Message;
                            }
                        } else {
                            errState = true;
                            errMsg = "Proszę wybrać spedytora";
                        }
                    } else {
                        errState = true;
                        errMsg = "Nie znaleziono szablonu.";
                    }
                }               
            }
            catch (Exception er) {
                // Any exception, including those thrown by the carrier implementation, becomes an
                // error message. It is also written to the event log when a log object is set.
                errState = true;
                errMsg = "Błąd przy testowaniu szablonu przesyłki. Opis: " + er.Message;
                if (this.evLog != null) {
                    this.evLog.WriteEntry("Błąd przy testowaniu szablonu przesyłki. Opis: " + er.Message, EventLogEntryType.Error);
                }

            }
        }

        private void bwCheck_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e) {
            // An empty errMsg shows nothing. errState false with a message is the success case,
            // and the user is then offered the print dialog with the collected label contents.
            if (!string.IsNullOrEmpty(errMsg)) {
                if (errState) {
                    MessageBox.Show("Opis błędu: " + errMsg, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } else {
                    if (MessageBox.Show("Nadano paczkę o numerze: " + this.TrackingNumber +
                    ". Czy chesz wydrukować list ?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                        PrintDialog pD = new PrintDialog() { Contens = Contens, evLog = this.evLog };
                        pD.ShowDialog();
                    }
                }
            }
            // The waiting bar started in butCheck_Click is stopped here whatever the outcome.
            radWaitingBar1.StopWaiting();
        }

        #region Actions
        /// <summary>
        /// Testowanie komunikacji
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butCheck_Click(object sender, EventArgs e) {
            // Labels from a previous test are dropped before a new one starts.
            Contens = new List<byte[]>();
            // Save(true) also writes the dimensions, printer and printer type, and it skips its
            // own close prompt. The test worker reads the record back from the database, so the
            // test runs only when this returns true.
            bool state = this.Save(true);
            if (state) {
                Shipping.PackageType pz = Shipping.GetPackageTypes(this.ConnStrEmo).Where(x => x.Id == this.PackageSizeId).FirstOrDefault();
                // With a manual package size, the user picks packages in a maximized dialog that
                // offers the package types of the same template. Cancelling that dialog stops the
                // test.
                if (pz != null && pz.SKU == "Manual") {
                    PackageSizes_cs cv = new PackageSizes_cs(this.EmoProgramName, this.ConnStrEmo, this.IdUstawienia, this.evLog);
                    cv.WindowState = FormWindowState.Maximized;
                    cv.lPackages = Shipping.GetPackageTypesID(pz.DeliveryTypeID, this.ConnStrEmo);
                    cv.uDeliveryMain = this.uDeliveryMain;
                    cv.Delivery = this.Delivery;
                    cv.ShowDialog();
                    if (cv.IsOK) {
                        this.SamplePackages = cv.GetManyPackages();
                        if (SamplePackages.Count > 0) {
                            // The loop leaves SKUPackage holding the last package's SKU. For
                            // example, packages with SKUs S then M give M.
                            foreach (Shipping.PackagePack v in SamplePackages) {
                                this.SKUPackage = v.SKUPackage;
                            }
                        }
                    } else {
                        state = false;
                        MessageBox.Show("Przerwano proces wyboru paczki.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                } else {
                    // Any non-manual or unknown package size goes straight to the test.
                    state = true;
                }
                if (state) {
                    // The waiting bar starts only when the worker really starts.
                    // bwCheck_RunWorkerCompleted stops it.
                    radWaitingBar1.StartWaiting();
                    this.bwCheck.RunWorkerAsync();
                    return;
                }
            } else {
                MessageBox.Show("Popraw dane przed wysłaniem paczki.", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Zapis szablonu
        /// </summary>
        /// <param name="all">Flaga określająca czy jest to test wysyłąki szablonu</param>
        private bool Save(bool all = false) {
            // state starts true, and any missing carrier, package size or template turns it false
            // and highlights that label in bold red. All three are checked, so every missing field
            // gets its own message box.
            bool state = true;
            try {
                using (ModelPackage db = new ModelPackage(ConnStrEmo)) {

                    List<string> lChecked = new List<string>();
                    foreach (RadCheckedListDataItem r in this.cbAddServices.CheckedItems) {
                        lChecked.Add(r.Value.ToString());
                    }
                    if (cbShipping.SelectedValue == null) {
                        MessageBox.Show("Nie wybrano spedytora.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.lbShipping.ForeColor = System.Drawing.Color.Red;
                        this.lbShipping.Font = new System.Drawing.Font(lbShipping.Font, System.Drawing.FontStyle.Bold);
                        state = false;
                    } else {
                        this.lbShipping.ForeColor = System.Drawing.Color.Black;
                        this.lbShipping.Font = new System.Drawing.Font(lbShipping.Font, System.Drawing.FontStyle.Regular);
                    }
                    if (cbPackageSize.SelectedValue == null) {
                        MessageBox.Show("Nie wybrano rozmiaru paczki.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        state = false;
                        this.lbPackageSize.ForeColor = System.Drawing.Color.Red;
                        this.lbPackageSize.Font = new System.Drawing.Font(lbShipping.Font, System.Drawing.FontStyle.Bold);
                    } else {
                        this.lbPackageSize.ForeColor = System.Drawing.Color.Black;
                        this.lbPackageSize.Font = new System.Drawing.Font(lbShipping.Font, System.Drawing.FontStyle.Regular);
                    }
                    if (cbTemplate.SelectedValue == null) {
                        MessageBox.Show("Nie wybrano szablonu.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        state = false;
                        this.lbTemplate.ForeColor = System.Drawing.Color.Red;
                        this.lbTemplate.Font = new System.Drawing.Font(lbShipping.Font, System.Drawing.FontStyle.Bold);
                    } else {
                        this.lbTemplate.ForeColor = System.Drawing.Color.Black;
                        this.lbTemplate.Font = new System.Drawing.Font(lbShipping.Font, System.Drawing.FontStyle.Regular);
                    }
                    // Nothing is written unless all three required selections are present.
                    if (state) {
                        Delivery.delivery_Label = (int)cbLabels.SelectedValue;
                        Delivery.delivery_Shipping = (int)cbShipping.SelectedValue;
                        Delivery.delivery_Template = (int)cbTemplate.SelectedValue;
                        Delivery.delivery_PackageSize = (int)cbPackageSize.SelectedValue;
                        Delivery.delivery_AddServices = string.Join(";", lChecked);
                        Delivery.delivery_PaymentOnDelivery = chkCOD.Checked;
                        Delivery.delivery_ShipmentInsurance = chkInsurance.Checked;
                        // Dimensions, printer and printer type are written only on the test path.
                        // A plain save leaves them to the sizes and print buttons.
                        if (all) {
                            Delivery.delivery_ShipmentWeight = nUDWeight.Value;
                            Delivery.delivery_ShipmentHeight = nUDHeight.Value;
                            Delivery.delivery_ShipmentWidth = nUDWidth.Value;
                            Delivery.delivery_ShipmentDepth = nUDDepth.Value;
                            // A null printer selection leaves the stored printer as it was.
                            if (cbPrinter.SelectedValue != null) {
                                Delivery.delivery_Printer = this.cbPrinter.SelectedValue.ToString();
                            }
                            Delivery.delivery_TypePrinter = (int)this.cbPrinterType.SelectedValue;
                        }
                        // The entity came from the load worker's context. This new context writes
                        // it with SingleUpdate.
                        db.SingleUpdate(Delivery);
                    }
                }
                // After a plain save, the user may close the form. The test path returns without
                // asking so butCheck_Click can continue.
                if (!all && state) {
                    if (MessageBox.Show("Zapisanie danych zakończyło się powodzeniem. Czy chcesz wyjść z okna konfiguracji ?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                        this.Close();
                    }
                }
            } catch (Exception er) {
                // A failure is logged when a log object is set, shown to the user and returned as
                // false, so butCheck_Click does not start a test.
                state = false;
                if (this.evLog != null) {
                    this.evLog.WriteEntry("Błąd przy zapisie szablonu. Opis: " + er.Message, bralaVik.Helpers.New.EventType.Error);
                }
                MessageBox.Show("Błąd przy zapisie szablonu. Opis: " + er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return state;
        }
        /// <summary>
        /// Zapis szablonu bez zapisu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butSave_Click(object sender, EventArgs e) {
            // In no-save mode the three required checks are repeated without highlighting, and the
            // values go into Delivery only. Nothing is written to the database here.
            if (this.WithOutsave) {
                List<string> lChecked = new List<string>();
                foreach (RadCheckedListDataItem r in this.cbAddServices.CheckedItems) {
                    lChecked.Add(r.Value.ToString());
                }
                bool state = true;

                if (cbShipping.SelectedValue == null) {
                    MessageBox.Show("Nie wybrano spedytora.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    state = false;
                }
                if (cbPackageSize.SelectedValue == null) {
                    MessageBox.Show("Nie wybrano rozmiaru paczki.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    state = false;
                }
                if (cbTemplate.SelectedValue == null) {
                    MessageBox.Show("Nie wybrano szablonu.", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    state = false;
                }
                if (state) {
                    Delivery.delivery_TypePrinter = (int)this.cbPrinterType.SelectedValue;
                    Delivery.delivery_Label = (int)cbLabels.SelectedValue;
                    Delivery.delivery_Shipping = (int)cbShipping.SelectedValue;
                    Delivery.delivery_Template = (int)cbTemplate.SelectedValue;
                    Delivery.delivery_PackageSize = (int)cbPackageSize.SelectedValue;
                    Delivery.delivery_AddServices = string.Join(";", lChecked);
                    Delivery.delivery_PaymentOnDelivery = chkCOD.Checked;
                    Delivery.delivery_ShipmentInsurance = chkInsurance.Checked;
                    // Closing still runs szablon_FormClosing, which can cancel it.
                    this.Close();
                }
            } else {
                this.Save();
            }
        }
        /// <summary>
        /// Writes only the four default dimensions, whatever their values, including 0.
        /// szablon_FormClosing checks for 0 only when the form closes.
        /// </summary>
        private void butSizesSave_Click(object sender, EventArgs e) {
            try {
                using (ModelPackage db = new ModelPackage(ConnStrEmo)) {
                    Delivery.delivery_ShipmentWeight = nUDWeight.Value;
                    Delivery.delivery_ShipmentHeight = nUDHeight.Value;
                    Delivery.delivery_ShipmentWidth = nUDWidth.Value;
                    Delivery.delivery_ShipmentDepth = nUDDepth.Value;
                    db.SingleUpdate(Delivery);
                }
                if (MessageBox.Show("Zapisanie danych zakończyło się powodzeniem. Czy chcesz wyjść z okna konfiguracji ?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                    this.Close();
                }
            } catch (Exception er) {
                if (this.evLog != null) {
                    this.evLog.WriteEntry("Błąd przy zapisie rozmiarów paczki. Opis: " + er.Message, bralaVik.Helpers.New.EventType.Error);
                }
                MessageBox.Show("Błąd przy zapisie rozmiarów. Opis: " + er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void butPrintSave_Click(object sender, EventArgs e) {
            try {
                using (ModelPackage db = new ModelPackage(ConnStrEmo)) {
                    // With no printer selected, "0" is stored. The load completion and the closing
                    // check treat that value as no printer.
                    if (cbPrinter.SelectedValue != null) {
                            Delivery.delivery_Printer = this.cbPrinter.SelectedValue.ToString();
                    } else {
                            Delivery.delivery_Printer = "0";
                    }
                    Delivery.delivery_TypePrinter = (int)this.cbPrinterType.SelectedValue;
                    db.SingleUpdate(Delivery);
                }
                if (MessageBox.Show("Zapisanie danych zakończyło się powodzeniem. Czy chcesz wyjść z okna konfiguracji ?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                    this.Close();
                }
            } catch (Exception er) {
                if (this.evLog != null) {
                    this.evLog.WriteEntry("Błąd przy zapisie drukarki. Opis: " + er.Message, bralaVik.Helpers.New.EventType.Error);
                }
                MessageBox.Show("Błąd przy zapisie drukarki. Opis: " + er.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
        //Changes drop down lists
        void cbShipping_SelectedValueChanged(object sender, EventArgs e) {
            // The selected value may arrive as a carrier object or as its int Id. Both branches do
            // the same work once the carrier row is found.
            RadDropDownList combo = (RadDropDownList)sender;
            try {
                if (combo.SelectedValue != null) {
                    if (combo.SelectedValue is model.Shipping) {
                        model.Shipping c = combo.SelectedItem.Value as model.Shipping;
                        if (c != null) {
                            // CurrierID and ShippingId follow the chosen carrier. Templates,
                            // services and labels are then rebound to that carrier type, and
                            // services and labels also keep the entries whose Currier is None.
                            this.CurrierID = c.TypeShipping.GetValueOrDefault();
                            this.ShippingId = c.Id;
                            // Templates compare against the nullable TypeShipping directly, so a
                            // carrier with no type shows no templates.
                            this.cbTemplate.DataSource = lTemplates.Where(a => (int)a.Currier == c.TypeShipping).ToList();
                            this.cbTemplate.DisplayMember = "Name";
                            this.cbTemplate.ValueMember = "Id";

                            this.cbAddServices.DataSource = Shipping.GetAdditionalServices().Where(a => (int)a.Currier == c.TypeShipping || a.Currier == Shipping.Curriers.None).ToList();
                            this.cbAddServices.DisplayMember = "Name";
                            this.cbAddServices.ValueMember = "SKU";

                            this.cbLabels.DataSource = lLabels.Where(a => (int)a.Currier == CurrierID || a.Currier == Shipping.Curriers.None).ToList();
                            this.cbLabels.DisplayMember = "Name";
                            this.cbLabels.ValueMember = "TypeLabel";
                            if (Delivery != null) {
                                // The stored label is reselected only when some label in the full
                                // list has that Id.
                                if (this.lLabels.Where(a => a.Id == Delivery.delivery_Label).Count() > 0) {
                                    this.cbLabels.SelectedValue = Delivery.delivery_Label.GetValueOrDefault();
                                }
                            }
                        }
                    } else if (combo.SelectedValue is int) {
                        // An int value is resolved against the carrier list loaded by the load
                        // worker. An unknown id changes nothing.
                        model.Shipping c = lShippings.Where(a => a.Id == (int)combo.SelectedValue).FirstOrDefault();
                        if (c != null) {
                            this.CurrierID = c.TypeShipping.GetValueOrDefault();
                            this.ShippingId = c.Id;
                            this.cbTemplate.DataSource = lTemplates.Where(a => (int)a.Currier == c.TypeShipping).ToList();
                            this.cbTemplate.DisplayMember = "Name";
                            this.cbTemplate.ValueMember = "Id";

                            this.cbAddServices.DataSource = Shipping.GetAdditionalServices().Where(a => (int)a.Currier == c.TypeShipping || a.Currier == Shipping.Curriers.None).ToList();
                            this.cbAddServices.DisplayMember = "Name";
                            this.cbAddServices.ValueMember = "SKU";

                            this.cbLabels.DataSource = lLabels.Where(a => (int)a.Currier == CurrierID || a.Currier == Shipping.Curriers.None).ToList();
                            this.cbLabels.DisplayMember = "Name";
                            this.cbLabels.ValueMember = "TypeLabel";
                            if (Delivery != null) {
                                if (this.lLabels.Where(a => a.Id == Delivery.delivery_Label).Count() > 0) {
                                    this.cbLabels.SelectedValue = Delivery.delivery_Label.GetValueOrDefault();
                                }
                            }
                        }
                    }
                }
            } catch (Exception er) {
                // Errors are only logged. The selection stays as the user made it.
                if (this.evLog != null) {
                    this.evLog.WriteEntry("Błąd przy zmianie spedytora. Opis: " + er.Message, bralaVik.Helpers.New.EventType.Error);
                }
            }
        }
        private void cbTemplate_SelectedValueChanged(object sender, EventArgs e) {
            try {
                RadDropDownList combo = (RadDropDownList)sender;
                if (combo.SelectedValue != null) {
                    if (combo.SelectedValue is Shipping.DeliveryType) {
                        Shipping.DeliveryType DeliveryType = combo.SelectedItem.Value as Shipping.DeliveryType;
                        this.TemplateId = DeliveryType.Id;
                        // Package sizes come from the chosen template or, when it has none, from
                        // the sizes with DeliveryTypeID 0. For example, template 5 without its own
                        // sizes gets the shared list.
                        List<Shipping.PackageType> p = Shipping.GetPackageTypes(this.ConnStrEmo).Where(a => a.DeliveryTypeID == DeliveryType.Id).ToList();
                        if (p.Count == 0) {
                            p = Shipping.GetPackageTypes(this.ConnStrEmo).Where(a => a.DeliveryTypeID == 0).ToList();
                        }
                        this.cbPackageSize.DataSource = p;
                        this.cbPackageSize.DisplayMember = "Name";
                        this.cbPackageSize.ValueMember = "Id";
                    } else if (combo.SelectedValue is int) {
                        // An int value is resolved through the template list read in the
                        // constructor. An unknown id leaves TemplateId and the size list
                        // unchanged.
                        Shipping.DeliveryType DeliveryType = lTemplates.Where(a => a.Id == (int)combo.SelectedValue).FirstOrDefault();
                        if (DeliveryType != null) {
                            this.TemplateId = DeliveryType.Id;
                            List<Shipping.PackageType> p = Shipping.GetPackageTypes(this.ConnStrEmo).Where(a => a.DeliveryTypeID == DeliveryType.Id).ToList();
                            if (p.Count == 0) {
                                p = Shipping.GetPackageTypes(this.ConnStrEmo).Where(a => a.DeliveryTypeID == 0).ToList();
                            }
                            this.cbPackageSize.DataSource = p;
                            this.cbPackageSize.DisplayMember = "Name";
                            this.cbPackageSize.ValueMember = "Id";
                        }
                    }
                }
            } catch (Exception er) {
                if (this.evLog != null) {
                    this.evLog.WriteEntry("Błąd przy zmianie szablonu. Opis: " + er.Message, bralaVik.Helpers.New.EventType.Error);
                }

            }
        }

        private void cbPackageSize_SelectedValueChanged(object sender, EventArgs e) {
            try {
                RadDropDownList combo = (RadDropDownList)sender;
                // PackageSizeId follows the dropdown, whether its value arrives as a package type
                // object or as an int Id. butCheck_Click reads it to detect a manual size.
                if (combo.SelectedValue is Shipping.PackageType) {
                    Shipping.PackageType DeliveryType = combo.SelectedItem.Value as Shipping.PackageType;
                    if (DeliveryType != null) {
                        this.PackageSizeId = DeliveryType.Id;
                    }
                } else if (combo.SelectedValue is int) {
                    Shipping.PackageType DeliveryType = Shipping.GetPackageTypes(this.ConnStrEmo).Where(a => a.Id == (int)combo.SelectedValue).FirstOrDefault();
                    if (DeliveryType != null) {
                        this.PackageSizeId = DeliveryType.Id;
                    }
                }
            } catch (Exception er) {
                if (this.evLog != null) {
                    this.evLog.WriteEntry("Błąd przy zmianie rozmiaru paczki. Opis: " + er.Message, bralaVik.Helpers.New.EventType.Error);
                }
            }
        }
        /// <summary>
        /// Zmiana rekordów ( wiersze ) w tabeli Użytkownicy/drukarki
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dGVUsers_RowsChanged(object sender, GridViewCollectionChangedEventArgs e) {
            // Each grid change is written straight to the database, and only the first changed row
            // is handled.
            if (e.NewItems != null && e.NewItems.Count > 0) {
                try {
                    GridViewDataRowInfo r = e.NewItems[0] as GridViewDataRowInfo;
                    if (r != null) {
                        // A row whose Id cell is empty counts as 0, meaning it has not been stored
                        // yet.
                        int Id = r.Cells["Id"].Value == null ? 0 : (int)r.Cells["Id"].Value;
                        using (ModelPackage db = new ModelPackage(ConnStrEmo)) {
                            if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Add) {
                                // A new row is inserted with empty strings for missing printer and
                                // computer, and a null user when none is chosen.
                                DeliveryUser DU = new DeliveryUser {
                                    UserId = r.Cells["UserId"].Value != null ? (Guid?)r.Cells["UserId"].Value : null,
                                    PrintId = r.Cells["PrintId"].Value == null ? string.Empty : (string)r.Cells["PrintId"].Value,
                                    DeliveryId = this.DeliveryID,
                                    ComputerId = r.Cells["ComputerId"].Value == null ? string.Empty : (string)r.Cells["ComputerId"].Value
                                };
                                db.SingleInsert(DU);
                                // The generated Id is written back into the row, so later edits
                                // and removal can find the stored record by it.
                                r.Cells["Id"].Value = DU.Id;
                            } else if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove) {
                                // Removal looks up the record by both this delivery id and the row
                                // Id.
                                DeliveryUser d = db.DeliveryUsers.Where(a => a.DeliveryId == this.DeliveryID && a.Id == Id).FirstOrDefault();
                                db.SingleDelete(d);
                            } else {
                                // Any other action updates the matching stored record from the
                                // row's cells. A record that is not found is skipped.
                                DeliveryUser d = db.DeliveryUsers.Where(a => a.DeliveryId == DeliveryID && a.Id == Id).FirstOrDefault();
                                if (e.Action == Telerik.WinControls.Data.NotifyCollectionChangedAction.Remove) {
                                    db.SingleDelete(d);
                                } else {
                                    if (d != null) {
                                        d.UserId = r.Cells["UserId"].Value != null ? (Guid?)r.Cells["UserId"].Value : null;
                                        d.PrintId = r.Cells["PrintId"].Value == null ? string.Empty : (string)r.Cells["PrintId"].Value;
                                        d.ComputerId = r.Cells["ComputerId"].Value == null ? string.Empty : (string)r.Cells["ComputerId"].Value;
                                        db.SingleUpdate(d);
                                    }
                                }
                            }
                        }
                    }
                } catch (Exception er) {
                    // Failures are only logged. The grid keeps the change even when the database
                    // does not.
                    if (this.evLog != null) {
                        this.evLog.WriteEntry("Błąd przy zmianie drukarek dla sposobów dostawy dla modułu Paczka. Opis: " + er.Message, bralaVik.Helpers.New.EventType.Error);
                    }
                }
            }
        }

        private void szablon_FormClosing(object sender, FormClosingEventArgs e) {
            // Every check runs, so one close attempt can show several messages. Zero dimensions or
            // weight cancel closing, as do a missing carrier, package size, template, label format
            // or printer type.
            if (nUDDepth.Value == 0) {
                MessageBox.Show("Należy określić domyślną długość przesyłki  dla przesyłki w Danych przesyłki", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            if (nUDHeight.Value == 0) {
                MessageBox.Show("Należy określić domyślną wysokość przesyłki dla przesyłki w Danych przesyłki", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }

            if (nUDWidth.Value == 0) {
                MessageBox.Show("Należy określić domyślną szerokość dla przesyłki w Danych przesyłki", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }

            if (nUDWeight.Value == 0) {
                MessageBox.Show("Należy określić domyślną wagę dla przesyłki w Danych przesyłki", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }

            if (cbShipping.SelectedValue == null) {
                MessageBox.Show("Należy określić spedytora dla przesyłki w Przesyłka", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }

            if (cbPackageSize.SelectedValue == null) {
                MessageBox.Show("Należy określić rozmiar paczki dla przesyłki w Przesyłka", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            if (cbTemplate.SelectedValue == null) {
                MessageBox.Show("Należy określić szablon dla przesyłki w Przesyłka", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            if (cbLabels.SelectedValue == null) {
                MessageBox.Show("Należy określić format etykiety dla przesyłki w Drukarka globalna", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            if (cbPrinterType.SelectedValue == null) {
                MessageBox.Show("Należy określić domyślny typ drukarki dla przesyłki w Drukarka globalna", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            // A missing printer, or the "0" placeholder, asks whether to continue without one, and
            // the user's answer sets Cancel.
            if (cbPrinter.SelectedValue == null || cbPrinter.SelectedValue.ToString() == "0") {
                if (MessageBox.Show("Nie określiłeś domyślnej drukarki dla przesyłki w Drukarka globalna. Czy chesz kontynuować bez określenia drukarki ?", "Komunikat", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                    e.Cancel = false;
                } else {
                    e.Cancel = true;
                }
            }
        }
    }
}
