/*
 * Moves orders between BaseLinker and an ERP in both directions. Orders, receipts and invoices are
 * downloaded and turned into `dok` documents, and ERP documents are sent back as new orders,
 * invoice files, receipts and status changes. Each order is converted by the same sequence of
 * helpers: header, invoice data, base, client and delivery addresses, product lines, then
 * shipping. Pobierz uses that sequence for bulk downloads, and PobierzId uses it for the
 * single-order lookups behind the receipt and invoice downloads. Settings come from Wejscie.Zam,
 * and failures are mostly appended to evLog instead of being thrown.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add;
using static ixraLio.objekty.ShopEngines.BaseLinker.BaseLinkerHelper;
using GetOrders = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetOrders;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.objekty.ShopEngines.BaseLinker;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
using ixraLio.objekty.ShopEngines.BaseLinker.Responses.Set;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Series = ixraLio.Eksport.Interface.Documents.Series;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Wejscie and BaseLinkerConnector are not declared here and come from
    /// BaseLinkerConnectableWithInput; every API request in this class goes through that connector,
    /// and its ErrorMsg is read after a null response.
    /// </summary>
    internal class BaseLinker : BaseLinkerConnectableWithInput, IZamowienia
    {
        #region Wlasnosci

        /// <summary>
        /// Pobierz replaces Wyjscie.ListaZam on each call and puts the converted documents there,
        /// so a caller reads results from here after the call.
        /// </summary>
        public global::ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        /// <summary>
        /// Shared error and info sink: failure paths add an entry with ShopId taken from
        /// Wejscie.IdUstawienia and then return false, null or a partial result instead of
        /// throwing.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// CurrentOrders and ErpOrders are not filled in this class; Check only passes them on to
        /// CheckOrderImplementation, so the caller must set them before Pobierz for the known-order
        /// test to see anything.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Static, so it is shared by every instance; Export requests the storage list only while
        /// this is still null, and a failed request leaves it null to be tried again next time.
        /// </summary>
        private static ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetStoragesList Storages;
        /// <summary>
        /// Category id given to products that ProductId creates; 0 means not yet looked up, so the
        /// category list is requested again on each creation until it yields a first category.
        /// </summary>
        private static int FirstCategories;
        /// <summary>
        /// Static list of shop statuses, loaded once by Export through the status interface; Export
        /// searches it for the status named "Nowe" to use as the default status of new orders.
        /// </summary>
        private static List<ixraLio.Eksport.Interface.Status.ShopStatus> Statuses;
        #endregion

        public BaseLinker()
            : base()
        {
            // All lists start empty and non-null, so evLog.Add and the Check lookups work on a
            // fresh instance without null tests.
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<Eksport.Interface.Documents.ERPOrders>();
        }
        #region Faktury / Paragony

        /// <summary>
        /// Pobranie Serii Dokumentow: do wyboru gdy brakuje w konfiguracji
        /// </summary>
        public List<Series> GetSeries()
        {
            // Builds the list of document series offered for selection; the result is never empty
            // because the fixed first entry is added before any request is made.
            List<Series> series = new List<Series>();

            // Id 0 with empty Documents is the "Nie drukuj" choice; it stays at the head of the
            // list even when the API call fails.
            series.Add(new Series() { Documents = string.Empty, Id = 0, Name = "Nie drukuj" });

            // An exception from the request is logged as an alert, and the list returned then
            // holds the fixed entry plus any series already added.
            try
            {
                getSeries request = new getSeries();
                GetSeries response = BaseLinkerConnector.SendRequest<GetSeries>(request);
                // A null response or a null series collection leaves just the fixed entry and
                // writes no log entry.
                if (response != null && response.series != null)
                {
                    foreach (ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.Series s in response.series)
                    {
                        // API series fields map as type to Documents, id to Id and name to Name.
                        series.Add(new Series() { Documents = s.type, Id = s.id, Name = s.name });
                    }
                }
            }
            catch (Exception ex)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Altert
                });
            }

            return series;
        }

        /// <summary>
        /// Constant capability flags; callers use them to decide whether to call SetReceipt,
        /// SetInvoice or GetInvoice.
        /// </summary>
        public bool IsReceipts() => true;

        public bool IsAddInvoice() => true;

        /// <summary>
        /// Baselinker obsluguje dodatnie faktury do zamowienia
        /// </summary>
        public bool IsInvoice() => true;

        /// <summary>
        /// Runs in two steps: when AddInvoice is set, it first creates the invoice in BaseLinker;
        /// it then uploads the invoice file. Only after a successful upload does it apply the
        /// optional status change and the extra_field_2 update. Each failed step is logged and
        /// returns false.
        /// </summary>
        public bool SetInvoice(ixraLio.Eksport.Interface.Documents.InputInvoice input)
        {
            if (input.AddInvoice)
            {
                // Cleared first so that a failed creation cannot leave an invoice id the caller
                // passed in; on success the id from the response is stored back into input for the
                // file upload below.
                input.invoice_id = 0;
                ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.addInvoice request = new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.addInvoice();
                request.order_id = (int)input.order_id;
                request.series_id = input.SeriesId;
                var response = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.AddInvoiceStatus>(request);
                // Creation counts as successful only when the response carries an invoice_id;
                // otherwise the connector's ErrorMsg and the invoice number are logged and no file
                // is uploaded.
                if (response != null && response.invoice_id.HasValue)
                {
                    input.invoice_id = response.invoice_id.Value;
                }
                else
                {
                    this.evLog.Add(
                       new EventLogHelper()
                       {
                           ErrMsg = string.Format("Nie udało się wystawić faktury w systemie BaseLinker: {0} [{1}]", BaseLinkerConnector.ErrorMsg, input.invoice_number),
                           ShopId = Wejscie.IdUstawienia,
                           StackTrace = string.Empty,
                           Type = EventType.Altert
                       }
                    );
                    return false;
                }
            }


            // When AddInvoice is false, invoice_id comes unchanged from the caller, so the file is
            // attached to an invoice that already exists in BaseLinker.
            ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.addOrderInvoiceFile requestFile = new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.addOrderInvoiceFile();
            requestFile.external_invoice_number = input.invoice_number;
            // The PDF bytes are sent as a data URI with base64 content; with no ContentFile, the
            // file field is left unset and only the number and id are sent.
            if (input.ContentFile != null)
            {
                var file = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                requestFile.file = string.Format("data:application/pdf;base64,{0}", file);
            }
            requestFile.invoice_id = input.invoice_id;

            var responseFile = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.InvoiceStatus>(requestFile);
            // A null response means the connector call itself failed, so ErrorMsg is logged
            // instead of the response's error fields.
            if (responseFile == null)
            {
                this.evLog.Add(
                    new EventLogHelper()
                    {
                        ErrMsg = string.Format("Nie udało się przesłać plików zawierających fakturę na serwer po stronie systemu BaseLinker: {0} [{1}]", BaseLinkerConnector.ErrorMsg, input.invoice_number),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Altert
                    }
                );
                return false;
            }
            // Compared case-insensitively with "success"; any other status logs the response's
            // error_code and error_message together with the invoice number.
            if (responseFile.status.ToLower() == "success".ToLower())
            {
                // The follow-up calls only run when OrderStatus is positive or ChangeField2 is
                // set; their responses are not inspected, and true is returned once the upload
                // succeeded.
                if (input.OrderStatus > 0)
                {
                    var responseSetOrderStatus = BaseLinkerConnector.SendRequest<SetOrderStatus>(
                        new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set.SetOrderStatus()
                        {
                            order_id = (int)input.order_id,
                            status_id = input.OrderStatus
                        });
                }
                // Writes the invoice number into the order's extra_field_2 through the SetField2
                // request.
                if (input.ChangeField2)
                {
                    var resposeField2 = BaseLinkerConnector.SendRequest<SetOrderStatus>(
                    new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set.SetField2()
                    {
                        order_id = (int)input.order_id,
                        extra_field_2 = input.invoice_number
                    });
                }
                return true;
            }
            this.evLog.Add(
                    new EventLogHelper()
                    {
                        ErrMsg = string.Format("Nie udało się przesłać plików zawierających fakturę w systemie BaseLinker: {0} {1} [{2}]", responseFile.error_code, responseFile.error_message, input.invoice_number),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Altert
                    }
                );
            return false;
        }

        /// <summary>
        /// Reports a printed receipt to BaseLinker; the receipt date is sent as a Unix timestamp
        /// made by DateTimeHelper.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            var request = new SetOrderReceipt();
            request.receipt_id = input.receipt_id;
            request.printer_error = input.printer_error;
            request.receipt_nr = input.receipt_nr;
            request.date = DateTimeHelper.DateTimeToUnixTimestamp(input.date);
            // A null response is logged with the connector's ErrorMsg; a non-success status
            // returns false without a log entry.
            var response = BaseLinkerConnector.SendRequest<StatusReceipt>(request);
            if (response == null)
            {
                this.evLog.Add(
                    new EventLogHelper()
                    {
                        ErrMsg = BaseLinkerConnector.ErrorMsg,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Altert
                    }
                );
                return false;
            }
            if (response.status.ToLower() == "success".ToLower())
            {
                // Same follow-up steps as SetInvoice: an optional status change when OrderStatus
                // is positive, then extra_field_2 set to the receipt number when ChangeField2 is
                // set.
                if (input.OrderStatus > 0)
                {
                    var responseSetOrderStatus = BaseLinkerConnector.SendRequest<SetOrderStatus>(
                        new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set.SetOrderStatus()
                        {
                            order_id = (int)input.order_id,
                            status_id = input.OrderStatus
                        });
                }
                if (input.ChangeField2)
                {
                    var resposeField2 = BaseLinkerConnector.SendRequest<SetOrderStatus>(
                    new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set.SetField2()
                    {
                        order_id = (int)input.order_id,
                        extra_field_2 = input.receipt_nr
                    });
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Pobranie faktur serwisu nadrzędnego do systemu ERP które możliwe są do pobrania
        /// </summary>
        public List<Invoice> GetInvoice() => DownloadInvoices();

        /// <summary>
        /// Both getters only delegate to the download methods below, which also build an ERP
        /// document for each entry through PobierzId.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts() => DownloadRecepts();

        /// <summary>
        /// Fetches one order by BaseLinker id and converts it the same way Pobierz does. The raw
        /// order goes to the out parameter, or null when nothing is found, and an empty dok is
        /// returned in that case, so callers test the out value.
        /// </summary>
        private dok PobierzId(int id, out GetOrders.Order _baselinkerOrder)
        {
            // Empty status and date, with no day count, make DownloadOrders send only the order_id
            // filter.
            string dateFrom = string.Empty;
            string dateEnd = string.Empty;

            var orders = DownloadOrders(dateFrom, dateEnd, order_id: id, onlyID: false);

            _baselinkerOrder = orders.FirstOrDefault();

            dok erpDok = new dok();
            // All iterations write into the same erpDok; with an id filter the response normally
            // holds the single matching order.
            foreach (var order in orders)
            {
                try
                {
                    // Replaced with an empty list because the header's Suma and the line builder
                    // iterate over products.
                    if (order.products == null)
                    {
                        order.products = new List<GetOrders.Order.OrderProduct>();
                    }
                    // PlatnoscTransakcja is overwritten for each payment, so the last payment
                    // wins. The suffix "Link do płatności: " is kept only when there is more than
                    // one payment: two payments P1 and P2 give "P2 Link do płatności: ", while one
                    // payment P1 gives "P1 ".
                    if (this.Wejscie.Zam.OrderPaymentsHistory)
                    {
                        var orderPaymentHistory = DownloadHistory(order.order_id);
                        if (orderPaymentHistory.status.ToLower() == "ok")
                        {
                            if (orderPaymentHistory.payments?.Count() > 0)
                            {
                                string UwagaDoPlatnosci = "Link do płatności: ";
                                if (orderPaymentHistory.payments?.Count() == 1)
                                {
                                    UwagaDoPlatnosci = string.Empty;
                                }
                                foreach (var payment in orderPaymentHistory.payments)
                                {
                                    erpDok.PlatnoscTransakcja = string.Format("{0} {1}", payment.external_payment_id, UwagaDoPlatnosci);
                                }
                            }
                        }
                    }



                    // The order of these calls matters. The header sets Id, Numer and Suma, and
                    // invoice data sets F_NIP; the address helpers copy those values. The line
                    // builder adjusts Suma for discounts, and shipping numbering continues from
                    // the returned line count.
                    WypelnijNaglowekDokumentu(erpDok, order, 0);

                    WypelnijDaneFaktury(erpDok, order);

                    DodajAdresPodstawowy(erpDok, order);

                    DodajAdresKlienta(erpDok, order);

                    DodajAdresDostawy(erpDok, order);

                    int lineNumber = DodajLinieZamowienia(erpDok, order.products);

                    DodajKosztyWysylki(erpDok, order, lineNumber);
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = "Identyfi­kator zamówienia: " + order.order_id + "\n" + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Altert
                    });
                    // After a failure the loop stops, and the partly filled erpDok is still
                    // returned along with the out order.
                    break;
                }
            }
            return erpDok;
        }

        #endregion

        #region Przyciski: pobieranie, sprawdzanie


        /// <summary>
        /// Downloads orders with the configured filters and skips orders that are too recent,
        /// already known, or have no products. It converts the rest into Wyjscie.ListaZam.Dokumenty
        /// and always returns true, with conversion errors going to evLog.
        /// </summary>
        public bool Pobierz()
        {
            bool retBool = true;

            // A new collection on every call, so documents from a previous run are dropped.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            Wyjscie.ListaZam.Webserwis = "BASELINKER";

            int? _id = null;
            bool useid = false;

            // A single order is requested only when OneOrder is set and OneOrderID is positive;
            // otherwise the status and date filters apply.
            if (this.Wejscie.Zam.OneOrder)
            {
                if (this.Wejscie.Zam.OneOrderID.HasValue)
                {
                    if (this.Wejscie.Zam.OneOrderID.Value > 0)
                    {
                        _id = this.Wejscie.Zam.OneOrderID;
                        useid = true;
                    }
                }
            }


            // ZamowieniaZPrzed is used as the day count, and useid is passed as onlyID, so in
            // single-order mode the status and date filters are left out of the request.
            var orders = DownloadOrders(this.Wejscie.Zam.Status, this.Wejscie.Zam.Data, this.Wejscie.Zam.ZamowieniaZPrzed, _id, useid);
            foreach (var order in orders)
            {
                // Orders confirmed 5 seconds ago or less are skipped in this run: confirmed 3
                // seconds before now gives a diff of 3 and is not imported, while 6 seconds gives
                // a diff of 6 and is imported.
                var orderConfirmed = DateTimeHelper.UnixTimestampToDateTime(order.date_confirmed);
                var diff = (DateTime.Now - orderConfirmed).TotalSeconds;
                if (diff > 5)
                {
                    // The external order number, the ERP-number check flag, the prefix and the
                    // BaseLinker order_id are passed to Check; the returned Id is later written
                    // into the document as KluczObcy.
                    var checkStatus = Check(order.external_order_id.ToString(), this.Wejscie.Zam.CheckERPNumber, this.Wejscie.Zam.OrderPrefix, order.order_id);
                    // An order is imported when Check returns Id 0, or whenever Zam.Data is
                    // anything other than "X"; known orders are filtered out only when Data is
                    // "X".
                    if (checkStatus.Id == 0 || (this.Wejscie.Zam.Data != "X"))
                    {
                        try
                        {
                            // Orders with a null or empty product list are skipped without a log
                            // entry.
                            if (order.products != null && order.products.Count() > 0)
                            {
                                var erpDok = new dok();

                                if (this.Wejscie.Zam.OrderPaymentsHistory)
                                {
                                    var orderPaymentHistory = DownloadHistory(order.order_id);
                                    if (orderPaymentHistory.status.ToLower() == "ok")
                                    {
                                        if (orderPaymentHistory.payments?.Count() > 0)
                                        {
                                            string UwagaDoPlatnosci = "Link do płatności: ";
                                            if (orderPaymentHistory.payments?.Count() == 1)
                                            {
                                                UwagaDoPlatnosci = string.Empty;
                                            }
                                            foreach (var payment in orderPaymentHistory.payments)
                                            {
                                                erpDok.PlatnoscTransakcja = string.Format("{0} {1}", payment.external_payment_id, UwagaDoPlatnosci);
                                            }
                                        }
                                    }
                                }

                                WypelnijNaglowekDokumentu(erpDok, order, checkStatus.Id);

                                WypelnijDaneFaktury(erpDok, order);

                                DodajAdresPodstawowy(erpDok, order);
                                DodajAdresKlienta(erpDok, order);
                                DodajAdresDostawy(erpDok, order);

                                int lineNumber = DodajLinieZamowienia(erpDok, order.products);

                                DodajKosztyWysylki(erpDok, order, lineNumber);

                                // Only a fully built document is added; an exception leaves the
                                // order out, logs its id, and the loop goes on with the next
                                // order.
                                Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                            }
                        }
                        catch (Exception ex)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Identyfikator zamówienia: " + order.order_id + "\n" + ex.Message,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Altert
                            });
                        }
                    }
                }
            }
            return retBool;
        }


        /// <summary>
        /// Dodaje linię zamówienia
        /// </summary>
        private int DodajLinieZamowienia(dok erpDok, IEnumerable<GetOrders.Order.OrderProduct> orderProducts)
        {
            int lineNumber = 0;
            // Reset so that the value stays 0 when the order has no discount entries.
            erpDok.WartoscPoRabacieBrutto = 0;

            decimal rabatDokumentu = default;
            // any_rabat marks that at least one non-positive price was seen, including a price of
            // exactly 0, which adds nothing to the discount.
            var any_rabat = false;

            foreach (var element in orderProducts)
            {
                if (element.price_brutto > 0)
                {
                    // Line Ids run from 1; a product_id of "-1" marks a service and "#1" a one-off
                    // service; the unit is always "szt.", and VatW is the rate as a fraction, e.g.
                    // 23 becomes 0.23.
                    var line = new dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Produkt = LongHelper.ParseString(element.product_id),
                        Symbol = element.sku,
                        Nazwa = element.name,
                        CenaBrutto = element.price_brutto,
                        CenaZakupu = 0,
                        Ilosc = element.quantity,
                        Vat = 0,
                        VatS = element.tax_rate.ToString(),
                        VatW = element.tax_rate / (decimal)100,
                        JM = 0,
                        Jms = "szt.",
                        CzyUsluga = (element.product_id == "-1" ? true : false),
                        CzyUslugaJednorazowa = element.product_id == "#1" ? true : false,
                        EAN = element.ean
                    };

                    // Net is derived from gross: 123.00 gross at rate 23 gives VatW 0.23 and net
                    // 100.00; with quantity 2, Wartosc is 200.00.
                    line.CenaNetto = line.CenaBrutto / ((decimal)1 + line.VatW);
                    line.Wartosc = line.CenaNetto * line.Ilosc;

                    // A service line without an sku gets the symbol "Usługa" so it is never left
                    // blank.
                    if (line.CzyUsluga)
                    {
                        if (string.IsNullOrEmpty(line.Symbol))
                        {
                            line.Symbol = "Usługa";
                        }
                    }

                    // Non-blank attributes are always stored as a "Cechy produktu" feature, and
                    // are also copied into Opis when Attribut2Description is enabled.
                    if (!string.IsNullOrWhiteSpace(element.attributes))
                    {

                        if (Wejscie.Zam.Attribut2Description)
                        {
                            line.Opis = element.attributes;
                        }
                        line.Cechy.Add(new dok_cecha()
                        {
                            EAN = element.ean,
                            Nazwa = "Cechy produktu",
                            Wartosc = element.attributes,
                            Symbol = element.sku
                        });
                    }

                    erpDok.Linie.Add(line);
                }
                else
                {
                    any_rabat = true;
                    // Negative prices accumulate as a positive amount: two units at -10.00 give
                    // rabatDokumentu 20.00.
                    rabatDokumentu -= ((decimal)element.quantity * element.price_brutto);
                }
            }

            // The header's Suma already includes the negative entries. For a 100.00 product plus
            // two units at -10.00, Suma is 80.00 plus delivery, and that becomes
            // WartoscPoRabacieBrutto. Suma is then raised by 20.00 to 100.00 plus delivery, the
            // total before discount.
            if (any_rabat)
            {
                erpDok.WartoscPoRabacieBrutto = erpDok.Suma;
                erpDok.Suma += rabatDokumentu;
            }

            return lineNumber;
        }

        /// <summary>
        /// Dodaje linię z kosztami wysyłki
        /// </summary>
        private void DodajKosztyWysylki(dok erpDok, GetOrders.Order order, int lineNumber)
        {
            if (order.delivery_price > 0.0m)
            {

                // One group means every product carries the same tax_rate; an empty product list
                // gives no groups, so the fixed 23% branch is taken.
                var groupOffProductsWithTaxMauther = order.products.GroupBy(tax => tax.tax_rate);

                bool onlyOnceTaxInOrder = groupOffProductsWithTaxMauther.Count() == 1;

                decimal? maxVat = null;

                if (order.products.Count > 0)
                {
                    maxVat = order.products.GroupBy(tax => tax.tax_rate).Max(s => s.Key);
                }

                // Example: every product at 8 and delivery 10.80 gives net 10.00, VatW 0.08 and
                // Symbol "Wysyłka 8 %".
                if (Wejscie.Zam.VATDostawa && onlyOnceTaxInOrder && maxVat.HasValue && maxVat.Value < 23)
                {
                    erpDok.Linie.Add(
                        new dok_line()
                        {
                            Id = ++lineNumber,
                            Dokument = erpDok.Id,
                            Nazwa = order.delivery_method,
                            Opis = order.delivery_method,
                            Symbol = string.Format("Wysyłka {0} %", maxVat),
                            CenaNetto = order.delivery_price / ((decimal)1 + maxVat.Value / (decimal)100),
                            CenaBrutto = order.delivery_price,
                            CenaZakupu = 0,
                            Ilosc = 1,
                            CzyUsluga = true,
                            Vat = 0,
                            VatS = string.Format("{0} %", maxVat),
                            VatW = maxVat.Value / (decimal)100,
                            JM = 0,
                            Jms = "szt.",
                        });
                }
                else
                {

                    // Fixed-rate branch: a delivery of 24.60 gives net 20.00 with "23 %" and
                    // Symbol "Dostawa".
                    erpDok.Linie.Add(
                        new dok_line()
                        {
                            Id = ++lineNumber,
                            Dokument = erpDok.Id,
                            Nazwa = order.delivery_method,
                            Opis = order.delivery_method,
                            Symbol = "Dostawa",
                            CenaNetto = order.delivery_price / (decimal)1.23,
                            CenaBrutto = order.delivery_price,
                            CenaZakupu = 0,
                            Ilosc = 1,
                            Vat = 0,
                            VatS = "23 %",
                            VatW = (decimal)0.23,
                            JM = 0,
                            Jms = "szt.",
                        });
                }
            }
        }

        /// <summary>
        /// Dodaje adres dostawy
        /// </summary>
        private void DodajAdresDostawy(dok erpDok, GetOrders.Order order)
        {
            // Splits the delivery name on spaces: "A B C" gives Imie "A" and Nazwisko "B C", while
            // a single word leaves both empty.
            string[] splitedInvoicer = order.delivery_fullname.TrimStart().Split(' ');
            string Imie = string.Empty;
            string Nazwisko = string.Empty;
            if (splitedInvoicer.Length > 1)
            {
                Imie = splitedInvoicer[0].Trim();
                Nazwisko = string.Join(" ", splitedInvoicer.Skip(1)).Trim();
            }

            // Id and Dokument are copied from the header, and NIP from the invoice data, so the
            // header and invoice helpers must run first.
            erpDok.Adresy.Add(new adres()
            {
                Typ = Types.Dostawa,
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = order.delivery_fullname,
                Kraj = order.delivery_country_code,
                Ulica = !string.IsNullOrWhiteSpace(order.delivery_point_address) ? order.delivery_point_address : order.delivery_address,
                Kod = !string.IsNullOrWhiteSpace(order.delivery_point_postcode) ? order.delivery_point_postcode : order.delivery_postcode,
                Miasto = !string.IsNullOrWhiteSpace(order.delivery_point_city) ? order.delivery_point_city : order.delivery_city,
                NIP = erpDok.F_NIP,
                Telefon = order.phone,
                Numer = string.Empty,
                Lokal = string.Empty,
                DeliveryPoint = !string.IsNullOrWhiteSpace(order.delivery_point_address) ? order.delivery_point_name : string.Empty,
                Imie = Imie,
                Nazwisko = Nazwisko,
            });
        }

        /// <summary>
        /// Dodaje dane klienta do zamówienia
        /// </summary>
        private void DodajAdresKlienta(dok erpDok, GetOrders.Order order)
        {
            // The name split uses the invoice name, falling back to the delivery name.
            string[] splitedInvoicer = (string.IsNullOrWhiteSpace(order.invoice_fullname) ? order.delivery_fullname : order.invoice_fullname).TrimStart().Split(' ');
            // The same split as in the delivery address: one word leaves both names empty, and two
            // or more words give the first word and the rest.
            string Imie = string.Empty;
            string Nazwisko = string.Empty;
            if (splitedInvoicer.Length > 1)
            {
                Imie = splitedInvoicer[0].Trim();
                Nazwisko = string.Join(" ", splitedInvoicer.Skip(1)).Trim();
            }

            // The company name is used only when both invoice_company and invoice_nip are present,
            // yet Company is true whenever invoice_company is set, even without a NIP.
            var adres = new adres()
            {
                Typ = Types.Klienta,
                Kraj = order.invoice_country_code,
                Nazwa = string.IsNullOrWhiteSpace(order.invoice_company) || string.IsNullOrWhiteSpace(order.invoice_nip) ? order.invoice_fullname : order.invoice_company,
                Id = erpDok.Id,
                Company = string.IsNullOrWhiteSpace(order.invoice_company) ? false : true,
                Dokument = erpDok.Numer,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = Imie,
                Nazwisko = Nazwisko,
            };


            // The fallbacks fill only what the invoice data left blank: the name comes from
            // delivery_company or else delivery_fullname, and the country from delivery_country.
            if (string.IsNullOrWhiteSpace(adres.Nazwa))
            {
                adres.Nazwa = string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_fullname : order.delivery_company;
            }
            if (string.IsNullOrWhiteSpace(adres.Kraj))
            {
                adres.Kraj = order.delivery_country;
            }
            // The delivery street, postcode and city are used only when all three invoice fields
            // are blank; a partly filled invoice address is kept as it is.
            if (string.IsNullOrWhiteSpace(adres.Miasto) && string.IsNullOrWhiteSpace(adres.Kod) && string.IsNullOrWhiteSpace(adres.Ulica))
            {
                adres.Ulica = order.delivery_address;
                adres.Kod = order.delivery_postcode;
                adres.Miasto = order.delivery_city;
            }

            erpDok.Adresy.Add(adres);

        }

        /// <summary>
        /// Dodaje adres podstawowy
        /// </summary>
        private void DodajAdresPodstawowy(dok erpDok, GetOrders.Order order)
        {
            string[] splitedInvoicer = (string.IsNullOrWhiteSpace(order.invoice_fullname) ? order.delivery_fullname : order.invoice_fullname).TrimStart().Split(' ');
            string Imie = string.Empty;
            string Nazwisko = string.Empty;
            if (splitedInvoicer.Length > 1)
            {
                Imie = splitedInvoicer[0].Trim();
                Nazwisko = string.Join(" ", splitedInvoicer.Skip(1)).Trim();
            }

            erpDok.Adresy.Add(new adres()
            {
                Typ = Types.Podstawowy,
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = string.IsNullOrWhiteSpace(order.invoice_company) ? order.invoice_fullname : order.invoice_company,
                Company = string.IsNullOrWhiteSpace(order.invoice_company) ? false : true,
                Kraj = order.invoice_country_code,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = Imie,
                Nazwisko = Nazwisko,
            });
        }

        /// <summary>
        /// Dodaje dane klienta do zamówienia
        /// </summary>
        private void WypelnijDaneFaktury(dok erpDok, GetOrders.Order order)
        {
            // The delivery company or name is used only when both invoice_company and
            // invoice_fullname are blank; otherwise the company wins over the full name.
            if (string.IsNullOrWhiteSpace(order.invoice_company) && string.IsNullOrWhiteSpace(order.invoice_fullname))
            {
                erpDok.F_Nazwa = string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_fullname : order.delivery_company;
            }
            else
            {
                erpDok.F_Nazwa = string.IsNullOrWhiteSpace(order.invoice_company) ? order.invoice_fullname : order.invoice_company;
            }
            erpDok.F_NIP = order.invoice_nip;
            erpDok.F_Telefon = order.phone;
            erpDok.F_Mail = order.email;

            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = string.Empty;
            // F_KluczObcy is set to the string "0", and the remaining party fields are set to
            // empty strings so that none is left null.
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;

            string full = order.invoice_fullname;
            // Only null or empty triggers the fallback; a whitespace-only name is kept, trims to
            // "", gives Imie "" and leaves Nazwisko untouched.
            if (string.IsNullOrEmpty(full))
            {
                full = order.delivery_fullname;
            }
            // Example: "A B C" gives Imie "A" and Nazwisko "B C"; a single word "A" gives Imie and
            // Nazwisko both "A", and so does "A B A", because the first and last words are equal.
            string[] splited = full.Trim().Split(' ');
            string Imie = splited.FirstOrDefault();
            string lastName = splited.LastOrDefault();
            string Nazwa = string.Join(" ", splited);

            if (Imie != null)
            {
                erpDok.Uzytkownik.Imie = Imie.Trim();
            }
            if (Nazwa != null && Nazwa.Length > 0)
            {
                if (Imie.Trim() == lastName.Trim())
                {
                    erpDok.Uzytkownik.Nazwisko = lastName;
                }
                else
                {
                    erpDok.Uzytkownik.Nazwisko = string.Join(" ", splited.Skip(1)).Trim();
                }
            }
        }

        /// <summary>
        /// Dodaje nagłówek dokumentu
        /// </summary>
        private void WypelnijNaglowekDokumentu(dok erpDok, GetOrders.Order order, int subiektOrderId)
        {
            string _NumerZamowienia = string.Empty;

            bool sourceIsCorrect = false;
            // With AlwaysOrderId and no source list, every order uses its BaseLinker id. With a
            // comma-separated list, only orders whose source matches an entry do, ignoring case
            // and surrounding spaces: " Shop2 " matches "shop1, shop2".
            if (Wejscie.Zam.AlwaysOrderId && string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                sourceIsCorrect = true;
            }
            else if (Wejscie.Zam.AlwaysOrderId && !string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                var tmp = Wejscie.Zam.SelectedOrderSource.Split(',');
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (tmp[i].Trim().ToLower() == order.order_source.Trim().ToLower())
                    {
                        sourceIsCorrect = true;
                        break;
                    }
                }
            }

            // Numer rules: the order_id when the source matched or the external id is blank; then
            // shop_order_id when ShopNumber is set and it exists; otherwise external id "555" with
            // source "shop" gives "555/shop".
            if (sourceIsCorrect || string.IsNullOrWhiteSpace(order.external_order_id))
            {
                _NumerZamowienia = order.order_id.ToString();
            }
            else if (this.Wejscie.Zam.ShopNumber && !string.IsNullOrWhiteSpace(order.shop_order_id))
            {
                _NumerZamowienia = order.shop_order_id;
            }
            else
            {
                _NumerZamowienia = order.external_order_id + "/" + order.order_source;
            }

            erpDok.Id = order.order_id;
            erpDok.KodKreskowy = string.Format("{0}", order.order_id);
            erpDok.Licznik = "BL";
            erpDok.Numer = _NumerZamowienia;
            erpDok.Suffix = order.order_source;
            erpDok.Referencja = string.Empty;
            // Both dates come from date_add, converted from Unix time and formatted with the
            // current culture's default ToString.
            erpDok.DataRz = erpDok.Data = DateTimeHelper.UnixTimestampToDateTime(order.date_add).ToString();
            erpDok.User = erpDok.F_Id = erpDok.Klient = 0;
            erpDok.Platnosc = 0;
            erpDok.PlatnoscTekst = order.payment_method;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;

            erpDok.Host = "ZAMÓWIENIA";

            // Products must be non-null here. Negative discount entries reduce this sum, and
            // DodajLinieZamowienia later corrects it.
            erpDok.Suma = order.delivery_price + order.products.Sum(t => t.price_brutto * t.quantity);
            erpDok.Status = order.order_status_id;
            erpDok.Widok = 1;
            erpDok.SellerId = order.order_source_id;
            erpDok.SellerInfo = order.order_source_info;

            // PobierzId passes 0; Pobierz passes the Id found by Check.
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = order.currency;
            erpDok.Uwaga = order.user_comments;
            erpDok.UwagaHandlowiec = order.admin_comments;
            erpDok.Allegro_nick = order.user_login;

            // want_invoice 1 selects "FV"; every other value, including 0, selects "PA".
            switch (order.want_invoice)
            {
                case 1:
                    erpDok.Dok_Dokument = "FV";
                    break;
                default:
                    erpDok.Dok_Dokument = "PA";
                    break;
            }
            erpDok.Dok_NumerPrzesylki = order.delivery_package_nr;
            erpDok.Dok_Zaplacono = order.payment_done;
            erpDok.Dok_Paczkomat = order.delivery_point_name;
            erpDok.KGO = string.Empty;
            erpDok.Dok_DostawaTekst = order.delivery_method;

            erpDok.NumerTransakcji = order.external_order_id;
            // With OrderSourceId enabled and a positive id, the source reads like "shop [12]";
            // otherwise it is just the source name.
            if (Wejscie.Zam.OrderSourceId && order.order_source_id > 0)
            {
                erpDok.ZrodloDokumentu = string.Format("{0} [{1}]", order.order_source, order.order_source_id);
            }
            else
            {
                erpDok.ZrodloDokumentu = order.order_source;
            }
            erpDok.KosztyDostawy = order.delivery_price;

            erpDok.IdKontaSprzedajacego = order.order_source_id;

            erpDok.PoleDodatkowe1 = order.extra_field_1;
            erpDok.PoleDodatkowe2 = order.extra_field_2;

            // Stored as the text "true" or "false", and only an exact "1" counts as cash on
            // delivery.
            erpDok.CzyDostawaPobranie = order.payment_method_cod == "1" ? "true" : "false";
        }
        #endregion

        #region Pobieranie z sklepu API, BaseLinker

        /// <summary>
        /// Requests the order's payment history without the full history; a null response is logged
        /// as an alert, and null is handed back to the caller.
        /// </summary>
        private ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.OrderPaymentsHistory DownloadHistory(int id)
        {
            var request = new getOrderPaymentsHistory();
            request.order_id = id;
            request.show_full_history = false;

            var response = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.OrderPaymentsHistory>(request);
            if (response == null)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = BaseLinkerConnector.ErrorMsg,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Altert
                });
            }

            return response;
        }

        /// <summary>
        /// Pobranie listy zamówień.
        /// </summary>
        /// <param name="status">Status zamówienia pobierany</param>
        /// <param name="date">Data pobierana</param>
        /// <param name="ileDni">Pobierane od ileDni dni wstecz do chwili obecnej</param>
        private List<GetOrders.Order> DownloadOrders(string status, string date, int? ileDni = null, int? order_id = null, bool onlyID = false)
        {
            var request = new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetOrders();

            if (order_id.HasValue)
            {
                request.order_id = order_id;
            }

            if (!onlyID)
            {
                // The status argument only decides whether to filter; the id actually sent is
                // parsed from Wejscie.Zam.Status, and the value "X" turns the filter off.
                if (!string.IsNullOrWhiteSpace(status) && Wejscie.Zam.Status != "X")
                {
                    request.status_id = IntHelper.ParseString(Wejscie.Zam.Status);
                }

                // A parsable date wins over the day count; ileDni 7 without a date starts from the
                // current time minus 7 days.
                if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out DateTime result))
                {
                    request.date_confirmed_from = DateTimeHelper.DateTimeToUnixTimestamp(result);
                }
                else if (ileDni.HasValue)
                {
                    int val = -1 * ileDni.Value;
                    request.date_confirmed_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(val));
                }
            }

            List<GetOrders.Order> orders = new List<GetOrders.Order>();
            GetOrders response;
            // Runs while a page returns exactly 100 orders. Each next request starts at the page's
            // highest date_confirmed, and orders already collected are skipped by order_id.
            do
            {
                response = BaseLinkerConnector.SendRequest<GetOrders>(request);
                if (response == null)
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = BaseLinkerConnector.ErrorMsg,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Info
                    });
                    // A failed call is logged as Info and ends paging, keeping the orders already
                    // collected.
                    break;
                }
                if (response.orders.Count > 0)
                {
                    var maxConfirmed = response.orders.Max(t => t.date_confirmed);
                    // When the whole page shares the current start time, the cursor is moved one
                    // second forward; otherwise the same page would be requested again. Example:
                    // start 1000, page maximum 1000, next start 1001.
                    if (request.date_confirmed_from == maxConfirmed)
                    {
                        maxConfirmed++;
                    }
                    request.date_confirmed_from = maxConfirmed;
                    orders.AddRange(response.orders.Where(t => !orders.Any(s => t.order_id == s.order_id)));
                }
            } while (response.orders.Count == 100);

            return orders;
        }

        /// <summary>
        /// Fetches receipts to print. Receipts for orders newer than the ZamowieniaZPrzed-day
        /// cutoff are enriched with their full order and dok. Those older than the cutoff are
        /// marked in BaseLinker as printed now, with no status change.
        /// </summary>
        private List<ixraLio.Eksport.Interface.Documents.Order> DownloadRecepts()
        {
            int val = -1 * Wejscie.Zam.ZamowieniaZPrzed;

            var request = new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetReceipts();
            var ret = new List<ixraLio.Eksport.Interface.Documents.Order>();
            var response = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetReceipts>(request);
            // The cutoff is computed after the request: with ZamowieniaZPrzed 3 it is now minus 3
            // days. An order whose date_add equals the cutoff exactly goes into neither loop.
            var date_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(val));
            if (response != null)
            {
                if (response.orders != null && response.orders.Count > 0)
                {
                    foreach (var order in response.orders.Where((a) => a.date_add > date_from).ToList())
                    {
                        GetOrders.Order OrderFull = null;
                        var dokErp = PobierzId(order.order_id, out OrderFull);

                        if (OrderFull != null)
                        {
                            // Receives the converted dok, and the invoice address fields are
                            // copied from the full order onto the receipt entry.
                            order.OrderEmo = dokErp;

                            order.invoice_address = OrderFull.invoice_address;
                            order.invoice_city = OrderFull.invoice_city;
                            order.invoice_company = OrderFull.invoice_company;
                            order.invoice_country = OrderFull.invoice_country;
                            order.invoice_fullname = OrderFull.invoice_fullname;
                            order.invoice_nip = OrderFull.invoice_nip;
                            order.invoice_postcode = OrderFull.invoice_postcode;

                            // Receipt products are matched to order products first by name, then
                            // by sku against the receipt product's name. A match gets unit
                            // "pieces"; an unmatched product is marked as a service with a fixed
                            // sku and unit "szt.". Entries with null products are not returned.
                            if (order.products != null)
                            {
                                foreach (var product in order.products)
                                {
                                    var existProduct = OrderFull.products.Where(a => a.name == product.name).FirstOrDefault();
                                    if (existProduct == null)
                                    {
                                        existProduct = OrderFull.products.Where(a => a.sku == product.name).FirstOrDefault();
                                    }
                                    if (existProduct != null)
                                    {
                                        product.unit = "pieces";
                                    }
                                    else
                                    {
                                        product.sku = "usługa_usługa_usługa";
                                        product.unit = "szt.";
                                    }
                                }

                                ret.Add(order);
                            }

                        }
                        else
                        {
                            // No order came back for this id, so the receipt is logged and left
                            // out of the result.
                            this.evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Nie udało się zaciągnąc informacji o paragonie dla zamówienia _id:{0}", order.order_id.ToString()),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Altert
                            });

                        }
                    }
                    foreach (var order in response.orders.Where((a) => a.date_add<date_from).ToList())
                    {
                        // Older receipts are confirmed through SetReceipt with the current date,
                        // the full receipt number and printer_error false; OrderStatus 0 means the
                        // order's status is left alone.
                        this.SetReceipt(new InputReceipt { date = DateTime.Now, receipt_nr = order.receipt_full_nr, order_id = order.order_id, OrderStatus = 0, printer_error = false, receipt_id = order.receipt_id });
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Lists invoices that have no external number yet and have not been downloaded before, of
        /// the Faktura type only. It attaches the converted order to each, and pages by invoice id.
        /// </summary>
        private List<Invoice> DownloadInvoices()
        {
            int val = -1 * Wejscie.Zam.ZamowieniaZPrzed;

            var request = new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetInvoices();
            DateTime date;
            // Starts from Zam.Data when it parses as a date, otherwise from the current time minus
            // ZamowieniaZPrzed days.
            if (DateTime.TryParse(this.Wejscie.Zam.Data, out date))
            {
                request.date_from = DateTimeHelper.DateTimeToUnixTimestamp(date);
            }
            else
            {
                request.date_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(val));
            }




            List<ixraLio.Eksport.Interface.Documents.Invoice> ret = new List<Invoice>();

            ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetInvoices response;
            int howManyToNextCycle = 0;
            do
            {
                howManyToNextCycle = 0;
                response = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetInvoices>(request);
                if (response == null)
                {
                    this.evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = BaseLinkerConnector.ErrorMsg,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Altert
                    });
                    break;
                }
                if (response.invoices.Count > 0)
                {
                    // The cursor and the page count are both taken before filtering, so paging
                    // follows the raw page: 100 raw invoices ask for the next page even if filters
                    // remove all of them.
                    request.id_from = response.invoices[(response.invoices.Count - 1)].invoice_id;

                    howManyToNextCycle = response.invoices.Count;

                    // Only invoices whose external_invoice_number is exactly the empty string are
                    // kept, along with those not listed in Wejscie.Downloaded and those of type
                    // Faktura.
                    foreach (Invoice d in response.invoices.Where(a => a.external_invoice_number != string.Empty).ToList()) response.invoices.Remove(d);

                    foreach (Invoice d in response.invoices.Where(a => Wejscie.Downloaded.Contains(a.invoice_id)).ToList()) response.invoices.Remove(d);

                    foreach (Invoice d in response.invoices.Where(a => a.type != Constans.Variables.Faktura).ToList()) response.invoices.Remove(d);


                    foreach (var t in response.invoices.Where(a => a.type == Constans.Variables.Faktura))
                    {
                        GetOrders.Order OrderFull = null;
                        // OrderEmo is set even when the order is not found, in which case it is
                        // the empty dok returned by PobierzId.
                        var dokErp = PobierzId(t.order_id, out OrderFull);
                        t.OrderEmo = dokErp;
                        if (OrderFull != null)
                        {
                            if (t.items != null)
                            {
                                foreach (var product in t.items)
                                {
                                    // Invoice items are matched only by sku; matched items get
                                    // unit "pieces", and unmatched ones are marked as a service
                                    // with a fixed sku and unit "szt.".
                                    var existProduct = OrderFull.products.Where(a => a.sku == product.sku).FirstOrDefault();
                                    if (existProduct != null)
                                    {
                                        product.unit = "pieces";
                                    }
                                    else
                                    {
                                        product.sku = "usługa_usługa_usługa";
                                        product.unit = "szt.";
                                    }
                                }
                            }
                        }
                    }

                    // Invoices are compared by order_id with those already collected, so one
                    // invoice per order is kept and the one seen first wins.
                    ret.AddRange(response.invoices.Where(t => !ret.Any(s => t.order_id == s.order_id)));
                }

            } while (howManyToNextCycle == 100);

            return ret;
        }

        /// <summary>
        /// Resolves a BaseLinker product id by sku and ean. After a search error, a duplicate sku
        /// or a missing sku, a positive Id from the search is still used; otherwise a product is
        /// created. Returns 0 when creation fails.
        /// </summary>
        private int ProductId(AddOrder.Product product, decimal netto)
        {
            int ret = 0;

            ProductIdInfo result = BaseLinkerHelper.SearchProductIdBySymbol(BaseLinkerConnector, product.sku, product.ean, false, false);

            if (result.Status == ProductIdInfo.SearchStatus.SEARCH_ERROR || result.Status == ProductIdInfo.SearchStatus.SKU_DUPLICATION || result.Status == ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                // The first category in the API's list is cached in the static field; if the list
                // is empty or the call fails, creation goes ahead with category 0.
                if (FirstCategories == 0)
                {
                    var categories = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetCategories>(new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetCategories());
                    if (categories != null)
                    {
                        var first = categories.categories.FirstOrDefault();
                        if (first != null)
                        {
                            FirstCategories = first.category_id;
                        }
                    }
                }
                // The product is created with no stock, no weight, the line's net price and the
                // truncated tax rate set by Export.
                AddProduct create = new AddProduct()
                {
                    category_id = FirstCategories,
                    description = string.Empty,
                    description_extra1 = string.Empty,
                    description_extra2 = string.Empty,
                    ean = product.ean,
                    man_name = "Podlinker",
                    name = product.name,
                    price_netto = netto,
                    price_wholesale_netto = null,
                    quantity = 0,
                    sku = product.sku,
                    tax_rate = product.tax_rate,
                    weight = 0
                };

                if (result.Id > 0)
                {
                    ret = result.Id;
                }
                else
                {
                    var createProduct = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddProduct>(create);
                    if (createProduct != null)
                    {
                        ret = createProduct.product_id;
                    }
                }
            }
            else
            {
                ret = result.Id;
            }


            return ret;
        }

        /// <summary>
        /// Sends an ERP document to BaseLinker as a new order unless one with the same tag already
        /// exists. Returns true when the order was found or created, false when creation failed or
        /// the action is not Nowy. A null dok fails inside the try and is logged as an alert.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            bool ret = true;
            try
            {
                // Both caches are static and filled on the first export; Statuses is loaded
                // through the separate status interface using this instance's Url.
                if (BaseLinker.Storages == null)
                {
                    BaseLinker.Storages = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetStoragesList>(new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetStoragesList());
                }

                if (BaseLinker.Statuses == null)
                {
                    BaseLinker.Statuses = new ixraLio.Eksport.Interface.Status.BaseLinker()
                    {
                        Wejscie = { Url = this.Wejscie.Url }
                    }.GETstatus();
                }

                DateTime dat = DateTime.Now;
                // If DataRz does not parse, the current time is used.
                if (!DateTime.TryParse(dok.DataRz, out dat)) dat = DateTime.Now;

                bool exist = false;

                // The tag normally goes into extra_field_1; NumberInField "polednie", trimmed and
                // compared case-insensitively, moves it to extra_field_2.
                bool sufix_field = true; //1 pole ext_field1 i 2 pole ext_field2

                if (dok.ExtData != null && !string.IsNullOrEmpty(dok.ExtData.NumberInField) && dok.ExtData.NumberInField.Trim().ToLower() == "polednie")
                {
                    sufix_field = false;
                }

                ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetOrders getOrders = new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetOrders();
                // The duplicate search covers orders from 12 hours before the document date,
                // filtered by the customer's email.
                getOrders.date_from = DateTimeHelper.DateTimeToUnixTimestamp(dat.AddHours(-12));
                getOrders.filter_email = dok.F_Mail;
                GetOrders response = BaseLinkerConnector.SendRequest<GetOrders>(getOrders);
                // The tag is the document Id, or Id and suffix joined by "/": Id 42 with suffix
                // "A" gives "42/A".
                string checkTag = string.Format("{0}", dok.Id);
                if (!string.IsNullOrEmpty(dok.ExtData?.Suffix))
                {
                    checkTag = string.Format("{0}/{1}", dok.Id, dok.ExtData.Suffix);
                }
                if (response != null)
                {
                    foreach (var order in response.orders)
                    {
                        // Each order carrying the tag in the chosen field sets KluczObcy to its
                        // order id; the last match wins, and no new order is created.
                        if ((sufix_field && order.extra_field_1 == checkTag) || (!sufix_field && order.extra_field_2 == checkTag))
                        {
                            dok.KluczObcy = order.order_id.ToString();
                            exist = true;
                        }
                    }

                }

                if (!exist)
                {
                    int order_status = 0;
                    if (BaseLinker.Statuses != null)
                    {
                        // The "Nowe" status id is the default for new orders; without it the
                        // default is 0.
                        var _s = BaseLinker.Statuses.Where(a => a.Name == "Nowe").FirstOrDefault();
                        if (_s != null)
                        {
                            order_status = _s.Id;
                        }
                    }

                    // Adresy must hold at least two entries: index 1 is the invoice address, and
                    // index 2 is the delivery address only when there are exactly three; otherwise
                    // index 1 serves both.
                    var invoice = (bralaVik.web.adres)dok.Adresy[1];

                    bralaVik.web.adres delivery = null;

                    if (dok.Adresy.Count == 3)
                    {
                        delivery = (bralaVik.web.adres)dok.Adresy[2];
                    }
                    else
                    {
                        delivery = (bralaVik.web.adres)dok.Adresy[1];
                    }

                    var products = new List<AddOrder.Product>();

                    decimal rabatDodatni = 0;

                    // The en-US number format makes the decimal separator a dot in delivery_price,
                    // whatever the current culture is.
                    NumberFormatInfo setprecision = new CultureInfo("en-US", false).NumberFormat;
                    setprecision.NumberDecimalDigits = 2;
                    setprecision.NumberGroupSeparator = "";
                    foreach (var line in dok.Linie)
                    {
                        // Lines whose Symbol, after removing "Rabat" and trimming, equals "zawarty
                        // w linii" in any case are not sent as products. Their gross value times
                        // quantity is sent as delivery_price, and a later such line overwrites an
                        // earlier one.
                        if (line.Symbol.Replace("Rabat", String.Empty).Trim().ToLower() != "zawarty w linii")
                        {
                            decimal add = line.CenaBrutto;
                            decimal rabat = 0;

                            // Rabat is read as a percent and taken off the gross price: 200.00
                            // with "10" gives 180.00. An unparsable value counts as 0.
                            decimal.TryParse(line.Rabat, out rabat);
                            if (rabat > 0)
                            {
                                add = line.CenaBrutto * (1m - (rabat / 100));
                            }

                            // Quantity is truncated to an int, the tax rate to a whole percent
                            // (VatW 0.23 gives 23), and the price is sent as float.
                            AddOrder.Product product = new AddOrder.Product()
                            {
                                ean = line.EAN,
                                name = line.Nazwa,
                                quantity = (int)line.Ilosc,
                                sku = line.Symbol,
                                weight = 0,
                                tax_rate = (decimal)(int)(line.VatW * 100),
                                price_brutto = (float)add,
                                product_id = "0",
                                storage = "db",
                                storage_id = 0,
                                variant_id = 0,
                                attributes = this.Wejscie.Zam.Attribut2Description ? line.Opis : string.Empty
                            };
                            // The line's net price is passed so that a product created on the fly
                            // gets it as price_netto.
                            var id = ProductId(product, line.CenaNetto);
                            product.product_id = id.ToString();
                            products.Add(product);
                        }
                        else
                        {
                            rabatDodatni = line.CenaBrutto * line.Ilosc;
                        }
                    }

                    // Addresses are joined as street, number and an optional "/ Lokal": "Main",
                    // "5", "2" gives "Main 5 / 2". When the address is a company or F_NIP is set,
                    // the company field gets Nazwa and the full name becomes Imie plus Nazwisko.
                    AddOrder request = new AddOrder()
                    {
                        admin_comments = string.Empty,
                        currency = dok.Waluta,
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(dat).ToString(),
                        delivery_address = !string.IsNullOrEmpty(delivery.Lokal) ? delivery.Ulica + " " + delivery.Numer + " / " + delivery.Lokal : delivery.Ulica + " " + delivery.Numer,
                        delivery_city = delivery.Miasto,
                        delivery_company = delivery.Company || !string.IsNullOrEmpty(dok.F_NIP) ? delivery.Nazwa : string.Empty,
                        delivery_country_code = delivery.Kraj,
                        delivery_fullname = delivery.Nazwa,
                        delivery_method = dok.Dok_DostawaTekst,
                        delivery_point_address = string.Empty,
                        delivery_point_city = string.Empty,
                        delivery_point_id = dok.Dok_Paczkomat,
                        delivery_point_name = dok.Dok_Paczkomat,
                        delivery_point_postcode = string.Empty,
                        delivery_postcode = delivery.Kod,
                        delivery_price = rabatDodatni.ToString("G29", setprecision),
                        email = dok.F_Mail,
                        extra_field_1 = sufix_field ? checkTag : string.Empty,
                        extra_field_2 = !sufix_field ? checkTag : string.Empty,
                        invoice_address = !string.IsNullOrEmpty(invoice.Lokal) ? invoice.Ulica + " " + invoice.Numer + " / " + invoice.Lokal : invoice.Ulica + " " + invoice.Numer,
                        invoice_city = invoice.Miasto,
                        invoice_company = invoice.Company || !string.IsNullOrEmpty(dok.F_NIP) ? invoice.Nazwa : string.Empty,
                        invoice_country_code = invoice.Kraj,
                        invoice_fullname = invoice.Company || !string.IsNullOrEmpty(dok.F_NIP) ? invoice.Imie + ' ' + invoice.Nazwisko : invoice.Nazwa,
                        invoice_nip = invoice.NIP,
                        invoice_postcode = invoice.Kod,
                        paid = (dok.Dok_Zaplacono != null && dok.Dok_Zaplacono > 0) ? "1" : "0",
                        phone = dok.F_Telefon,
                        user_comments = dok.Uwaga,
                        payment_method = dok.PlatnoscTekst,
                        user_login = dok.F_Mail,
                        want_invoice = invoice.Company ? "1" : "0",
                        payment_method_cod = dok.PlatnoscTekst.ToLower().Contains("za pobraniem") ? true : false,
                        order_status_id = dok.Status <= 0 ? order_status.ToString() : dok.Status.ToString(),
                        products = products.ToArray()
                    };
                    // Only a new document is sent; any other action is logged as an unsupported
                    // update and returns false.
                    if (dok.Action == bralaVik.web.dok.TypAction.Nowy)
                    {
                        ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddOrder response2 = BaseLinkerConnector.SendRequest<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddOrder>(request);
                        if (response2 == null)
                        {
                            this.evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = BaseLinkerConnector.ErrorMsg,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Altert
                            });
                            return false;
                        }
                        else if (response2.status == ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddOrder.Status.success)
                        {
                            // On success the new BaseLinker order id becomes the document's
                            // KluczObcy.
                            dok.KluczObcy = response2.order_id.ToString();
                            return true;
                        }
                        else
                        {
                            this.evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Nie dodano zamówienia do Sklepu BaseLinker, status: {0} {1}", response2.status, BaseLinkerConnector.ErrorMsg),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Altert
                            });
                            return false;
                        }
                    }
                    else
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Aktualizacja zamówień nie istnieje w Sklepie BaseLinker",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.Altert
                        });
                        return false;
                    }
                }
                else
                {
                    return true;
                }

            }
            catch (Exception e)
            {
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Z nieznanego powod błędu API zamówienia nie dodano do Sklepu, błąd: {0}", e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Altert
                });
                ret = false;
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Removal is not supported: every call logs an alert and returns false.
        /// </summary>
        public bool Remove(String doUsuniecia)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Usuwanie zamówień nie istnieje w Sklepie BaseLinker",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Altert
            });

            return false;
        }

        /// <summary>
        /// With an id, the overload that also takes the BaseLinker order id is used; the default
        /// new long?() is null, matching the interface's default.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = new long?())
        {
            if (id.HasValue)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), this.CurrentOrders, this.ErpOrders);
            }
            else
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, this.CurrentOrders, this.ErpOrders);
            }
        }

        /// <summary>
        /// These three members return fixed results: no returns, no order file sending and no PZ
        /// support.
        /// </summary>
        public List<Documents.Invoice> GetReturns()
        {
            return new List<Documents.Invoice>();
        }

        public bool IsSendOrderFile()
        {
            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            return false;
        }
    }
}
