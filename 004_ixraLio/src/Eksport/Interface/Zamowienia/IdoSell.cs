/*
 * Downloads orders from an IdoSell shop through the ixraLio.Eksport.Shops.IdoSell REST connection,
 * turns them into the program's dok order documents, and can send invoice or receipt PDFs and
 * status changes back to the shop. Pobierz, GetInvoice and GetReceipts share one path: open and
 * authorize a connection, fetch raw results with DownloadOrders, then map each result through
 * GetOrderId. Pobierz skips orders that Check reports as already known and collects the rest in
 * Wyjscie.ListaZam. GetInvoice and GetReceipts project the same documents into Invoice or Order
 * objects. Every public method reads its settings from Wejscie, so it must be filled first, and
 * most failures are appended to evLog rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.Script.Serialization;
using ixraLio.Eksport.Shops;
using bralaVik.web;
using bralaVik;
using ixraLio.Eksport.Interface.Documents;
using bralaVik.Helpers;
using ixraLio.Eksport.Interface.Zamowienia.Response.IdoSell;
using ixraLio.Eksport.Interface.Zamowienia.Request.IdoSell;
using Payments = ixraLio.Eksport.Interface.Zamowienia.Response.IdoSell.Pay.Payments;
using bralaVik.Helpers.New;
using ixraLio.Data;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia for this shop type; several members only log a warning or return a
    /// fixed value, so callers learn from the Is* flags which operations apply.
    /// </summary>
    class IdoSell : IZamowienia
    {
        /// <summary>
        /// Input settings read by every method: connection string, idle time, login, shop URL,
        /// settings id, warehouse id and the Zam order options. The constructor leaves it empty, so
        /// it must be filled before any download or upload.
        /// </summary>
        public input Wejscie { set; get; }
        /// <summary>
        /// Pobierz replaces ListaZam with a new list on each call, so documents from an earlier
        /// call are not kept.
        /// </summary>
        public output Wyjscie { set; get; }
        /// <summary>
        /// Log entries gathered by every method; nothing here clears the list, so entries from
        /// several calls pile up until the caller reads them.
        /// </summary>
        public List<EventLogHelper> evLog { set; get; }
        /// <summary>
        /// Orders already known locally; only passed on to CheckOrderImplementation.Check when
        /// deciding whether a downloaded order is new.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { set; get; }
        /// <summary>
        /// ERP-side orders, likewise passed only to CheckOrderImplementation.Check, which can use
        /// them when checkERP is true.
        /// </summary>
        public List<ERPOrders> ErpOrders { set; get; }

        /// <summary>
        /// Creates every property, so methods can add to the lists and read Wejscie without null
        /// checks, even before the caller sets anything.
        /// </summary>
        public IdoSell()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Logs a warning tagged with the settings id and returns an empty list, so callers see no
        /// returns and no exception.
        /// </summary>
        public List<Invoice> GetReturns() {
            evLog.Add(new EventLogHelper() { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.WARNING });
            return new List<Invoice>();
        }
        /// <summary>
        /// Logs a warning and returns false without touching the shop.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.WARNING, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        /// <summary>
        /// False tells callers that no order file is sent for this shop type.
        /// </summary>
        public bool IsSendOrderFile() {
            return false;
        }
        /// <summary>
        /// When an id is given, the overload that also takes the id is used. Pobierz passes the
        /// order serial number as both Number and id.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id.HasValue) {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);

            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }
        /// <summary>
        /// Logs a warning and returns false; the dok argument is not read.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.WARNING, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        /// <summary>
        /// Builds invoice records from orders whose client asked for an invoice, reusing the same
        /// mapping as Pobierz so lines and totals match the imported documents.
        /// </summary>
        public List<Invoice> GetInvoice() {
            // Passed as exchange_rate, so every invoice is built with a rate of 1.
            int currency = 1;
            // Each call opens and authorizes its own connection before DownloadOrders issues any
            // request through it.
            var conn = new ixraLio.Eksport.Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            var result = new List<Invoice>();
            // True makes the search ask only for orders with an invoice request ("y"), unless
            // Zam.AllInvoice turns that filter off.
            var data = DownloadOrders(conn, true);
            foreach (var item in data) {
                var date = item.orderDetails.orderAddDate;
                var OrderId = GetOrderId(item);
                // One Item per document line; tax_rate is the fraction from VatW, e.g. 0.23 for 23
                // percent, not the percent.
                var items = OrderId.Linie.Cast<dok_line>().Select(x => new Item()
                {
                    ean = x.EAN,
                    name = x.Nazwa,
                    price_brutto = x.CenaBrutto,
                    price_netto = x.CenaNetto,
                    quantity = x.Ilosc,
                    sku = x.Symbol,
                    tax_rate = x.VatW,
                    unit = x.Jms
                }).ToArray();
                // GetOrderId stores the net total as text; if it does not parse back,
                // total_price_netto stays 0 while the gross total is still filled.
                decimal SumaNetto = 0;
                decimal.TryParse(OrderId.SumaNetto, out SumaNetto);
                // The add, pay-to and sell dates all hold the order's add date as a Unix
                // timestamp. The order serial number fills invoice_id and order_id, and the shop's
                // orderId fills number. The full name is the billing firm when one is given,
                // otherwise "first last".
                Invoice tmp = new Invoice()
                {
                    OrderEmo = OrderId,
                    correcting_data = false,
                    correcting_items = false,
                    correcting_reason = string.Empty,
                    correcting_to_invoice_id = 0,
                    currency = OrderId.Waluta,
                    date_add = DateTimeHelper.DateTimeToUnixTimestamp(date),
                    date_pay_to = DateTimeHelper.DateTimeToUnixTimestamp(date),
                    date_sell = DateTimeHelper.DateTimeToUnixTimestamp(date),
                    exchange_currency = string.Empty,
                    exchange_date = string.Empty,
                    exchange_info = string.Empty,
                    exchange_rate = currency,
                    external_id = null,
                    external_invoice_number = string.Empty,
                    invoice_address = item.clientResult.clientBillingAddress.clientStreet,
                    invoice_city = item.clientResult.clientBillingAddress.clientCity,
                    invoice_company = item.clientResult.clientBillingAddress.clientFirm,
                    invoice_country = item.clientResult.clientBillingAddress.clientCountryName,
                    invoice_country_code = item.clientResult.clientBillingAddress.clientCountryId,
                    invoice_fullname = !string.IsNullOrEmpty(item.clientResult.clientBillingAddress.clientFirm) ? item.clientResult.clientBillingAddress.clientFirm : string.Format("{0} {1}", item.clientResult.clientBillingAddress.clientFirstName, item.clientResult.clientBillingAddress.clientLastName),
                    invoice_nip = item.clientResult.clientBillingAddress.clientNip,
                    invoice_id = item.orderSerialNumber,
                    invoice_postcode = item.clientResult.clientBillingAddress.clientZipCode,
                    month = date.Month,
                    number = item.orderId,
                    order_id = item.orderSerialNumber,
                    payment = item.orderDetails.payments.orderPaymentType,
                    total_price_brutto = OrderId.Suma,
                    postfix = string.Empty,
                    seller = string.Empty,
                    sub_id = 0,
                    total_price_netto = SumaNetto,
                    type = string.Empty,
                    year = date.Year,
                    ErpId = 0,
                    items = items,
                };
                result.Add(tmp);
            }
            return result;
        }
        /// <summary>
        /// Same flow as GetInvoice, but the false flag limits the search to orders whose client did
        /// not ask for an invoice, unless Zam.AllInvoice is set.
        /// </summary>
        public List<Order> GetReceipts() {
            var conn = new ixraLio.Eksport.Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            var result = new List<Order>();
            var data = DownloadOrders(conn, false);
            foreach (var item in data) {
                var date = item.orderDetails.orderAddDate;
                var OrderId = GetOrderId(item);
                // Products carry only the gross price; the tax rate is again the fraction from
                // VatW.
                var products = OrderId.Linie.Cast<dok_line>().Select(x => new Product() { 
                     ean = x.EAN,
                     name = x.Nazwa,
                     price_brutto = x.CenaBrutto,
                     quantity = x.Ilosc,
                     sku = x.Symbol,
                     tax_rate = x.VatW,
                     unit = x.Jms,
                }).ToArray();
                decimal SumaNetto = 0;
                decimal.TryParse(OrderId.SumaNetto, out SumaNetto);
                // Unlike the invoice mapping, invoice_country here takes the country id. The
                // shop's orderId becomes the full receipt number and the serial number becomes
                // receipt_id.
                Order tmp = new Order()
                {
                    OrderEmo = OrderId,
                    date_add = DateTimeHelper.DateTimeToUnixTimestamp(date),
                    ErpId = null,
                    invoice_address = item.clientResult.clientBillingAddress.clientStreet,
                    invoice_city = item.clientResult.clientBillingAddress.clientCity,
                    invoice_company = item.clientResult.clientBillingAddress.clientFirm,
                    invoice_country = item.clientResult.clientBillingAddress.clientCountryId,
                    invoice_fullname = !string.IsNullOrEmpty(item.clientResult.clientBillingAddress.clientFirm) ? item.clientResult.clientBillingAddress.clientFirm : string.Format("{0} {1}", item.clientResult.clientBillingAddress.clientFirstName, item.clientResult.clientBillingAddress.clientLastName),
                    invoice_nip = item.clientResult.clientBillingAddress.clientNip,
                    invoice_postcode = item.clientResult.clientBillingAddress.clientZipCode,
                    nip = item.clientResult.clientBillingAddress.clientNip,
                    order_id = item.orderSerialNumber,
                    payment_method = item.orderDetails.payments.orderPaymentType,
                    receipt_full_nr = item.orderId,
                    receipt_id = item.orderSerialNumber,
                    products = products
                };
                result.Add(tmp);
            }
            return result;
        }
        /// <summary>
        /// Returns a single fixed series with Id 0 and no request to the shop.
        /// </summary>
        public List<Series> GetSeries() {
            return new List<Series>() { new Series() { 
                Id = 0,
                Name = "Seria główna"
            } };
        }
        
        /// <summary>
        /// These three flags return false, so callers treat this shop type as not taking invoices
        /// or receipts through those checks.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
        }
        public bool IsInvoice() {
            return false;
        }
        public bool IsReceipts() {
            return false;
        }
        /// <summary>
        /// Fetches one payment record by its payment number with a GET on payments/payments,
        /// sourceType=order; Pobierz builds that number.
        /// </summary>
        private Payments GetPayments(ixraLio.Eksport.Shops.IdoSell conn, string paymentsNumber) {
            var uri = String.Format("payments/payments?sourceType=order&paymentNumber={0}", paymentsNumber);
            return conn.DoRequest<Payments>(uri, SendHelperREST.TypeREST.GET);
        }
        /// <summary>
        /// Main import: downloads orders with no invoice filter, keeps the new ones (or all of them
        /// when a start date is set), maps them and adds them to Wyjscie.ListaZam. Returns true
        /// when no exception was thrown, even if nothing was found.
        /// </summary>
        public bool Pobierz()
        {
            bool ret = false;
            // The list is reset before the try, so after a failure the caller sees an empty list
            // or only the documents added before the exception.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            // Connection setup runs outside the try, so an exception from creating or authorizing
            // it reaches the caller instead of being logged.
            var conn = new ixraLio.Eksport.Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            try
            {
                // No invoice flag means orders are fetched whether or not the client asked for an
                // invoice.
                var data = DownloadOrders(conn);
                if (data != null)
                {
                    foreach (var item in data)
                    {
                        // The serial number is used both as the order number to look up and as the
                        // id for the id-aware check.
                        var check = Check(item.orderSerialNumber.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, (long)item.orderSerialNumber);
                        // An order is taken when Check finds no match (Id 0). When Zam.Data holds
                        // a start date other than "0", every downloaded order is taken, known or
                        // not.
                        if (check.Id == 0 || (!string.IsNullOrWhiteSpace(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                        {
                            var NumId = GetOrderId(item);

                            if (Wejscie.Zam.OrderPaymentsHistory)
                            {
                                // Payment numbers are "serial-count". Serial 1234 with two
                                // prepaids gives "1234-2"; with prepaids null it gives "1234-1";
                                // with an empty prepaids array the count is 0, giving "1234-0".
                                int PrepaidsCount = 1;
                                if (item.orderDetails != null && item.orderDetails.prepaids != null)
                                {
                                    PrepaidsCount = item.orderDetails.prepaids.Count();
                                }
                                string paymentsNumber = string.Format("{0}-{1}", item.orderSerialNumber.ToString(), PrepaidsCount);
                                // This extra request per order is made only when
                                // Zam.OrderPaymentsHistory is on; a null response or result, or an
                                // empty external id, leaves PlatnoscTransakcja as GetOrderId set
                                // it.
                                var payment = GetPayments(conn, paymentsNumber);
                                if (payment != null)
                                {
                                    if (payment.result != null)
                                    {
                                        if (!string.IsNullOrEmpty(payment.result.externalPaymentId))
                                        {
                                            NumId.PlatnoscTransakcja = payment.result.externalPaymentId;
                                        }
                                    }
                                }
                            }

                            // For an order already known, the id found by Check is kept as the
                            // foreign key, so the caller can link the re-downloaded document to
                            // the existing record.
                            if (check.Id > 0) {
                                NumId.KluczObcy = check.Id.ToString();
                            }
                            Wyjscie.ListaZam.Dokumenty.Add(NumId);
                        }
                    }
                }
                ret = true;
            }
            catch (Exception ex)
            {
                // Any exception while downloading or mapping is logged with its stack trace and
                // Pobierz returns false.
                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Exception });
            }
            return ret;
        }

        /// <summary>
        /// Maps one shop order result to a dok with header, customer, addresses, payment and
        /// delivery data, product lines, an optional delivery-cost line and totals computed from
        /// those lines.
        /// </summary>
        dok GetOrderId(Result o)
        {
            var check = Check(o.orderSerialNumber.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
            var tmp = new dok();
            string name = string.Empty;
            string surname = string.Empty;
            // The shop's order serial number becomes the document id; it is also written as
            // Dokument and Id on every address and as Dokument on every product line.
            tmp.Id = o.orderSerialNumber;
            // Dates are written as text such as "2023-05-01 14:30:00"; the order add date fills
            // both Data and DataRz.
            tmp.Data = o.orderDetails.orderAddDate.ToString("yyyy-MM-dd HH:mm:ss");
            // With Zam.Status "0" the document status is left at its default; any other value is
            // parsed and applied to every imported order.
            if (Wejscie.Zam.Status != "0")
            {
                tmp.Status = IntHelper.ParseString(Wejscie.Zam.Status);
            }
            tmp.Allegro_nick = !string.IsNullOrEmpty(o.orderDetails.auctionInfo?.auctionClientLogin) ? o.orderDetails.auctionInfo?.auctionClientLogin : string.Empty;
            // The document type is "faktura" only when clientRequestInvoice is exactly "y";
            // anything else, including null, gives "paragon".
            tmp.Dok_Dokument = o.orderDetails.clientRequestInvoice == "y" ? "faktura" : "paragon";
            tmp.DataRz = o.orderDetails.orderAddDate.ToString("yyyy-MM-dd HH:mm:ss");
            // The client's note comes first. A courier note is added on a new line after "Notatka
            // dla kuriera:", so both survive in one field.
            tmp.Uwaga = o.orderDetails.clientNoteToOrder;
            if (!string.IsNullOrEmpty(o.orderDetails.clientNoteToCourier))
            {
                tmp.Uwaga += $"{Environment.NewLine}Notatka dla kuriera: {o.orderDetails.clientNoteToCourier}";
            }
            // An order from an external source keeps that source's id as its number; otherwise the
            // serial number is used.
            if (!string.IsNullOrWhiteSpace(o.orderDetails?.orderSourceResults?.orderSourceDetails?.orderExternalId))
            {
                tmp.Numer = o.orderDetails.orderSourceResults.orderSourceDetails.orderExternalId;
            }
            else
            {
                tmp.Numer = o.orderSerialNumber.ToString();
            }
            tmp.UwagaHandlowiec = o.orderDetails.orderNote;
            tmp.Waluta = o.orderDetails.payments.orderCurrency.currencyId;
            // Both totals are only provisional here: they are overwritten at the end with sums
            // computed from the document lines.
            tmp.SumaNetto = o.orderDetails.payments.orderCurrency.orderCurrencyValue.ToString();
            tmp.Suma = (decimal)o.orderDetails.payments.orderCurrency.orderCurrencyValue.Value;
            tmp.F_Mail = o.clientResult.clientAccount.clientEmail;
            tmp.F_NIP = o.clientResult.clientBillingAddress.clientNip;
            // Nulls become empty strings so the "name surname" joins below never contain the text
            // of a null.
            name = o.clientResult.clientBillingAddress.clientFirstName ?? string.Empty;
            surname = o.clientResult.clientBillingAddress.clientLastName ?? string.Empty;

            // The delivery address names are used only when both billing names are blank and a
            // delivery address exists.
            if (string.IsNullOrWhiteSpace(name) && string.IsNullOrWhiteSpace(surname))
            {
                if (o.clientResult.clientDeliveryAddress != null)
                {
                    name = o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName ?? string.Empty;
                    surname = o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName ?? string.Empty;
                }
            }

            // With a tax number the buyer name is the billing firm, or empty when no firm is
            // given; without one it is "name surname" trimmed, e.g. "Anna " becomes "Anna".
            tmp.F_Nazwa = !string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientNip)
                ? string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientFirm)
                    ? string.Empty
                    : o.clientResult.clientBillingAddress.clientFirm
                : $"{name} {surname}".Trim();

            // A missing client id becomes 0; the login is the client's e-mail.
            tmp.Uzytkownik = new usr
            {
                Id = o.clientResult.clientAccount.clientId.GetValueOrDefault(),
                Imie = name,
                Nazwisko = surname,
                User = o.clientResult.clientAccount.clientEmail
            };
            // A pickup point is copied only when its id is not blank; its name goes to
            // PunktOdbioruNazwa.
            if (o.clientResult.clientPickupPointAddress != null)
            {
                if (!string.IsNullOrWhiteSpace(o.clientResult.clientPickupPointAddress?.pickupPointId))
                {
                    tmp.Dok_Paczkomat = o.clientResult.clientPickupPointAddress.pickupPointId;
                    tmp.PunktOdbioruNazwa = o.clientResult.clientPickupPointAddress.name;
                }
            }
            // Billing phone by default; the delivery branch below may replace it.
            tmp.F_Telefon = o.clientResult.clientBillingAddress.clientPhone1;

            
            // Type "1" billing address: zip, country and city fall back to empty, street and phone
            // are copied as given, and the name follows the same NIP rule as F_Nazwa.
            tmp.Adresy.Add(new adres()
            {
                Dokument = o.orderSerialNumber.ToString(),
                Id = o.orderSerialNumber,
                Imie = name,
                Nazwisko = surname,
                Kod = string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientZipCode) ? string.Empty : o.clientResult.clientBillingAddress.clientZipCode,
                Kraj = string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientCountryId) ? string.Empty : o.clientResult.clientBillingAddress.clientCountryId,
                Miasto = string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientCity) ? string.Empty : o.clientResult.clientBillingAddress.clientCity,
                Lokal = string.Empty,
                Nazwa = string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientNip)
                    ? $"{name} {surname}".Trim()
                    : string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientFirm)
                        ? string.Empty
                        : o.clientResult.clientBillingAddress.clientFirm,
                Numer = string.Empty,
                Telefon = o.clientResult.clientBillingAddress.clientPhone1,
                Ulica = o.clientResult.clientBillingAddress.clientStreet,
                Typ = "1",
                NIP = o.clientResult.clientBillingAddress.clientNip
            });

            // Type "2" copy of the billing address with values made uniform: the country is
            // upper-cased with "PL" when empty, and null zip, city, phone, street and NIP become
            // empty strings.
            tmp.Adresy.Add(new adres()
            {
                Dokument = o.orderSerialNumber.ToString(),
                Id = o.orderSerialNumber,
                Imie = name,
                Nazwisko = surname,
                Kod = o.clientResult.clientBillingAddress.clientZipCode ?? string.Empty,
                Kraj = !string.IsNullOrEmpty(o.clientResult?.clientBillingAddress?.clientCountryId) ? o.clientResult.clientBillingAddress.clientCountryId.ToUpper() : "PL",
                Miasto = o.clientResult.clientBillingAddress.clientCity ?? string.Empty,
                Lokal = string.Empty,
                Nazwa = string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientNip) ?  $"{name} {surname}".Trim() : string.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientFirm)
                                                                                                                    ? string.Empty
                                                                                                                    : o.clientResult.clientBillingAddress.clientFirm,
                Numer = string.Empty,
                Telefon = o.clientResult.clientBillingAddress.clientPhone1 ?? string.Empty,
                Ulica = o.clientResult.clientBillingAddress.clientStreet ?? string.Empty,
                Typ = "2",
                NIP = o.clientResult.clientBillingAddress.clientNip ?? string.Empty
            });
            // A delivery address (Typ "3") is added only when the courier is not "Odbiór osobisty"
            // and the delivery zip code and street are not empty strings; in that case the
            // delivery phone replaces the billing phone on the header. Without a delivery address
            // none is added.
            if (o.orderDetails.dispatch.courierName != "Odbiór osobisty" && o.clientResult.clientDeliveryAddress != null && o.clientResult.clientDeliveryAddress.clientDeliveryAddressZipCode != string.Empty && o.clientResult.clientDeliveryAddress.clientDeliveryAddressStreet != string.Empty)
            {
                tmp.F_Telefon = o.clientResult.clientDeliveryAddress.clientDeliveryAddressPhone1;
                // Type "3" address: the name is the delivery firm if set, else the delivery first
                // and last names trimmed; the country is upper-cased with "PL" as default.
                tmp.Adresy.Add(new adres()
                {
                    Dokument = o.orderSerialNumber.ToString(),
                    Id = o.orderSerialNumber,
                    Imie = string.IsNullOrEmpty(o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName) ? string.Empty : o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName,
                    Nazwisko = string.IsNullOrEmpty(o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName) ? string.Empty : o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName,
                    Kod = o.clientResult.clientDeliveryAddress.clientDeliveryAddressZipCode ?? string.Empty,
                    Kraj = !string.IsNullOrEmpty(o.clientResult?.clientDeliveryAddress?.clientDeliveryAddressCountryId) ? o.clientResult.clientDeliveryAddress.clientDeliveryAddressCountryId.ToUpper() : "PL",
                    Miasto = o.clientResult.clientDeliveryAddress.clientDeliveryAddressCity ?? string.Empty,
                    Lokal = string.Empty,
                    Nazwa = !string.IsNullOrEmpty(o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirm)
                                    ? o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirm
                                    : $"{o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName} {o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName}".Trim(),
                    Numer = string.Empty,
                    Ulica = o.clientResult.clientDeliveryAddress.clientDeliveryAddressStreet ?? string.Empty,
                    Telefon = o.clientResult.clientDeliveryAddress.clientDeliveryAddressPhone1 ?? string.Empty,
                    Typ = "3"
                });
            }
            // Payment days and payment kind are always zeroed; only the payment text and the
            // cash-on-delivery flag vary per order.
            tmp.PlatnoscDni = 0;
            tmp.Platnosc = 0;
            // With prepaids the loop overwrites the text on each pass, so the last prepaid's
            // payment form name is kept.
            if (o.orderDetails.prepaids != null && o.orderDetails.prepaids.Length > 0)
            {
                foreach (var Prepaid in o.orderDetails.prepaids)
                {
                    tmp.PlatnoscTekst = Prepaid.payformName;
                }
            }
            else
            {
                // Without prepaids the shop's payment type code is used; only "cash_on_delivery"
                // marks the order as paid on delivery ("TAK").
                tmp.PlatnoscTekst = o.orderDetails.payments.orderPaymentType;
                if (o.orderDetails.payments.orderPaymentType == "cash_on_delivery")
                {
                    tmp.CzyDostawaPobranie = "TAK";
                }
            }


            // With OrderSourceId on, the source is "name-id", e.g. "allegro-12"; otherwise just
            // the name. Without source details no source is set.
            if (Wejscie.Zam.OrderSourceId && !string.IsNullOrEmpty(o.orderDetails.orderSourceResults?.orderSourceDetails?.orderSourceName))
            {
                tmp.ZrodloDokumentu = $"{o.orderDetails.orderSourceResults.orderSourceDetails.orderSourceName}-{o.orderDetails.orderSourceResults.orderSourceDetails.orderSourceId}";
            }
            else if (!string.IsNullOrEmpty(o.orderDetails.orderSourceResults?.orderSourceDetails?.orderSourceName))
            {
                tmp.ZrodloDokumentu = o.orderDetails.orderSourceResults.orderSourceDetails.orderSourceName;
            }
            // Read without a null check on dispatch, unlike the estimated delivery date below.
            tmp.Dok_DostawaTekst = o.orderDetails.dispatch.courierName;
            // Only prepaids with status "y" count, and each one overwrites the amount, so with
            // paid prepaids of 50 and 30 Dok_Zaplacono ends at 30, not 80. A missing value gives
            // 0.
            if (o.orderDetails.prepaids != null && o.orderDetails.prepaids.Length > 0)
            {
                var data = o.orderDetails.prepaids.Where(a => a.paymentStatus == "y");
                foreach (var item in data)
                {
                    tmp.Dok_Zaplacono = (decimal)item.paymentValue.GetValueOrDefault();
                }
            }
            // A discount code whose value is not "0" becomes text such as "Nr: LATO, kwota:10
            // PLN;", using the currency set above.
            if (o.orderDetails.discountCode != null && o.orderDetails.discountCode.discountCodeValue != "0")
            {
                tmp.Vouchers = string.Format("Nr: {0}, kwota:{1} {2};", o.orderDetails.discountCode.discountCodeName, o.orderDetails.discountCode.discountCodeValue, tmp.Waluta);
            }

            // The estimated delivery date is parsed only when dispatch exists and the text is not
            // blank.
            if (o.orderDetails.dispatch != null && !string.IsNullOrWhiteSpace(o.orderDetails.dispatch.estimatedDeliveryDate))
            {
                tmp.DeliveryDateFrom = DateTimeHelper.ParseString(o.orderDetails.dispatch.estimatedDeliveryDate);
            }
            dok_line dLine = null;
            // Gross and net totals are summed from the lines, including delivery, and replace the
            // provisional totals at the end.
            decimal Suma = 0, SumaNetto = 0;
            foreach (var item in o.orderDetails.productsResults)
            {
                // The VAT percent is rounded to two places: 23 gives VatS "23" and VatW 0.23.
                var vat = System.Math.Round(item.productVat, 2);
                // Quantity is cast to int, so a fraction is dropped. Symbol is the product id when
                // Zam.SymbolToId is set, else the external size code. Opis starts as "Kod: <code>"
                // unless attributes go to the description. Wartosc is net price times quantity.
                dLine = new dok_line()
                {
                    Dokument = o.orderSerialNumber,
                    Produkt = item.productId.Value,
                    Id = item.productId.Value,
                    Ilosc = (int)item.productQuantity,
                    Nazwa = item.productName,
                    Symbol = Wejscie.Zam.SymbolToId ? item.productId.ToString() : item.productSizeCodeExternal,
                    Jms = "szt.",
                    JM = 1,
                    Opis = Wejscie.Zam.Attribut2Description ? string.Empty : string.Format("Kod: {0}", item.productSizeCodeExternal),
                    Waga = item.productWeight,
                    Pomin = false,
                    VatS = vat.ToString(),
                    VatW = vat / 100,
                    CenaNetto = item.productOrderPriceNet,
                    CenaBrutto = item.productOrderPrice,
                    Wartosc = (item.productOrderPriceNet * item.productQuantity)
                };
                // Remarks follow any existing description after ", ", giving e.g. "Kod: A1,
                // Uwagi: gift wrap" with two spaces from the format.
                if (!string.IsNullOrEmpty(item.remarksToProduct))
                {
                    if (!string.IsNullOrEmpty(dLine.Opis))
                    {
                        dLine.Opis += ", ";
                    }
                    dLine.Opis += string.Format(" Uwagi: {0}", item.remarksToProduct);
                }
                // With Zam.Attribut2Description each price parameter is appended with a trailing
                // ", ", e.g. "Kolor : red,blue, Size, "; a parameter without values is written by
                // name only.
                if (Wejscie.Zam.Attribut2Description)
                {
                    if (item.priceFormulaParameters != null && item.priceFormulaParameters.Length > 0)
                    {
                        if (!string.IsNullOrEmpty(dLine.Opis))
                        {
                            dLine.Opis += ", ";
                        }
                        foreach (var sItem in item.priceFormulaParameters)
                        {
                            if (sItem.parameterValues != null && sItem.parameterValues.Length > 0)
                            {
                                dLine.Opis += string.Format("{0} : {1}, ", sItem.parameterName, string.Join(",", sItem.parameterValues.Select(a => a.valueName)));
                            }
                            else
                            {
                                dLine.Opis += string.Format("{0}, ", sItem.parameterName);
                            }
                        }
                    }
                }
                // Totals use the unrounded gross and net prices times quantity.
                Suma += item.productOrderPrice * item.productQuantity;
                SumaNetto += item.productOrderPriceNet * item.productQuantity;
                tmp.Linie.Add(dLine);
            }
            // A delivery line is added only for a positive delivery cost in the order currency.
            if (o.orderDetails.payments.orderCurrency.orderDeliveryCost > 0f)
            {
                // The VAT percent comes from the base-currency block and the cost from the
                // order-currency block. With VAT 23 and cost 12.30 the rate is 0.23 and net is
                // 12.30 / 1.23 = 10.00; these float values are cast to decimal.
                var costDelPercent = o.orderDetails.payments.orderBaseCurrency.orderDeliveryVat / 100f;
                var constDelNetto = o.orderDetails.payments.orderCurrency.orderDeliveryCost / (1 + costDelPercent);
                SumaNetto += (decimal)constDelNetto;
                Suma += (decimal)o.orderDetails.payments.orderCurrency.orderDeliveryCost;

                // The delivery line has product id 0 and quantity 1; its symbol is "0" when
                // Zam.SymbolToId is set, else "Koszty Dostawy", and its description is the courier
                // name.
                dLine = new dok_line()
                {
                    Symbol = Wejscie.Zam.SymbolToId ? "0" : "Koszty Dostawy",
                    Nazwa = "Koszty Dostawy",
                    Opis = o.orderDetails.dispatch.courierName,
                    Wartosc = (decimal)constDelNetto,
                    Ilosc = 1,
                    Produkt = 0,
                    CenaNetto = (decimal)constDelNetto,
                    CenaBrutto = (decimal)o.orderDetails.payments.orderCurrency.orderDeliveryCost,
                    VatS = "23%",
                    Vat = 0,
                    Jms = "szt.",
                    JM = 1,
                    VatW = (decimal)costDelPercent
                };
                tmp.Linie.Add(dLine);
            }
            // Example: two pieces at 12.30 gross and 10.00 net plus delivery 12.30 give Suma
            // 36.90, SumaNetto 30.00 and SumaVat 6.90.
            tmp.SumaNetto = SumaNetto.ToString();
            tmp.Suma = Suma;
            tmp.SumaVat = (Suma - SumaNetto).ToString();
            return tmp;
        }

        /// <summary>
        /// Fetches raw order results from the shop. invoice null means no invoice filter, true asks
        /// for "y" and false for "n". One query mode is chosen from the options and the pages are
        /// collected into one list.
        /// </summary>
        List<Result> DownloadOrders(ixraLio.Eksport.Shops.IdoSell connect, bool? invoice = null)
        {
            var OrderList = new List<Result>();
            // The shop id is looked up on the same connection and is used both as the search
            // filter and in error messages.
            int ShopId = ixraLio.Eksport.Interface.Produkt.IdoSell.GetSklepId(connect, Wejscie.Url);
            SearchOrders jsonRequest = null;
            string uri = string.Empty;
            SendHelperREST.TypeREST typeRest;
            // A single order by serial number, when OneOrder is set and an id is given, takes
            // priority over everything else.
            if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null)
            {
                uri = "orders/orders?ordersSerialNumbers=" + Wejscie.Zam.OneOrderID.ToString();
                typeRest = SendHelperREST.TypeREST.GET;
            }
            else
            {
                // A non-empty id list is sent comma-separated in one GET; OneOrderIDs must not be
                // null here.
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    uri = "orders/orders?ordersSerialNumbers=" + String.Join(",", Wejscie.Zam.OneOrderIDs);
                    typeRest = SendHelperREST.TypeREST.GET;
                }
                else
                {
                    // Otherwise a POST search is built with filters for status, date, shop,
                    // warehouse and invoice request.
                    uri = "orders/orders/search";
                    typeRest = SendHelperREST.TypeREST.POST;
                    jsonRequest = new SearchOrders()
                    {
                        @params = new ixraLio.Eksport.Interface.Zamowienia.Request.IdoSell.Params()
                    };
                    // Pages hold up to 100 results and start at page 0; the loop below relies on
                    // that 100.
                    jsonRequest.@params.resultsLimit = 100;
                    jsonRequest.@params.resultsPage = 0;
                    // A blank status or "0" means no status filter.
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.Status) && Wejscie.Zam.Status != "0")
                    {
                        jsonRequest.@params.ordersStatusesIds = new int[1] {
                            IntHelper.ParseString(Wejscie.Zam.Status)
                        };
                    }
                    string mDate = string.Empty;
                    // A set start date begins just after midnight, e.g. "2023-05-01" becomes
                    // "2023-05-01 00:00:01".
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0")
                    {
                        mDate = Wejscie.Zam.Data + " 00:00:01";
                    }
                    else
                    {
                        // Otherwise the start is now minus ZamowieniaZPrzed days, e.g. 3 gives the
                        // current time three days back, filtered on the order add date.
                        mDate = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now.AddDays(-1 * Wejscie.Zam.ZamowieniaZPrzed));
                    }
                    jsonRequest.@params.ordersRange = new Ordersrange()
                    {
                        ordersDateRange = new Ordersdaterange()
                        {
                            ordersDateType = "add",
                            ordersDateBegin = mDate
                        }
                    };
                    // Limits the search to this shop's id.
                    jsonRequest.@params.orderSource = new Ordersource()
                    {
                        shopsIds = new int[1]
                     {
                            ShopId
                     }
                    };
                    // A warehouse filter is added only for a positive warehouse id.
                    if (Wejscie.MagazynId > 0L)
                    {
                        jsonRequest.@params.stocks = new Stock[1]
                        {
                            new Stock()
                            {
                                stockId = (int)Wejscie.MagazynId
                            }
                        };
                    }
                    // Zam.AllInvoice drops the invoice filter even when GetInvoice or GetReceipts
                    // asks for one.
                    if (invoice != null && !Wejscie.Zam.AllInvoice)
                    {
                        if (invoice.Value)
                        {
                            jsonRequest.@params.clientRequestInvoice = "y";
                        }
                        else
                        {
                            jsonRequest.@params.clientRequestInvoice = "n";
                        }
                    }
                }
            }
            // The loop repeats while a page comes back full. With 230 matches it reads pages 0, 1
            // and 2 (100, 100, 30) and stops; with exactly 200 a third, empty page ends it.
            var ncounter = 0;
            do
            {
                ncounter = 0;
                var result = connect.DoRequest<SearchOrder>(uri, typeRest, jsonRequest);
                if (result != null && result.Results != null && result.Results.Length > 0)
                {
                    ncounter = result.Results.Length;
                    OrderList.AddRange(result.Results);
                }
                // Shop errors are logged, not thrown; fault code "2" is logged as an authorization
                // error. The orders gathered so far are still returned.
                if (result.errors != null)
                {
                    if (!string.IsNullOrEmpty(result.errors.faultString))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            StackTrace = string.Empty,
                            Type = result.errors.faultCode == "2" ? EventType.Error_authorization : EventType.Error,
                            ErrMsg = string.Format("łąd podczas pobierania zamówień ze sklepu (ID sklepu: {0}). Szczegóły: {1}", ShopId, result.errors.faultString)
                        });
                    }
                }
                // Only the POST search has a page number to move forward.
                if (jsonRequest != null)
                {
                    var mParams = jsonRequest.@params;
                    mParams.resultsPage = mParams.resultsPage + 1;
                }
            }
            while (ncounter == 100);
            return OrderList;
        }

        /// <summary>
        /// Returns true without contacting the shop.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return true;
        }

        /// <summary>
        /// Attaches an invoice PDF to its shop order and, if asked, sets the order's status. Starts
        /// from true, so with no file and status 0 it returns true without any request; any
        /// exception returns false and is logged.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            var ret = true;
            try
            {
                // The connection is built inside the try, so a failure to authorize is logged and
                // returns false.
                var conn = new ixraLio.Eksport.Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(Wejscie.Login);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                //Wysłanie pliku PDF z fakturą do zamówień:
                if (input.ContentFile != null)
                {
                    // The document is sent as base64; a correction is marked
                    // "corrective_vat_invoice", others "vat_invoice", and the issue date is
                    // written as yyyy-MM-dd.
                    string base64_fv = Convert.ToBase64String(input.ContentFile);
                    var requestData_fv = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertRequest()
                    {
                        Params = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertParams()
                        {
                            Documents = new List<ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertDocument>()
                            {
                                new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertDocument
                                {
                                    // The order id is cast to int for the request.
                                    OrderSerialNumber = (int)input.order_id,
                                    Name = input.invoice_number,
                                    PdfBase64 = base64_fv,
                                    Type = input.IsCorrectionDocument ? "corrective_vat_invoice" : "vat_invoice",
                                    ReturnedInOrderDetails = "y",
                                    AdditionalData = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsAdditionalData() { DocumentId = input.invoice_number, DocumentIssuedDate = input.invoice_date.ToString("yyyy-MM-dd") }
                                }
                            },
                        }
                    };
                    // Each returned document with a positive id sets true and each other one logs
                    // its fault text and sets false, so with one document sent its result decides.
                    var responseData_fv = conn.DoRequest<ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertResponse>("/orders/documents", SendHelperREST.TypeREST.POST, requestData_fv);
                    if (responseData_fv.DocumentsResults != null)
                    {
                        foreach (var document in responseData_fv.DocumentsResults)
                        {
                            if (document.Id != null && document.Id.Value > 0)
                            {
                                ret = true;
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                    ErrMsg = string.Format("Błąd podczas dodawania pliku z fakturą. Faktura: *{0}*. Opis : {1}", input.invoice_number, document.Errors.FaultString),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error
                                });                                
                                ret = false;
                            }
                        }
                    }
                    else
                    {
                        // No document results means an unexpected reply; the raw response body is
                        // logged and false is returned unless the status change below sets true
                        // again.
                        evLog.Add(new EventLogHelper()
                        {
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ErrMsg = string.Format("Błąd podczas dodawania pliku z fakturą. Faktura: *{0}*. Opis : {1}", input.invoice_number, conn.LastResponseBody),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                        ret = false;
                    }
                }

                if (input.ContentFile != null)
                {
                    string base64_fv = Convert.ToBase64String(input.ContentFile);
                    var requestData_fv = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertRequest()
                    {
                        Params = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertParams()
                        {
                            Documents = new List<ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertDocument>()
                            {
                                new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertDocument
                                {
                                    OrderSerialNumber = (int)input.order_id,
                                    Name = input.invoice_number,
                                    PdfBase64 = base64_fv,
                                    Type = input.IsCorrectionDocument ? "corrective_vat_invoice" : "vat_invoice",
                                    ReturnedInOrderDetails = "y",
                                    AdditionalData = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsAdditionalData() { DocumentId = input.invoice_number, DocumentIssuedDate = input.invoice_date.ToString("yyyy-MM-dd") }
                                }
                            },
                        }
                    };
                    var responseData_fv = conn.DoRequest<ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertResponse>("/orders/documents", SendHelperREST.TypeREST.POST, requestData_fv);
                    if (responseData_fv.DocumentsResults != null)
                    {
                        foreach (var document in responseData_fv.DocumentsResults)
                        {
                            if (document.Id != null && document.Id.Value > 0)
                            {
                                ret = true;
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                    ErrMsg = string.Format("Błąd podczas dodawania pliku z fakturą. Faktura: *{0}*. Opis : {1}", input.invoice_number, document.Errors.FaultString),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error
                                });
                                ret = false;
                            }
                        }
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ErrMsg = string.Format("Błąd podczas dodawania pliku z fakturą. Faktura: *{0}*. Opis : {1}", input.invoice_number, conn.LastResponseBody),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                        ret = false;
                    }
                }

                //Zmiana statusu zamówienia:
                if(input.OrderStatus > 0)
                {
                    // Sets one order's status with a PUT on orders/orders, using the status id
                    // from input.
                    var jsonRequest = new ixraLio.Eksport.Interface.Status.Request.IdoSell.SetStatus()
                    {
                        _params = new ixraLio.Eksport.Interface.Status.Request.IdoSell.Params()
                        {
                            orders = new ixraLio.Eksport.Interface.Status.Request.IdoSell.Order[1]
                            {
                                new ixraLio.Eksport.Interface.Status.Request.IdoSell.Order()
                                {
                                    orderSerialNumber = (int)input.order_id,
                                    orderStatusId = input.OrderStatus
                                }
                            }
                        }
                    };
                    var jsonResult = conn.DoRequest<ixraLio.Eksport.Interface.Status.Response.IdoSell.Orders>("orders/orders", SendHelperREST.TypeREST.PUT, jsonRequest);
                    // HTTP 200 sets the result to true even after a failed upload; any other code
                    // leaves the result as it was.
                    if (conn.LastStatusCode == 200)
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged with the invoice number so the failed document can be found.
                ret = false;
                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy aktualizacji faktur. Dokument : {1} Opis błędu: {0}", ex.Message, input.invoice_number), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Exception, });
            }

            return ret;
        }

        /// <summary>
        /// Same steps as SetInvoice for a receipt: attach the PDF, then optionally change the
        /// status. Starts as true, and exceptions return false and are logged.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            var ret = true;
            try
            {
                var conn = new ixraLio.Eksport.Shops.IdoSell(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(Wejscie.Login);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                //Wysłanie pliku PDF z paragonem do zamówień:
                if (input.ContentFile != null)
                {
                    string base64 = Convert.ToBase64String(input.ContentFile);
                    var requestData = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertRequest()
                    {
                        Params = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertParams()
                        {
                            Documents = new List<ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertDocument>()
                            {
                                new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertDocument
                                {
                                    // A receipt is sent with document type "other"; the receipt
                                    // number serves as both name and document id, with the date
                                    // written as yyyy-MM-dd.
                                    OrderSerialNumber = (int)input.order_id,
                                    Name = input.receipt_nr,
                                    PdfBase64 = base64,
                                    Type = "other",
                                    ReturnedInOrderDetails = "y",
                                    AdditionalData = new ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsAdditionalData() { DocumentId = input.receipt_nr, DocumentIssuedDate = input.date.ToString("yyyy-MM-dd") }
                                }
                            },

                        }
                    };
                    // As for invoices, a positive document id gives true and anything else logs
                    // the fault text and gives false.
                    var responseData = conn.DoRequest<ixraLio.Eksport.Interface.Documents.IdoSell.OrdersDocumentsInsertResponse>("/orders/documents", SendHelperREST.TypeREST.POST, requestData);
                    if (responseData.DocumentsResults != null)
                    {
                        foreach (var document in responseData.DocumentsResults)
                        {
                            if (document.Id != null && document.Id.Value > 0)
                            {
                                ret = true;
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas dodawania pliku z paragonem. Paragon: *{0}*. Opis : {1}", input.receipt_nr, document.Errors.FaultString),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error
                                });
                                ret = false;
                            }
                        }
                    }
                    else
                    {
                        // A reply without document results is logged with the raw response body.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas dodawania pliku z paragonem. Paragon: *{0}*. Opis : {1}", input.receipt_nr, conn.LastResponseBody),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                        ret = false;
                    }
                }

                //Zmiana statusu zamówienia:
                if (input.OrderStatus > 0)
                {
                    // The status update is a PUT on orders/orders for this order's serial number
                    // and the requested status id.
                    var jsonRequest = new ixraLio.Eksport.Interface.Status.Request.IdoSell.SetStatus()
                    {
                        _params = new ixraLio.Eksport.Interface.Status.Request.IdoSell.Params()
                        {
                            orders = new ixraLio.Eksport.Interface.Status.Request.IdoSell.Order[1]
                            {
                                new ixraLio.Eksport.Interface.Status.Request.IdoSell.Order()
                                {
                                    orderSerialNumber = (int)input.order_id,
                                    orderStatusId = input.OrderStatus
                                }
                            }
                        }
                    };
                    var jsonResult = conn.DoRequest<ixraLio.Eksport.Interface.Status.Response.IdoSell.Orders>("orders/orders", SendHelperREST.TypeREST.PUT, jsonRequest);
                    // HTTP 200 sets true, which can override a failed PDF upload; any other code
                    // leaves the result as it was.
                    if (conn.LastStatusCode == 200)
                    {
                        ret = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ret = false;
                // Logged with the receipt number and stack trace.
                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy wysyłaniu paragonu. Dokument : {1} Opis błędu: {0}", ex.Message, input.receipt_nr), ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Exception, });
            }

            return ret;
        }

    }
}
