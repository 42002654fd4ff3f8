/*
 * Creates carrier shipments for a batch of orders and records the results. MakeShipping can first
 * split orders that have several packages into one order per package. Then, for every order in
 * input.lOrders, it skips orders that already have a waybill and resolves the delivery address,
 * template and carrier. It checks the connection, sends the parcel, stores waybill rows and
 * labels, prints labels and optional packing lists, and writes scheduled log rows. State is kept
 * on the Order objects themselves (Message, TrackingNumber, IsSent, IsExcludedFromShipping,
 * FlagId), and after the loop those flags decide which orders go to AddToERP or whether the input
 * is passed to ErpQueue.Enqueue. Exceptions inside one order are recorded on that order, while
 * exceptions outside the loop set Error and Msg on the returned box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using Telerik.WinControls.UI;
using static ixraLio.Parcel.Formatki.UniversalControl;
using static ixraLio.Parcel.Shipping;
using bralaVik.Helpers.New;
using ixraLio.Parcel.model;
using calbetro.WSDL;
using ixraLio.formatki;
using ixraLio.objekty;
using Newtonsoft.Json;
using System.Text;
using ixraLio.typlogow;

namespace ixraLio.Parcel.Formatki {
    public partial class Orders_cs : Telerik.WinControls.UI.RadForm {
        /// <summary>
        /// Returns a box whose lOrders holds the processed orders, including split copies and any
        /// orders returned by AddToERP. The Order objects and the list itself are changed in place,
        /// so the caller's input.lOrders reflects the same changes. When an exception escapes the
        /// per-order handling, box.Error and box.Msg are set and box.lOrders is not assigned by
        /// this method.
        /// </summary>
        public static OutputMakeShipping MakeShipping(InuputMakeShipping input, string connStrEmo) {
            OutputMakeShipping box = new OutputMakeShipping();
            try {
                // One context serves all database reads and writes for the whole batch. It is
                // disposed before the ERP hand-off after the loop, so AddToERP and
                // ErpQueue.Enqueue receive only input and connStrEmo, not this context.
                using (ModelPackage context = new ModelPackage(connStrEmo)) {
                    List<AppUser> lUsers = context.AppUsers.ToList();
                    // Splitting runs only when the option is on and package data exists. An order
                    // with N packages becomes N orders, each later shipped with exactly one
                    // package. Example: order 7 with three packages keeps SplitId 0 for itself and
                    // its first package, and gains two clones with SplitId 1 and 2, which pair
                    // with the second and third packages.
                    if (input.SplitMultiParcelIntoSingles && input.ManyPackages != null && input.ManyPackages.Count > 0) {
                        List<UniversalControl.Order> lSplitToAdd = new List<UniversalControl.Order>();
                        // Only order ids that occur more than once among the packages are split.
                        // An order with a single package keeps IsSplit unchanged and is shipped
                        // with that one package.
                        var buff = (from a in input.ManyPackages
                                    group a by a.OrderID into b
                                    where b.Count() > 1
                                    select b.Key).ToList<Int32>();
                        foreach (int orderId in buff) {
                            Int32 iNumber = 0;
                            // A package group whose order id has no entry in lOrders is skipped,
                            // so those packages keep their IsSplit and SplitId values as they
                            // were.
                            UniversalControl.Order orderOrg = input.lOrders.FirstOrDefault((a) => a.Id == orderId);
                            if (orderOrg != null) {
                                // The original order becomes part 0. iNumber is the part index
                                // shared by the order, its clones and the packages, so the n-th
                                // package of the order and the n-th part carry the same SplitId.
                                orderOrg.IsSplit = true;
                                orderOrg.SplitId = iNumber;
                                foreach (PackagePack pack in (from a in input.ManyPackages where a.OrderID == orderId select a).ToList<PackagePack>()) {
                                    // No clone is made for the first package, because the original
                                    // order covers part 0. Clones get IsCOD false, so cash on
                                    // delivery stays only on part 0 and is not charged once per
                                    // package.
                                    if (iNumber > 0) {
                                        UniversalControl.Order orderbuf = Shipping.ShallowClone(orderOrg);
                                        orderbuf.IsCOD = false;
                                        orderbuf.IsSplit = true;
                                        orderbuf.SplitId = iNumber;
                                        lSplitToAdd.Add(orderbuf);
                                    }
                                    // Post-increment: the package takes the current part index,
                                    // and iNumber moves on for the next package of the same order.
                                    pack.SplitId = iNumber++;
                                    pack.IsSplit = true;
                                }
                            }
                        }
                        // Clones are appended only after all split orders are handled. They go to
                        // the end of lOrders, so the shipping loop below reaches them after all
                        // original orders.
                        input.lOrders.AddRange(lSplitToAdd);
                    }
                    // One-based count of orders handled, passed to the progress report at the
                    // bottom of each loop pass.
                    Int32 iOrdersInSet = 1;
                    foreach (UniversalControl.Order item in input.lOrders) {
                        try {
                            // Duplicate guard: an order that already has a waybill row is not
                            // shipped again. For split parts, the first lookup by order id alone
                            // is narrowed by SplitId, so part 1 can still be shipped when only
                            // part 0 already has a waybill.
                            waybill doc = context.Waybills.Where(a => a.DocumentId == item.Id).FirstOrDefault<waybill>();
                            if (doc != null && input.SplitMultiParcelIntoSingles && item.IsSplit) {
                                doc = context.Waybills.Where(a => a.DocumentId == item.Id && a.SplitId == item.SplitId).FirstOrDefault<waybill>();
                            }
                            // The skipped order is marked excluded, which keeps it out of the ERP
                            // step after the loop. The continue also bypasses the progress report
                            // at the bottom of the loop body, so iOrdersInSet does not advance for
                            // this order.
                            if (doc != null) {
                                if (input.UIContext != null) {
                                    input.UIContext.BeginInvoke((Action)delegate() {
                                    });
                                }
                                // A repeat attempt is written to the event log as a warning only
                                // in debug mode.
                                if (input.uDeliveryMain.EnableDebug) {
                                    input.evLog.WriteEntry("Powtórna próba dodania listu do zamówienia " + item.Number + ".", item.Number, EventType.Warning);
                                }
                                item.IsExcludedFromShipping = true;
                                continue;
                            }
                            else {
                                // The tracking number is cleared before any carrier call, so an
                                // order that fails later carries an empty tracking number instead
                                // of an earlier value.
                                item.TrackingNumber = string.Empty;
                                // The order's own delivery address, chosen in the order list.
                                MiejsceDostawy oAddress = input.lDeliveryAddress.Where((a) => a.Id == item.DeliveryAddressId).FirstOrDefault<MiejsceDostawy>();
                                // The steps below are nested: address, then template, then a
                                // working carrier connection, then a successful send. A failure at
                                // any step sets item.Message and writes an error log entry, and
                                // the order stays in lOrders.
                                if (oAddress != null) {
                                    Delivery xTemplate = null;
                                    // A Delivery template already attached to the order takes
                                    // precedence over the stored one. In both branches the
                                    // matching Shipping row, when found, supplies ShippingERP,
                                    // which is later written to the waybill row.
                                    if (item.Delivery != null) {
                                        xTemplate = item.Delivery;
                                        ixraLio.Parcel.model.Shipping xShipping = context.Shippings.Where((a) => a.Id == item.Delivery.delivery_Shipping).FirstOrDefault<ixraLio.Parcel.model.Shipping>();
                                        if (xShipping != null) {
                                            item.ChangeShippingERP = xShipping.ShippingERP;
                                        }
                                    }
                                    else {
                                        // Without an attached template, the stored template is
                                        // looked up by the order's delivery type id together with
                                        // the current setting id IdUstawienia.
                                        xTemplate = context.Deliveries.Where(a => a.delivery_Id == item.DeliveryID && a.delivery_Setting == input.IdUstawienia).FirstOrDefault<Delivery>();
                                        ixraLio.Parcel.model.Shipping xShipping = context.Shippings.Where((a) => a.Id == xTemplate.delivery_Shipping).FirstOrDefault<ixraLio.Parcel.model.Shipping>();
                                        if (xShipping != null) {
                                            item.ChangeShippingERP = xShipping.ShippingERP;
                                        }
                                    }
                                    if (xTemplate != null) {
                                        // This resolves the carrier side for the order. The
                                        // delivery type row supplies Id, SKU, Name and Currier,
                                        // used below. The factory picks the IParcel implementation
                                        // from the delivery type id. The currier name is turned
                                        // into the prefix under which the carrier's credentials
                                        // are stored.
                                        Shipping.DeliveryType checkService = DeliveryTypes(connStrEmo).Where((a) => a.Id == item.DeliveryID).FirstOrDefault<Shipping.DeliveryType>();
                                        IParcel oParcel = Fabryka.WybierzSpedytora(checkService.Id, connStrEmo);
                                        CurrierPrefix enumCurrier = ChooseCurrier(GetCurrierName(checkService.Currier));
                                        // The settings registry is keyed by program name, setting
                                        // id and the template's shipping id, with 0 used when the
                                        // template has none. Credentials are read under the
                                        // carrier prefix, and shipper data under the "Shipper_"
                                        // prefix.
                                        bralaVik.Rejestry.Helpers.Delivery parcelRegistry = new bralaVik.Rejestry.Helpers.Delivery(connStrEmo, input.EmoProgramName, input.IdUstawienia, xTemplate.delivery_Shipping ?? 0);
                                        AuthParcel oPackAuth = parcelRegistry.SetObject<AuthParcel>(enumCurrier.Prefix);
                                        ShipperName shipperData = parcelRegistry.SetObject<ShipperName>("Shipper_");
                                        // The connection is checked before anything is sent. The
                                        // returned OutputParcel can also carry credentials in
                                        // Auth, which are saved back further down.
                                        OutputParcel oOutput = oParcel.CheckConnection(oPackAuth, new ConfigParcel() { ConnStrEmo = connStrEmo, IsDebug = input.uDeliveryMain.EnableDebug });
                                        string sPackSize = string.Empty;
                                        // Package size comes from the package type whose id equals
                                        // the order's delivery type id. Its SKU is sent as
                                        // ServiceSizeType; with no match the size stays empty.
                                        PackageType pack = GetPackageTypes(connStrEmo).Where((a) => a.Id == item.DeliveryID).FirstOrDefault<PackageType>();
                                        if (pack != null && pack.SKU == "Manual") {
                                            sPackSize = pack.SKU;
                                        }
                                        else if (pack != null) {
                                            sPackSize = pack.SKU;
                                        }

                                        // The shipper postal code is sent without hyphens and
                                        // surrounding spaces, so "12-345" becomes "12345".
                                        if (shipperData != null) {
                                            shipperData.postalCode = shipperData.postalCode.Replace("-", string.Empty).Trim();
                                        }
                                        // A failed connection check skips the send entirely and
                                        // goes to the else branch near the end, which reports the
                                        // carrier's message on the order.
                                        if (oOutput.Result) {
                                            // Credentials returned by the check are stored under
                                            // the same prefix they were read from, so a later
                                            // SetObject call with that prefix returns them.
                                            if (oOutput.Auth != null) {
                                                parcelRegistry.SaveObject<AuthParcel>(enumCurrier.Prefix, oOutput.Auth);
                                                parcelRegistry.Save();
                                            }
                                            // Receiver fields below read only the prepared copy of
                                            // the address. E-mail, phone and tax id come from the
                                            // order itself.
                                            MiejsceDostawy PreparedAddress = PrepereAddress(oAddress, input.evLog);
                                            List<Shipping.DeliveryType> lMachineOptions = new List<Shipping.DeliveryType>();
                                            // Additional services are kept in the template as a
                                            // semicolon-separated list of SKUs. Each SKU is
                                            // matched against GetAdditionalServices, and SKUs with
                                            // no match are left out without any message.
                                            if (!string.IsNullOrEmpty(xTemplate.delivery_AddServices)) {
                                                foreach (string addService in xTemplate.delivery_AddServices.Split(new Char[] { ';' })) {
                                                    var buf4 = GetAdditionalServices().Where((a) => a.SKU == addService).FirstOrDefault<Shipping.DeliveryType>();
                                                    if (buf4 != null) {
                                                        lMachineOptions.Add(buf4);
                                                    }
                                                }
                                            }
                                            // The request combines three sources: the template
                                            // (label type, services, default dimensions), the
                                            // delivery type (service SKU and id) and the order
                                            // (amount, currency, COD, insurance, contact data).
                                            InputParcel oPackParcel = new InputParcel() { Addservices = lMachineOptions, ServiceSizeType = sPackSize, Content = item.Description, Comment = "-brak-" };
                                            // A template without a label type sends 0. Null COD
                                            // and insurance flags on the order are sent as false,
                                            // and split clones already carry COD false from the
                                            // split step.
                                            oPackParcel.LabelType = xTemplate.delivery_Label ?? 0;
                                            oPackParcel.ServiceType = checkService.SKU;
                                            oPackParcel.Amount = item.Amount;
                                            oPackParcel.Authorization = oPackAuth;
                                            oPackParcel.COD = item.IsCOD ?? false;
                                            oPackParcel.Insurance = item.IsInsurance ?? false;
                                            oPackParcel.Currency = item.Currency;
                                            oPackParcel.ReplaceCyvanoReference = input.uDeliveryMain.ReplaceCyvanoReference;
                                            oPackParcel.PackSizes = new List<Sizes>();
                                            // Payment in this request is bank transfer to the
                                            // account number held in the shipper settings.
                                            oPackParcel.Payment = new PAYMENTDATA() {
                                                accountNumber = shipperData.AccountNr,
                                                paymentMethod = PayMethod.BANK_TRANSFER
                                            };
                                            // Name, company name and contact person all take the
                                            // prepared address name. Country defaults to "PL" when
                                            // empty, and the receiver counts as a company exactly
                                            // when the order has a non-empty tax id.
                                            oPackParcel.Receiver = new ReceiverAddress() {
                                                name = PreparedAddress.Nazwa,
                                                city = PreparedAddress.Miejscowosc,
                                                addressType = string.Empty,
                                                CompanyName = PreparedAddress.Nazwa,
                                                houseNumber = PreparedAddress.NrDomu,
                                                contactEmail = item.Email,
                                                apartmentNumber = PreparedAddress.NrLokalu,
                                                contactPerson = PreparedAddress.Nazwa,
                                                contactPhone = item.Phone,
                                                country = !string.IsNullOrEmpty(PreparedAddress.Kraj) ? PreparedAddress.Kraj : "PL",
                                                IsCompany = string.IsNullOrEmpty(item.TaxID) ? false : true,
                                                postalCode = PreparedAddress.KodPocztowy,
                                                street = PreparedAddress.Ulica,
                                                isPackstation = false,
                                                isPostfiliale = false,
                                                postnummer = string.Empty,
                                                TaxID = item.TaxID
                                            };
                                            // The reference text is the order number alone, since
                                            // the format string uses only its second argument.
                                            oPackParcel.Reference = String.Format("{1}", item.Id, item.Number);
                                            oPackParcel.ServiceID = checkService.Id;
                                            oPackParcel.DeliveryPoint = item.DeliveryPoint;
                                            oPackParcel.Shipper = shipperData;
                                            // With package data, each package of the order adds
                                            // one Sizes entry; for a split part, only the package
                                            // whose SplitId matches the part is used. Width,
                                            // Height and Length map to SizeX, SizeY and SizeZ.
                                            // Content is overwritten for each package, so the last
                                            // package's description is sent.
                                            if (input.ManyPackages != null && input.ManyPackages.Where((a) => a.OrderID == item.Id).Count() > 0) {
                                                List<PackagePack> lTempPackages = input.ManyPackages.Where((a) => a.OrderID == item.Id).ToList();
                                                if (input.SplitMultiParcelIntoSingles && item.IsSplit) {
                                                    lTempPackages = lTempPackages.Where((a) => a.SplitId == item.SplitId).ToList();
                                                }
                                                foreach (PackagePack SingleParcel in lTempPackages) {
                                                    oPackParcel.Content = SingleParcel.Description;
                                                    oPackParcel.PackSizes.Add(new Sizes() {
                                                        SizeX = SingleParcel.Width,
                                                        SizeY = SingleParcel.Height,
                                                        SizeZ = SingleParcel.Length,
                                                        Weight = SingleParcel.Weight
                                                    });
                                                }
                                            }
                                            else {
                                                // Without package data, one parcel is sent with the
                                                // template's default dimensions and weight, and each
                                                // null value is sent as 0.
                                                oPackParcel.PackSizes.Add(new Sizes() {
                                                    SizeX = xTemplate.delivery_ShipmentWidth ?? 0,
                                                    SizeY = xTemplate.delivery_ShipmentHeight ?? 0,
                                                    SizeZ = xTemplate.delivery_ShipmentDepth ?? 0,
                                                    Weight = xTemplate.delivery_ShipmentWeight ?? 0
                                                });
                                            }
                                            if (!string.IsNullOrEmpty(item.DeliveryPoint)) {
                                                oPackParcel.DeliveryPoint = item.DeliveryPoint;
                                            }
                                            // The full request is written to the event log only in
                                            // debug mode.
                                            if (input.uDeliveryMain.EnableDebug) {
                                                input.evLog.WriteEntry("Dodawania listu do zamówienia " + item.Number + ". JSON : " + Environment.NewLine + " " + ToSafeJson(oPackParcel), item.Number, EventType.Information);
                                            }
                                            // A successful send can return several waybills in
                                            // WallBils, and each one is handled by the loop below.
                                            OutputParcel oResult = oParcel.SendTheParcel(oPackParcel, new ConfigParcel() { ConnStrEmo = connStrEmo, IsDebug = input.uDeliveryMain.EnableDebug });
                                            if (oResult.Result) {
                                                // sTakenIDs collects tracking numbers in the form
                                                // "A, B, ". sErrIDs is the fallback used for
                                                // TrackingNumber when no tracking number came back.
                                                string sTakenIDs = string.Empty;
                                                string sErrIDs = string.Empty;
                                                // A successful result can still carry ErrMsg. It is
                                                // logged as information and does not stop the order.
                                                if (!string.IsNullOrEmpty(oResult.ErrMsg) && input.evLog != null) {
                                                    input.evLog.WriteEntry(string.Format("Problem podczas generowania listu przewozowego. Spedytor: {1} : Opis: {0}", oResult.ErrMsg, checkService.Name), EventType.Information);
                                                }
                                                foreach (WayBill wayBill in oResult.WallBils) {

                                                    // The return package combines the result of
                                                    // Shipping.CreateReturnPackage for this request with
                                                    // the delivery type id, template id and carrier
                                                    // number. It is encrypted by EncryptObject with the
                                                    // tracking number passed in, and stored on the
                                                    // waybill row.
                                                    string returnPackage = ParcelEncryptionHelper.EncryptObject<Shipping.SavePackage>(new SavePackage() { Package = Shipping.CreateReturnPackage(oPackParcel), Id = checkService.Id, Template = xTemplate.delivery_Shipping, Carrier = (int)checkService.Currier }, wayBill.TrackingNumber);
                                                    // The waybill row links the carrier's shipment id
                                                    // and tracking number to the order id and number,
                                                    // and sets LaterAddToERP true on every row. Date
                                                    // falls back to now when the carrier gives no
                                                    // creation time, and State falls back to a fixed
                                                    // text when it gives no status.
                                                    waybill newWayBill = new waybill() {
                                                        AppUserId = input.EmoUserID,
                                                        Carrier = (int)checkService.Currier,
                                                        Date = oResult.Created != null ? oResult.Created : DateTime.Now,
                                                        DocumentId = item.Id,
                                                        Number = wayBill.ShipmentId,//prawidłowy numer listu przewozowego od spedytora
                                                        CurrierOrder = oResult.OrderId,
                                                        Setting = input.IdUstawienia,
                                                        DocumentNumber = item.Number,
                                                        Shipment = checkService.Id,
                                                        Template = xTemplate.delivery_Shipping,
                                                        Label = item.Label,
                                                        TypePrinter = item.TypePrinter,
                                                        State = String.IsNullOrEmpty(oResult.Status) ? "Wygenerowano list" : oResult.Status,
                                                        TrackingNumber = wayBill.TrackingNumber,
                                                        Customer = item.Customer,
                                                        LaterAddToERP = true,
                                                        FlagId = item.ChangeFlag,
                                                        UserId = input.UserID,
                                                        ShippingERP = item.ChangeShippingERP,
                                                        AppVersion = input.EmoAppVersion,
                                                        HostName = HostName(),
                                                        TypeLabel = oPackParcel.LabelType,
                                                        ReturnPackage = returnPackage
                                                    };
                                                    // SplitId is stored only for split parts and left
                                                    // null otherwise. This matches the duplicate lookup
                                                    // at the start of the loop, which filters by SplitId
                                                    // only for split orders.
                                                    newWayBill.SplitId = item.IsSplit ? item.SplitId : (Int32?)null;
                                                    if (!string.IsNullOrEmpty(wayBill.TrackingNumber)) {
                                                        sTakenIDs += string.Format("{0}, ", wayBill.TrackingNumber);
                                                    }
                                                    if (string.IsNullOrEmpty(wayBill.ShipmentId)) {
                                                        sErrIDs += string.Format("{0}, ", wayBill.ShipmentId);
                                                    }
                                                    // The row is inserted before the label is saved,
                                                    // because SaveFile receives newWayBill.Id to
                                                    // identify the stored label.
                                                    context.SingleInsert(newWayBill);
                                                    if (wayBill.Content != null) {
                                                        UniversalControl.SaveFile(input.uDeliveryMain.PathToLabels, wayBill.Content, newWayBill.Id, wayBill.Extension);
                                                    }
                                                    // The printer type starts from the order's
                                                    // TypePrinter and is replaced when the setting has a
                                                    // matching printer row. TypePrint 1 maps to Zebra
                                                    // and 3 to Termical. TypePrint 2 maps to Laser, or
                                                    // to Zebra when the carrier's label type is not
                                                    // LEtykietowa. 0 or any other value gives 0.
                                                    Printer oPrinter = context.Printers.Where((a) => a.Setting == input.IdUstawienia && a.PrintId == item.Printer).FirstOrDefault<Printer>();
                                                    Int32 buf3 = item.TypePrinter;
                                                    if (oPrinter != null) {
                                                        // Only the returned label type is used; the out
                                                        // value is discarded.
                                                        PrintType labelType = GetLabelType(item.Carrier, input.IdUstawienia, item.Printer, connStrEmo, out _);
                                                        switch (oPrinter.TypePrint) {
                                                            case 1:
                                                                buf3 = (Int32)Telerik.WinControls.UI.TypePrinter.Zebra;
                                                                break;
                                                            case 2:
                                                                buf3 = (Int32)Telerik.WinControls.UI.TypePrinter.Laser;
                                                                if (labelType != null && labelType.TypePrint != (Int32)TypePrint.LEtykietowa) {
                                                                    buf3 = (Int32)Telerik.WinControls.UI.TypePrinter.Zebra;
                                                                }
                                                                break;
                                                            case 3:
                                                                buf3 = (Int32)Telerik.WinControls.UI.TypePrinter.Termical;
                                                                break;
                                                            case 0:
                                                            default:
                                                                buf3 = 0;
                                                                break;
                                                        }
                                                    }
                                                    // A label returned with the waybill was already
                                                    // saved above and is printed directly. Otherwise a
                                                    // separate PrintLabel call fetches it using the
                                                    // carrier order id, shipment id, tracking number and
                                                    // label type. A printer name that is empty or "0"
                                                    // means no printing. item.Message is rewritten for
                                                    // each waybill, so the last waybill decides the
                                                    // order's message.
                                                    if (wayBill.Content != null) {
                                                        if (!string.IsNullOrEmpty(item.Printer) && item.Printer != "0") {
                                                            PrintPDF.PrintFile(wayBill.Content, item.Printer, input.evLog, buf3);
                                                            item.Message = string.Format("List:OK. Etykieta:OK. Drukarka:{0}", item.Printer);
                                                        }
                                                        else {
                                                            item.Message = "List:OK. Etykieta:OK. Bez wydruku";
                                                        }
                                                    }
                                                    else {
                                                        IParcel labelParcel = oParcel;
                                                        InputLabel printLabel = new InputLabel() { Authorization = oPackAuth };
                                                        printLabel.OrderId = !string.IsNullOrEmpty(oResult.OrderId) ? oResult.OrderId : string.Empty;
                                                        printLabel.ShipmentId = wayBill.ShipmentId;
                                                        printLabel.TrackingNumber = wayBill.TrackingNumber;
                                                        printLabel.LabelType = xTemplate.delivery_Label ?? 0;
                                                        OutputParcel oLabel = labelParcel.PrintLabel(printLabel, new ConfigParcel() { ConnStrEmo = connStrEmo, IsDebug = input.uDeliveryMain.EnableDebug });
                                                        // A failed label request leaves the waybill row in
                                                        // place; only item.Message reports the label error.
                                                        if (oLabel.Result) {
                                                            if (oLabel.ContentLabel != null) {
                                                                UniversalControl.SaveFile(input.uDeliveryMain.PathToLabels, oLabel.ContentLabel, newWayBill.Id, wayBill.Extension);
                                                            }
                                                            if (!string.IsNullOrEmpty(item.Printer) && item.Printer != "0") {
                                                                PrintPDF.PrintFile(oLabel.ContentLabel, item.Printer, input.evLog, buf3);
                                                                item.Message = string.Format("List:OK. Etykieta:OK. Drukarka:{0}", item.Printer);
                                                            }
                                                            else {
                                                                item.Message = "List:OK. Etykieta:OK. Bez wydruku.";
                                                            }
                                                        }
                                                        else {
                                                            item.Message = "List OK. Błąd przy generowaniu etykiety. Opis: " + oLabel.Message;
                                                        }
                                                    }
                                                }
                                                // The trailing separator is trimmed: "123, 456, "
                                                // becomes "123, 456," after Trim() and "123, 456"
                                                // after Trim(',').
                                                item.TrackingNumber = !string.IsNullOrEmpty(sTakenIDs) ? sTakenIDs.Trim().Trim(',') : sErrIDs.Trim().Trim(',');
                                                // The user name for EmoUserID is copied to the order
                                                // for display; an unknown id leaves EmoUser
                                                // unchanged.
                                                AppUser oUser = context.AppUsers.Where((a) => a.Id == input.EmoUserID).FirstOrDefault<AppUser>();
                                                if (oUser != null) {
                                                    item.EmoUser = oUser.UserName;
                                                }
                                                if (input.uDeliveryMain.EnableDebug) {
                                                    input.evLog.WriteEntry("Dodano list *" + item.TrackingNumber + "* do zamówienia " + item.Number + ". ", item.Number, EventType.Information);
                                                }
                                                // The alert runs later on the UI thread through
                                                // BeginInvoke and reads the order's values when it
                                                // runs. Two or more comma-separated tracking numbers
                                                // switch the text to the plural form.
                                                if (!input.WithOutAlert && input.UIContext != null) {
                                                    input.UIContext.BeginInvoke((Action)delegate() {
                                                        string[] sOrders = !string.IsNullOrEmpty(item.TrackingNumber) ? item.TrackingNumber.Trim().Trim(',').Split(new Char[] { ',' }) : sErrIDs.Trim().Trim(',').Split(new Char[] { ',' });
                                                        if (sOrders.Length < 2) {
                                                            Telerik.WinControls.RadMessageBox.Show("Dodano list " + sTakenIDs + " do zamówienia " + item.Number + " .", "Informacja");
                                                        }
                                                        else {
                                                            Telerik.WinControls.RadMessageBox.Show("Dodano listy " + sTakenIDs + " do zamówienia " + item.Number + " .", "Informacja");
                                                        }
                                                    });
                                                }

                                                // Every successful shipment writes a
                                                // DODANIE_PRZESYLKI_DO_ZAMOWIENIA log row with the
                                                // tracking numbers, regardless of the optional steps
                                                // below.
                                                wyslane wysylane = new wyslane() {
                                                    log_Data = DateTime.Now,
                                                    log_Dokument = item.Id,
                                                    log_Sklep = input.IdUstawienia,
                                                    log_Typ = (int)tWaitingState.DODANIE_PRZESYLKI_DO_ZAMOWIENIA,
                                                    log_ShopStatus = null,
                                                    log_Msg = string.Format("Numer przesyłki:{0}", item.TrackingNumber),
                                                    log_UserId = input.EmoUserID
                                                };
                                                context.SingleInsert(wysylane);
                                                // With CreateDocument set, a scheduled row
                                                // (log_IsScheduled true) requests document creation.
                                                // Its JSON carries the order id and the
                                                // InsertDocument action id for whatever processes
                                                // scheduled rows.
                                                if (input.CreateDocument) {
                                                    wyslane wysylane2 = new wyslane() {
                                                        log_Data = DateTime.Now,
                                                        log_Dokument = item.Id,
                                                        log_Sklep = input.IdUstawienia,
                                                        log_Typ = (int)tWaitingState.INSERT_DOCUMENT_AFTER_SHIPPING,
                                                        log_ShopStatus = null,
                                                        log_Status = string.Empty,
                                                        log_Msg = string.Format("Dodanie zamówienia {0} do kolejki dokumentów.", item.Number),
                                                        log_IsScheduled = true,
                                                        log_UserId = input.EmoUserID,
                                                        log_JSON = JsonConvert.SerializeObject(new JsonScheduled() { OrderID = item.Id, ActionId = StateHelper.GetActionId(OrderState.InsertDocument) })
                                                    };
                                                    context.SingleInsert(wysylane2);
                                                    // The BWS notification passes wysylane2.log_Id, so
                                                    // it must come after that row is inserted. On
                                                    // success an unscheduled DODANIE_DO_KOLEJKI_BSW row
                                                    // records the notification. On failure only the
                                                    // event log gets the message, and the scheduled row
                                                    // stays.
                                                    if (input.IsCheckFileBWS) {
                                                        firma_licencja.BWSConfig configBWS = firma_licencja.GetConfig(input.UserBSW, input.IdUstawienia, connStrEmo);
                                                        if (configBWS != null) {
                                                            string sMsg = string.Empty;
                                                            if (!licencje.SetDocumentsBWS("SetState", configBWS.API, wysylane2.log_Id.ToString(), "Scheduler", ref sMsg)) {
                                                                input.evLog.WriteEntry("Błąd przy wysyłaniu informacji do BWS. Opis: " + sMsg, EventType.Error);
                                                            }
                                                            else {
                                                                wyslane wysylane3 = new wyslane() {
                                                                    log_Data = DateTime.Now,
                                                                    log_Dokument = item.Id,
                                                                    log_Sklep = input.IdUstawienia,
                                                                    log_Typ = (int)tWaitingState.DODANIE_DO_KOLEJKI_BSW,
                                                                    log_ShopStatus = null,
                                                                    log_Status = string.Empty,
                                                                    log_Msg = string.Format("Dodanie zamówienia {0} do kolejki BSW. Kolejka: SetState, Akcja: Scheduler", item.Number),
                                                                    log_IsScheduled = false,
                                                                    log_UserId = input.EmoUserID,
                                                                    log_JSON = string.Empty
                                                                };
                                                                context.SingleInsert(wysylane3);
                                                            }
                                                        }
                                                    }
                                                }

                                                // Deferred ERP update with the BWS check inserts a
                                                // scheduled OrderErpUpdate row and notifies the BWS
                                                // queue, just as for documents above. Without the
                                                // BWS check only an information entry is written,
                                                // and the update is left to the scheduler task named
                                                // in that text.
                                                if (input.uDeliveryMain.LaterAddToERP) {
                                                    if (input.IsCheckFileBWS) {
                                                        wyslane wysylane4 = new wyslane() {
                                                            log_Data = DateTime.Now,
                                                            log_Dokument = item.Id,
                                                            log_Sklep = input.IdUstawienia,
                                                            log_Typ = (int)tWaitingState.DODANIE_DO_ERP,
                                                            log_ShopStatus = null,
                                                            log_Status = string.Empty,
                                                            log_Msg = string.Format("Zamówienie {0} zostało dodane do kolejki aktualizacji statusu i numeru przesyłki w ERP.", item.Number),
                                                            log_IsScheduled = true,
                                                            log_JSON = JsonConvert.SerializeObject(new JsonScheduled() { OrderID = item.Id, ActionId = StateHelper.GetActionId(OrderState.OrderErpUpdate) }),
                                                            log_UserId = input.EmoUserID
                                                        };
                                                        context.SingleInsert(wysylane4);
                                                        firma_licencja.BWSConfig configBWS = firma_licencja.GetConfig(input.UserBSW, input.IdUstawienia, connStrEmo);
                                                        if (configBWS != null) {
                                                            string sMsg = string.Empty;
                                                            if (!licencje.SetDocumentsBWS("SetState", configBWS.API, wysylane4.log_Id.ToString(), "Scheduler", ref sMsg)) {
                                                                input.evLog.WriteEntry("Błąd przy wysyłaniu informacji do BWS. Opis: " + sMsg, EventType.Error);
                                                            }
                                                            else {
                                                                wyslane wysylane5 = new wyslane() {
                                                                    log_Data = DateTime.Now,
                                                                    log_Dokument = item.Id,
                                                                    log_Sklep = input.IdUstawienia,
                                                                    log_Typ = (int)tWaitingState.DODANIE_DO_KOLEJKI_BSW,
                                                                    log_ShopStatus = null,
                                                                    log_Status = string.Empty,
                                                                    log_Msg = string.Format("Dodanie zamówienia {0} do kolejki BSW. Kolejka: SetState, Akcja: Scheduler", item.Number),
                                                                    log_IsScheduled = false,
                                                                    log_UserId = input.EmoUserID,
                                                                    log_JSON = string.Empty
                                                                };
                                                                context.SingleInsert(wysylane5);
                                                            }
                                                        }
                                                    }
                                                    else {
                                                        input.evLog.WriteEntry(String.Format("Zamówienie {0}: zapis do ERP odłożony (opcja \"dodaj do ERP później\"). Flaga i numer przesyłki zostaną ustawione przez zadanie harmonogramu \"-SendShipingInfoToERP\".",
                                                            item.Number), EventLogEntryType.Information);
                                                    }
                                                }
                                                // A packing list is printed only when CreateManualWZ
                                                // is set and a real printer is chosen (not empty and
                                                // not "0"). Printer type 2 gets ZPL built here; any
                                                // other type gets a PDF from CreateZebraPdf.
                                                if (input.CreateManualWZ && item.Printer != "0" && !string.IsNullOrEmpty(item.Printer)) {
                                                    if (!input.WithOutAlert && input.UIContext != null) {
                                                        input.UIContext.BeginInvoke((Action)delegate() {
                                                            Telerik.WinControls.RadMessageBox.Show("Wydruk packing listy do zamówienia " + item.Number + " .", "Informacja");
                                                        });
                                                    }
                                                    if (item.TypePrinter == 2) {
                                                        // In the ZPL, ^XA opens a label and ^XZ closes it,
                                                        // ^FO sets a field origin in dots, and ^A0N sets the
                                                        // font size. ^FD...^FS holds the text, and
                                                        // ^GB700,1,2 draws a 700-dot horizontal rule.
                                                        string zpl = "^XA";
                                                        Int32 curY = 50;    // Startujemy od Y = 50
                                                        Int32 rowH = 40;    // Odstęp Y dla drukarki
                                                        Int32 pageH = 812;  // Twardy limit wysokości naklejki zebra
                                                        Int32 pageW = 960;  // Margines prawy (50pkt z lewej + 910 treści)
                                                        Int32 charW = 110;  // Odstęp dla czcionki size 30
                                                        Int32 charHeight = 30;
                                                        // With the values above, maxChars = (960 - 110) / 30
                                                        // = 850 / 30 = 28 in integer division, so names
                                                        // longer than 28 characters are wrapped.
                                                        Int32 maxChars = (pageW - charW) / charHeight; // za ile znaków przechodzimy do nej linii
                                                        // Header layout: the order number at y 50, a rule at
                                                        // y 90, and the first item starting at y 100.
                                                        zpl += string.Format("^FO50,{0}^A0N,30,30^FD{1}^FS", curY, SimplifyPolish("Zamówienie : " + item.Number));
                                                        curY += rowH;
                                                        zpl += string.Format("^FO50,{0}^GB700,1,2^FS", curY); curY += 10; // Linia oddzielajaca

                                                        // Each item block uses one row for the quantity and
                                                        // first name line, an optional row for the rest of
                                                        // the name, and one row for the SKU in brackets. A
                                                        // rule and 10 extra dots follow.
                                                        foreach (ItemPack productLine in input.lItems.Where(a => a.OrderID == item.Id)) {
                                                            string cleanName = SimplifyPolish(productLine.Name);
                                                            // The quantity is formatted with one decimal place,
                                                            // so 2 becomes "2.0", using the current culture's
                                                            // decimal separator.
                                                            string qtyStr = productLine.Qty.ToString("F1");
                                                            string line1 = cleanName;
                                                            string line2 = null;

                                                            // wykrywanie linii z jedną spacją i ich ewentualne przejście do 2 linijki bo nie zmieszczą się w jednej
                                                            if (cleanName.Length > maxChars) {
                                                                // Example: a 40-character name whose last space at
                                                                // or before index 28 is at index 22 splits into
                                                                // characters 0 to 21 and the rest from index 22,
                                                                // both trimmed. With no space there, or a space only
                                                                // at index 0, the name is cut at 28 characters. The
                                                                // second line is never wrapped again, however long
                                                                // it is.
                                                                int splitIdx = cleanName.LastIndexOf(' ', maxChars); // Szukamy spacji cofając się od limitu
                                                                if (splitIdx <= 0) splitIdx = maxChars; // Lub wymuszamy zostawienie tylu pierwszych znaków
                                                                line1 = cleanName.Substring(0, splitIdx).Trim();
                                                                line2 = cleanName.Substring(splitIdx).Trim();
                                                            }

                                                            // Zliczamy jak dużo czarnego miejsca jest w Box towaru
                                                            int rowsNeeded = 1 + (line2 != null ? 1 : 0) + 1;

                                                            // Page break example: at curY 740 a two-row item
                                                            // needs 740 + 40 × 2 = 820 > 812. The current label
                                                            // is closed with ^XZ, a new one is opened with ^XA,
                                                            // and the item starts at y 50 on it.
                                                            if ((curY + (rowH * rowsNeeded)) > pageH) {
                                                                // Brak miejsca - Urywamy paczkę fizyczną i zaczynamy Następną (XZ ^XA)!
                                                                // To ratuje przed nachodzeniem na granicę rolki.
                                                                zpl += "^XZ^XA";
                                                                curY = 50;
                                                            }
                                                            // The quantity is printed twice, one dot apart
                                                            // horizontally, which makes it bolder on the label.
                                                            zpl += string.Format("^FO50,{0}^A0N,50,50^FD{1}^FS", curY, qtyStr);
                                                            zpl += string.Format("^FO51,{0}^A0N,50,50^FD{1}^FS", curY, qtyStr);
                                                            zpl += string.Format("^FO140,{0}^A0N,30,30^FD{1}^FS", curY, line1);   // Linia towaru
                                                            curY += rowH;
                                                            if (!string.IsNullOrEmpty(line2)) {
                                                                zpl += string.Format("^FO140,{0}^A0N,30,30^FD{1}^FS", curY, line2); // Druga linia jak rowar strasznie wystaje
                                                                curY += rowH;
                                                            }
                                                            zpl += string.Format("^FO140,{0}^A0N,30,30^FD[{1}]^FS", curY, SimplifyPolish(productLine.SKU)); // SKU towaru
                                                            curY += rowH;
                                                            zpl += string.Format("^FO50,{0}^GB700,1,2^FS", curY); curY += 10; // Linia po pozycji
                                                        }
                                                        // The footer is printed only if one more row fits.
                                                        // For its 21-character text, textWidth is 21 × 30 =
                                                        // 630, so x = 50 + (960 - 630) = 380.
                                                        if ((curY + rowH) <= pageH) {
                                                            string description = "Wydruk labels.example";
                                                            charW = 30;
                                                            int textWidth = description.Length * charW;
                                                            int positionX = 50 + (pageW - textWidth);
                                                            zpl += string.Format("^FO{0},{1}^A0N,30,30^FD{2}^FS", positionX, curY, description);
                                                        }
                                                        zpl += "^XZ"; // Koniec ostaniej paczki, aby za drugim razem nie wydrukował białej etykiety
                                                        // The ZPL is sent as UTF-8 bytes to the order's
                                                        // printer with printer type 2. Names and SKUs were
                                                        // already passed through SimplifyPolish.
                                                        PrintPDF.PrintFile(Encoding.UTF8.GetBytes(zpl), item.Printer, input.evLog, item.TypePrinter);
                                                    }
                                                    else {
                                                        // A null PDF result means nothing is printed for
                                                        // this order.
                                                        byte[] pdfContent = CreateZebraPdf(input.lItems.Where(a => a.OrderID == item.Id).ToList(), input.evLog);
                                                        if (pdfContent != null) {
                                                            PrintPDF.PrintFile(pdfContent, item.Printer, input.evLog, item.TypePrinter == 2 ? 1 : item.TypePrinter);
                                                        }
                                                    }
                                                }
                                                // The order's waybill_prepare row, if any, is
                                                // consumed here. With CollectDataAndSuggest its data
                                                // is saved for reuse, and in either case the row is
                                                // deleted afterwards.
                                                waybill_prepare xPacking = context.Waybill_prepares.Where((a) => a.OrderId == item.Id).FirstOrDefault<waybill_prepare>();
                                                if (xPacking != null) {
                                                    if (input.CollectDataAndSuggest) {
                                                        try {
                                                            UniversalControl.Order order = JsonConvert.DeserializeObject<UniversalControl.Order>(xPacking.DeliveryJSON);
                                                            List<PackagePack> package = JsonConvert.DeserializeObject<List<PackagePack>>(xPacking.PackageJSON);
                                                            List<ItemPack> lItems = JsonConvert.DeserializeObject<List<ItemPack>>(xPacking.ItemsJSON);
                                                            // The key is a hash of the order's SKUs, sorted and
                                                            // comma-joined, so items B, A and A, B both give
                                                            // "A,B" and share one record. Repeated SKUs are
                                                            // kept, so A, A differs from A. A later shipment
                                                            // with the same key overwrites the stored delivery
                                                            // and package data.
                                                            List<string> lSkus = lItems.Select(i => i.SKU).OrderBy(sku => sku).ToList();
                                                            string skus = string.Join(",", lSkus);
                                                            string sKToken = objekty.AB.plik.HashString(skus);
                                                            waybill_datacollection collectData = context.Waybill_datacollections.Where(o => o.SK == sKToken).FirstOrDefault();
                                                            if (collectData == null) {
                                                                collectData = new waybill_datacollection() {
                                                                    SK = sKToken,
                                                                    SKUs = skus,
                                                                    AddDate = DateTime.Now,
                                                                    DeliveryJSON = JsonConvert.SerializeObject(order.Delivery),
                                                                    Package = xPacking.Package,
                                                                    PackageId = xPacking.PackageId,
                                                                    PackageJSON = xPacking.PackageJSON
                                                                };
                                                                context.SingleInsert(collectData);
                                                            }
                                                            else {
                                                                collectData.AddDate = DateTime.Now;
                                                                collectData.DeliveryJSON = JsonConvert.SerializeObject(order.Delivery);
                                                                collectData.Package = xPacking.Package;
                                                                collectData.PackageId = xPacking.PackageId;
                                                                collectData.PackageJSON = xPacking.PackageJSON;
                                                                context.SingleUpdate(collectData);
                                                            }
                                                        }
                                                        catch (Exception ex) {
                                                            // Collection errors are logged and swallowed; the
                                                            // prepare row is still deleted and the order still
                                                            // counts as sent.
                                                            input.evLog.WriteEntry("Błąd przy zapisywaniu danych paczek. Opis :" + ex.Message, EventType.SuccessAudit);
                                                        }
                                                    }
                                                    context.SingleDelete(xPacking);
                                                }
                                                // IsSent is set only on this path, after the carrier
                                                // accepted the parcel.
                                                item.IsSent = true;
                                            }
                                            else {
                                                // For a rejected parcel with an error flag
                                                // configured, the order is excluded from the ERP
                                                // step and gets FlagId set. A scheduled
                                                // OrderPackedError row asks for the flag to be
                                                // applied, with the carrier message in both log_Msg
                                                // and the JSON. The flag's name is used when lFlags
                                                // contains it; otherwise only the id.
                                                if (input.uDeliveryMain.FlagError > 0) {
                                                    item.IsExcludedFromShipping = true;
                                                    UniversalControl.Flag flag = input.lFlags.Where((a) => a.Id == input.uDeliveryMain.FlagError).FirstOrDefault();
                                                    string sError = "Flaga: " + input.uDeliveryMain.FlagError;
                                                    if (flag != null) {
                                                        sError = string.Format("Flaga : {0} (Id:{1})  ", flag.Name, flag.Id);
                                                    }
                                                    wyslane wysylane = new wyslane() {
                                                        log_Data = DateTime.Now,
                                                        log_Dokument = item.Id,
                                                        log_Sklep = input.IdUstawienia,
                                                        log_Typ = (int)tWaitingState.ZMIANA_FLAGI_ZAMOWIENIA,
                                                        log_ShopStatus = null,
                                                        log_Status = string.Empty,
                                                        log_Msg = "Błąd przy pakowaniu zamówienia. " + sError + " . Opis: " + oResult.Message,
                                                        log_IsScheduled = true,
                                                        log_JSON = JsonConvert.SerializeObject(new JsonScheduled() { OrderID = item.Id, FlagID = input.uDeliveryMain.FlagError, Msg = "Opis: " + oResult.Message, ActionId = StateHelper.GetActionId(OrderState.OrderPackedError) }),
                                                        log_UserId = input.EmoUserID
                                                    };
                                                    context.SingleInsert(wysylane);
                                                    item.FlagId = input.uDeliveryMain.FlagError;
                                                }
                                                // A message box is shown only when WithOutRaport is
                                                // set and a UI context exists, the same condition
                                                // used by the other error branches below.
                                                if (input.WithOutRaport && input.UIContext != null) {
                                                    input.UIContext.BeginInvoke((Action)delegate() {
                                                        Telerik.WinControls.RadMessageBox.Show("Błąd przy generowaniu listu. Opis :" + oResult.Message, "ERROR");
                                                    });
                                                }
                                                // item.Message uses oResult.Message, while the event
                                                // log entry uses oResult.ErrMsg.
                                                item.Message = "Błąd przy generowaniu listu. Opis: " + oResult.Message;
                                                input.evLog.WriteEntry("Błąd przy generowaniu listu dla zamówienia: " + item.Number + ". " + oResult.ErrMsg + ".", item.Number ?? "", EventType.Error);
                                            }
                                        }
                                        else {
                                            // A connection failure leaves the order unflagged and
                                            // not excluded; only the message and the log entry
                                            // record it.
                                            item.Message = "Błąd przy połączeniu z systemem spedytora. Zamówienie: " + item.Number + ". Opis: " + oOutput.Message;
                                            if (input.WithOutRaport && input.UIContext != null) {
                                                input.UIContext.BeginInvoke((Action)delegate() {
                                                    Telerik.WinControls.RadMessageBox.Show(item.Message, "ERROR");
                                                });
                                            }
                                            input.evLog.WriteEntry(item.Message, item.Number ?? "", EventType.Error);
                                        }
                                    }
                                    else {
                                        item.Message = "Nie znaleziono szablonu.Zamówienie: " + item.Number + ".";
                                        input.evLog.WriteEntry(item.Message, item.Number ?? "", EventType.Error);
                                    }
                                }
                                else {
                                    item.Message = "Nie znaleziono adresu dostawy.Zamówienie: " + item.Number + ".";
                                    input.evLog.WriteEntry(item.Message, item.Number ?? "", EventType.Error);
                                }
                            }
                        }
                        catch (Exception ex) {
                            // An exception for one order is recorded in its Message, and the loop
                            // continues with the next order. Unlike the other error branches,
                            // nothing is written to the event log here.
                            item.Message = "Błąd przy generowaniu listu. Zamówienia: " + item.Number + ". Opis: " + ex.Message;
                            if (input.WithOutRaport && input.UIContext != null) {
                                input.UIContext.BeginInvoke((Action)delegate() {
                                    Telerik.WinControls.RadMessageBox.Show(item.Message, "ERROR");
                                });
                            }
                        }
                        // The value reported is the number of orders handled so far, starting at
                        // 1.
                        input.bw.ReportProgress(iOrdersInSet);
                        iOrdersInSet++;
                    }
                }
                // Immediate ERP update: every order not excluded goes to AddToERP, including
                // orders that failed without an error flag. Those orders are then removed from
                // lOrders and replaced by the orders AddToERP returns. Excluded orders keep their
                // place.
                if (!input.uDeliveryMain.LaterAddToERP && input.lOrders.Where((a) => !a.IsExcludedFromShipping).Count() > 0) {
                    List<UniversalControl.Order> lTemp = AddToERP(input, connStrEmo);
                    foreach (UniversalControl.Order order in input.lOrders.Where((a) => !a.IsExcludedFromShipping).ToList()) {
                        input.lOrders.Remove(order);
                    }
                    foreach (UniversalControl.Order order in lTemp) {
                        input.lOrders.Add(order);
                    }
                }
                // With deferred ERP update the whole input is queued, not only the shipped orders,
                // as long as at least one order is not excluded.
                if (input.uDeliveryMain.LaterAddToERP && input.lOrders.Where((a) => !a.IsExcludedFromShipping).Count() > 0) {
                    ErpQueue.Enqueue(input);
                }
                // Orders whose ProcessingErrors is set have their Message written to the event log
                // as an error.
                foreach (UniversalControl.Order order in input.lOrders.Where((a) => a.ProcessingErrors != null)) {
                    input.evLog.WriteEntry(string.Format("Zamówienie: {0}. {1} ", order.Number, order.Message), EventLogEntryType.Error);
                }
                // The returned list is the same list object as input.lOrders.
                box.lOrders = input.lOrders;
            }
            catch (Exception ex) {
                // Exceptions outside the per-order handling, such as those raised in the split
                // step or the ERP hand-off, are reported on the box instead of being rethrown.
                box.Error = true;
                box.Msg = "Błąd przy eksporcie listów. Opis: " + ex.Message;
                if (input.evLog != null) {
                    input.evLog.WriteEntry(box.Msg, EventLogEntryType.Error);
                }
            }
            return box;
        }
    }
}
