/*
 * Downloads orders from the Empik marketplace REST API and turns them into `dok` documents in
 * `Wyjscie.ListaZam.Dokumenty`. `Pobierz` does all the work. It pages through orders from a start
 * date and accepts any order still waiting for acceptance. Every other order it compares against
 * `CurrentOrders` and `ErpOrders` through `Check`. Each order it keeps is filled by a fixed chain
 * of private helpers: header, invoice data, payment, three address types, product lines and a
 * shipping line. Failures are written to `evLog` instead of being thrown. The remaining interface
 * members return `false` or empty lists, some after logging an `Information` entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using Stat = ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops.Response.Empik.Orders;
using ixraLio.Eksport.Shops.Response.Empik.SetState;
using Order = ixraLio.Eksport.Shops.Response.Empik.Orders.Order;
using Order_Lines = ixraLio.Eksport.Shops.Response.Empik.Orders.Order_Lines;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// `IZamowienia` implementation for Empik. Callers set `Wejscie` (and the two lists used for
    /// duplicate checks) before calling `Pobierz`, then read `Wyjscie` and `evLog`.
    /// </summary>
    internal class Empik : IZamowienia
    {
        /// <summary>
        /// Settings read throughout: login, sandbox flag, connection string, shop id, and the `Zam`
        /// block (start date, day count, state filter, prefix, NIP handling).
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Its `ListaZam` is replaced with a fresh list at the start of every `Pobierz` call, so
        /// documents from a previous run are not kept.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Log entries accumulate across calls; nothing in this class clears the list.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Passed unchanged to `CheckOrderImplementation` by `Check`; whatever it holds when
        /// `Pobierz` runs is what downloaded orders are compared with.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        /// <summary>
        /// Second list handed to `CheckOrderImplementation` alongside `CurrentOrders`.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }



        /// <summary>
        /// Creates every collection and settings object, so members can be used right after
        /// construction without null checks.
        /// </summary>
        public Empik()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Logs an `Information` entry and returns an empty list; no request is made to the shop.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = @"Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Information });
            return new List<Invoice>();
        }

        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// A supplied `id` selects the overload of `CheckOrderImplementation.Check` that also takes
        /// the id; otherwise the number-only overload is used. Both receive the same two lists.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), CurrentOrders, ErpOrders);

            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Logs an `Information` entry and returns `false`; the `Dok` argument is not read.
        /// </summary>
        public bool Export(dok Dok = null)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = @"Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });

            return false;
        }

        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        /// <summary>
        /// Returns one placeholder series with `Id` 0 and an empty `Documents` string.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>() { new Series() { Id = 0, Name = @"Brak", Documents = string.Empty } };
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
        /// Returns `false` when the download throws, or when no page was ever received and no
        /// orders exist. Otherwise it returns `true`, even if single orders failed and were only
        /// logged.
        /// </summary>
        public bool Pobierz()
        {
            // Resets the output so each run starts with an empty document list tagged with the web
            // service name.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia() { Webserwis = @"EMPIK" };
            try
            {
                // One client instance serves all paging requests and acceptance calls; its
                // `LastStatusCode` and `LastRequestResponse` hold the outcome of the most recent
                // request.
                var empik = new Shops.Empik(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                // List of known shop states, used later to map each order's state name to a status
                // id.
                var shopStatus = Stat.Empik.EmpikStatus();
                // Default start date: 24 hours before now in UTC.
                var result = DateTime.UtcNow.AddDays(-1);
                // The inner `if` belongs to this condition. When `Data` is empty, `TryParse` is
                // not called and the one-day default survives unless `ZamowieniaZPrzed` is
                // positive. When `Data` is not a date, `TryParse` sets `result` to
                // `DateTime.MinValue`, which stays unless `ZamowieniaZPrzed` is positive. Example:
                // `ZamowieniaZPrzed` = 7 gives now minus 7 days.
                if (string.IsNullOrEmpty(Wejscie.Zam.Data) ||
                    !DateTime.TryParse(Wejscie.Zam.Data, out result))
                    if (Wejscie.Zam.ZamowieniaZPrzed > 0)
                    {
                        var daysBefore = -1 * Wejscie.Zam.ZamowieniaZPrzed;
                        result = DateTime.UtcNow.AddDays(daysBefore);
                    }

                // Page size. The loop keeps requesting while a page comes back full. Example: 250
                // orders are read as 100, 100 and 50 at offsets 0, 100 and 200. Exactly 200 orders
                // cost a third request that returns 0.
                const int maxResult = 100;
                var offset = 0;
                var resultCount = 0;
                var products = new List<Order>();
                // Records whether any page arrived at all. This lets the else branch below tell a
                // failed download from a successful one that simply had no orders.
                var orderSuccess = false;
                do
                {
                    // Reset before each request, so a null response ends the loop instead of
                    // reusing the previous page's count.
                    resultCount = 0;
                    var requestUri = string.Empty;
                    requestUri =
                        $@"orders?max={maxResult}&offset={offset}&start_date={System.Web.HttpUtility.UrlEncode(result.ToString(@"yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture))}";
                    // Optional state filter, appended as-is without URL encoding.
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.StatusSKU.SKU))
                        requestUri += $@"&order_state_codes={Wejscie.Zam.StatusSKU.SKU}";

                    // A null result means the request failed; it leaves `resultCount` at 0 and
                    // stops paging.
                    var conversationResult = empik.DoRequest<Orders>(requestUri, SendHelperREST.TypeREST.GET);
                    if (conversationResult != null)
                    {
                        resultCount = conversationResult.orders.Length;
                        orderSuccess = true;
                        products.AddRange(conversationResult.orders);
                    }

                    offset += maxResult;
                } while (maxResult == resultCount);

                // `products` is never null here. The else branch runs only when the list is empty.
                if (products != null && products.Count() > 0)
                    foreach (var czListaZamówień in products)
                    {
                        // The order number is looked up without an id, using the configured prefix
                        // and the ERP-check flag.
                        var checkIsIn = Check(czListaZamówień.order_id, Wejscie.Zam.CheckERPNumber,
                            Wejscie.Zam.OrderPrefix);

                        // An order already found locally (Id not 0) is processed again only when
                        // Data is neither empty nor the literal "0". Any other Data value lets
                        // known orders through again.
                        if (checkIsIn.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != @"0"))
                            try
                            {
                                // Orders waiting for acceptance are only accepted here, with every
                                // line marked accepted. They are not turned into documents in this
                                // pass, whatever the outcome.
                                if(czListaZamówień.order_state == @"WAITING_ACCEPTANCE")
                                { 
                                    var state = new OrderAccepted();
                                    state.order_lines = new List<Shops.Response.Empik.SetState.Order_Lines>();

                                    foreach (var item in czListaZamówień.order_lines)
                                    {
                                        var line = new Shops.Response.Empik.SetState.Order_Lines() { id = item.order_line_id, accepted = true };

                                        state.order_lines.Add(line);
                                    }

                                    var methodPath = $@"orders/{czListaZamówień.order_id}/accept";

                                    // The response body is discarded; success is judged only from
                                    // the status code, where 204 counts as accepted.
                                    empik.DoRequest<Orders>(methodPath, SendHelperREST.TypeREST.PUT, state);

                                    if (empik.LastStatusCode == 204)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = $@"Zamówienie zostało potwierdzone: {czListaZamówień.order_id}.",
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = string.Empty,
                                            Type = EventType.Success
                                        });
                                    }
                                    else
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = $@"Zamówienie nie zostało potwierdzone: {czListaZamówień.order_id}. Opis: {empik.LastRequestResponse}",
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = string.Empty,
                                            Type = EventType.Error
                                        });
                                    }
                                    // Skips document building for this order after the acceptance
                                    // attempt has been logged.
                                    continue;

                                }

                                // `GUID` and `Numer` both carry Empik's `order_id`. The numeric
                                // `Id` comes from `commercial_id`, and the address and line
                                // helpers copy it into every child record.
                                var dok = new dok();

                                dok.GUID = czListaZamówień.order_id;
                                dok.Id = czListaZamówień.commercial_id.StringToBigInt();
                                dok.Numer = czListaZamówień.order_id;

                                // Orders without lines are dropped silently, with no log entry.
                                if (czListaZamówień.order_lines == null || czListaZamówień.order_lines.Count() == 0) continue;

                                // Rejected only when a customer exists but has neither address. A
                                // null `customer` passes this test.
                                if (czListaZamówień.customer != null && czListaZamówień.customer.billing_address == null
                                    && czListaZamówień.customer.shipping_address == null)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg =
                                            $@"Zamówienie {czListaZamówień.order_id} nie zawiera danych kontrahenta. Status: {czListaZamówień.order_state}.",
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = EventType.Error
                                    });
                                    continue;
                                }

                                // The state name is matched exactly against the shop status list;
                                // with no match, `Status` and `StatusName` keep their defaults.
                                var currentStat = shopStatus.Where(a => a.Name == czListaZamówień.order_state)
                                    .FirstOrDefault();
                                if (currentStat != null)
                                {
                                    dok.Status = currentStat.Id;
                                    dok.StatusName = czListaZamówień.order_state;
                                }

                                var point = string.Empty;
                                var nipNumber = string.Empty;
                                var emailAddress = string.Empty;

                                // The first entry with each code wins. The `clientemail` entry is
                                // preferred over `customer-email` for the e-mail, and blank values
                                // are ignored.
                                if (czListaZamówień.order_additional_fields != null &&
                                    czListaZamówień.order_additional_fields.Count() > 0)
                                {
                                    var deliveryPoint = czListaZamówień.order_additional_fields
                                        .Where(y => y.code == @"delivery-point-name").FirstOrDefault();
                                    if (deliveryPoint != null) point = deliveryPoint.value;

                                    var nip = czListaZamówień.order_additional_fields.Where(y => y.code == @"nip")
                                        .FirstOrDefault();
                                    if (nip != null) nipNumber = nip.value;

                                    var email = czListaZamówień.order_additional_fields.Where(y => y.code == @"clientemail")
                                        .FirstOrDefault();
                                    if (email != null && !string.IsNullOrWhiteSpace(email.value)) emailAddress = email.value;

                                    if (string.IsNullOrWhiteSpace(emailAddress))
                                    {
                                        var email2 = czListaZamówień.order_additional_fields.Where(y => y.code == @"customer-email")
                                        .FirstOrDefault();
                                        if (email2 != null && !string.IsNullOrWhiteSpace(email2.value)) emailAddress = email2.value;
                                    }

                                    var comment = czListaZamówień.order_additional_fields.Where(y => y.code == @"comments")
                                        .FirstOrDefault();

                                    if (comment != null && !string.IsNullOrWhiteSpace(comment.value))
                                        dok.Uwaga = comment.value;
                                }

                                // The pickup point name is stored in both fields.
                                // `DodajAdresDostawy` compares it with the shipping address to
                                // decide whether to skip that address.
                                dok.Dok_Paczkomat = point;
                                dok.Dok_PunktOdbioru = point;
                                // Order matters. The header sets the `KluczObcy` value and date.
                                // The invoice step sets `F_Mail`, which the e-mail line below may
                                // override. The address and line helpers read `Id` and `Numer` set
                                // above. Shipping line numbering starts after the product line
                                // count.
                                WypelnijNaglowekDokumentu(dok, czListaZamówień, checkIsIn.Id);
                                WypelnijDaneFaktury(dok, czListaZamówień, nipNumber);
                                DodajPlatnosc(dok, czListaZamówień);
                                DodajAdresPodstawowy(dok, czListaZamówień, nipNumber);
                                DodajAdresKlienta(dok, czListaZamówień, nipNumber);
                                DodajAdresDostawy(dok, czListaZamówień, dok.Dok_Paczkomat);
                                DodajLinieZamowienia(dok, czListaZamówień.order_lines.ToList());
                                // Passing count + 1 and pre-incrementing inside gives the shipping
                                // line `Id` count + 2. Example: three products get Ids 1 to 3 and
                                // shipping gets 5.
                                DodajKosztyWysylki(dok, czListaZamówień, czListaZamówień.order_lines.Count() + 1);

                                // An e-mail from the additional fields replaces the notification
                                // e-mail set by `WypelnijDaneFaktury`.
                                if (!string.IsNullOrWhiteSpace(emailAddress)) dok.F_Mail = emailAddress;
                                Wyjscie.ListaZam.Dokumenty.Add(dok);
                            }
                            catch (Exception e)
                            {
                                // A failure while building one order is logged as `Critical` under
                                // its `commercial_id`. That order is left out, and the loop moves
                                // on to the next.
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg =
                                        $@"Błąd podczas kompletowania danych zamówienia nr: {czListaZamówień.commercial_id}. Szczegóły: {e.Message}",
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Critical
                                });
                            }
                    }
                else
                {
                    // No orders and no successful page means the download itself failed, so
                    // `false` is returned. If pages did arrive but were empty, the method falls
                    // through and returns `true`.
                    if (!orderSuccess)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $@"Błąd przy pobieraniu zamówień. Opis ",
                            Type = EventType.Warning,
                            ShopId = this.Wejscie.IdUstawienia
                        });
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-order block, such as client creation, the
                // status list or a paging request, and returns `false`.
                evLog.Add(new EventLogHelper() { ErrMsg = $@"Błąd podczas pobierania zamówień. Opis: {ex.Message}", Type = EventType.Critical, ShopId = this.Wejscie.IdUstawienia });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills document-level fields. `subiektOrderId` is the `Id` returned by `Check` (0 when
        /// the order was not found) and is stored as text in `KluczObcy`.
        /// </summary>
        private void WypelnijNaglowekDokumentu(dok erpDok, Order x, int subiektOrderId)
        {
            // The price is forced to a comma decimal separator and parsed with the current
            // culture. Example: 12.5 becomes "12,5", which a comma-decimal culture reads as 12.5.
            // A failed parse leaves `Suma` at 0.
            decimal.TryParse(x.total_price.ToString().Replace(@".", @","), out var orderPrice);

            // `Data` and `DataRz` get the same value. The creation date is written in ISO form
            // without a zone; if it is missing, the current local time is used, formatted by the
            // current culture.
            erpDok.Data = erpDok.DataRz = !x.created_date.HasValue ? DateTime.Now.ToString() : x.created_date.Value.ToString(@"yyyy-MM-ddTHH:mm:ss");
            erpDok.User = erpDok.F_Id = erpDok.Klient = erpDok.Platnosc = 0;
            erpDok.Bank = erpDok.Konto = string.Empty;
            erpDok.Host = @"127.0.0.1";
            erpDok.Suma = orderPrice;
            erpDok.Widok = 1;
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = @"PLN";
            erpDok.Dok_NumerPrzesylki = string.Empty;
            erpDok.KGO = string.Empty;
            erpDok.Dok_DostawaTekst = x.shipping_type_label;
            erpDok.ZrodloDokumentu = @"emo - Empik.pl";
            erpDok.ShipDateTo = x.shipping_deadline;

        }

        /// <summary>
        /// Builds invoice party fields. Person names are used only when there is no NIP. A billing
        /// company name, when present, takes precedence over them.
        /// </summary>
        private void WypelnijDaneFaktury(dok erpDok, Order x, string nipNumber)
        {

            var firstName = string.Empty;
            var lastName = string.Empty;
            var companyName = string.Empty;
            if (string.IsNullOrEmpty(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.firstname)) firstName = x.customer.firstname;

            if (string.IsNullOrEmpty(nipNumber) & !string.IsNullOrWhiteSpace(x.customer.lastname)) lastName = x.customer.lastname;

            if (x.customer != null && x.customer.billing_address != null
                 && !string.IsNullOrWhiteSpace(x.customer.billing_address.company)) companyName = x.customer.billing_address.company;

            // With a NIP and no billing company, both name parts are empty and `F_Nazwa` becomes a
            // single space.
            if (!string.IsNullOrWhiteSpace(companyName))
            {
                erpDok.F_Nazwa = companyName;
            }
            else
            {
                erpDok.F_Nazwa = $@"{firstName} {lastName}";
            }

            // This setting only clears `F_NIP`; the `Faktura` or `Paragon` choice below still
            // follows `nipNumber`.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                erpDok.F_NIP = string.Empty;
            else
                erpDok.F_NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty;

            erpDok.F_Telefon = !string.IsNullOrWhiteSpace(x.customer.billing_address.phone) ? x.customer.billing_address.phone : string.Empty;

            // `F_Mail` starts from the notification e-mail and may be overwritten by `Pobierz`
            // afterwards.
            erpDok.F_Mail = !string.IsNullOrWhiteSpace(x.customer_notification_email) ? x.customer_notification_email : string.Empty;

            erpDok.F_REGON = erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = erpDok.F_KluczObcy = @"0";
            erpDok.F_Modyfikacja = erpDok.F_Dodanie = string.Empty;

            if (string.IsNullOrWhiteSpace(nipNumber))
            {
                erpDok.Uzytkownik.Imie = firstName;
                erpDok.Uzytkownik.Nazwisko = lastName;
            }
            else
            {
                erpDok.Uzytkownik.Imie = erpDok.Uzytkownik.Nazwisko = string.Empty;
            }

            // Any non-blank NIP makes the document a `Faktura`; otherwise it is a `Paragon`.
            erpDok.Dok_Dokument = !string.IsNullOrWhiteSpace(nipNumber) ? @"Faktura" : @"Paragon";
        }

        /// <summary>
        /// A `payment_workflow` containing `pay_on_delivery` (any letter case) puts the full
        /// `total_price` into the cash-on-delivery amount with nothing marked paid. Any other
        /// workflow marks the full total as paid.
        /// </summary>
        private void DodajPlatnosc(dok erpDok, Order x)
        {
            if (x.payment_workflow.ToLower().Contains(@"pay_on_delivery"))
            {
                erpDok.Dok_KwotaPobrania = (decimal)x.total_price;
                erpDok.Dok_Zaplacono = default(decimal);
                erpDok.CzyDostawaPobranie = @"Tak";
            }
            else
            {
                erpDok.Dok_KwotaPobrania = default(decimal);
                erpDok.Dok_Zaplacono = (decimal)x.total_price;
                erpDok.CzyDostawaPobranie = @"Nie";
            }

            erpDok.PlatnoscTekst = x.paymentType;
        }

        /// <summary>
        /// Adds the type "1" address. Name sources are tried in order: billing first and last name
        /// (both required), then shipping, then the customer's own fields. With a NIP, the first
        /// two branches are skipped and the company name is taken from the billing `lastname`.
        /// </summary>
        private void DodajAdresPodstawowy(dok erpDok, Order x, string nipNumber)
        {
            var firstName = string.Empty;
            var lastName = string.Empty;
            var country = @"PL";
            var company = string.Empty;

            if (string.IsNullOrWhiteSpace(nipNumber) && x.customer.billing_address != null
                 && !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname)
                 && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
            {
                firstName = x.customer.billing_address.firstname;
                lastName = x.customer.billing_address.lastname;
            }
            else if (string.IsNullOrWhiteSpace(nipNumber) && x.customer.shipping_address != null
                 && !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname)
                 && !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname))
            {
                firstName = x.customer.shipping_address.firstname;
                lastName = x.customer.shipping_address.lastname;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.firstname))
                    firstName = x.customer.firstname;

                if (string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.lastname))
                    lastName = x.customer.lastname;

                if (!string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
                    company = x.customer.billing_address.lastname;
            }

            // Country falls back from billing to shipping to `PL`.
            if (x.customer.billing_address != null
                && !string.IsNullOrWhiteSpace(x.customer.billing_address.country))
            {
                country = x.customer.billing_address.country;
            }
            else if (x.customer.shipping_address != null
                && !String.IsNullOrWhiteSpace(x.customer.shipping_address.country))
            {
                country = x.customer.shipping_address.country;
            }

            // Street, zip, city, region and phone always come from the billing address, whichever
            // source supplied the name.
            erpDok.Adresy.Add(new bralaVik.web.adres
            {
                Typ = @"1",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = !string.IsNullOrEmpty(nipNumber) ? company : $@"{firstName} {lastName}",
                Company = (!string.IsNullOrEmpty(nipNumber)),
                Kraj = country,
                Ulica = x.customer.billing_address.street_1,
                Kod = x.customer.billing_address.zip_code,
                Miasto = x.customer.billing_address.city,
                NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = firstName,
                Nazwisko = lastName,
                Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.billing_address.state) ? x.customer.billing_address.state : string.Empty,
                DeliveryPoint = string.Empty,
                Telefon = x.customer.billing_address.phone
            });
        }

        /// <summary>
        /// Adds the type "2" address from billing data when present, otherwise from shipping data.
        /// Country is taken only from billing, else `PL`.
        /// </summary>
        private void DodajAdresKlienta(dok erpDok, Order x, string nipNumber)
        {
            var country = @"PL";
            if (x.customer.billing_address != null
               && !string.IsNullOrWhiteSpace(x.customer.billing_address.country))
            {
                country = x.customer.billing_address.country;
            }

            bralaVik.web.adres customerAddress;

            if (x.customer.billing_address != null)
            {
                // With a billing company, `Nazwisko` and `Wojewodztwo` are left blank while `Imie`
                // is still filled; the `Company` flag follows the NIP, not the company name.
                customerAddress = new bralaVik.web.adres
                {
                    Typ = @"2",
                    Kraj = country,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.billing_address.company) ? x.customer.billing_address.company : $@"{x.customer.billing_address.firstname} {x.customer.billing_address.lastname}",
                    Id = erpDok.Id,
                    Company = !string.IsNullOrWhiteSpace(nipNumber),
                    Dokument = erpDok.Numer,
                    Ulica = x.customer.billing_address.street_1,
                    Kod = x.customer.billing_address.zip_code,
                    Miasto = x.customer.billing_address.city,
                    NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname) ? x.customer.billing_address.firstname : string.Empty,
                    Nazwisko = string.IsNullOrWhiteSpace(x.customer.billing_address.company) && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname) ? x.customer.billing_address.lastname : string.Empty,
                    Wojewodztwo = string.IsNullOrWhiteSpace(x.customer.billing_address.company) && !string.IsNullOrWhiteSpace(x.customer.billing_address.state) ? x.customer.billing_address.state : string.Empty
                };
            }
            else
            {
                customerAddress = new bralaVik.web.adres
                {
                    Typ = @"2",
                    Kraj = country,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : $@"{x.customer.shipping_address.firstname} {x.customer.shipping_address.lastname}",
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = x.customer.shipping_address.street_1,
                    Kod = x.customer.shipping_address.zip_code,
                    Miasto = x.customer.shipping_address.city,
                    NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = string.IsNullOrWhiteSpace(x.customer.shipping_address.company) && !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                    Nazwisko = string.IsNullOrWhiteSpace(x.customer.shipping_address.company) && !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty
                };
            }

            // Applied after either branch, so the NIP-clearing setting holds for both address
            // sources.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                customerAddress.NIP = string.Empty;
            
            erpDok.Adresy.Add(customerAddress);
            
        }

        /// <summary>
        /// Adds the type "3" delivery address only when the order has a shipping address.
        /// </summary>
        private void DodajAdresDostawy(dok erpDok, Order x, string paczkomat)
        {
            if (x.customer.shipping_address != null)
            {
                var country = @"PL";
                if (x.customer.shipping_address != null
                && !string.IsNullOrWhiteSpace(x.customer.shipping_address.country))
                {
                    country = x.customer.shipping_address.country;
                }

                // Skips the address when it only names the pickup point. That means no company or
                // first name, and a last name equal to the point name after trimming and
                // lowercasing. Example: point "Point A" and last name " point a " add no delivery
                // address.
                if (!string.IsNullOrEmpty(paczkomat)
                    && string.IsNullOrEmpty(x.customer.shipping_address.company)
                    && string.IsNullOrEmpty(x.customer.shipping_address.firstname)
                    && !string.IsNullOrEmpty(x.customer.shipping_address.lastname)
                    && paczkomat.Trim().ToLower() == x.customer.shipping_address.lastname.Trim().ToLower()
                )
                {
                    return;
                }

                var deliveryAddress = new bralaVik.web.adres
                {
                    Typ = @"3",
                    Kraj = country,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : $@"{x.customer.shipping_address.firstname} {x.customer.shipping_address.lastname}",
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = x.customer.shipping_address.street_1,
                    Kod = x.customer.shipping_address.zip_code,
                    Miasto = x.customer.shipping_address.city,
                    NIP = string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty,
                    DeliveryPoint = string.Empty,
                    Telefon = x.customer.shipping_address.phone
                };

                erpDok.Adresy.Add(deliveryAddress);
            }
        }

        /// <summary>
        /// Adds one line per product, numbered from 1. Prices are gross from the shop; the net
        /// price is derived from the VAT rate.
        /// </summary>
        private void DodajLinieZamowienia(dok erpDok, List<Order_Lines> orderProducts)
        {
            var lineNumber = 0;
            foreach (var product in orderProducts)
            {
                var sku2 = product.offer_sku;
                var unitOfMeasure2 = @"szt.";
                // Default rate of 23. It is replaced by the rate of the last `commission_taxes`
                // entry when one exists. A rate text that fails to parse sets the rate to 0,
                // because `TryParse` clears its output on failure.
                var commission2 = new decimal(23);

                if (product.commission_taxes != null && product.commission_taxes.Count() > 0)
                {
                    var commisionItem = product.commission_taxes.LastOrDefault();

                    if (commisionItem != null)
                        decimal.TryParse(commisionItem.rate, NumberStyles.Any, CultureInfo.InvariantCulture, out commission2);
                }

                var percentage = $@"{commission2}%";

                // Same comma-replacement parsing as the order total, so the result depends on the
                // current culture; a failed parse gives a price of 0.
                decimal.TryParse(product.price_unit.Replace(@".", @","), out var priceFromShop);
                var orderLine = new dok_line
                {
                    Id = ++lineNumber,
                    Dokument = erpDok.Id,
                    Produkt = product.offer_id,
                    Symbol = sku2,
                    Nazwa = product.product_title,
                    CenaNetto = Math.Round(priceFromShop / (1 + (commission2 / 100)), 2),
                    CenaBrutto = priceFromShop,
                    CenaZakupu = 0,
                    Ilosc = product.quantity,
                    Vat = 0,
                    VatS = percentage,
                    VatW = commission2 / 100,
                    JM = 0,
                    Jms = unitOfMeasure2,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    EAN = string.Empty
                };
                // The line value is net price times quantity. Example: 100.00 × 2 = 200.00.
                orderLine.Wartosc = orderLine.CenaNetto * orderLine.Ilosc;

                if (orderLine.CzyUsluga && string.IsNullOrEmpty(orderLine.Symbol)) orderLine.Symbol = @"Usługa";

                erpDok.Linie.Add(orderLine);
            }
        }

        /// <summary>
        /// Adds a shipping line only when `shipping_price` is above zero; free shipping adds
        /// neither a line nor `KosztyDostawy`.
        /// </summary>
        private void DodajKosztyWysylki(dok erpDok, Order x, int lineNumber)
        {
            if ((decimal)x.shipping_price > 0.0m)
            {
                erpDok.KosztyDostawy = (decimal)x.shipping_price;
                erpDok.Linie.Add(new dok_line
                {
                    Id = ++lineNumber,
                    Dokument = erpDok.Id,
                    Nazwa = x.shipping_type_label,
                    Opis = x.shipping_type_label,
                    Symbol = @"Koszty Dostawy",
                    CenaNetto = ((decimal)x.shipping_price / (123 / new decimal(100))),
                    CenaBrutto = (decimal)x.shipping_price,
                    CenaZakupu = 0,
                    CzyUsluga = true,
                    CzyUslugaJednorazowa = false,
                    Ilosc = 1,
                    Vat = 0,
                    VatS = @"23%",
                    VatW = new decimal(23, 0, 0, false, 2),
                    JM = 0,
                    Jms = @"szt."
                });
            }
        }

        /// <summary>
        /// Logs an `Information` entry and returns `false`; nothing is removed.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = @"Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });

            return false;
        }

        /// <summary>
        /// Logs an `Information` entry and returns `false`; the input is not read.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = @"Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });

            return false;
        }

        /// <summary>
        /// Logs an `Information` entry and returns `false`; the input is not read.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = @"Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });

            return false;
        }

        /// <summary>
        /// Logs an `Information` entry and returns `false`; the input is not read.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = @"Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });

            return false;
        }
    }
}
