/*
 * Downloads orders from the eBay Sell Fulfillment REST API and turns each one into a
 * bralaVik.web.dok for the ERP order list. Pobierz builds a Shops.Ebay client from the Wejscie
 * settings and calls GetOrders, which fetches either by explicit order IDs in batches of 50 or by
 * creation date with offset paging. It skips orders that Check reports as already known, maps the
 * rest through GetOrderId and adds the ones that pass the optional status filter to
 * Wyjscie.ListaZam. GetOrderId fills in the header, paid payments, buyer data, address records of
 * types 1, 2 and 3, the item lines and an optional shipping line, then sets the GUID. The
 * remaining interface members either log an error and return false or return fixed values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using bralaVik;
using calbetro.Connection;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Documents;
using System.Globalization;
using System.Threading;
using System.Security.Cryptography;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Shops.Response.Ebay.Orders;
using Order = ixraLio.Eksport.Shops.Response.Ebay.Orders.Order;
using ixraLio.Eksport.Shops.Response.Ebay;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// IZamowienia implementation for eBay. The caller sets Wejscie, calls Pobierz, then reads
    /// Wyjscie.ListaZam and evLog. CurrentOrders and ErpOrders are only read here, through Check,
    /// so duplicate detection only works if the caller fills them before Pobierz runs.
    /// </summary>
    internal class Ebay : IZamowienia
    {
        /// <summary>
        /// Source of every setting used here: sandbox flag, connection string, settings id used as
        /// ShopId in log entries, client id and secret, token date, and the Zam options for day
        /// range, order numbers, prefix, ERP check, Data flag and StatusSKU filter.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Orders already known to the caller. Check compares fetched order numbers against this
        /// list and ErpOrders.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }
        /// <summary>
        /// Initializes every collection so that evLog.Add and Check work even before the caller
        /// assigns its own lists.
        /// </summary>
        public Ebay()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Returns are not supported: an Error entry is logged and an empty list is returned on
        /// every call.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
            return new List<Invoice>();
        }
        public bool IsSendOrderFile()
        {
            return false;
        }
        /// <summary>
        /// Forwards to CheckOrderImplementation with the shared CurrentOrders and ErpOrders lists,
        /// choosing the overload that also takes the id when one is given. Pobierz calls it without
        /// an id and treats a result Id of 0 as an order it has not seen yet.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, Convert.ToInt64(id), CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }
        /// <summary>
        /// Always logs an Error entry and returns false without using dok.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
            return false;
        }
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Order>();
        }
        /// <summary>
        /// Offers one placeholder series with Id 0 and no documents.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series> { new Series { Id = 0, Name = "Brak", Documents = string.Empty } };
        }
        public bool IsAddInvoice()
        {
            return false;
        }
        public bool IsInvoice()
        {
            return false;
        }
        public bool IsReceipts()
        {
            return false;
        }
        /// <summary>
        /// Main entry point. It fills a new Wyjscie.ListaZam and returns true when the download
        /// loop finishes, even if single orders failed and were only logged. It returns false only
        /// when client setup or fetching throws.
        /// </summary>
        public bool Pobierz()
        {
            bool rtn = false;
            // A new list on every call, so results from an earlier Pobierz call are replaced, not
            // merged.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            Wyjscie.ListaZam.Webserwis = "ebay";
            try
            {

                // Converts the configured look-back to a negative offset. For example,
                // ZamowieniaZPrzed = 7 gives a start date of the current UTC time minus 7 days.
                int days = -1 * Wejscie.Zam.ZamowieniaZPrzed;
                DateTime date = DateTime.UtcNow.AddDays(days);

                var ebay = new ixraLio.Eksport.Shops.Ebay(
                    Wejscie.Sandbox,
                    Wejscie.ConnStrEmo,
                    Wejscie.IdUstawienia
                );

                // When no token date is stored, a time one minute before now is passed in its
                // place.
                ebay.SetUserTokens(
                    Wejscie.Client_id,
                    Wejscie.TokenDate ?? DateTime.Now.AddMinutes(-1.00),
                    Wejscie.Client_secret
                );

                // OrderNumbers switches GetOrders into ID mode, where the date is ignored. An
                // empty list passes null so that the date-range mode is used.
                var pobraneZamowienia = GetOrders(
                    ebay,
                    sinceUtc: date,
                    orderIds: Wejscie.Zam.OrderNumbers.Count > 0 ? Wejscie.Zam.OrderNumbers : null,
                    full: true
                );

                foreach (var order in pobraneZamowienia)
                {
                    // An order is mapped when Check finds no match (Id 0). When Zam.Data is
                    // anything other than "0", every fetched order is mapped whether it is known
                    // or not.
                    if (Check(order.OrderId, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix).Id == 0 || Wejscie.Zam.Data != "0")
                    {
                        try
                        {
                            var erpDok = GetOrderId(order);
                            bool validOrder = false;
                            // With a StatusSKU whose Id is not zero, an order is kept only if
                            // GetOrderId mapped it to that local status id. Status stays 0 when no
                            // local status matches, so such orders drop out under an active
                            // filter.
                            if (Wejscie.Zam.StatusSKU != null && Wejscie.Zam.StatusSKU.Id != 0)
                            {
                                if (Wejscie.Zam.StatusSKU.Id == erpDok.Status)
                                {
                                    validOrder = true;
                                }
                            }
                            else
                            {
                                validOrder = true;
                            }

                            if (validOrder)
                            {
                                Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure while mapping one order is logged at Information level,
                            // and the loop moves on to the next order.
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr: {order.OrderId}. Szczegóły: {ex.Message}",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Information
                            });
                        }
                    }
                }

                rtn = true;
            }
            catch (Exception ex)
            {
                // Catches failures in client creation, token setup and fetching. The entry keeps
                // the stack trace and sets no Type.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas pobierania zamówień z eBay: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace?.ToString() ?? string.Empty
                });
                rtn = false;
            }

            return rtn;
        }
        /// <summary>
        /// Fetches orders in one of two modes. With non-blank orderIds, it sends batched ID lookups
        /// and ignores sinceUtc and fulfillmentStatuses. Otherwise it builds a filter from the date
        /// and statuses and pages through the results with limit and offset. In both modes a
        /// response is used only when LastStatusCode is 200, and a 429 or 502 leads to a 1.5 s
        /// pause before the request is tried again.
        /// </summary>
        public List<Order> GetOrders(
                Shops.Ebay ebay,
                DateTimeOffset? sinceUtc = null,
                IEnumerable<string> fulfillmentStatuses = null,
                IEnumerable<string> orderIds = null,
                int pageSize = 200,
                bool full = true)
        {
            var all = new List<Order>();

            // eBay limit = 200
            pageSize = Math.Min(Math.Max(pageSize, 1), 200);

            // normalizacja listy IDs
            var ids = orderIds?.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()).ToList();

            // 1) Jeśli podano konkretne IDs -> batch po 50
            if (ids != null && ids.Count > 0)
            {
                // Splits the IDs into groups of at most 50 and sends one request per group. For
                // example, 120 IDs give batches of 50, 50 and 20, joined with commas and
                // URL-encoded into the orderIds parameter.
                foreach (var batch in Chunk(ids, 50))
                {
                    string ordersParam = string.Join(",", batch);
                    string fg = full ? "FULL" : "DEFAULT";

                    string url =
                        $"sell/fulfillment/v1/order" +
                        $"?orderIds={System.Web.HttpUtility.UrlEncode(ordersParam)}" +
                        $"&fieldgroups={fg}";

                    // The result is checked through ebay.LastStatusCode after the call, not
                    // through the returned object alone.
                    var data = ebay.DoRequest<OrderSearchPagedCollection>(url, SendHelperREST.TypeREST.GET);

                    if (ebay.LastStatusCode == 200)
                    {
                        // A successful batch with orders skips the retry block. A 200 response
                        // with no orders falls through, but no retry happens because the status is
                        // neither 429 nor 502.
                        if (data?.Orders != null && data.Orders.Count > 0)
                        {
                            all.AddRange(data.Orders);
                            continue;
                        }
                    }

                    // Throttle gdy wykryje staus kodem niedziałającym.
                    if (ebay.LastStatusCode == 429 || ebay.LastStatusCode == 502)
                    {
                        // A throttled batch gets one retry after 1.5 s. If the retry also fails,
                        // that batch contributes nothing, and the remaining batches are still
                        // requested.
                        Thread.Sleep(1500);

                        var data2 = ebay.DoRequest<OrderSearchPagedCollection>(url, SendHelperREST.TypeREST.GET);

                        if (ebay.LastStatusCode == 200)
                        {
                            if (data2?.Orders != null)
                            {
                                all.AddRange(data2.Orders);
                            }
                        }
                    }
                }

                // ID mode returns here, so the date and status filters below never apply to it.
                return all;
            }

            // 2) Lista zamówień po dacie / statusach
            var filters = new List<string>();

            if (sinceUtc.HasValue)
            {
                // eBay przyjmuje RFC 3339 z "Z" (UTC)
                var iso = sinceUtc.Value.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
                // Open-ended range from the start time onward, e.g.
                // creationdate:[2000-01-01T00:00:00Z..] for a start at midnight UTC.
                filters.Add($"creationdate:[{iso}..]");
            }

            var fStates = fulfillmentStatuses?.Where(s => !string.IsNullOrWhiteSpace(s)).Select(s => s.Trim()).ToList();

            if (fStates != null && fStates.Count > 0)
            {
                // {a|b|c}
                var safe = string.Join("|", fStates);
                // The tripled braces produce literal braces, so the statuses NOT_STARTED and
                // IN_PROGRESS become orderfulfillmentstatus:{NOT_STARTED|IN_PROGRESS}.
                filters.Add($"orderfulfillmentstatus:{{{safe}}}");
            }

            // All filters are joined with commas and URL-encoded as one value. Null means no
            // filter parameter is added.
            string filterEnc = filters.Count > 0 ? System.Web.HttpUtility.UrlEncode(string.Join(",", filters)) : null;

            // Offset-based paging. The offset only advances after a full page has been stored.
            int offset = 0;
            while (true)
            {
                string fg = full ? "FULL" : "DEFAULT";

                string url = $"sell/fulfillment/v1/order?limit={pageSize}&offset={offset}&fieldgroups={fg}";
                if (!string.IsNullOrEmpty(filterEnc))
                {
                    url += $"&filter={filterEnc}";
                }

                var page = ebay.DoRequest<OrderSearchPagedCollection>(url, SendHelperREST.TypeREST.GET);

                if (ebay.LastStatusCode == 200)
                {
                    if (page?.Orders != null && page.Orders.Count > 0)
                    {
                        all.AddRange(page.Orders);

                        // koniec stronicowania
                        if (page.Orders.Count < pageSize)
                        {
                            break;
                        }

                        offset += pageSize;
                        continue;
                    }
                }

                // Throttle gdy wykryje staus kodem niedziałającym.
                if (ebay.LastStatusCode == 429 || ebay.LastStatusCode == 502)
                {
                    // The same offset is requested again after 1.5 s, as many times as the status
                    // stays 429 or 502.
                    Thread.Sleep(1500);
                    continue;
                }

                // Any other status, or a successful page with no orders, ends paging and returns
                // whatever has been collected so far.
                break;
            }

            return all;
        }

        /// <summary>
        /// Lazily yields consecutive slices of at most size elements, with a shorter last slice.
        /// For example, 7 items with size 3 give 3, 3 and 1.
        /// </summary>
        private static IEnumerable<List<T>> Chunk<T>(IList<T> source, int size)
        {
            for (int i = 0; i < source.Count; i += size)
            {
                yield return new List<T>(source.Skip(i).Take(size));
            }
        }


        /// <summary>
        /// Date-only variant of GetOrders' paging loop: the same clamping, page-end rule and
        /// 429/502 handling, but with a fixed creationdate filter that is inserted into the path
        /// without URL encoding and with no status filter.
        /// </summary>
        public List<Order> GetAllOrdersSince3(Shops.Ebay ebay, DateTimeOffset sinceUtc, int pageSize = 200, bool full = true)
        {
            var all = new List<Order>();
            int offset = 0;

            pageSize = Math.Min(Math.Max(pageSize, 1), 200);

            string iso = sinceUtc.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);

            while (true)
            {
                string fg = full ? "FULL" : "DEFAULT";
                string path = $"sell/fulfillment/v1/order?filter=creationdate:[{iso}..]&limit={pageSize}&offset={offset}&fieldgroups={fg}";

                ixraLio.Eksport.Shops.Response.Ebay.Orders.OrderSearchPagedCollection page = ebay.DoRequest<ixraLio.Eksport.Shops.Response.Ebay.Orders.OrderSearchPagedCollection>(path, SendHelperREST.TypeREST.GET);

                if (ebay.LastStatusCode == 200)
                {
                    if (page?.Orders != null && page.Orders.Count > 0)
                    {
                        all.AddRange(page.Orders);
                        if (page.Orders.Count < pageSize)
                            break;

                        offset += pageSize;
                        continue;
                    }
                }

                // Throttle gdy wykryje staus kodem niedziałającym.
                if (ebay.LastStatusCode == 429 || ebay.LastStatusCode == 502)
                {
                    Thread.Sleep(1500);
                    continue;
                }

                break;
            }

            return all;
        }
        /// <summary>
        /// Derives a stable 64-bit Id from the first 8 bytes of the MD5 hash of the UTF-8 order ID,
        /// read in the machine's byte order. The same order ID always gives the same Id, and the
        /// value can be negative.
        /// </summary>
        long GetOrderKey(string orderId)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToInt64(md5.ComputeHash(Encoding.UTF8.GetBytes(orderId)), 0);
        }

        /// <summary>
        /// Returns a unchanged when b is zero. Otherwise it returns the quotient rounded to 2
        /// places away from zero, e.g. 10 / 3 gives 3.33.
        /// </summary>
        static decimal SafeDivide(decimal a, decimal b)
            => b == 0m ? a : Math.Round(a / b, 2, MidpointRounding.AwayFromZero);
        /// <summary>
        /// Maps one eBay order to an ERP document. Fields are filled in a set order: header,
        /// discount, status, payments, buyer, addresses, lines, shipping, then GUID. A later step
        /// can overwrite an earlier one; F_Telefon is one example, and Uwaga is set twice to the
        /// same value. Exceptions propagate to Pobierz, which logs them for this order.
        /// </summary>
        private bralaVik.web.dok GetOrderId(Order o)
        {
            if (o == null) throw new ArgumentNullException(nameof(o));

            #region Inicjalizacja zamówienia
            bralaVik.web.dok ORDER = new bralaVik.web.dok
            {
                Id = GetOrderKey(o.OrderId),
                ZrodloDokumentu = "EBAY",
                ZrodloDokumentuId = o.OrderId,
                ChannelId = "EBAY",
                Numer = o.OrderId,
                NumerReplace = o.OrderId,
                ReplaceNumer = false,

                SellerInfo = o.SellerId,
                Data = FormatDate(o.CreationDate),
                DataRz = FormatDate(o.ModifiedDate ?? o.CreationDate),
                DataRealizacji = null,
                DataTransakcji = FormatDate(o.CreationDate),

                PlatnoscStatus = o.OrderPaymentStatus,                // PAID/UNPAID/PARTIALLY_REFUNDED/REFUNDED/FAILED
                StatusName = o.OrderFulfillmentStatus,                // NOT_STARTED/IN_PROGRESS/FULFILLED
                Status = 0,
                Realizacja = 0,

                Waluta = o.PricingSummary?.Total?.Currency,
                Suma = ToDecimal(o.PricingSummary?.Total),
                WartoscBrutto = ToDecimal(o.PricingSummary?.Total),
                KosztyDostawy = ToNullableDecimal(o.PricingSummary?.DeliveryCost?.ShippingCost),

                Ebay_nick = o.Buyer?.Username ?? null,
                F_Mail = o.Buyer?.BuyerRegistrationAddress.Email ?? null,
                Uwaga = string.IsNullOrEmpty(o.BuyerCheckoutNotes) ? string.Empty : (string.IsNullOrEmpty(o.BuyerCheckoutNotes) ? string.Empty : o.BuyerCheckoutNotes),
                UwagaStatus = string.Empty,
                UwagaShipping = string.Empty,
                Ebay_kraj = o?.FulfillmentStartInstructions?[0]?.ShippingStep?.ShipTo?.ContactAddress?.CountryCode ?? null,
                Dok_DostawaTekst = o?.FulfillmentStartInstructions != null ? (o.FulfillmentStartInstructions[0]?.ShippingStep?.ShippingCarrierCode + " " + o.FulfillmentStartInstructions[0]?.ShippingStep?.ShippingServiceCode).Trim() : string.Empty,
                Prefix = string.Empty,
                Suffix = string.Empty,
                Dok_Magazyn = "0",
                Dok_CenyPoziom = string.Empty,
                Dok_PrefixNIP = string.Empty,
                Dok_NIPUE = "0"
            };

            // upust zamówienia (rabat)
            decimal discNet = ToDecimal(o.PricingSummary?.PriceDiscount);
            // With a discount, the charged total is kept as the after-discount and paid amounts,
            // and the gross total is raised by the discount's absolute value. For example, a total
            // of 90 and a discount of -10 give WartoscPoRabacieBrutto 90, Dok_Zaplacono 90,
            // WartoscBrutto 100 and Suma 100.
            if (discNet != 0m)
            {
                ORDER.WartoscPoRabacieBrutto = ORDER.WartoscBrutto;
                ORDER.Dok_Zaplacono = ORDER.WartoscBrutto;
                ORDER.WartoscBrutto = ORDER.WartoscBrutto + Math.Abs(discNet);
                ORDER.Suma = ORDER.WartoscBrutto;
            }
            else
            {
                ORDER.Dok_Zaplacono = ORDER.WartoscBrutto;
            }

            // status 
            var local = ixraLio.Eksport.Interface.Status.Ebay.EbayStatus().FirstOrDefault(s => s.SKU == o.OrderFulfillmentStatus);

            if (local != null)
            {
                ORDER.Status = local.Id;
                ORDER.StatusName = local.Name;
            }

            // adres dostawy
            var ship = o?.FulfillmentStartInstructions?[0]?.ShippingStep?.ShipTo;
            #endregion

            #region Platnosc
            // Only payments whose status is "paid", compared case-insensitively, are recorded.
            // Each one adds a Payment entry and overwrites PlatnoscTransakcja and PlatnoscTekst,
            // so the last paid payment in the list sets those two fields. A missing gross amount
            // is recorded as 0.
            if (o.PaymentSummary != null && o.PaymentSummary.Payments != null && o.PaymentSummary.Payments.Count > 0)
            {
                foreach (var payment in o.PaymentSummary.Payments)
                {
                    if (payment.PaymentStatus.ToLower() == "paid")
                    {
                        ORDER.PlatnoscTransakcja = payment.PaymentReferenceId;
                        ORDER.PlatnoscTekst = payment.PaymentMethod;
                        ORDER.Payments.Add(new dok.Payment
                        {
                            Total = payment.Amount.GrossAmount ?? 0,
                            Currency = payment.Amount.Currency,
                            ID = payment.PaymentReferenceId,
                            After = payment.Amount.GrossAmount ?? 0,
                            Before = 0.00m,
                            Date = payment.PaymentDate.Value,
                            Comment = string.Empty,
                            External = false,
                            OrderID = ORDER.Id.ToString()
                        });
                    }
                }
            }
            #endregion

            #region Dane Nabywcy

            // Takes the name from the registration address when it is present, and from the
            // ship-to person otherwise. It splits on single spaces, so the first and last words
            // become the first name and the surname source.
            string[] buyerName = !string.IsNullOrEmpty(o.Buyer.BuyerRegistrationAddress.FullName) ? o.Buyer.BuyerRegistrationAddress.FullName.Trim().Split(' ') : ship.FullName.Trim().Split(' ');

            string buyerFirstName = buyerName.FirstOrDefault();

            string buyerLastName = buyerName.LastOrDefault();

            string FullBuyerName = string.Join(" ", buyerName);

            if (buyerFirstName != null)
            {
                ORDER.Uzytkownik.Imie = buyerFirstName.Trim();
            }

            if (FullBuyerName != null)
            {
                if (FullBuyerName.Length > 0)
                {
                    // A one-word name has the same first and last part, so that word also becomes
                    // the surname. Otherwise the surname is every word after the first.
                    // Example: "Jan Maria Nowak" gives "Maria Nowak".
                    if (buyerFirstName.Trim() == buyerLastName.Trim())
                    {
                        ORDER.Uzytkownik.Nazwisko = buyerLastName;
                    }
                    else
                    {
                        ORDER.Uzytkownik.Nazwisko = string.Join(" ", buyerName.Skip(1)).Trim();
                    }
                }
            }

            ORDER.Uwaga = string.IsNullOrEmpty(o.BuyerCheckoutNotes) ? string.Empty : (string.IsNullOrEmpty(o.BuyerCheckoutNotes) ? string.Empty : o.BuyerCheckoutNotes);

            // The invoice name prefers the company name and falls back to the registered full
            // name.
            if (o.Buyer?.BuyerRegistrationAddress != null)
            {
                if (!string.IsNullOrEmpty(o.Buyer.BuyerRegistrationAddress.CompanyName))
                {
                    ORDER.F_Nazwa = o.Buyer.BuyerRegistrationAddress.CompanyName;
                }
                else
                {
                    ORDER.F_Nazwa = o.Buyer.BuyerRegistrationAddress.FullName;
                }
            }

            // The registration phones are set first. F_Telefon may be replaced below by the
            // ship-to phone.
            if (!string.IsNullOrEmpty(o.Buyer.BuyerRegistrationAddress.PrimaryPhone?.Value))
            {
                ORDER.F_Telefon = o.Buyer.BuyerRegistrationAddress.PrimaryPhone?.Value;
            }

            if (!string.IsNullOrEmpty(o.Buyer.BuyerRegistrationAddress.SecondaryPhone?.Value))
            {
                ORDER.F_Telefon2 = o.Buyer.BuyerRegistrationAddress.SecondaryPhone?.Value ?? string.Empty;
            }

            // Both calls receive an empty NIP, so the type 1 and type 2 addresses are built as
            // private-person records from the ship-to data.
            DodajAdresPodstawowy(ORDER, o, nipNumber: string.Empty);
            DodajAdresKlienta(ORDER, o, nipNumber: string.Empty);
            #endregion

            #region Adres Dostawy
            // The delivery section only runs when a ship-to exists. The estimated delivery window
            // is taken from the first fulfillment instruction.
            if (ship != null)
            {
                ORDER.DeliveryDateTo = o.FulfillmentStartInstructions.FirstOrDefault().MaxEstimatedDeliveryDate;

                ORDER.DeliveryDateFrom = o.FulfillmentStartInstructions.FirstOrDefault().MinEstimatedDeliveryDate;

                if (!string.IsNullOrEmpty(ship.PrimaryPhone?.Value))
                {
                    // The ship-to phone takes precedence over the registration phone set earlier.
                    ORDER.F_Telefon = ship.PrimaryPhone?.Value;
                }

                DodajAdresDostawy(ORDER, o);

                var addrDeliv = ship.ContactAddress;
                if (addrDeliv != null)
                {
                    // The delivery country decides Dok_Kraj.
                    ORDER.Dok_Kraj = addrDeliv.CountryCode;
                }
            }
            #endregion

            #region Linie
            // Item lines are numbered from 1. The shipping line continues this numbering.
            int l = 1;

            foreach (var li in o.LineItems ?? new List<LineItem>())
            {
                // ilosc / cena / wartosc
                decimal lineQty; lineQty = li.Quantity ?? 1;

                // LineItemCost is taken as the gross total of the whole line, not as a unit price.
                decimal valueSource; valueSource = ToDecimal(li.LineItemCost);            // brutto


                decimal unitDisp;
                {
                    // Unit gross is the line total divided by the quantity. For example, 100.00
                    // for 3 pieces gives 33.33 per piece, a unit net of 33.33 / 1.23 = 27.10 and a
                    // line net of 100 / 1.23 = 81.30, at the 23% rate written into VatS.
                    unitDisp = lineQty > 0 ? SafeDivide(valueSource, lineQty) : valueSource;
                }

                decimal cenaBruttoUnit = unitDisp;
                decimal cenaNettoUnit = Math.Round(unitDisp / 1.23m, 2);
                decimal wartoscBrutto = valueSource;                      // NIE przemnażaj ponownie!
                decimal wartoscNetto; wartoscNetto = Math.Round(valueSource / 1.23m, 2, MidpointRounding.AwayFromZero);

                // A line's marketplace ID replaces the document source. With several lines, the
                // last one that has a marketplace ID wins.
                if (!string.IsNullOrEmpty(li.PurchaseMarketplaceId))
                {
                    ORDER.ZrodloDokumentu = li.PurchaseMarketplaceId;
                }

                // Every item line is recorded as a 23% goods line in pieces. The eBay line item ID
                // is kept in Aukcja.
                var dl = new bralaVik.web.dok_line
                {
                    Id = l,
                    Nazwa = li.Title ?? string.Empty,
                    Opis = string.Empty,
                    Symbol = li.Sku ?? string.Empty,
                    SymbolRodzica = string.Empty,
                    CenaBrutto = cenaBruttoUnit,
                    CenaNetto = cenaNettoUnit,
                    Ilosc = lineQty,
                    Wartosc = wartoscBrutto,
                    WartoscNetto = wartoscNetto,
                    Jms = "szt.",
                    Vat = 0,
                    VatS = "23%",
                    VatW = 0.23m,
                    Dystrybutor = string.Empty,
                    DystrybutorId = 0,
                    SymbolDystrybutor = string.Empty,
                    Rabat = string.Empty,
                    RabatKwotowy = 0.00m,
                    Aukcja = li.LineItemId,
                    Pomin = false,
                    EAN = string.Empty,
                    Producent = string.Empty,
                    Emo_source = 0,
                    ERP_ID = null,
                    ShortDescription = string.Empty,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    Waga = 0.00m,
                    Lokalizacja = string.Empty
                };

                // (opcjonalnie) warianty w opisie
                if (li.VariationAspect != null && li.VariationAspect.Any())
                {
                    string variantsText = "Warianty: " + string.Join(", ", li.VariationAspect.Select(a => $"{a.Name}: {a.Value}"));
                    dl.Opis = $"{variantsText})";
                }

                // The ship-by date is written to the order, so the last line that has instructions
                // decides ShipDateTo. The date is also appended to the description with a "|"
                // separator.
                if (li.LineItemFulfillmentInstructions != null)
                {
                    // Termin realizacji zamówienia
                    ORDER.ShipDateTo = li.LineItemFulfillmentInstructions.ShipByDate;
                    dl.Opis = string.IsNullOrWhiteSpace(dl.Opis) ? $"Dostawa do {li.LineItemFulfillmentInstructions.ShipByDate.Value.ToString("yyyy-MM-dd")}" : $"{dl.Opis} | Dostawa do {li.LineItemFulfillmentInstructions.ShipByDate.Value.ToString("yyyy-MM-dd")}";
                }
                ORDER.Linie.Add(dl);
                l++;
            }
            #endregion

            #region Koszty Dostawy
            decimal ship_cost;
            ship_cost = ToNullableDecimal(o.PricingSummary?.DeliveryCost?.ShippingCost) ?? 0.00m;
            // When the order-level shipping cost is missing or not positive, the per-line shipping
            // costs are added up. For example, lines with 5.00 and 7.50 give 12.50.
            if (ship_cost <= 0m && o.LineItems != null)
            {
                foreach (var li in o.LineItems)
                {
                    ship_cost += (ToNullableDecimal(li.DeliveryCost?.ShippingCost) ?? 0.00m);
                }
            }

            // A shipping line is added only for a positive total, so free shipping adds no line.
            if (ship_cost > 0m)
            {
                ORDER.KosztyDostawy = ship_cost;

                // The description is the carrier and service code of the first instruction. Nazwa
                // falls back to the default text if that result is blank.
                string shipDesc = o?.FulfillmentStartInstructions != null ? (o.FulfillmentStartInstructions[0]?.ShippingStep?.ShippingCarrierCode + " " + o.FulfillmentStartInstructions[0]?.ShippingStep?.ShippingServiceCode).Trim() : "Koszty dostawy";

                decimal shipVat = 0.23m;
                string shipVatS = "23%";
                decimal grossShip = Math.Round(ship_cost, 2, MidpointRounding.AwayFromZero);
                // Net is gross divided by 1.23 and rounded away from zero. For example, 12.50
                // gives 10.16.
                decimal netShip = shipVat <= 0 ? grossShip : Math.Round(grossShip / (1m + shipVat), 2, MidpointRounding.AwayFromZero);

                // Continues numbering after the item lines. For example, two items give the
                // shipping line Id 3.
                int idx = ORDER.Linie != null ? (ORDER.Linie.Count + 1) : 1;
                ORDER.Linie.Add(new bralaVik.web.dok_line
                {
                    Id = idx,
                    Dokument = ORDER.Id,
                    Nazwa = string.IsNullOrWhiteSpace(shipDesc) ? "Koszty dostawy" : shipDesc,
                    Opis = shipDesc,  // jeśli nie chcesz tego opisu, ustaw tu null
                    Symbol = "Koszty Dostawy",
                    CenaNetto = netShip,
                    CenaBrutto = grossShip,
                    Ilosc = 1,
                    JM = 0,
                    Jms = "szt.",
                    Wartosc = grossShip,
                    WartoscNetto = netShip,
                    Vat = 0,
                    VatS = shipVatS,
                    VatW = shipVat,
                    CzyUsluga = true,
                    CzyUslugaJednorazowa = false
                });
                #endregion
            }
            // The hash is computed after every field, address and line has been filled in.
            ORDER.GUID = ORDER.CalculateMD5Hash();

            return ORDER;

        }
        private static string ComposeStreet(ixraLio.Eksport.Shops.Response.Ebay.Orders.Address addr)
        {
            if (addr == null)
            {
                return string.Empty;
            }
            var parts = new[] { addr.AddressLine1, addr.AddressLine2 }
                .Where(s => !string.IsNullOrWhiteSpace(s));
            return string.Join(" ", parts).Trim();
        }

        /// <summary>
        /// The last word becomes the surname and all earlier words the first name. For example, "A
        /// B C" gives ("A B", "C"), a single word gives (word, ""), and blank input gives two empty
        /// strings. Repeated spaces are dropped.
        /// </summary>
        private static (string first, string last) SplitFullName(string full)
        {
            if (string.IsNullOrWhiteSpace(full))
            {
                return (string.Empty, string.Empty);
            }

            var parts = full.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 1)
            {
                return (parts[0], string.Empty);
            }

            var first = string.Join(" ", parts.Take(parts.Length - 1));
            var last = parts.Last();
            return (first, last);
        }
        /// <summary>
        /// Removes parentheses, whitespace and plus signs, but keeps digits and other characters.
        /// For example, "+1 (23) 456-7" gives "123456-7". Blank input gives an empty string.
        /// </summary>
        private static string NormalizePhone(string phone)
        {
            if (string.IsNullOrWhiteSpace(phone)) return string.Empty;
            return System.Text.RegularExpressions.Regex.Replace(phone, @"[()\s+]", "").Trim();
        }

        /// <summary>
        /// Returns the first argument that is not blank, so a trailing literal such as "PL" acts as
        /// a default. If all arguments are blank, it returns an empty string.
        /// </summary>
        private static string Val(params string[] xs)
            => xs.FirstOrDefault(x => !string.IsNullOrWhiteSpace(x)) ?? string.Empty;

        /// <summary>
        /// Adds the type 1 address from the first ship-to. The company branch applies only when
        /// nipNumber is not blank; otherwise the name is split into first name and surname. If
        /// anything throws, this address is left out and mapping continues.
        /// </summary>
        private void DodajAdresPodstawowy(bralaVik.web.dok erpDok, Order o, string nipNumber)
        {
            try
            {
                var instr = o?.FulfillmentStartInstructions?.FirstOrDefault();
                var ship = instr?.ShippingStep?.ShipTo;
                var addr = ship?.ContactAddress;

                string kraj = Val(addr?.CountryCode, "PL");
                bool isCompany = !string.IsNullOrWhiteSpace(nipNumber);

                string nazwaWyswietlana = isCompany
                    ? Val(ship?.FullName, "Firma")
                    : Val(ship?.FullName);

                string imie, nazwisko;
                if (!isCompany)
                {
                    var (a, b) = SplitFullName(ship?.FullName);
                    imie = a; nazwisko = b;
                }
                else
                {
                    imie = string.Empty; nazwisko = string.Empty;
                }

                erpDok.Adresy.Add(new bralaVik.web.adres
                {
                    Typ = "1",
                    Id = erpDok.Id,
                    Dokument = erpDok.Numer,
                    Nazwa = nazwaWyswietlana,                 // dla firmy: ShipTo.FullName, dla osoby: imie + nazwisko
                    Company = isCompany,                      // jeżeli masz NIP → true
                    Kraj = kraj,
                    Ulica = ComposeStreet(addr),
                    Kod = Val(addr?.PostalCode),
                    Miasto = Val(addr?.City),
                    NIP = isCompany ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = imie,
                    Nazwisko = nazwisko,
                    Wojewodztwo = Val(addr?.StateOrProvince),
                    DeliveryPoint = string.Empty,
                    Telefon = NormalizePhone(ship?.PrimaryPhone?.Value)
                });
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds the type 2 address from the same ship-to data as type 1, but without a phone
        /// number. An exception likewise leaves only this address out.
        /// </summary>
        private void DodajAdresKlienta(bralaVik.web.dok erpDok, Order o, string nipNumber)
        {
            try
            {
                var instr = o?.FulfillmentStartInstructions?.FirstOrDefault();
                var ship = instr?.ShippingStep?.ShipTo;
                var addr = ship?.ContactAddress;

                string kraj = Val(addr?.CountryCode, "PL");
                bool isCompany = !string.IsNullOrWhiteSpace(nipNumber);

                string imie, nazwisko;
                if (!isCompany)
                {
                    var (a, b) = SplitFullName(ship?.FullName);
                    imie = a; nazwisko = b;
                }
                else
                {
                    imie = string.Empty; nazwisko = string.Empty;
                }

                erpDok.Adresy.Add(new bralaVik.web.adres
                {
                    Typ = "2",
                    Id = erpDok.Id,
                    Dokument = erpDok.Numer,
                    Nazwa = isCompany ? Val(ship?.FullName, "Firma") : Val(ship?.FullName),
                    Company = isCompany,
                    Kraj = kraj,
                    Ulica = ComposeStreet(addr),
                    Kod = Val(addr?.PostalCode),
                    Miasto = Val(addr?.City),
                    NIP = isCompany ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = imie,
                    Nazwisko = nazwisko,
                    Wojewodztwo = Val(addr?.StateOrProvince),
                    DeliveryPoint = string.Empty
                });
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds the type 3 delivery address, always as a private person. It returns without adding
        /// anything when the order has no ship-to.
        /// </summary>
        private void DodajAdresDostawy(bralaVik.web.dok erpDok, Order o)
        {
            try
            {
                var instr = o?.FulfillmentStartInstructions?.FirstOrDefault();
                var ship = instr?.ShippingStep?.ShipTo;
                if (ship == null)
                {
                    return;
                }

                var addr = ship.ContactAddress;

                string kraj = Val(addr?.CountryCode, "PL");
                var (imie, nazwisko) = SplitFullName(ship?.FullName);

                erpDok.Adresy.Add(new bralaVik.web.adres
                {
                    Typ = "3",
                    Id = erpDok.Id,
                    Dokument = erpDok.Numer,
                    Nazwa = Val(ship?.FullName),
                    Company = false,
                    Kraj = kraj,
                    Ulica = ComposeStreet(addr),
                    Kod = Val(addr?.PostalCode),
                    Miasto = Val(addr?.City),
                    NIP = string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = imie,
                    Nazwisko = nazwisko,
                    Wojewodztwo = Val(addr?.StateOrProvince),
                    DeliveryPoint = string.Empty,
                    Telefon = NormalizePhone(ship?.PrimaryPhone?.Value)
                });
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Converts to the machine's local time zone before formatting. A null input gives null.
        /// </summary>
        private static string FormatDate(DateTimeOffset? dto)
        {
            if (!dto.HasValue)
            {
                return null;
            }

            return dto.Value.LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Parses the amount string with the invariant culture, so "12.50" is read as 12.5. A null,
        /// blank or unparsable amount gives 0.
        /// </summary>
        private static decimal ToDecimal(ixraLio.Eksport.Shops.Response.Ebay.Orders.Amount a)
        {
            if (a == null || string.IsNullOrWhiteSpace(a.Value))
            {
                return 0m;
            }

            if (decimal.TryParse(a.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var v))
            {
                return v;
            }

            return 0m;
        }

        /// <summary>
        /// Same parsing as ToDecimal, but a missing or unparsable amount gives null instead of 0.
        /// This lets the shipping calculation use null to fall back to the per-line costs.
        /// </summary>
        private static decimal? ToNullableDecimal(ixraLio.Eksport.Shops.Response.Ebay.Orders.Amount a)
        {
            if (a == null || string.IsNullOrWhiteSpace(a.Value))
            {
                return null;
            }

            if (decimal.TryParse(a.Value, NumberStyles.Any, CultureInfo.InvariantCulture, out var v))
            {
                return v;
            }

            return null;
        }

        /// <summary>
        /// Removal is not supported: an Error entry is logged and false is returned. SetInvoice,
        /// SetPZ and SetReceipt below behave the same way.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
            return false;
        }
    }
}
