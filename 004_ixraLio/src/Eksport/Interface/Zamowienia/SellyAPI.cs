/*
 * Downloads orders from a shop's REST API and maps each one onto a bralaVik.web.dok document with
 * header, customer, addresses, product lines and cost lines, gathered in Wyjscie.ListaZam. It can
 * also build Invoice objects from each order's invoice data, upload an invoice PDF to an order,
 * and change an order's status. Pobierz first fills static lookup caches (payments, deliveries,
 * VAT rates, shops) and then calls DownloadOrders, which returns either one order by id or every
 * page of a date-filtered listing. Each order then goes through the Ustaw* helpers in a fixed
 * order, because later helpers read fields and the highest VAT rate that earlier ones set. Wejscie
 * must be filled before any call; problems are added to evLog rather than thrown. Several
 * interface members only log a warning and return an empty or false result.
 */
using calbetro.Connection;
using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddInvoice;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AttributesResponse;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderDeliveries;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderInvoices;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderList;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderOne;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderPayments;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Product;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVatRates;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia over one shop connection. Every public method opens its own
    /// Shops.SellyAPI connection from Wejscie, so instances keep no connection between calls; only
    /// the static caches below live longer than one call.
    /// </summary>
    internal class SellyAPI : IZamowienia
    {
        /// <summary>
        /// Settings read by every method: connection string, login, password, Url, IdUstawienia and
        /// the Zam order options. None of them are checked here, so they must be set before
        /// Pobierz, DownloadInvoices or SetInvoice is called.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Pobierz replaces Wyjscie.ListaZam at its start, so it only ever holds documents from the
        /// latest call.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Log entries pile up across calls; no method in this class clears the list, so the caller
        /// decides when to read and empty it.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// CurrentOrders and ErpOrders start empty and are only passed on to
        /// CheckOrderImplementation.Check, so the caller must fill them before Pobierz for
        /// duplicate detection to find anything.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        #region - Descritpotion -

        //https://developers.selly.pl/#875ea143-6ada-4cbb-9070-d40f95eb561f

        #endregion
        #region - Variables -       
        public static List<Shops.Definitions.SellyAPI.OrderPayments.OrderPayment> xPayments { get; set; } = null;
        /// <summary>
        /// These lookup lists are static, so every instance in the process shares them and they are
        /// not keyed by IdUstawienia. Pobierz loads each one only when it is null or empty; once
        /// loaded, it is reused by every later call, even one made with different connection
        /// settings.
        /// </summary>
        public static List<Shops.Definitions.SellyAPI.OrderDeliveries.OrderDelivery> xDeliveries { get; set; } = null;
        public static List<Shops.Definitions.SellyAPI.ProductVatRates.VatRate> xVatRates { get; set; } = null;
        /// <summary>
        /// lShops is filled with AddRange rather than assigned, and only when it is null or empty,
        /// so it is never loaded twice.
        /// </summary>
        public static List<Shops.Definitions.SellyAPI.Shops.Shop> lShops { get; set; } = null;
        #endregion

        #region - Constructor -
        /// <summary>
        /// Gives every collection a value so that methods can add to evLog and read CurrentOrders
        /// and ErpOrders without null checks.
        /// </summary>
        public SellyAPI()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        #endregion

        #region - Implementation -
        /// <summary>
        /// Returns are not supported: it logs a warning with the current IdUstawienia and returns
        /// an empty list, never null.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Warning,
            });

            return new List<Invoice>();
        }

        /// <summary>
        /// Reports that this integration does not send order files.
        /// </summary>
        public bool IsSendOrderFile() => false;

        /// <summary>
        /// Does nothing with the input; it logs a warning and reports failure with false.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Picks the Check overload by whether an id is given. Pobierz passes the numeric order_id
        /// as well as its string form, while PobierzId uses the overload without an id.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Performs no export and always reports success, whatever document is passed.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            return true;
        }

        /// <summary>
        /// Invoice listing is not supported here; DownloadInvoices builds the invoices instead.
        /// This method logs a warning and returns an empty list.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });

            return new List<Invoice>();
        }

        /// <summary>
        /// Builds Invoice objects in one of two modes. If an order id is passed, it handles only
        /// that one order. Otherwise it lists orders with the Zam status, date and day-range
        /// settings and builds an invoice for each order that has invoice data. Both modes get the
        /// matching dok from PobierzId and take the line items and gross total from it rather than
        /// from the invoice reply.
        /// </summary>
        public List<Invoice> DownloadInvoices(int? orderID = null)
        {
            // The value stays 1 and is only used as exchange_rate on every invoice built here.
            int i = 1;
            bool isOneOrder = false;
            int idZamBaza = Wejscie.Zam.ZamowieniaZPrzed;
            var OutList = new List<ixraLio.Eksport.Interface.Documents.Invoice>();

            // SetAuthorizationParams must run before ForceAuthorizationIfNecessary, so the
            // authorization step has the login and password it may need.
            ixraLio.Eksport.Shops.SellyAPI conn = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            // HasValue repeats the null test. A value here only selects single-order mode.
            if (orderID != null && orderID.HasValue)
            {
                // The number passed in is overwritten by Wejscie.Zam.OneOrderID, so the single
                // order handled is always the configured one, whatever the caller passed.
                orderID = Wejscie.Zam.OneOrderID;
                isOneOrder = true;
                Shops.Definitions.SellyAPI.OrderList.ListOrder SellyOrder = null;
                // PobierzId downloads the order again through DownloadOrders and returns its
                // filled dok. SellyOrder receives the first order downloaded, or null if none came
                // back, in which case the method returns an empty list.
                var doc = PobierzId(orderID.GetValueOrDefault(), out SellyOrder);

                if (SellyOrder != null)
                {
                    // In this mode the orders/{id}/invoices reply is read as a single
                    // OrderInvoice. The listing mode below reads the same endpoint as an
                    // OrderInvoices wrapper with a data array.
                    var invoiceData = conn.DoRequest<Shops.Definitions.SellyAPI.OrderInvoices.OrderInvoice>(string.Format("orders/{0}/invoices", SellyOrder.order_id), SendHelperREST.TypeREST.GET, null, "application/json");
                    if (invoiceData != null)
                    {
                        // created_at must match "yyyy-MM-dd HH:mm:ss" exactly, read with the
                        // invariant culture. Any other shape throws a FormatException, which this
                        // method does not catch.
                        var createdDate = DateTime.ParseExact(invoiceData.created_at, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        // An offset of zero makes the clock time count as UTC. The Unix seconds
                        // therefore carry no shift for the machine's local time zone.
                        var dateAdd = new DateTimeOffset(createdDate, TimeSpan.Zero);
                        var dateAddInUnixTimestamp = dateAdd.ToUnixTimeSeconds();

                        // In single-order mode the payment deadline is read as a date only
                        // ("yyyy-MM-dd"), which gives midnight UTC once converted below.
                        var paymentDeadlineDate = DateTime.ParseExact(invoiceData.payment_deadline, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                        var payToDate = new DateTimeOffset(paymentDeadlineDate, TimeSpan.Zero);
                        var dateAddInUnixTimestamp2 = payToDate.ToUnixTimeSeconds();

                        // date_add and date_sell both come from created_at, and the casts to int
                        // hold Unix seconds up to 2147483647. The gross total is the dok's Suma,
                        // covering goods, delivery and payment costs, while total_price_netto is
                        // left at 0. invoice_country and invoice_country_code both take the
                        // order's delivery_country. The items array gets its length from the
                        // invoice reply's item count.
                        var invoice = new Invoice
                        {
                            correcting_data = false,
                            correcting_items = false,
                            correcting_reason = string.Empty,
                            correcting_to_invoice_id = 0,
                            currency = SellyOrder.currency,
                            date_add = (int)dateAddInUnixTimestamp,
                            date_pay_to = (int)dateAddInUnixTimestamp2,
                            date_sell = (int)dateAddInUnixTimestamp,
                            exchange_currency = string.Empty,
                            exchange_date = string.Empty,
                            ErpId = 0,
                            exchange_info = string.Empty,
                            exchange_rate = i,
                            external_id = 0,
                            external_invoice_number = invoiceData.invoice_id.ToString(),
                            number = invoiceData.invoice_id.ToString(),
                            FlagID = 0,
                            IdFAZal = 0,
                            invoice_address = invoiceData.buyer_address,
                            invoice_city = invoiceData.buyer_city,
                            invoice_company = SellyOrder.invoice_company,
                            invoice_country = SellyOrder.delivery_country,
                            invoice_country_code = SellyOrder.delivery_country,
                            invoice_fullname = invoiceData.buyer_name,
                            invoice_id = invoiceData.invoice_id,
                            invoice_nip = invoiceData.buyer_nip,
                            invoice_postcode = invoiceData.buyer_postcode,
                            IsFAZal = false,
                            year = 0,
                            month = 0,
                            OrderEmo = doc,
                            order_id = invoiceData.order_id,
                            payment = invoiceData.payment_method,
                            postfix = string.Empty,
                            seller = string.Empty,
                            sub_id = 0,
                            total_price_brutto = doc.Suma,
                            total_price_netto = 0m,
                            type = string.Empty,
                            items = new Documents.Item[invoiceData.items.Count()]
                        };

                        // k is the next free slot in invoice.items. Slots are filled in dok.Linie
                        // order, and that list includes the delivery and payment cost lines
                        // UstawKosztyWysylki added.
                        var k = 0;
                        foreach (var item in doc.Linie)
                        {
                            invoice.items[k] = new Documents.Item
                            {
                                ean = item.EAN,
                                name = item.Nazwa,
                                price_brutto = item.CenaBrutto,
                                quantity = item.Ilosc,
                                price_netto = item.CenaNetto,
                                sku = item.Symbol,
                                tax_rate = item.VatW * 100,
                                unit = item.Jms
                            };
                            k++;
                        }

                        OutList.Add(invoice);
                    }
                }

                return OutList;
            }
            else
            {
                // The Status and Data values go to DownloadOrders; Data is also compared with "0"
                // elsewhere in this class.
                var status = Wejscie.Zam.Status;
                var date = Wejscie.Zam.Data;

                // orderID is null and isOneOrder is false here, so DownloadOrders skips the
                // single-order request and pages through the listing. ZamowieniaZPrzed sets how
                // many days back the listing starts.
                var zam = DownloadOrders(status, date, Wejscie.Zam.ZamowieniaZPrzed, orderID, isOneOrder);

                if (zam != null && zam.Count() > 0)
                {
                    foreach (var item in zam)
                    {
                        // Makes one invoice request per order, and PobierzId below makes another
                        // order request, so each listed order costs at least two extra HTTP calls.
                        var invoiceFromSelly = conn.DoRequest<Shops.Definitions.SellyAPI.OrderInvoices.OrderInvoices>(string.Format("orders/{0}/invoices", item.order_id), SendHelperREST.TypeREST.GET, null, "application/json");
                        
                        // Orders with no invoice data are skipped silently. When there are several
                        // invoices, only the first is used.
                        if (invoiceFromSelly != null && invoiceFromSelly.data != null && invoiceFromSelly.data.Count() > 0)
                        {
                            var invoiceData = invoiceFromSelly.data.FirstOrDefault();
                            var createdDate = DateTime.ParseExact(invoiceData.created_at, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            var dateAdd = new DateTimeOffset(createdDate, TimeSpan.Zero);
                            var dateAddInUnixTimestamp = dateAdd.ToUnixTimeSeconds();

                            // In listing mode payment_deadline is read with the full date-and-time
                            // format, unlike the date-only format of the single-order mode.
                            var paymentDeadlineDate = DateTime.ParseExact(invoiceData.payment_deadline, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                            var payToDate = new DateTimeOffset(paymentDeadlineDate, TimeSpan.Zero);
                            var dateAddInUnixTimestamp2 = payToDate.ToUnixTimeSeconds();

                          
                            Shops.Definitions.SellyAPI.OrderList.ListOrder SellyOrder = null;
                            // The listed order supplies currency, company and country, while
                            // PobierzId supplies the dok used for the lines and the total.
                            var doc = PobierzId(item.order_id, out SellyOrder);

                            // Fields are filled as in the single-order mode, except that currency,
                            // company and country come from the listed order item instead of the
                            // order PobierzId returns.
                            var invoice = new Invoice
                            {
                                correcting_data = false,
                                correcting_items = false,
                                correcting_reason = string.Empty,
                                correcting_to_invoice_id = 0,
                                currency = item.currency,
                                date_add = (int)dateAddInUnixTimestamp,
                                date_pay_to = (int)dateAddInUnixTimestamp2,
                                date_sell = (int)dateAddInUnixTimestamp,
                                exchange_currency = string.Empty,
                                exchange_date = string.Empty,
                                ErpId = 0,
                                exchange_info = string.Empty,
                                exchange_rate = i,
                                external_id = 0,
                                external_invoice_number = invoiceData.invoice_id.ToString(),
                                number = invoiceData.invoice_id.ToString(),
                                FlagID = 0,
                                IdFAZal = 0,
                                invoice_address = invoiceData.buyer_address,
                                invoice_city = invoiceData.buyer_city,
                                invoice_company = item.invoice_company,
                                invoice_country = item.delivery_country,
                                invoice_country_code = item.delivery_country,
                                invoice_fullname = invoiceData.buyer_name,
                                invoice_id = invoiceData.invoice_id,
                                invoice_nip = invoiceData.buyer_nip,
                                invoice_postcode = invoiceData.buyer_postcode,
                                IsFAZal = false,
                                year = 0,
                                month = 0,
                                OrderEmo = doc,
                                order_id = invoiceData.order_id,
                                payment = invoiceData.payment_method,
                                postfix = string.Empty,
                                seller = string.Empty,
                                sub_id = 0,
                                total_price_brutto = doc.Suma,
                                total_price_netto = 0m,
                                type = string.Empty,
                                items = new Documents.Item[invoiceData.items.Count()]
                            };

                            var k = 0;
                            foreach (var item2 in doc.Linie)
                            {
                                invoice.items[k] = new Documents.Item
                                {
                                    ean = item2.EAN,
                                    name = item2.Nazwa,
                                    price_brutto = item2.CenaBrutto,
                                    quantity = item2.Ilosc,
                                    price_netto = item2.CenaNetto,
                                    sku = item2.Symbol,
                                    tax_rate = item2.VatW * 100,
                                    unit = item2.Jms
                                };
                                k++;
                            }

                            OutList.Add(invoice);
                        }
                    }
                }

                return OutList;
            }
        }

        /// <summary>
        /// Receipts are not supported: it logs a warning and returns an empty list.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });

            return new List<Documents.Order>();
        }

        /// <summary>
        /// Offers one series with Id 0, so callers always have exactly one entry to pick.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>()
            {
                new Series{Id = 0, Name = "Brak", Documents = string.Empty}
            };
        }

        /// <summary>
        /// Tells callers that SetInvoice can attach invoices for this integration.
        /// </summary>
        public bool IsAddInvoice() => true;

        /// <summary>
        /// Tells callers that invoice data is available from this integration.
        /// </summary>
        public bool IsInvoice() => true;

        /// <summary>
        /// Tells callers that receipts are not supported, which GetReceipts bears out.
        /// </summary>
        public bool IsReceipts() => false;

        /// <summary>
        /// Main download entry point. It resets the output, loads any empty lookup caches, collects
        /// orders (from OneOrderIDs, one configured order, or the dated listing), and builds one
        /// dok per order that passes the Check test. It returns false only when an exception
        /// escapes the outer try; errors on a single order are logged and skipped.
        /// </summary>
        public bool Pobierz()
        {
            // The list is replaced before any request, so a call that fails early still leaves an
            // empty, non-null ListaZam.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
           
            ixraLio.Eksport.Shops.SellyAPI conn = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            try
            {
                // ErrMsg is cleared before each lookup request and again after each block. The
                // checks on it below then see only text set by that one request.
                conn.ErrMsg = string.Empty;

                int? idZamNaPoczatek = null;
                var isOneOrder = false;
                // Single-order mode needs the OneOrder flag together with a positive OneOrderID.
                // Otherwise idZamNaPoczatek stays null and the listing is used.
                if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID > 0)
                {
                    idZamNaPoczatek = Wejscie.Zam.OneOrderID;
                    isOneOrder = true;
                }

                // The payment list is loaded only when the static cache is empty. On a later call
                // it is reused without another request.
                if (xPayments == null || xPayments.Count() == 0)
                {   
                    var wynikPlatnosci = conn.DoRequest<Shops.Definitions.SellyAPI.OrderPayments.PaymentOrder>("order_payments", SendHelperREST.TypeREST.GET, null, "application/json");
                    // A reply with no entries leaves the cache null, so the next call asks again.
                    // An error is logged only if the connection set an ErrMsg.
                    if (wynikPlatnosci != null && wynikPlatnosci.data != null && wynikPlatnosci.data.Count() > 0)
                    {
                        xPayments = wynikPlatnosci.data;
                    }
                    else if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas pobierania płatności do zamówień. Opis: " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });

                    conn.ErrMsg = string.Empty;
                }

                // Same lazy loading for delivery methods. UstawDostawce checks for a null list and
                // falls back to the order's delivery_name.
                if (xDeliveries == null || xDeliveries.Count() == 0)
                {
                    var wynikDostawcy = conn.DoRequest<Shops.Definitions.SellyAPI.OrderDeliveries.DeliveryOrder>("order_deliveries", SendHelperREST.TypeREST.GET, null, "application/json");
                    if (wynikDostawcy != null && wynikDostawcy.data != null && wynikDostawcy.data.Count() > 0)
                    {
                        xDeliveries = wynikDostawcy.data;
                    }
                    else if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas pobierania dostawców do zamówień. Opis: " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });

                    conn.ErrMsg = string.Empty;
                }

                // VAT rates feed UstawProdukty and UstawKosztyWysylki. While this cache is empty,
                // every line falls back to 23 percent.
                if (xVatRates == null || xVatRates.Count() == 0)
                {
                    var wynikStawki = conn.DoRequest<Shops.Definitions.SellyAPI.ProductVatRates.VatRates>("vat_rates", SendHelperREST.TypeREST.GET, null, "application/json");
                    if (wynikStawki != null && wynikStawki.data != null && wynikStawki.data.Count() > 0)
                    {
                        xVatRates = wynikStawki.data;
                    }
                    else if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas pobierania stawek VAT do zamówień. Opis: " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });

                    conn.ErrMsg = string.Empty;
                }

                if (lShops == null || lShops.Count() == 0)
                {
                    var wynikLSklepy = conn.DoRequest<Shops.Definitions.SellyAPI.Shops.Shops>("shops", SendHelperREST.TypeREST.GET, null, "application/json");
                    // Unlike the three blocks above, the shop list also needs HTTP status 200. A
                    // failure is logged with EventType.Intergration instead of Error.
                    if(conn.LastStatusCode == 200 && wynikLSklepy != null && wynikLSklepy.data != null && wynikLSklepy.data.Count() > 0)
                    {
                        if (lShops == null)
                            lShops = new List<Shops.Definitions.SellyAPI.Shops.Shop>();

                        lShops.AddRange(wynikLSklepy.data.ToList());
                    }
                    else if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas pobierania listy sklepów. Opis: " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Intergration
                        });

                    conn.ErrMsg = string.Empty;
                }

                var zam = new List<Shops.Definitions.SellyAPI.OrderList.ListOrder>();

                // A non-empty OneOrderIDs list takes priority over both the OneOrder setting and
                // the listing. Each id is fetched on its own with onlyId true, so no paging
                // happens.
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    foreach (int item in Wejscie.Zam.OneOrderIDs)
                    {
                        // DownloadOrders opens its own connection, so the conn in this method
                        // never sees the status of these order requests.
                        var sellyData = DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, item, true);

                        if (sellyData != null && sellyData.Count() > 0)
                            zam.AddRange(sellyData);
                        else if(conn.LastStatusCode == 200 && sellyData != null && sellyData.Count() == 0)
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = "Zamówienie nie istnieje. ID: " + item.ToString(),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                SKU = item.ToString(),
                                Type = EventType.Order
                            });
                    }                   
                }
                else
                {
                    // With isOneOrder false, DownloadOrders needs ZamowieniaZPrzed as the day
                    // range and pages through the listing. With true, it fetches only
                    // idZamNaPoczatek.
                    var sellyData = DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, idZamNaPoczatek, isOneOrder);

                    if (sellyData != null && sellyData.Count() > 0)
                        zam.AddRange(sellyData);
                }

                // Each order has its own try, so a bad order adds one error entry and the loop
                // goes on with the next.
                foreach (var item in zam)
                {
                    try
                    {
                        long zamID = item.order_id;
                        // Check returns an ItIsOrder whose Id is 0 when the order is not found in
                        // CurrentOrders or ErpOrders by number or id.
                        ixraLio.Eksport.Interface.Documents.ItIsOrder idZamBaza = Check(item.order_id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, item.order_id);

                        // A new order (Id 0) is always built. When Zam.Data is anything other than
                        // "0", orders already known are built again too, and
                        // UstawPodstawoweInformacje then puts their Id in KluczObcy.
                        if (idZamBaza.Id == 0 || Wejscie.Zam.Data != "0")
                        {
                            var doc = new bralaVik.web.dok();                          
                            if (!string.IsNullOrWhiteSpace(item.mellera_parcel_locker))
                                doc.Dok_Paczkomat = item.mellera_parcel_locker;

                            if (!string.IsNullOrWhiteSpace(item.pickup_point))
                                doc.Dok_PunktOdbioru = item.pickup_point;

                            // When both pickup fields are filled, the poczta_polska_pickup_point
                            // value wins, because it is assigned last.
                            if (!string.IsNullOrWhiteSpace(item.poczta_polska_pickup_point))
                                doc.Dok_PunktOdbioru = item.poczta_polska_pickup_point;

                            doc.Uwaga = item.client_comment;
                            doc.UwagaHandlowiec = item.order_attention;
                            // invoice_type is lowercased and compared with "faktura"; any other
                            // value, including empty, gives "Paragon". A null value throws, and
                            // the per-order catch logs it.
                            doc.Dok_Dokument = item.invoice_type.ToLower() == "faktura" ? "Faktura" : "Paragon";

                            if (!string.IsNullOrWhiteSpace(item.tracking_code))
                                doc.Dok_NumerPrzesylki = item.tracking_code;

                            // TryParse uses the current culture, and a value that cannot be parsed
                            // simply leaves ShippingDateDelayed unset. PobierzId uses
                            // DateTime.Parse here, which throws instead.
                            if (!string.IsNullOrWhiteSpace(item.delivery_time))
                                if (DateTime.TryParse(item.delivery_time, out var parsedDate))
                                    doc.ShippingDateDelayed = parsedDate;

                            if(lShops != null && lShops.Count() > 0)
                            {
                                // The shop is matched by shop_id, and its name becomes
                                // ZrodloDokumentu. If the shop is not in the cache, the field
                                // keeps its default.
                                var zrodloSklep = lShops.Where(x => x.id == item.shop_id).FirstOrDefault();

                                if(zrodloSklep != null)
                                {
                                    doc.ZrodloDokumentu = zrodloSklep.name;
                                }
                            }

                            // Order matters. UstawPodstawoweInformacje sets Dok_Zaplacono, which
                            // UstawPlatnosci later overwrites. UstawAdresDostawy copies
                            // Dok_Paczkomat or Dok_PunktOdbioru into the delivery address, so
                            // those fields must already be set, as they are above.
                            UstawPodstawoweInformacje(doc, zamID, item, idZamBaza);
                            UstawDostawce(doc, xDeliveries, item);
                            UstawInformacjeKlient(doc, item);
                            UstawPlatnosci(doc, xPayments, item);
                            UstawUzytkownika(doc, item);
                            UstawAdresKlienta(doc, zamID, item);
                            UstawAdresDostawy(doc, zamID, item);

                            // pl is passed by value, so the numbering done inside UstawProdukty
                            // does not come back. The cost lines are therefore given Id 0.
                            // maxVatRate is passed by ref and comes back as the highest product
                            // VAT rate.
                            decimal maxVatRate = 0;
                            var pl = 0;
                            // UstawProdukty must run before UstawKosztyWysylki, because in
                            // VATDostawa mode the cost lines take the maxVatRate it produces.
                            UstawProdukty(doc, zamID, item, pl, ref maxVatRate, conn);
                            UstawKosztyWysylki(doc, zamID, item, pl, maxVatRate);

                            Wyjscie.ListaZam.Dokumenty.Add(doc);
                        }
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas przetwarzania  zamówienia: " + item.order_id.ToString() + ". Opis: " + ex.Message,
                            Type = EventType.Error,
                            ShopId = Wejscie.IdUstawienia
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for errors outside the per-order loop, such as the cache or listing
                // requests. Documents already added stay in ListaZam even though false is
                // returned.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd podczas pobierania zamówień. Opis: " + ex.Message,
                    Type = EventType.Error,
                    ShopId = Wejscie.IdUstawienia
                });

                return false;
            }

            return true;
        }

        /// <summary>
        /// Fetches one order by id and fills a single dok with the same helpers Pobierz uses.
        /// _SellyOrder gets the first downloaded order, or null. If nothing was downloaded, or
        /// Check's test fails, the returned dok is new and empty, and DownloadInvoices then reads
        /// its Suma and Linie as they are.
        /// </summary>
        private bralaVik.web.dok PobierzId(int id, out Shops.Definitions.SellyAPI.OrderList.ListOrder _SellyOrder)
        {
            var status = string.Empty;
            var date = string.Empty;
            // ileDni is null, but onlyId true skips the paging branch that needs it. Status and
            // date are unused on this path.
            var SellyOrders = DownloadOrders(status, date, null, id, true);

            // This connection is made after the download because it only serves the variant and
            // producer lookups inside UstawProdukty.
            ixraLio.Eksport.Shops.SellyAPI conn = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            _SellyOrder = SellyOrders.FirstOrDefault();

            var doc = new bralaVik.web.dok();
            // All orders write into the same doc. With onlyId true, DownloadOrders returns at most
            // one, so in practice there is one order.
            foreach (var item in SellyOrders)
            {
                try
                {
                    long zamID = item.order_id;
                    // Uses the Check overload without an id, so matching relies on the order
                    // number text and prefix alone.
                    ixraLio.Eksport.Interface.Documents.ItIsOrder idZamBaza = Check(item.order_id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);

                    // The same rule as in Pobierz: build when the order is unknown, or whenever
                    // Zam.Data is not "0".
                    if (idZamBaza.Id == 0 || Wejscie.Zam.Data != "0")
                    {
                        UstawPodstawoweInformacje(doc, zamID, item, idZamBaza);
                        UstawDostawce(doc, xDeliveries, item);
                        UstawInformacjeKlient(doc, item);
                        UstawPlatnosci(doc, xPayments, item);
                        UstawUzytkownika(doc, item);
                        UstawAdresKlienta(doc, zamID, item);
                        UstawAdresDostawy(doc, zamID, item);

                        decimal maxVatRate = 0;
                        var pl = 0;
                        UstawProdukty(doc, zamID, item, pl, ref maxVatRate, conn);
                        UstawKosztyWysylki(doc, zamID, item, pl, maxVatRate);
                        // The comment, pickup and tracking fields are set here after the helpers.
                        // UstawAdresDostawy has already run by then and read Dok_Paczkomat and
                        // Dok_PunktOdbioru before these assignments.
                        doc.Uwaga = item.client_comment;
                        doc.UwagaHandlowiec = item.order_attention;
                        if (!string.IsNullOrWhiteSpace(item.mellera_parcel_locker))
                            doc.Dok_Paczkomat = item.mellera_parcel_locker;
                        if (!string.IsNullOrWhiteSpace(item.pickup_point))
                            doc.Dok_PunktOdbioru = item.pickup_point;
                        if (!string.IsNullOrWhiteSpace(item.poczta_polska_pickup_point))
                            doc.Dok_PunktOdbioru = item.poczta_polska_pickup_point;
                        doc.GUID = item.order_id.ToString();
                        doc.Dok_Dokument = item.invoice_type.ToLower() == "faktura" ? "Faktura" : "Paragon";
                        if (!string.IsNullOrWhiteSpace(item.tracking_code))
                            doc.Dok_NumerPrzesylki = item.tracking_code;
                        if (!string.IsNullOrWhiteSpace(item.delivery_time))
                            doc.ShippingDateDelayed = DateTime.Parse(item.delivery_time);
                    }
                }
                catch (Exception ex)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Błąd podczas kompletowania danych zamówienia nr. " + item.order_id.ToString() + ". Szczegóły: " + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Warning,
                    });

                    // The loop stops after the first failure, and the partly filled doc is still
                    // returned.
                    break;
                }
            }

            return doc;
        }

        /// <summary>
        /// Returns orders in ListOrder form from up to two sources. If orderId has a value, it GETs
        /// orders/{orderId} and copies the single order into a ListOrder. Unless onlyId is set, it
        /// also pages through orders?limit&amp;page with a date_from filter. Both parts run when an
        /// id is given with onlyId false. Failures are logged, and the returned list is never null.
        /// </summary>
        private List<ListOrder> DownloadOrders(string status, string date, int? ileDni = null, int? orderId = null, bool onlyId = false)
        {
            var ret = new List<ListOrder>();

            ixraLio.Eksport.Shops.SellyAPI conn = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            string url = string.Empty;

            if (orderId != null)
            {
                // The single-order endpoint replies with a different type (OrderOne), which is
                // copied field by field below.
                url = String.Format("orders/{0}", orderId);
                var result = conn.DoRequest<Shops.Definitions.SellyAPI.OrderOne.OrderOne>(url, SendHelperREST.TypeREST.GET, null, "application/json");

                // The order is used only with status 200 and non-null data. With status 200 and no
                // data, nothing is added or logged.
                if (conn.LastStatusCode == 200 && result != null && result.data != null)
                {
                    try
                    {
                        // The copy lets the rest of the class treat single and listed orders
                        // alike. Nullable delivery_price and discount_price become 0 when missing,
                        // and uri takes the referrer_url value.
                        ListOrder ord1 = new ListOrder
                        {
                            autopay_payment = result.data.autopay_payment,
                            payment_price = result.data.payment_price,
                            paid_price = result.data.paid_price,
                            payment_id = result.data.payment_id,
                            payment_name = result.data.payment_name,
                            payment_price_in_cart = result.data.payment_price_in_cart,
                            payment_status_integration = result.data.payment_status_integration,
                            payment_vat_id = result.data.payment_vat_id,
                            phone = result.data.phone,
                            pickup_point = result.data.pickup_point,
                            poczta_polska_pickup_point = result.data.poczta_polska_pickup_point,
                            delivery_country = result.data.delivery_country,
                            delivery_id = result.data.delivery_id,
                            delivery_name = result.data.delivery_name,
                            delivery_price = result.data.delivery_price.GetValueOrDefault(),
                            delivery_price_in_cart = result.data.delivery_price_in_cart,
                            date = result.data.date,
                            delivery_time = result.data.delivery_time,
                            delivery_vat_id = result.data.delivery_vat_id,
                            discount_description = result.data.discount_description,
                            discount_price = result.data.discount_price.GetValueOrDefault(),
                            receipt_date = result.data.receipt_date,
                            referrer_domain = result.data.referrer_domain,
                            receipt_number = result.data.receipt_number,
                            referrer_url = result.data.referrer_url,
                            exchange_rate = result.data.exchange_rate,
                            client_comment = result.data.client_comment,
                            email = result.data.email,
                            employe_id = result.data.employe_id,
                            currency = result.data.currency,
                            has_file = result.data.has_file,
                            group_notes = result.data.group_notes,
                            ship_address = result.data.ship_address,
                            ship_city = result.data.ship_city,
                            ship_company = result.data.ship_company,
                            ship_first_name = result.data.ship_first_name,
                            ship_last_name = result.data.ship_last_name,
                            ship_nip = result.data.ship_nip,
                            ship_postcode = result.data.ship_postcode,
                            shop_id = result.data.shop_id,
                            invoice_as_ship = result.data.invoice_as_ship,
                            id_group_notes = result.data.id_group_notes,
                            order_id = result.data.order_id,
                            mellera_parcel_locker = result.data.mellera_parcel_locker,
                            invoice_address = result.data.invoice_address,
                            invoice_city = result.data.invoice_city,
                            invoice_company = result.data.invoice_company,
                            invoice_first_name = result.data.invoice_first_name,
                            invoice_last_name = result.data.invoice_last_name,
                            invoice_nip = result.data.invoice_nip,
                            invoice_postcode = result.data.invoice_postcode,
                            invoice_type = result.data.invoice_type,
                            ip = result.data.ip,
                            status_id = result.data.status_id,
                            user_id = result.data.user_id,
                            meta = result.data.meta,
                            order_attention = result.data.order_attention,
                            order_number = result.data.order_number,
                            state = result.data.state,
                            state_name = result.data.state_name,
                            status_name = result.data.status_name,
                            tracking_code = result.data.tracking_code,
                            uri = result.data.referrer_url,
                            wfirma = result.data.wfirma,
                            year_number = result.data.year_number,
                        };

                        List<Shops.Definitions.SellyAPI.OrderList.Product> products = new List<Shops.Definitions.SellyAPI.OrderList.Product>();
                        // Products are copied one by one into the listing's Product type. A null
                        // products array throws, and the catch logs it as a warning for this
                        // order.
                        foreach (var item in result.data.products)
                        {
                            Shops.Definitions.SellyAPI.OrderList.Product p = new Shops.Definitions.SellyAPI.OrderList.Product
                            {
                                price_total = item.price_total,
                                price_with_tax = item.price_with_tax,
                                personel_comment = item.personel_comment,
                                price_total_cart = item.price_total_cart,
                                producer_code = item.producer_code,
                                product_id = item.product_id,
                                product_order_id = item.product_order_id,
                                allegro_purchase_date = item.allegro_purchase_date,
                                allegro_country_id = item.allegro_country_id,
                                allegro_deal_id = item.allegro_deal_id,
                                allegro_item_id = item.allegro_item_id,
                                allegro_transaction_id = item.allegro_transaction_id,
                                allegro_transaction_status = item.allegro_transaction_status,
                                quantity_accuracy = item.quantity_accuracy,
                                quantity = item.quantity,
                                kit_id = item.kit_id,
                                order_kit_id = item.order_kit_id,
                                order_id = item.order_id,
                                unit_of_measure = item.unit_of_measure,
                                delivery_time = item.delivery_time,
                                ean = item.ean,
                                ebay_item_id = item.ebay_item_id,
                                name = item.name,
                                shape_dimensions = item.shape_dimensions,
                                symbol = item.symbol,
                                variant_features = item.variant_features,
                                variant_id = item.variant_id,
                                vat_rate_id = item.vat_rate_id,
                                vat_rate_name = item.vat_rate_name
                            };
                            products.Add(p);
                        }
                        // Only after the products are copied is the order added, so a failure
                        // while copying adds no half-built order.
                        ord1.products = products.ToArray();
                        ret.Add(ord1);
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd przy pobieraniu pojedyńczego zamówienia: {0}. Opis: {1}", orderId, ex.Message),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.Warning
                        });
                    }
                }
                else if (conn.LastStatusCode != 200)
                {
                    // A non-200 body is read as the API's Error shape. If that gives an object,
                    // its error text is logged; otherwise the raw body is logged.
                    string odpowiedz = conn.LastResponseBody;
                    Shops.Definitions.SellyAPI.Error bladDekonwersji = JsonConvert.DeserializeObject<Shops.Definitions.SellyAPI.Error>(odpowiedz);

                    if (bladDekonwersji != null)
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd przy pobieraniu pojedyńczego zamówienia: {0}. Opis: {1}", orderId, bladDekonwersji.error),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                    else
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd podczas pobieraniu pojedyńczego zamówień przy serializacji błędu. Opis: {0}", conn.LastResponseBody),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                }
            }

            // Paging runs unless onlyId is set. ileDni must have a value here, or .Value throws
            // InvalidOperationException.
            if (!onlyId)
            {
                int page = 1;
                int limit = 50;
                // Turns the day count into a negative offset from now. For example, ileDni 7 gives
                // dniTyle -7, and date_from becomes now minus seven days in "yyyy-MM-dd HH:mm:ss",
                // URL-encoded so the space and colons survive the query string.
                int dniTyle = -1 * ileDni.Value;
                int rows = 0;
                do
                {
                    // rows and ErrMsg are reset on each pass, so a failed page ends the loop and
                    // only its own error text is logged.
                    rows = 0;
                    conn.ErrMsg = string.Empty;
                    url = String.Format("orders?limit={0}&page={1}", limit, page);
                    // A blank status or "0" means no status filter.
                    if (!string.IsNullOrWhiteSpace(status) && status != "0")
                        url += string.Format("&status_id={0}", status);
                    url += string.Format("&date_from={0}", HttpUtility.UrlEncode(DateTime.Now.AddDays(dniTyle).ToString("yyyy-MM-dd HH:mm:ss")));

                    var result = conn.DoRequest<Shops.Definitions.SellyAPI.OrderList.OrderLists>(url, SendHelperREST.TypeREST.GET, null, "application/json");

                    // A page counts only with status 200 and at least one order. Otherwise rows
                    // stays 0, which ends the loop after the error handling below.
                    if (conn.LastStatusCode == 200 && result != null && result.data.Count() > 0)
                    {
                        rows = result.data.Count();
                        ret.AddRange(result.data);
                    }
                    else if (!string.IsNullOrWhiteSpace(conn.LastResponseBody))
                    {
                        Shops.Definitions.SellyAPI.Error odpowiedz = JsonConvert.DeserializeObject<Shops.Definitions.SellyAPI.Error>(conn.LastResponseBody);

                        if (odpowiedz != null && !string.IsNullOrEmpty(odpowiedz.error))
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd przy pobieraniu zamówienia. Kod http: {2}. Paczka: {1}. Opis: {0}", odpowiedz.error, page, conn.LastStatusCode),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = string.Empty,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        else if (odpowiedz != null && !string.IsNullOrEmpty(odpowiedz.message))
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd przy pobieraniu zamówienia. Kod http: {2}. Paczka: {1}. Opis: {0}{4}{3}", odpowiedz.message, page, conn.LastStatusCode, odpowiedz.message_detail, Environment.NewLine),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = string.Empty,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        else if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd podczas pobieraniu zamówień. Kod http: {1}. Opis: {0}", conn.ErrMsg, conn.LastStatusCode),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = string.Empty,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                    }

                    // When the total is an exact multiple of the limit, one extra request is made.
                    // With 100 orders, pages 1 and 2 return 50 each, page 3 returns none, rows
                    // becomes 0 and the loop stops.
                    page++;
                } while (rows == limit); //ponawiamy zapytanie z aktualnym numerem strony, dopóki ilość zamówień w odpowiedzi będzie równa limitowi czyli 50 zamówień
            }

            return ret;
        }

        /// <summary>
        /// Fills the header with fixed values (Prefix empty, Licznik and Referencja "0", Bank and
        /// Konto "-", Widok 1, Kurs 1) and computes Suma from the order's prices. It also sets the
        /// cash-on-delivery fields from payment_name.
        /// </summary>
        private void UstawPodstawoweInformacje(bralaVik.web.dok _doc, long zamID, Shops.Definitions.SellyAPI.OrderList.ListOrder xOrder, ixraLio.Eksport.Interface.Documents.ItIsOrder _idZamBaza)
        {
            _doc.Prefix = string.Empty;
            // Only a positive Check Id is written, as text; 0 or less leaves KluczObcy empty.
            _doc.KluczObcy = _idZamBaza.Id <= 0 ? string.Empty : _idZamBaza.Id.ToString();
            _doc.Id = zamID;
            _doc.GUID = xOrder.order_id.ToString();
            _doc.Licznik = "0";
            _doc.Numer = xOrder.order_number;
            _doc.Referencja = "0";
            // Convert.ToDateTime and ToString both use the current culture, so the stored text
            // depends on the machine's regional settings.
            _doc.Data = Convert.ToDateTime(xOrder.date).ToString();
            _doc.DataRz = Convert.ToDateTime(xOrder.date).ToString();
            // Klient and User both take user_id; Convert.ToInt64 throws if user_id is not numeric.
            _doc.Klient = Convert.ToInt64(xOrder.user_id);
            _doc.User = Convert.ToInt64(xOrder.user_id);
            _doc.Platnosc = 0;
            _doc.PlatnoscDni = 0;
            _doc.Bank = "-";
            _doc.Konto = "-";
            _doc.Host = "127.0.0.1";
            _doc.Status = Convert.ToInt32(xOrder.status_id);
            _doc.Widok = 1;
            _doc.Waluta = xOrder.currency;
            _doc.Kurs = 1;

            // Sums price_total over all products. No products gives a goods value of 0.
            decimal wartoscTowarow = 0m;

            if (xOrder.products != null && xOrder.products.Count() > 0)
                foreach (var item in xOrder.products)
                {
                    wartoscTowarow += item.price_total;
                }

            _doc.Dok_Zaplacono = Convert.ToDecimal(xOrder.paid_price);

            // Suma always covers delivery, payment and goods; a discount only sets
            // WartoscPoRabacieBrutto. For example, goods 100, delivery 15, payment 5 and discount
            // 10 give Suma 120 and WartoscPoRabacieBrutto 110.
            if (xOrder.discount_price > 0)
            {
                _doc.Suma = xOrder.delivery_price + xOrder.payment_price.GetValueOrDefault() + wartoscTowarow;
                _doc.WartoscPoRabacieBrutto = _doc.Suma - xOrder.discount_price;
            }
            else
                _doc.Suma = xOrder.delivery_price + xOrder.payment_price.GetValueOrDefault() + wartoscTowarow;

            // A positive paid_price is written again here, and UstawPlatnosci later overwrites
            // Dok_Zaplacono with paid_price in every case.
            if (xOrder.paid_price > 0)
                _doc.Dok_Zaplacono = xOrder.paid_price;

            // Cash on delivery is detected only when payment_name, lowercased and trimmed, equals
            // "pobranie". The amount collected is then the full Suma, with no discount taken off.
            // A null payment_name throws, and the caller's catch logs it.
            if(xOrder.payment_name.ToLower().Trim() == "pobranie")
            {
                _doc.CzyDostawaPobranie = "TAK";
                _doc.Dok_KwotaPobrania = _doc.Suma;
            }
            else
            {
                _doc.Dok_KwotaPobrania = 0;
                _doc.CzyDostawaPobranie = "NIE";
            }

        }

        /// <summary>
        /// Fills the buyer fields. F_Nazwa is the invoice company when it is not blank, otherwise
        /// the invoice first and last names joined by a space. F_Id repeats user_id, and the
        /// remaining fields get fixed empty or "0" values.
        /// </summary>
        private void UstawInformacjeKlient(bralaVik.web.dok _doc, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie)
        {
            _doc.F_Mail = zamowienie.email;
            _doc.F_Id = Convert.ToInt64(zamowienie.user_id);
            _doc.F_REGON = string.Empty;
            _doc.F_Nazwa = !string.IsNullOrWhiteSpace(zamowienie.invoice_company) ? zamowienie.invoice_company : string.Format("{0} {1}", zamowienie.invoice_first_name, zamowienie.invoice_last_name);
            _doc.F_Telefon = zamowienie.phone;
            _doc.F_NIP = zamowienie.invoice_nip;
            _doc.F_Faks = string.Empty;
            _doc.F_Zrodlo = "0";
            _doc.F_KluczObcy = "0";
            _doc.F_Modyfikacja = String.Empty;
            _doc.F_Dodanie = String.Empty;
        }

        /// <summary>
        /// The order's delivery_id text is matched against the cached entries' delivery_id as a
        /// string. On a match, the cached id and name are used; otherwise, or with an empty cache
        /// or id, only the order's delivery_name is set and Dok_DostawaId keeps its default.
        /// </summary>
        private void UstawDostawce(bralaVik.web.dok _doc, List<ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderDeliveries.OrderDelivery> xDostawcy, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie)
        {
            if (!string.IsNullOrWhiteSpace(zamowienie.delivery_id) && xDostawcy != null && xDostawcy.Count > 0)
            {
                var dostawa = xDostawcy.Where(a => a.delivery_id.ToString() == zamowienie.delivery_id).FirstOrDefault();
                if (dostawa != null)
                {
                    _doc.Dok_DostawaId = Convert.ToInt32(dostawa.delivery_id);
                    _doc.Dok_DostawaTekst = dostawa.name;
                }
                else
                    _doc.Dok_DostawaTekst = zamowienie.delivery_name;
            }
            else
                _doc.Dok_DostawaTekst = zamowienie.delivery_name;
        }

        /// <summary>
        /// Looks up payment_id in the cached payment list. A match sets Platnosc and PlatnoscTekst
        /// from the cache entry; no match, or an id of 0 or less, gives Platnosc 0 and the order's
        /// payment_name. The list is not checked for null, so with an empty cache and a positive
        /// payment_id the Where call throws, and the caller's catch logs it.
        /// </summary>
        private void UstawPlatnosci(bralaVik.web.dok _doc, List<ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderPayments.OrderPayment> xPlatnosci, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie)
        {
            if (zamowienie.payment_id > 0)
            {
                var conf = xPlatnosci.Where(a => a.payment_id == zamowienie.payment_id).FirstOrDefault();

                if (conf != null)
                {
                    _doc.Platnosc = conf.payment_id;
                    _doc.PlatnoscTekst = conf.name;
                }
                else
                {
                    _doc.Platnosc = 0;
                    _doc.PlatnoscTekst = zamowienie.payment_name;
                }
            }
            else
            {
                _doc.Platnosc = 0;
                _doc.PlatnoscTekst = zamowienie.payment_name;
            }

            // This is the last write to Dok_Zaplacono before the document is output, so paid_price
            // here decides the paid amount.
            _doc.Dok_Zaplacono = zamowienie.paid_price;
        }

        /// <summary>
        /// When invoice_company has two or more space-separated words, the first becomes Imie and
        /// the rest Nazwisko. For example, "Alpha Beta Gamma" gives Imie "Alpha" and Nazwisko "Beta
        /// Gamma". Replace removes every occurrence of the first word, so "Alpha Alphabet" gives
        /// Nazwisko "bet". With one word or an empty company, the invoice first and last names are
        /// used. A null invoice_company throws.
        /// </summary>
        private void UstawUzytkownika(bralaVik.web.dok _doc, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie)
        {
            string[] users = zamowienie.invoice_company.Trim().Split(' ');
            string _firstName = zamowienie.invoice_first_name;
            string _lastName = zamowienie.invoice_last_name;

            if (users.Length > 1)
            {
                _firstName = users[0].Trim();
                _lastName = String.Join(" ", users).Replace(_firstName, String.Empty).Trim();
            }

            _doc.Uzytkownik.Imie = _firstName;
            _doc.Uzytkownik.Nazwisko = _lastName;
            _doc.Uzytkownik.User = zamowienie.email;
        }

        /// <summary>
        /// Adds two addresses with Typ "1" and "2", built from the same invoice fields, so both
        /// hold the same values. Company is true whenever invoice_nip is not blank. Kraj takes
        /// state_name or, when that is blank, "PL". The Trim calls throw on null address, postcode
        /// or city, or on null names when there is no company.
        /// </summary>
        private void UstawAdresKlienta(bralaVik.web.dok _doc, long zamID, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie)
        {
            var _address = new bralaVik.web.adres();

            _address.Typ = "1";
            _address.Id = zamID;
            _address.Dokument = zamID.ToString();
            _address.Company = String.IsNullOrWhiteSpace(zamowienie.invoice_nip) ? false : true;
            _address.Nazwa = !string.IsNullOrWhiteSpace(zamowienie.invoice_company) ? zamowienie.invoice_company.Trim() : string.Format("{0} {1}", zamowienie.invoice_first_name.Trim(), zamowienie.invoice_last_name.Trim());
            _address.Ulica = zamowienie.invoice_address.Trim();
            _address.Kod = zamowienie.invoice_postcode.Trim();
            _address.Miasto = zamowienie.invoice_city.Trim();
            _address.NIP = zamowienie.invoice_nip;
            _address.Telefon = zamowienie.phone;
            _address.Numer = String.Empty;
            _address.Lokal = String.Empty;
            _address.Kraj = !string.IsNullOrWhiteSpace(zamowienie.state_name) ? zamowienie.state_name : "PL";

            _doc.Adresy.Add(_address);

            var _address1 = new bralaVik.web.adres();
            _address1.Typ = "2";
            _address1.Id = zamID;
            _address1.Dokument = zamID.ToString();
            _address1.Company = String.IsNullOrWhiteSpace(zamowienie.invoice_nip) ? false : true;
            _address1.Nazwa = !string.IsNullOrWhiteSpace(zamowienie.invoice_company) ? zamowienie.invoice_company.Trim() : string.Format("{0} {1}", zamowienie.invoice_first_name.Trim(), zamowienie.invoice_last_name.Trim());
            _address1.Ulica = zamowienie.invoice_address.Trim();
            _address1.Kod = zamowienie.invoice_postcode.Trim();
            _address1.Miasto = zamowienie.invoice_city.Trim();
            _address1.NIP = zamowienie.invoice_nip;
            _address1.Telefon = zamowienie.phone;
            _address1.Numer = String.Empty;
            _address1.Lokal = String.Empty;
            _address1.Kraj = !string.IsNullOrWhiteSpace(zamowienie.state_name) ? zamowienie.state_name.Trim() : "PL";

            _doc.Adresy.Add(_address1);
        }

        /// <summary>
        /// Adds the Typ "3" delivery address from the ship_* fields. Kod is stored untrimmed, while
        /// street, city and names are trimmed. The country falls back to "PL". DeliveryPoint
        /// prefers Dok_Paczkomat over Dok_PunktOdbioru, so the caller must set those fields before
        /// this runs.
        /// </summary>
        private void UstawAdresDostawy(bralaVik.web.dok _doc, long zamID, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie)
        {
            var _address = new bralaVik.web.adres();

            _address.Typ = "3";
            _address.Id = zamID;
            _address.Dokument = zamID.ToString();
            _address.Ulica = zamowienie.ship_address.Trim();
            _address.Kod = zamowienie.ship_postcode;
            _address.Miasto = zamowienie.ship_city.Trim();
            _address.Company = string.IsNullOrWhiteSpace(zamowienie.ship_nip) ? false : true;
            _address.Nazwa = !string.IsNullOrWhiteSpace(zamowienie.ship_company) ? zamowienie.ship_company.Trim() : string.Format("{0} {1}", zamowienie.ship_first_name.Trim(), zamowienie.ship_last_name.Trim());
            _address.Telefon = zamowienie.phone;
            _address.Imie = zamowienie.ship_first_name.Trim();
            _address.Nazwisko = zamowienie.ship_last_name.Trim();
            _address.NIP = !string.IsNullOrWhiteSpace(zamowienie.ship_nip) ? zamowienie.ship_nip : string.Empty;
            _address.Numer = String.Empty;
            _address.Lokal = String.Empty;
            _address.Kraj = !String.IsNullOrWhiteSpace(zamowienie.delivery_country) ? zamowienie.delivery_country.Trim() : "PL";
            _address.DeliveryPoint = !string.IsNullOrWhiteSpace(_doc.Dok_Paczkomat) ? _doc.Dok_Paczkomat : _doc.Dok_PunktOdbioru;
            _doc.Adresy.Add(_address);
        }

        /// <summary>
        /// Adds one dok_line per product with price, VAT, SKU and EAN, and an optional description
        /// built from variant features, delivery time, producer and personal comment. Variant SKU
        /// and EAN, and producer names, come first from Zam.CacheFromERP and otherwise from API
        /// requests, whose results are added to the cache for later products. maxVatRate is raised
        /// to the highest rate seen.
        /// </summary>
        private void UstawProdukty(bralaVik.web.dok _doc, long zamID, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie, int pi, ref decimal maxVatRate, ixraLio.Eksport.Shops.SellyAPI conn)
        {
            foreach (Shops.Definitions.SellyAPI.OrderList.Product xProd in zamowienie.products)
            {
                var _elementZamowienia = new bralaVik.web.dok_line();
                // pi is a local copy, so lines are numbered 0, 1, 2 and so on within this call
                // only.
                _elementZamowienia.Id = (long)pi++;
                _elementZamowienia.Dokument = zamID;
                _elementZamowienia.Produkt = xProd.product_id;
                _elementZamowienia.Nazwa = xProd.name;
                _elementZamowienia.Symbol = !string.IsNullOrEmpty(xProd.producer_code) ? xProd.producer_code : string.Empty;
                _elementZamowienia.Ilosc = xProd.quantity;
                _elementZamowienia.EAN = !string.IsNullOrWhiteSpace(xProd.ean) ? xProd.ean : string.Empty;

                // Uses 23 when the VAT cache is empty or has no entry for vat_rate_id. A matching
                // entry with a null rate gives 0.
                decimal vatRate = 23;
                if (xVatRates != null && xVatRates.Count() > 0)
                {
                    var vat = xVatRates.Where(a => a.id == xProd.vat_rate_id).FirstOrDefault();
                    if (vat != null)
                        vatRate = vat.rate.GetValueOrDefault();
                }

                _elementZamowienia.Vat = 0;
                _elementZamowienia.VatS = vatRate.ToString();
                _elementZamowienia.VatW = vatRate / 100;
                // Net is the rounded gross divided by 1 plus the fraction. For example,
                // price_with_tax 123.456 at 23 percent gives 123.46 / 1.23, about 100.374, left
                // unrounded. CenaBrutto keeps the unrounded 123.456, and Wartosc is gross times
                // quantity.
                _elementZamowienia.CenaNetto = Math.Round(xProd.price_with_tax, 2) / (+1
                    + _elementZamowienia.VatW);
                _elementZamowienia.CenaBrutto = xProd.price_with_tax;
                _elementZamowienia.CenaZakupu = 0;
                _elementZamowienia.Wartosc = _elementZamowienia.CenaBrutto * _elementZamowienia.Ilosc;

                var wynik = false;

                //Pobieranie wariantu
                if (xProd.variant_id > 0)
                {
                    wynik = false;

                    // For a variant, the ERP cache is searched first by Typ Stock and Id equal to
                    // variant_id. A hit takes SKU for Symbol and AdditionalInformation for EAN,
                    // with no request.
                    if (Wejscie.Zam.CacheFromERP != null && Wejscie.Zam.CacheFromERP.Count > 0)
                    {
                        var checkProduktWariatu = Wejscie.Zam.CacheFromERP.Where(x => x.Typ == TypDictionary.Stock && x.Id == xProd.variant_id).FirstOrDefault();
                        if (checkProduktWariatu != null)
                        {
                            wynik = true;
                            _elementZamowienia.Symbol = checkProduktWariatu.SKU;
                            _elementZamowienia.EAN = checkProduktWariatu.AdditionalInformation;
                        }
                    }

                    if (!wynik)
                    {
                        // On a cache miss, GETs products/{product_id}/variants/{variant_id},
                        // passing Wejscie.Opcje.EnableUrlEncode in the body argument. The result
                        // is not added to the cache, so the same variant is requested again for
                        // every line that needs it.
                        var wariantXml = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.AttributesResponse.GetAttributeId>(string.Format("products/{0}/variants/{1}", xProd.product_id, xProd.variant_id), SendHelperREST.TypeREST.GET, (object)Wejscie.Opcje.EnableUrlEncode, "application/json");
                        if (wariantXml != null && wariantXml.data != null)
                        {
                            if (!String.IsNullOrEmpty(wariantXml.data.code))
                                _elementZamowienia.Symbol = wariantXml.data.code;
                            else
                                _elementZamowienia.Symbol = string.Empty;
                            // The EAN is taken only when the variant's code is not empty; with an
                            // empty code, both Symbol and EAN are cleared, whatever the ean holds.
                            if (!String.IsNullOrEmpty(wariantXml.data.code))
                                _elementZamowienia.EAN = wariantXml.data.ean;
                            else
                                _elementZamowienia.EAN = string.Empty;
                        }
                    }                    
                }

               // This assignment starts Opis afresh; the later parts are appended with +=, each
               // ending in " | ".
               if (Wejscie.Zam.Attribut2Description && !String.IsNullOrEmpty(xProd.variant_features))
                    _elementZamowienia.Opis = string.Format("{0} | ", xProd.variant_features);

                // Delivery time and producer name are appended only when
                // AddDeliveryTimeandProducer is set. The producer search goes from cache mapping
                // to product request to full producer list.
                if (Wejscie.Zam.AddDeliveryTimeandProducer )
                {
                    wynik = false;

                    if (!String.IsNullOrEmpty(xProd.delivery_time))
                        _elementZamowienia.Opis += String.Format("Czas wysyłki: {0} | ", xProd.delivery_time);

                    /*Pozyskiwanie producentów*/
                    if (Wejscie.Zam.CacheFromERP != null && Wejscie.Zam.CacheFromERP.Count > 0)
                    {
                        // A Product2Producer cache entry maps product_id to a producer id stored
                        // as text in AdditionalInformation. That text is compared with the
                        // Producer entries' Id.ToString(). A mapping hit with no matching producer
                        // adds no text but still skips the requests below.
                        var checkProduktProducer = Wejscie.Zam.CacheFromERP.Where(x => x.Typ == TypDictionary.Product2Producer && x.Id == xProd.product_id).FirstOrDefault();
                        if (checkProduktProducer != null)
                        {
                            wynik = true;

                            var producerName = Wejscie.Zam.CacheFromERP.Where(x => x.Typ == TypDictionary.Producer && x.Id.ToString() == checkProduktProducer.AdditionalInformation).FirstOrDefault();
                            if (producerName != null)
                                _elementZamowienia.Opis += string.Format("Producent: {0} | ", producerName.Name);                   
                        }
                    }

                    if (!wynik)
                    {
                        // On a cache miss, the product is fetched to learn its producer_id. Here
                        // CacheFromERP is used without a null check.
                        Shops.Definitions.SellyAPI.Product.Product xProdukt = Produkt.SellyAPI.GetProductId(xProd.product_id, conn);

                        if (xProdukt != null)
                        {
                            var checkProduceName = Wejscie.Zam.CacheFromERP.Where(x => x.Typ == TypDictionary.Producer && x.Id == xProdukt.producer_id).FirstOrDefault();
                            if (checkProduceName == null)
                            {
                                // When the producer is not cached, the whole producer list is
                                // downloaded, and every producer not yet cached is added with
                                // IsUpdated true. Afterwards the product's producer is looked up
                                // again.
                                List<Shops.Definitions.SellyAPI.Producers.Producer> xProducent = conn.DoListRequest<Shops.Definitions.SellyAPI.Producers.Rootobject, Producer>("producers", SendHelperREST.TypeREST.GET, null, false);
                                if (xProducent.Count > 0)
                                {
                                    foreach (var producer in xProducent)
                                    {
                                        checkProduceName = Wejscie.Zam.CacheFromERP.Where(x => x.Typ == TypDictionary.Producer && x.Id == producer.producer_id).FirstOrDefault();
                                        if (checkProduceName == null)
                                        {
                                            Wejscie.Zam.CacheFromERP.Add(new DictionaryShop()
                                            {
                                                Typ = TypDictionary.Producer,
                                                Id = producer.producer_id,
                                                Name = producer.name,
                                                IsUpdated = true,
                                                Updated = DateTime.Now
                                            });
                                        }
                                    }                                
                                }

                                checkProduceName = Wejscie.Zam.CacheFromERP.Where(x => x.Typ == TypDictionary.Producer && x.Id == xProdukt.producer_id).FirstOrDefault();

                                // Records the product-to-producer mapping, so later lines for the
                                // same product_id hit the cache at the Product2Producer lookup and
                                // skip both requests. This entry is added only when the producer
                                // was missing from the cache.
                                Wejscie.Zam.CacheFromERP.Add(new DictionaryShop()
                                {
                                    Id = xProdukt.product_id,
                                    AdditionalInformation = xProdukt.producer_id.ToString(),
                                    SKU = xProdukt.product_code,
                                    Name = xProdukt.name,
                                    IsUpdated = true,
                                    Typ = TypDictionary.Product2Producer,
                                    Updated = DateTime.Now
                                });

                                if (checkProduceName != null)
                                    _elementZamowienia.Opis += string.Format("Producent: {0} | ", checkProduceName.Name);
                            }
                            else
                                _elementZamowienia.Opis += string.Format("Producent: {0} | ", checkProduceName.Name);
                        }
                    }
                }

                // The personal comment is appended with a leading space and no separator, even
                // when it is empty or null.
                if (Wejscie.Zam.SellyPersonalComment)
                    _elementZamowienia.Opis += String.Format(" {0}", xProd.personel_comment);

                // Tracks the highest product rate for UstawKosztyWysylki; with no products, the
                // caller's 0 is kept.
                if (vatRate > maxVatRate)
                    maxVatRate = vatRate;

                _elementZamowienia.JM = 0;
                _elementZamowienia.Jms = "szt.";
                _elementZamowienia.Rabat = "0";
                _doc.Linie.Add(_elementZamowienia);
            }
        }

        /// <summary>
        /// Adds up to two service lines: delivery when delivery_price is positive and payment when
        /// payment_price is positive. Each has quantity 1, the given pi as Id and its own VAT
        /// lookup, unless Zam.VATDostawa makes both use maxVatRate from UstawProdukty.
        /// </summary>
        private void UstawKosztyWysylki(bralaVik.web.dok _doc, long zamID, Shops.Definitions.SellyAPI.OrderList.ListOrder zamowienie, int pi, decimal maxVatRate)
        {
            decimal vatRate = 23;

            if (zamowienie.delivery_price > 0)
            {
                if (xVatRates != null && xVatRates.Count() > 0)
                {
                    // delivery_vat_id is text, so it is compared with the rate id's string form;
                    // the payment lookup below compares ids directly.
                    var vat = xVatRates.Where(a => a.id.ToString() == zamowienie.delivery_vat_id).FirstOrDefault();
                    if (vat != null)
                        vatRate = vat.rate.GetValueOrDefault();
                }
                else
                    vatRate = 23;

                var _Koszty = new bralaVik.web.dok_line();
                _Koszty.Id = pi;
                _Koszty.Dokument = zamID;
                _Koszty.Produkt = 0;
                _Koszty.Nazwa = zamowienie.delivery_name;
                _Koszty.Ilosc = 1;
                _Koszty.CzyUsluga = true;
                _Koszty.CzyUslugaJednorazowa = false;
                _Koszty.JM = 0;
                _Koszty.Jms = "szt.";
                _Koszty.Rabat = "0";
                _Koszty.Symbol = "Koszty Dostawy";

                // In VATDostawa mode the line takes the highest product rate and the symbol gets
                // the rate appended. For example, products at 8 and 23 give VatW 0.23 and Symbol
                // "Koszty Dostawy 23". With no products, maxVatRate is 0, so net equals gross.
                if (Wejscie.Zam.VATDostawa)
                {
                    _Koszty.VatS = maxVatRate.ToString();
                    _Koszty.VatW = maxVatRate / 100;
                    _Koszty.Symbol = string.Format("Koszty Dostawy {0}", maxVatRate);
                }
                else
                {
                    _Koszty.Vat = 0;
                    _Koszty.VatS = vatRate.ToString();
                    _Koszty.VatW = vatRate / 100;
                }
                
                // Same net rule as for products: 15.00 at 23 percent gives 15.00 / 1.23, about
                // 12.195, unrounded.
                _Koszty.CenaNetto = Math.Round(zamowienie.delivery_price, 2) / (+1
                    + _Koszty.VatW);
                _Koszty.CenaBrutto = zamowienie.delivery_price;
                _Koszty.CenaZakupu = 0;
                _Koszty.Wartosc = _Koszty.CenaBrutto * _Koszty.Ilosc;
                _doc.Linie.Add(_Koszty);
            }

            // vatRate is not reset between the two blocks. If the payment VAT id has no cache
            // match, the line keeps the rate found for delivery instead of 23.
            if (zamowienie.payment_price != null && zamowienie.payment_price > 0)
            {
                if (xVatRates != null && xVatRates.Count() > 0)
                {
                    var vat = xVatRates.Where(a => a.id == zamowienie.payment_vat_id).FirstOrDefault();

                    if (vat != null)
                        vatRate = vat.rate.GetValueOrDefault();
                }
                else
                    vatRate = 23;

                var _Koszty = new bralaVik.web.dok_line();
                _Koszty.Id = pi;
                _Koszty.Dokument = zamID;
                _Koszty.Produkt = 0;
                _Koszty.Nazwa = "Koszt płatności";
                _Koszty.Ilosc = 1;
                _Koszty.CzyUsluga = true;
                _Koszty.CzyUslugaJednorazowa = false;
                _Koszty.JM = 0;
                _Koszty.Jms = "szt.";
                _Koszty.Rabat = "0";
                // In VATDostawa mode this symbol is replaced with the same "Koszty Dostawy {rate}"
                // text the delivery line gets.
                _Koszty.Symbol = "sklepPobranie";

                if (Wejscie.Zam.VATDostawa)
                {
                    _Koszty.VatS = maxVatRate.ToString();
                    _Koszty.VatW = maxVatRate / 100;
                    _Koszty.Symbol = string.Format("Koszty Dostawy {0}", maxVatRate);
                }
                else
                {
                    _Koszty.Vat = 0;
                    _Koszty.VatS = vatRate.ToString();
                    _Koszty.VatW = vatRate / 100;
                }
                // Value is safe to read here because the condition above needs payment_price to be
                // non-null and positive.
                _Koszty.CenaNetto = Math.Round(zamowienie.payment_price.Value, 2) / (+1 + _Koszty.VatW);
                _Koszty.CenaBrutto = zamowienie.payment_price.Value;
                _Koszty.CenaZakupu = 0;
                _Koszty.Wartosc = _Koszty.CenaBrutto * _Koszty.Ilosc;
                _doc.Linie.Add(_Koszty);
            }
        }

        /// <summary>
        /// Nothing is removed; it always returns true.
        /// </summary>
        public bool Remove(string doUsuniecia) => true;

        /// <summary>
        /// Attaches an invoice to an order and optionally changes its status. With ContentFile, it
        /// uploads the PDF, POSTs the invoice data with the returned file id to
        /// orders/{order_id}/subiekt, then applies OrderStatus if that succeeded. Without a file,
        /// it only changes the status of Wejscie.Status.OrderId. It returns true only when the step
        /// that ran succeeded.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            bool result = false;
            string message = string.Empty;

            Shops.SellyAPI conn = new Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            try
            {
                if (input.ContentFile != null)
                {
                    Guid guid = Guid.NewGuid();
                    // The upload goes to Wejscie.Url as form field "file", with a new GUID as the
                    // file name. The reply text is treated as the uploaded file's id.
                    string reciveJobName = conn.DoRequestFile(Wejscie.Url, input.ContentFile, "file", guid.ToString() + ".pdf");

                    if (!string.IsNullOrWhiteSpace(reciveJobName) && conn.LastStatusCode == 200)
                    {
                        message = reciveJobName;
                    }

                    // If the upload gave no id or no status 200, nothing more happens and result
                    // stays false, with no log entry.
                    if (!String.IsNullOrWhiteSpace(message))
                    {
                        AddInvoice _invoice = new AddInvoice
                        {
                            file_id = message,
                            guid = guid.ToString(),
                            value = input.sum,
                            invoice_number = input.invoice_number,
                            invoice_date = input.invoice_date.ToString("yyyy-MM-dd HH:mm:ss")
                        };
                        var resInt = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.AddInvoiceResponse.AddInvoiceResponse>(string.Format("orders/{0}/subiekt", input.order_id), SendHelperREST.TypeREST.POST, _invoice, "application/json");

                        // Success needs status 200 and a data object in the reply. A 404 is logged
                        // as order not found; any other reply is logged with the connection's
                        // ErrMsg.
                        if (resInt != null && resInt.data != null && conn.LastStatusCode == 200)
                        {
                            result = true;
                        }
                        else if (conn.LastStatusCode == 404) //oznacza że nie odnalazło zamówienia na sklepie
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd podczas wgrywania faktury do zamówienia *{0}*. Opis: nie znaleziono zamówienia.", input.order_id),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error,
                            });

                            conn.ErrMsg = string.Empty;
                            result = false;
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = string.Format("Błąd podczas wgrywania faktury do zamówienia *{0}*. Niezidentyfikowany błąd. Opis: {1}.", input.order_id, conn.ErrMsg),
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error,
                            });

                            conn.ErrMsg = string.Empty;
                            result = false;
                        }

                        // The status is changed only after the invoice was attached and only for a
                        // positive OrderStatus.
                        if (result && input.OrderStatus > 0)
                        {
                            var orderStatus = new Shops.Definitions.SellyAPI.OrderStatus.OrderStatus
                            {
                                status_id = input.OrderStatus
                            };

                            var resInt2 = conn.DoRequest<bool>("orders/" + input.order_id.ToString(), SendHelperREST.TypeREST.PUT, orderStatus, "application/json");

                            // Both 200 and 204 count as success. A failed status change is logged
                            // but leaves result true.
                            if (conn.LastStatusCode == 200 || conn.LastStatusCode == 204)
                            {
                                result = true;
                            }
                            else if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia *{0}*. Opis: {1}", input.order_id, conn.ErrMsg),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Error,
                                });

                                conn.ErrMsg = string.Empty;
                            }
                        }
                    }
                }
                else if (input.OrderStatus > 0)
                {
                    var orderStatus = new Shops.Definitions.SellyAPI.OrderStatus.OrderStatus
                    {
                        status_id = input.OrderStatus
                    };

                    // The status-only path takes the order id from Wejscie.Status.OrderId, not
                    // from input.order_id.
                    var resInt2 = conn.DoRequest<bool>("orders/" + (Wejscie.Status.OrderId).ToString(), SendHelperREST.TypeREST.PUT, orderStatus, "application/json");

                    if (conn.LastStatusCode == 200 || conn.LastStatusCode == 204)
                    {
                        result = true;
                    }
                    else if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd podczas zmiany statusu zamówienia *{0}*. Opis: {1}", Wejscie.Status.OrderId, conn.ErrMsg),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });

                        conn.ErrMsg = string.Empty;
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                // After an exception, both an error entry and the warning below are logged, and
                // false is returned.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas wgrywania dokumentu faktury do zamówienia {0}. Opis: {1}", input.order_id, ex.Message),
                    Type = EventType.Error,
                    ShopId = Wejscie.IdUstawienia
                });
            }

            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia,
            });

            return false;
        }

        /// <summary>
        /// Receipts are not supported: it logs a warning and returns false without using the input.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        #endregion - Implementation -
    }
}
