/*
 * Shows a dialog that asks each active carrier with a price comparer for offers on one order, then
 * lets the user pick one. When the form loads, it starts a background worker. For each active
 * shipping record, the worker builds a shipment request from the order, its delivery settings, the
 * stored credentials and the packages. It sends the request to that carrier's comparer and appends
 * the results to the shared lOffer list. When the worker completes, the UI thread sorts the list
 * by gross price and binds it to the grid, and clicking a row's choice button stores that offer
 * and closes with DialogResult.OK. The caller must set evLog, uDeliveryMain, IdUstawienia and
 * lDeliveryAddress (and ManyPackages if used) before showing the form, because the worker and
 * error handlers read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;


namespace ixraLio.Parcel.Formatki
{
    /// <summary>
    /// Modal picker: SelectedOffer is assigned only by the grid's choice click, so read it only
    /// when ShowDialog returns OK.
    /// </summary>
    public class ComparePrices : RadForm
    {
        /// <summary>
        /// Zakupiona oferta
        /// </summary>
        public ixraLio.Parcel.Interface.Pricing.PricingOffer SelectedOffer { get; set; }

        /// <summary>
        /// Log
        /// </summary>
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        /// <summary>
        /// The order being priced; the worker changes it in place by clearing TrackingNumber and
        /// possibly overwriting ChangeShippingERP.
        /// </summary>
        private UniversalControl.Order item;

        /// <summary>
        /// Connection string used by the database model, the delivery- and package-type lookups,
        /// the settings store and every carrier call.
        /// </summary>
        private string connStrEmo = string.Empty;

        /// <summary>
        /// Program name for the settings store; the constructor always replaces this default.
        /// </summary>
        private string EmoProgramName = "s2s";

        /// <summary>
        /// Optional package list; rows whose OrderID matches the order replace the single size
        /// taken from the delivery settings.
        /// </summary>
        public List<Shipping.PackagePack> ManyPackages { get; set; } = new List<Shipping.PackagePack>();

        /// <summary>
        /// Addresses searched for the order's DeliveryAddressId; with no match, no request is built
        /// and no carrier is asked.
        /// </summary>
        public List<UniversalControl.MiejsceDostawy> lDeliveryAddress { get; set; } = new List<UniversalControl.MiejsceDostawy>();

        /// <summary>
        /// Only its EnableDebug flag is read, for each ConfigParcel, so it must be set before the
        /// worker runs.
        /// </summary>
        public bralaVik.Rejestry.Helpers.Delivery uDeliveryMain { get; set; }

        /// <summary>
        /// Settings id used both to pick the Deliveries row and to open the per-carrier settings
        /// store.
        /// </summary>
        public int IdUstawienia { get; set; }

        /// <summary>
        /// Collected offers: appended on the worker thread, then sorted and bound on the UI thread
        /// only after the worker completes.
        /// </summary>
        private List<ixraLio.Parcel.Interface.Pricing.PricingOffer> lOffer = new List<ixraLio.Parcel.Interface.Pricing.PricingOffer>();
        /// <summary>
        /// Only stores its arguments; nothing is loaded until the Load event starts the worker.
        /// </summary>
        public ComparePrices(UniversalControl.Order _item, string ConnStrEmo, string emoProgramName)
        {
            InitializeComponent();
            item = _item;
            connStrEmo = ConnStrEmo;
            EmoProgramName = emoProgramName;
        }

        /// <summary>
        /// Runs on the worker thread, so it touches no controls and only appends to lOffer.
        /// </summary>
        private void bwLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // A single context serves all carriers and is disposed once every one has been
                // tried.
                using (var db = new ixraLio.Parcel.model.ModelPackage(connStrEmo))
                {
                    //Pobieramy aktywne spedytory
                    var lCurriers = db.Shippings.Where(a => a.Active == true).ToList();
                    // Each carrier has its own try block, so a failing carrier is logged and the
                    // next one is still asked.
                    foreach (var curr in lCurriers)
                    {
                        try
                        {
                            // A null result means this shipping type has no price comparer, and it
                            // is skipped.
                            var parc = Fabryka.GetOffers(curr.TypeShipping.GetValueOrDefault());
                            if (parc != null)
                            {
                                var resultWaybill = db.Waybills.Where(a => a.DocumentId == item.Id).FirstOrDefault();
                                // Cleared on the order itself for every carrier that has a
                                // comparer.
                                item.TrackingNumber = string.Empty;

                                //Pobieramy adres dostawy
                                var deliveryAddress = lDeliveryAddress.Where(a => a.Id == item.DeliveryAddressId).FirstOrDefault();
                                if (deliveryAddress != null)
                                {
                                    // Delivery settings come from the order when attached,
                                    // otherwise from the Deliveries row matching the order's
                                    // DeliveryID and IdUstawienia; either way ChangeShippingERP is
                                    // taken from the shipping record they point to.
                                    ixraLio.Parcel.model.Delivery delivery = null;
                                    if (item.Delivery != null)
                                    {
                                        delivery = item.Delivery;

                                        var sh = db.Shippings.Where(a => a.Id == delivery.delivery_Shipping).FirstOrDefault();
                                        if (sh != null)
                                            item.ChangeShippingERP = sh.ShippingERP;
                                    }
                                    else
                                    {
                                        delivery = db.Deliveries.Where(a => a.delivery_Id == item.DeliveryID && a.delivery_Setting == IdUstawienia).FirstOrDefault();
                                        var sh = db.Shippings.Where(a => a.Id == delivery.delivery_Shipping).FirstOrDefault();
                                        if (sh != null)
                                            item.ChangeShippingERP = sh.ShippingERP;
                                    }

                                    if (delivery != null)
                                    {

                                        // Service, credentials, connection check and request are
                                        // all derived from the order's TemplateID, not from the
                                        // carrier in the loop; between iterations only the
                                        // comparer parc differs.
                                        var checkService = Shipping.DeliveryTypes(connStrEmo).Where(a => a.Id == item.TemplateID).FirstOrDefault();
                                        IParcel parcel = Fabryka.WybierzSpedytora(checkService.Id, connStrEmo);
                                        var prefix = Shipping.ChooseCurrier(Shipping.GetCurrierName(checkService.Currier));

                                        // Settings store scoped to program, settings id and the
                                        // delivery's shipping id; credentials are read under the
                                        // carrier's prefix and sender data under Shipper_.
                                        bralaVik.Rejestry.Helpers.Delivery us = new bralaVik.Rejestry.Helpers.Delivery(connStrEmo, EmoProgramName, IdUstawienia, delivery.delivery_Shipping.GetValueOrDefault());
                                        AuthParcel Auth = us.SetObject<AuthParcel>(prefix.Prefix);
                                        ShipperName Shipper = us.SetObject<ShipperName>("Shipper_");

                                        // A false Result skips pricing for this carrier without
                                        // logging anything.
                                        OutputParcel connect = parcel.CheckConnection(Auth, new ConfigParcel { ConnStrEmo = connStrEmo, IsDebug = uDeliveryMain.EnableDebug });
                                        var checkPackType = Shipping.GetPackageTypes(connStrEmo).Where(x => x.Id == item.PackageSizeId).FirstOrDefault();
                                        string ServiceSizeType = string.Empty;
                                        // ServiceSizeType takes the package type's SKU, including
                                        // Manual, and stays empty when PackageSizeId matches no
                                        // type.
                                        if (checkPackType != null && checkPackType.SKU == "Manual") //Niestandardowy rozmiar
                                        {
                                            ServiceSizeType = checkPackType.SKU;
                                        }
                                        else if (checkPackType != null)
                                        {
                                            ServiceSizeType = checkPackType.SKU;
                                        }

                                        //Formatujemy kod pocztowy
                                        if (Shipper != null)
                                        {
                                            // Dashes are stripped and whitespace trimmed, so
                                            // 00-950 is sent as 00950.
                                            Shipper.postalCode = Shipper.postalCode.Replace("-", string.Empty).Trim();
                                        }

                                        if (connect.Result)
                                        {
                                            if (connect.Auth != null)
                                            {   //Aktualizuj token lub zapisz
                                                // A returned Auth (new or refreshed token) is
                                                // written back under the same prefix and saved, so
                                                // later iterations and sessions read it.
                                                us.SaveObject<AuthParcel>(prefix.Prefix, connect.Auth);
                                                us.Save();
                                            }

                                            //Adres dostawy
                                            var address = Orders_cs.PrepereAddress(deliveryAddress, evLog);
                                            List<Shipping.DeliveryType> lAddService = new List<Shipping.DeliveryType>();

                                            //Dodatkowe usługi
                                            if (!string.IsNullOrEmpty(delivery.delivery_AddServices))
                                            {
                                                // Semicolon-separated SKUs; each is kept only if an
                                                // additional service with that SKU exists for the
                                                // same carrier as the order's service. For example,
                                                // 'A;B' where only A matches adds one service, and
                                                // unknown SKUs are dropped silently.
                                                var split = delivery.delivery_AddServices.Split(';');
                                                foreach (var addService in split)
                                                {
                                                    var _addService = Shipping.GetAdditionalServices().Where(a => a.SKU == addService && a.Currier == checkService.Currier).FirstOrDefault();
                                                    if (_addService != null)
                                                        lAddService.Add(_addService);
                                                }
                                            }

                                            // Country falls back to PL when the address has none,
                                            // IsCompany is true whenever TaxID is non-empty,
                                            // payment is always bank transfer from the sender's
                                            // account number, and Comment is a fixed placeholder.
                                            InputParcel input = new InputParcel
                                            {
                                                Addservices = lAddService,
                                                ServiceSizeType = ServiceSizeType,
                                                Content = item.Description,
                                                Amount = item.Amount,
                                                Authorization = Auth,
                                                COD = item.IsCOD == true,
                                                Insurance = item.IsInsurance == true,
                                                Currency = item.Currency,
                                                Comment = "-brak-",
                                                LabelType = delivery.delivery_Label.GetValueOrDefault(),
                                                ReplaceCyvanoReference = false,
                                                ServiceType = checkService.SKU,
                                                PackSizes = new List<Sizes>(),
                                                Payment = new PAYMENTDATA
                                                {
                                                    accountNumber = Shipper.AccountNr,
                                                    paymentMethod = PayMethod.BANK_TRANSFER
                                                },
                                                Receiver = new ReceiverAddress
                                                {
                                                    name = address.Nazwa,
                                                    city = address.Miejscowosc,
                                                    addressType = string.Empty,
                                                    CompanyName = address.Nazwa,
                                                    houseNumber = address.NrDomu,
                                                    contactEmail = item.Email,
                                                    apartmentNumber = address.NrLokalu,
                                                    contactPerson = address.Nazwa,
                                                    contactPhone = item.Phone,
                                                    country = !string.IsNullOrEmpty(address.Kraj) ? address.Kraj : "PL",
                                                    IsCompany = string.IsNullOrEmpty(item.TaxID) ? false : true,
                                                    postalCode = address.KodPocztowy,
                                                    street = address.Ulica,
                                                    isPackstation = false,
                                                    isPostfiliale = false,
                                                    postnummer = string.Empty,
                                                    TaxID = item.TaxID

                                                },
                                                Reference = $"{item.Number}",
                                                ServiceID = checkService.Id,
                                                DeliveryPoint = item.DeliveryPoint,
                                                Shipper = Shipper,
                                            };

                                            //Jeżeli paczki to przypału
                                            if (ManyPackages != null && ManyPackages.Where(a => a.OrderID == item.Id).Count() > 0)
                                            {
                                                // One size entry per package; Content is overwritten
                                                // on each pass, so the last package's description is
                                                // the one sent.
                                                var pack = ManyPackages.Where(a => a.OrderID == item.Id).ToList();
                                                foreach (var package in pack)
                                                {
                                                    input.Content = package.Description;
                                                    input.PackSizes.Add(new Sizes
                                                    {
                                                        SizeX = package.Width,
                                                        SizeY = package.Height,
                                                        SizeZ = package.Length,
                                                        Weight = package.Weight
                                                    });
                                                }
                                            }
                                            else
                                            {
                                                // With no packages for the order, one size comes
                                                // from the delivery settings, and any missing
                                                // dimension or weight is sent as 0.
                                                input.PackSizes.Add(new Sizes
                                                {
                                                    SizeX = delivery.delivery_ShipmentWidth ?? 0,
                                                    SizeY = delivery.delivery_ShipmentHeight ?? 0,
                                                    SizeZ = delivery.delivery_ShipmentDepth ?? 0,
                                                    Weight = delivery.delivery_ShipmentWeight ?? 0
                                                });
                                            }

                                            if (!string.IsNullOrEmpty(item.DeliveryPoint))
                                            {
                                                input.DeliveryPoint = item.DeliveryPoint;
                                            }

                                            //Sprawdzamy ceny u kuriera
                                            var priceOffers = parc.ComparePrices(input, new ConfigParcel { ConnStrEmo = connStrEmo, IsDebug = uDeliveryMain.EnableDebug });

                                            // Offers are kept only when the call reports success
                                            // and returns at least one; otherwise nothing is added
                                            // and nothing is logged.
                                            if (priceOffers != null && priceOffers.Result && priceOffers.Offers != null && priceOffers.Offers.Count > 0)
                                            {
                                                var lDelivery = Shipping.DeliveryTypes(connStrEmo);
                                                // Inside this loop item is the returned offer,
                                                // shadowing the order field.
                                                foreach (var item in priceOffers.Offers)
                                                {
                                                    var check = lDelivery.Where(a => a.SKU == item.SKU).FirstOrDefault();
                                                    if (check != null)
                                                    {
                                                        // TemplateID is set to the delivery type with the
                                                        // same SKU; offers without a match are still added,
                                                        // with TemplateID as the carrier returned it.
                                                        item.TemplateID = check.Id;
                                                    }
                                                    lOffer.Add(item);
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs and moves on to the next carrier; offers already collected are
                            // kept.
                            evLog.WriteEntry($"{curr.GetType().Name}: wyjątek - {ex.Message}", bralaVik.Helpers.New.EventType.Błąd);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-carrier blocks, such as the Shippings query;
                // the worker still completes and whatever was collected is shown.
                evLog.WriteEntry($"Błąd podczas poównywania ofert. Opis:{ex.Message}", bralaVik.Helpers.New.EventType.Błąd);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork. Sorts the cheapest gross price first even though the
        /// grid shows the net price; OrderBy is stable, so equal prices keep their collection
        /// order. It then binds the list and stops the spinner.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            lOffer = lOffer.OrderBy(o => o.PriceGross).ToList();

            dGVOrders.DataSource = lOffer;
            radWaitingBar1.StopWaiting();
        }

        /// <summary>
        /// The spinner is attached and started before the worker so it covers the grid for the
        /// whole load.
        /// </summary>
        private void ComparePrices_Load(object sender, EventArgs e)
        {
            this.radWaitingBar1.AssociatedControl = this.dGVOrders;
            this.radWaitingBar1.StartWaiting(); // start waiting process

            bwLoad.RunWorkerAsync();
        }

        private void bwLoad_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Negative indexes are rejected before e.Column and e.Row are used.
        /// </summary>
        private void dGVOrders_CellClick(object sender, GridViewCellEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0)) return;

            try
            {
                // Reagujemy tylko na klik w kolumnie "Choice"
                if (e.Column.Name != "Choice") return;

                var rowInfo = e.Row as GridViewDataRowInfo;
                if (rowInfo == null) return;

                // DataBoundItem is the PricingOffer object from lOffer that this row was bound to.
                var pricing = rowInfo.DataBoundItem as ixraLio.Parcel.Interface.Pricing.PricingOffer;
                if (pricing == null)
                {
                    RadMessageBox.Show(this, "Nie udało się odczytać oferty z wiersza.", "Porównanie cen", MessageBoxButtons.OK, RadMessageIcon.Info);
                    return;
                }

                SelectedOffer = pricing;

                // Setting DialogResult makes ShowDialog return OK, after which the caller reads
                // SelectedOffer.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                evLog.WriteEntry("Błąd przy wyborze oferty. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Błąd);
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes designer components together with the form.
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
        /// AutoGenerateColumns is off, so only the five declared columns appear; the text and
        /// decimal columns bind to offer properties by FieldName, and PriceNet is shown with two
        /// decimals. The form, grid and spinner all use the Windows8 theme name.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewCommandColumn gridViewCommandColumn1 = new Telerik.WinControls.UI.GridViewCommandColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComparePrices));
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.dGVOrders = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // bwLoad
            // 
            this.bwLoad.WorkerReportsProgress = true;
            this.bwLoad.WorkerSupportsCancellation = true;
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwLoad_ProgressChanged);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(215, 170);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            this.radWaitingBar1.TabIndex = 8;
            this.radWaitingBar1.ThemeName = "Windows8";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(150, 100);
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
            // dGVOrders
            // 
            this.dGVOrders.AutoScroll = true;
            this.dGVOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVOrders.Location = new System.Drawing.Point(0, 0);
            this.dGVOrders.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVOrders.MasterTemplate.AllowAddNewRow = false;
            this.dGVOrders.MasterTemplate.AllowCellContextMenu = false;
            this.dGVOrders.MasterTemplate.AllowDeleteRow = false;
            this.dGVOrders.MasterTemplate.AllowDragToGroup = false;
            this.dGVOrders.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVOrders.MasterTemplate.AutoGenerateColumns = false;
            gridViewCommandColumn1.DefaultText = "Wybierz";
            gridViewCommandColumn1.FieldName = "Choice";
            gridViewCommandColumn1.HeaderText = "Wybierz";
            gridViewCommandColumn1.Name = "Choice";
            gridViewCommandColumn1.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            gridViewCommandColumn1.UseDefaultText = true;
            gridViewCommandColumn1.Width = 150;
            gridViewTextBoxColumn1.FieldName = "Currier";
            gridViewTextBoxColumn1.HeaderText = "Spedytor";
            gridViewTextBoxColumn1.Name = "Currier";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 150;
            gridViewTextBoxColumn2.FieldName = "Supplier";
            gridViewTextBoxColumn2.HeaderText = "Dostawca";
            gridViewTextBoxColumn2.Name = "Supplier";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 150;
            gridViewTextBoxColumn3.FieldName = "Name";
            gridViewTextBoxColumn3.HeaderText = "Usługa";
            gridViewTextBoxColumn3.Name = "Name";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 250;
            gridViewDecimalColumn1.FieldName = "PriceNet";
            gridViewDecimalColumn1.FormatString = "{0:F2}";
            gridViewDecimalColumn1.HeaderText = "Cena netto";
            gridViewDecimalColumn1.Name = "PriceNet";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 150;
            this.dGVOrders.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewCommandColumn1,
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewDecimalColumn1});
            this.dGVOrders.MasterTemplate.EnableFiltering = true;
            this.dGVOrders.MasterTemplate.EnableGrouping = false;
            this.dGVOrders.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVOrders.Name = "dGVOrders";
            this.dGVOrders.ShowGroupPanel = false;
            this.dGVOrders.Size = new System.Drawing.Size(984, 441);
            this.dGVOrders.TabIndex = 9;
            this.dGVOrders.ThemeName = "Windows8";
            this.dGVOrders.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dGVOrders_CellClick);
            // 
            // ComparePrices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 441);
            this.Controls.Add(this.dGVOrders);
            this.Controls.Add(this.radWaitingBar1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ComparePrices";
            this.Text = "Porównywanie cen";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.ComparePrices_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Its DoWork, ProgressChanged and RunWorkerCompleted handlers are wired in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        /// <summary>
        /// Spinner shown over the grid from Load until the worker completes.
        /// </summary>
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        /// <summary>
        /// Offer grid; a click in its Choice column selects the result and closes the form.
        /// </summary>
        private Telerik.WinControls.UI.RadGridView dGVOrders;
    }
}
