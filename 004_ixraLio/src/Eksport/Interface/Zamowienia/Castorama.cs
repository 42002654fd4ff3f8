/*
 * Imports Castorama marketplace orders into ERP documents (bralaVik.web.dok) through the
 * IZamowienia contract. Pobierz is the working path: it pages through the orders endpoint from a
 * start date, runs each fetched order through Check against CurrentOrders and ErpOrders, then
 * fills a document with the private Wypelnij/Dodaj helpers in a fixed order and adds it to
 * Wyjscie.ListaZam. Settings come from Wejscie, and problems are appended to evLog rather than
 * thrown. Most other interface members report that the feature is absent: they log an error and
 * return false or an empty list, or simply return false.
 */
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.Castorama.Orders;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Every public member reads its configuration from Wejscie and reports problems through evLog,
    /// so callers must fill Wejscie before calling Pobierz and read evLog afterwards.
    /// </summary>
    internal class Castorama : IZamowienia
    {
        /// <summary>
        /// Connection and import settings (login, sandbox flag, connection string, shop id and the
        /// Zam options) that Pobierz and the helpers read.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Result holder; Pobierz replaces ListaZam on every call, so documents from an earlier run
        /// are not kept.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collected log entries; methods append to it and never clear it, so entries from several
        /// calls build up.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Known local orders and ERP orders that Check passes to CheckOrderImplementation to
        /// decide whether a fetched order is new.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates every collection up front so the methods can add to them without null checks.
        /// </summary>
        public Castorama()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ixraLio.Eksport.Interface.Documents.ERPOrders>();
        }

        /// <summary>
        /// Returns are not handled: the call logs an Error entry tagged with the shop id and
        /// returns an empty list.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Error
            });

            return new List<Invoice>();
        }

        /// <summary>
        /// Order files are not sent for this shop.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Passes the work to one of two CheckOrderImplementation.Check overloads; when an id is
        /// given it is unwrapped to a plain long, otherwise the overload without an id is used.
        /// Both receive the shared CurrentOrders and ErpOrders lists.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id ?? 0, CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Export is not supported here; it logs an Error and returns false without touching dok.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Error,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        /// <summary>
        /// Invoices are not fetched for this shop; the call gives an empty list and writes no log
        /// entry.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Order>();
        }

        /// <summary>
        /// Offers one placeholder series, "Brak" with Id 0 and no document types, so callers always
        /// get at least one entry.
        /// </summary>
        public List<Series> GetSeries()
        {
            List<Series> series = new List<Series>();

            series.Add(new Series { Id = 0, Name = "Brak", Documents = string.Empty });

            return series;
        }

        /// <summary>
        /// The three capability flags below all report false for this shop.
        /// </summary>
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
        /// Turns an order id of the form "number" or "number-Letter" into a long by shifting the
        /// number two decimal places and adding the letter's position in the alphabet. For
        /// "12345-A" this gives 12345 * 100 + 1 = 1234501, and for "12345" it gives 1234500. Only
        /// the first character after the first dash counts, and a non-numeric part before the dash
        /// makes long.Parse throw.
        /// </summary>
        public static long ToUniqueLong(string input)
        {
            string[] splitSign = input.Split('-');

            long d = long.Parse(splitSign[0]);
            // 'A' maps to 1, 'B' to 2, and so on; with no dash the suffix value is 0.
            int e = splitSign.Length > 1 ? splitSign[1][0] - (int)('A') + 1 : 0;

            return d * 100 + e;
        }

        /// <summary>
        /// Fetches orders and builds ERP documents from them. It returns false when an exception
        /// escapes the fetch or when every page request came back null and nothing was collected.
        /// Otherwise it returns true, even when some orders were skipped or failed while being
        /// built.
        /// </summary>
        public bool Pobierz()
        {
            // A fresh list tagged with the webservice name; each accepted order is added to its
            // Dokumenty.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia() { Webserwis = "Castorama" };

            try
            {
                var ApiClient = new Shops.Castorama(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                List<ShopStatus> orderStatus = Status.Castorama.CastoStatus();
                // Start of the fetch window. When Zam.Data is empty and ZamowieniaZPrzed is 0 or
                // less, the window starts one day before now (UTC).
                DateTime dateFrom = DateTime.UtcNow.AddDays(-1);

                // A parseable Zam.Data is used as the start date. When that fails, a positive
                // ZamowieniaZPrzed sets the start that many days back, so a value of 7 gives
                // UtcNow minus 7 days.
                if (!string.IsNullOrEmpty(Wejscie.Zam.Data) && DateTime.TryParse(Wejscie.Zam.Data, out dateFrom))
                { }
                else
                {
                    if (Wejscie.Zam.ZamowieniaZPrzed > 0)
                    {
                        int day = -1 * Wejscie.Zam.ZamowieniaZPrzed;
                        dateFrom = DateTime.UtcNow.AddDays(day);
                    }
                }

                // Page size for the offset-based paging below.
                int max = 100;
                int offset = 0;
                // Holds the number of orders on the last page; the loop keeps going only while a
                // page came back full.
                int skipped = 0;
                List<Shops.Response.Castorama.Orders.Order> ordersToImport = new List<Shops.Response.Castorama.Orders.Order>();
                // Set to true once any page request returns a response. It is checked later to
                // tell "no response at all" apart from "responses with no orders".
                bool isErr = false;

                do
                {
                    skipped = 0;
                    string url = string.Empty;

                    // The start date is URL-encoded because the formatted timestamp contains
                    // colons.
                    url = string.Format("orders?max={0}&offset={1}&start_date={2}", max, offset, HttpUtility.UrlEncode(dateFrom.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture)));

                    // When a state code is configured in StatusSKU.SKU, it filters the request to
                    // orders in that state.
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.StatusSKU.SKU))
                        url = url + string.Format("&order_state_codes={0}", Wejscie.Zam.StatusSKU.SKU);

                    // A null response leaves skipped at 0, which ends paging after that request.
                    var response = ApiClient.DoRequest<Shops.Response.Castorama.Orders.Orders>(url, SendHelperREST.TypeREST.GET);

                    if (response != null)
                    {
                        skipped = response.orders.Length;
                        isErr = true;

                        ordersToImport.AddRange(response.orders);
                    }

                    // Paging trace: with 250 matching orders, requests go out at offsets 0, 100
                    // and 200 and return 100, 100 and 50 orders, and the 50 ends the loop. With
                    // exactly 100 orders, a second request at offset 100 is needed to get an empty
                    // page and stop.
                    offset += max;
                }
                while (max == skipped);

                if (ordersToImport != null && ordersToImport.Count() > 0)
                {
                    foreach (Shops.Response.Castorama.Orders.Order item in ordersToImport)
                    {
                        // Check is called without an id, so a match is found only through the
                        // order number and prefix rules in CheckOrderImplementation.
                        var isOrder = Check(item.order_id, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);

                        // Builds an order when Check found no existing one (Id 0). When Zam.Data
                        // is anything other than empty or "0", it rebuilds every fetched order,
                        // even ones already known.
                        if (isOrder.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                        {
                            // Each order is built inside its own try block, so an exception while
                            // building one order logs a SoftError and the loop moves on to the
                            // next order.
                            try
                            {
                                bralaVik.web.dok erpDok = new bralaVik.web.dok();

                                erpDok.GUID = item.order_id;
                                // The numeric document id comes from ToUniqueLong, while GUID and
                                // Numer keep the marketplace order id text as it is.
                                erpDok.Id = ToUniqueLong(item.order_id);
                                erpDok.Numer = item.order_id;

                                // Orders without lines are skipped and produce no document and no
                                // log entry.
                                if (item.order_lines == null || item.order_lines.Count() == 0)
                                    continue;

                                // An order whose customer has neither a billing nor a shipping
                                // address is skipped, because the address helpers need at least
                                // one of them.
                                if (item.customer != null && item.customer.billing_address == null && item.customer.shipping_address == null)
                                    continue;

                                // The marketplace state name is matched against the shop status
                                // list by exact name. When nothing matches, Status and StatusName
                                // stay unset.
                                var osn = orderStatus.Where((m) => m.Name == item.order_state).FirstOrDefault();

                                if (osn != null)
                                {
                                    erpDok.Status = osn.Id;
                                    erpDok.StatusName = item.order_state;
                                }

                                erpDok.Dok_Dokument = "paragon";

                                // Values taken from the order's additional fields. They stay empty
                                // when a field is missing, and only the first field with each code
                                // is used.
                                string paczkomat = string.Empty;
                                string nipNumber = string.Empty;
                                string userMail = string.Empty;

                                if (item.order_additional_fields != null && item.order_additional_fields.Count() > 0)
                                {
                                    var pacz = item.order_additional_fields.Where((n) => n.code == "delivery-point-name").FirstOrDefault();
                                    if (pacz != null)
                                        paczkomat = pacz.value;

                                    var nip = item.order_additional_fields.Where((n) => n.code == "tax-id").FirstOrDefault();
                                    if (nip != null)
                                        nipNumber = nip.value;

                                    var isInvoiceRequired = item.order_additional_fields.Where((n) => n.code == "invoice-required").FirstOrDefault();
                                    if (isInvoiceRequired != null && !string.IsNullOrWhiteSpace(isInvoiceRequired.value) && isInvoiceRequired.value == "true")
                                        erpDok.Dok_Dokument = "faktura";

                                    var uwaga = item.order_additional_fields.Where((n) => n.code == "comments").FirstOrDefault();
                                    // The comment field is copied only when it holds
                                    // non-whitespace text.
                                    if (uwaga != null && !string.IsNullOrWhiteSpace(uwaga.value))
                                        erpDok.Uwaga = uwaga.value;
                                }

                                // The delivery point name fills both the parcel locker field and
                                // the pickup point field.
                                erpDok.Dok_Paczkomat = paczkomat;
                                erpDok.Dok_PunktOdbioru = paczkomat;

                                // The helper order matters. The header runs first and sets
                                // KluczObcy to the existing order id from Check (0 for a new
                                // order). The invoice data runs next and sets Dok_Dokument again
                                // from the tax id. The address helpers read erpDok.Id and
                                // erpDok.Numer, which are already set above.
                                WypelnijNaglowekDokumentu(erpDok, item, isOrder.Id);
                                WypelnijDaneFaktury(erpDok, item, nipNumber);
                                DodajPlatnosc(erpDok, item);
                                DodajAdresPodstawowy(erpDok, item, nipNumber);
                                DodajAdresKlienta(erpDok, item, nipNumber);
                                DodajAdresDostawy(erpDok, item, erpDok.Dok_Paczkomat);
                                DodajLinieZamowienia(erpDok, item.order_lines.ToList());
                                // The shipping line gets a line number from the count of order
                                // lines, so it is numbered after the product lines.
                                DodajKosztyWysylki(erpDok, item, item.order_lines.Count() + 1);

                                if (!string.IsNullOrWhiteSpace(userMail))
                                    erpDok.F_Mail = userMail;

                                // A document is added only after every helper has finished without
                                // throwing.
                                Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                            }
                            catch (Exception ex)
                            {
                                // The message uses commercial_id, while the document itself is
                                // keyed by order_id.
                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd podczas kompletowania danych zamówienia nr: {0}. Szczegóły: {1}", item.commercial_id, ex.Message),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.SoftError
                                });
                            }
                        }
                    }
                }
                else
                {
                    // Reached when no order was collected. The warning and the false result happen
                    // only when no page request returned any response; an empty but successful
                    // fetch falls through and returns true.
                    if (!isErr)
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                        {
                            ErrMsg = "Błąd przy pobieraniu zamówień. Opis ",
                            Type = bralaVik.Helpers.New.EventType.Warning,
                            ShopId = Wejscie.IdUstawienia
                        });
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = "Błąd podczas pobierania zamówień. Opis: " + ex.Message,
                    Type = bralaVik.Helpers.New.EventType.SoftError,
                    ShopId = Wejscie.IdUstawienia
                });
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the header fields from the order. The total is copied into Suma, and KluczObcy
        /// stores subiektOrderId, the id Check returned, as text.
        /// </summary>
        private void WypelnijNaglowekDokumentu(bralaVik.web.dok erpDok, ixraLio.Eksport.Shops.Response.Castorama.Orders.Order x, int subiektOrderId)
        {
            decimal wartoscZamowienia = 0;
            // The dot is replaced with a comma before parsing, and decimal.TryParse uses the
            // current culture. When parsing fails, the total stays 0.
            decimal.TryParse(x.total_price.ToString().Replace(".", ","), out wartoscZamowienia);

            // Data and DataRz get the same value: the order's creation date in ISO-like form, or
            // the local current time in default string form when the order has no creation date.
            erpDok.Data = erpDok.DataRz = (!x.created_date.HasValue) ? DateTime.Now.ToString() : x.created_date.Value.ToString("yyyy-MM-ddTHH:mm:ss");
            // Customer, user and payment ids are reset to 0, along with bank details and the
            // shipment number.
            erpDok.F_Id = erpDok.User = erpDok.Klient = erpDok.Platnosc = 0;
            erpDok.Bank = erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            erpDok.Suma = wartoscZamowienia;
            erpDok.Widok = 1;
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = "PLN";
            erpDok.Dok_NumerPrzesylki = erpDok.KGO = string.Empty;
            erpDok.Dok_DostawaTekst = x.shipping_type_label;
            erpDok.ZrodloDokumentu = "emo - castorama.pl";
            // Delivery window and shipping deadline are copied directly from the order. This
            // requires delivery_date to be non-null.
            erpDok.DeliveryDateTo = x.delivery_date.latest;
            erpDok.DeliveryDateFrom = x.delivery_date.earliest;
            erpDok.ShipDateTo = x.shipping_deadline;
        }

        /// <summary>
        /// Sets the invoice party fields (name, tax id, phones, e-mail) and the person name. The
        /// tax id decides whether the buyer is treated as a person or a company.
        /// </summary>
        private void WypelnijDaneFaktury(bralaVik.web.dok erpDok, ixraLio.Eksport.Shops.Response.Castorama.Orders.Order x, string nipNumber)
        {
            string imie = string.Empty;
            string nazwisko = string.Empty;
            string firma = string.Empty;

            // The customer's first and last name are used only when there is no tax id, so a
            // company order never carries a person's name here.
            if (string.IsNullOrEmpty(nipNumber))
            {
                if (!string.IsNullOrWhiteSpace(x.customer.firstname))
                    imie = x.customer.firstname;
            }

            if (string.IsNullOrEmpty(nipNumber))
            {
                if (!string.IsNullOrWhiteSpace(x.customer.lastname))
                    nazwisko = x.customer.lastname;
            }

            if (x.customer != null && x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.company))
            {
                firma = x.customer.billing_address.company;
            }

            // The name is the billing company when present, otherwise "first last". With a tax id
            // but no company this gives a single space, because both names are then empty.
            if (!string.IsNullOrWhiteSpace(firma))
            {
                erpDok.F_Nazwa = firma;
            }
            else
            {
                erpDok.F_Nazwa = string.Format("{0} {1}", imie, nazwisko);
            }

            // When CzyZamienicNIPNaPusty is set, the tax id is always written as empty, even when
            // the order has one.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                erpDok.F_NIP = string.Empty;
            }
            else
            {
                erpDok.F_NIP = (!string.IsNullOrWhiteSpace(nipNumber)) ? nipNumber : string.Empty;
            }

            // The billing phone is primary. When it is blank, the shipping phone is used instead;
            // when both exist, the shipping phone goes to F_Telefon2.
            erpDok.F_Telefon = (!string.IsNullOrWhiteSpace(x.customer.billing_address.phone)) ? x.customer.billing_address.phone : string.Empty;

            if (string.IsNullOrWhiteSpace(erpDok.F_Telefon))
            {
                erpDok.F_Telefon = (!string.IsNullOrWhiteSpace(x.customer.shipping_address.phone)) ? x.customer.shipping_address.phone : string.Empty;
            }
            else if (!string.IsNullOrWhiteSpace(x.customer.shipping_address.phone))
            {
                erpDok.F_Telefon2 = (!string.IsNullOrWhiteSpace(x.customer.shipping_address.phone)) ? x.customer.shipping_address.phone : string.Empty;
            }

            erpDok.F_Mail = (!string.IsNullOrWhiteSpace(x.customer_notification_email)) ? x.customer_notification_email : string.Empty;
            erpDok.F_REGON = erpDok.F_Faks = string.Empty;
            // Source and foreign key are set to fixed "0" strings, and the modification and
            // creation stamps are left empty.
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = erpDok.F_Dodanie = string.Empty;

            if (string.IsNullOrWhiteSpace(nipNumber))
            {
                erpDok.Uzytkownik.Imie = imie;
                erpDok.Uzytkownik.Nazwisko = nazwisko;
            }
            else
            {
                erpDok.Uzytkownik.Imie = string.Empty;
                erpDok.Uzytkownik.Nazwisko = string.Empty;
            }

            // This runs after Pobierz's own assignment, so the final document type is decided only
            // by whether a tax id is present: "Faktura" with one, "Paragon" without.
            erpDok.Dok_Dokument = (!string.IsNullOrWhiteSpace(nipNumber)) ? "Faktura" : "Paragon";
        }

        /// <summary>
        /// The payment workflow name is matched case-insensitively. Any value containing
        /// "pay_on_delivery" makes the full total a cash-on-delivery amount with nothing paid;
        /// every other workflow marks the full total as already paid.
        /// </summary>
        private void DodajPlatnosc(bralaVik.web.dok erpDok, ixraLio.Eksport.Shops.Response.Castorama.Orders.Order x)
        {
            if (x.payment_workflow.ToLower().Contains("pay_on_delivery"))
            {
                erpDok.Dok_KwotaPobrania = (decimal)x.total_price;
                erpDok.Dok_Zaplacono = 0;
                erpDok.CzyDostawaPobranie = "Tak";
            }
            else
            {
                erpDok.Dok_KwotaPobrania = 0;
                erpDok.Dok_Zaplacono = (decimal)x.total_price;
                erpDok.CzyDostawaPobranie = "Nie";
            }

            // When the order gives no payment type, a fixed label is used.
            erpDok.PlatnoscTekst = !string.IsNullOrEmpty(x.paymentType) ? x.paymentType : "Castorama Szybka Płatność";
        }

        /// <summary>
        /// Adds the main address (type 1). Street, postcode, city, region and phone always come
        /// from the billing address, while the names and the country may come from other parts of
        /// the order.
        /// </summary>
        private void DodajAdresPodstawowy(bralaVik.web.dok erpDok, Shops.Response.Castorama.Orders.Order x, string nipNumber)
        {
            string firstname = string.Empty;
            string lastname = string.Empty;
            string countryCode = "PL";
            string companyLastName = string.Empty;

            // Name precedence when there is no tax id: billing first and last name when both are
            // present, otherwise shipping first and last name when both are present, otherwise the
            // customer's own names taken one by one.
            if (string.IsNullOrWhiteSpace(nipNumber) && x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname) && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
            {
                firstname = x.customer.billing_address.firstname;
                lastname = x.customer.billing_address.lastname;
            }
            else if (string.IsNullOrWhiteSpace(nipNumber) && x.customer.shipping_address != null && !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) && !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname))
            {
                firstname = x.customer.shipping_address.firstname;
                lastname = x.customer.shipping_address.lastname;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.firstname))
                {
                    firstname = x.customer.firstname;
                }

                if (string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.lastname))
                {
                    lastname = x.customer.lastname;
                }

                // With a tax id, the only name kept is the billing last name, and it becomes the
                // address Nazwa.
                if (!string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
                {
                    companyLastName = x.customer.billing_address.lastname;
                }
            }

            // Country precedence: billing, then shipping, then the default "PL".
            if (x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.country))
            {
                countryCode = x.customer.billing_address.country;
            }
            else if (x.customer.shipping_address != null && !string.IsNullOrWhiteSpace(x.customer.shipping_address.country))
            {
                countryCode = x.customer.shipping_address.country;
            }

            erpDok.Adresy.Add(new bralaVik.web.adres
            {
                Typ = "1",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = (!string.IsNullOrEmpty(nipNumber)) ? companyLastName : string.Format("{0} {1}", firstname, lastname),
                Company = string.IsNullOrEmpty(nipNumber) ? false : true,
                Kraj = countryCode,
                Ulica = x.customer.billing_address.street_1,
                Kod = x.customer.billing_address.zip_code,
                Miasto = x.customer.billing_address.city,
                NIP = (!string.IsNullOrWhiteSpace(nipNumber)) ? nipNumber : string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = firstname,
                Nazwisko = lastname,
                Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.billing_address.state) ? x.customer.billing_address.state : string.Empty,
                DeliveryPoint = string.Empty,
                Telefon = x.customer.billing_address.phone
            });
        }

        /// <summary>
        /// Adds the customer address (type 2). It is built from the billing address when there is
        /// one, otherwise from the shipping address.
        /// </summary>
        private void DodajAdresKlienta(bralaVik.web.dok erpDok, ixraLio.Eksport.Shops.Response.Castorama.Orders.Order x, string nipNumber)
        {
            bralaVik.web.adres erpAdress;
            // The country comes only from the billing address. When the shipping fallback is used,
            // it therefore stays "PL".
            string countryCode = "PL";

            if (x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.country))
            {
                countryCode = x.customer.billing_address.country;
            }

            if (x.customer.billing_address != null)
            {
                erpAdress = new bralaVik.web.adres
                {
                    Typ = "2",
                    Kraj = countryCode,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.billing_address.company) ? x.customer.billing_address.company : string.Format("{0} {1}", x.customer.billing_address.firstname, x.customer.billing_address.lastname),
                    Id = erpDok.Id,
                    Company = !string.IsNullOrWhiteSpace(nipNumber) ? true : false,
                    Dokument = erpDok.Numer,
                    Ulica = x.customer.billing_address.street_1,
                    Kod = x.customer.billing_address.zip_code,
                    Miasto = x.customer.billing_address.city,
                    NIP = (!string.IsNullOrWhiteSpace(nipNumber)) ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = (!string.IsNullOrEmpty(x.customer.billing_address.street_2)) ? x.customer.billing_address.street_2 : string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname) ? x.customer.billing_address.firstname : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname) ? x.customer.billing_address.lastname : string.Empty,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.billing_address.state) ? x.customer.billing_address.state : string.Empty
                };
            }
            else
            {
                erpAdress = new bralaVik.web.adres
                {
                    Typ = "2",
                    Kraj = countryCode,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : string.Format("{0} {1}", x.customer.shipping_address.firstname, x.customer.shipping_address.lastname),
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = x.customer.shipping_address.street_1,
                    Kod = x.customer.shipping_address.zip_code,
                    Miasto = x.customer.shipping_address.city,
                    NIP = (!string.IsNullOrWhiteSpace(nipNumber)) ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = (!string.IsNullOrEmpty(x.customer.shipping_address.street_2)) ? x.customer.shipping_address.street_2 : string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty
                };
            }

            // This applies the same tax-id blanking option as the invoice data, so the address and
            // the invoice agree.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                erpAdress.NIP = string.Empty;
            }

            erpDok.Adresy.Add(erpAdress);
        }

        /// <summary>
        /// Adds the delivery address (type 3) only when the order has a shipping address. An empty
        /// paczkomat disables the skip check below.
        /// </summary>
        private void DodajAdresDostawy(bralaVik.web.dok erpDok, Shops.Response.Castorama.Orders.Order x, string paczkomat)
        {
            if (x.customer.shipping_address != null)
            {
                string countryCode = "PL";

                if (x.customer.shipping_address != null && !string.IsNullOrWhiteSpace(x.customer.shipping_address.country))
                {
                    countryCode = x.customer.shipping_address.country;
                }

                // The address is skipped when it holds only the pickup point name: there is a
                // pickup point, no company, no first name, and a last name equal to the point name
                // after trimming and ignoring case. For example, point "Point A" with last name "
                // point a " is skipped.
                if (!string.IsNullOrEmpty(paczkomat)
                    && string.IsNullOrEmpty(x.customer.shipping_address.company)
                    && string.IsNullOrEmpty(x.customer.shipping_address.firstname)
                    && !string.IsNullOrEmpty(x.customer.shipping_address.lastname)
                    && paczkomat.Trim().ToLower() == x.customer.shipping_address.lastname.Trim().ToLower())
                    return;

                // The delivery address never carries a tax id and is always marked as a
                // non-company address.
                bralaVik.web.adres erpAdress = new bralaVik.web.adres
                {
                    Typ = "3",
                    Kraj = countryCode,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : string.Format("{0} {1}", x.customer.shipping_address.firstname, x.customer.shipping_address.lastname),
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = x.customer.shipping_address.street_1,
                    Kod = x.customer.shipping_address.zip_code,
                    Miasto = x.customer.shipping_address.city,
                    NIP = string.Empty,
                    Numer = string.Empty,
                    Lokal = (!string.IsNullOrEmpty(x.customer.shipping_address.street_2)) ? x.customer.shipping_address.street_2 : string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty,
                    DeliveryPoint = string.Empty,
                    Telefon = x.customer.shipping_address.phone
                };

                erpDok.Adresy.Add(erpAdress);
            }
        }

        /// <summary>
        /// Turns each order line into a document line numbered from 1 in input order. The product
        /// id comes from offer_id, the symbol from offer_sku, and EAN is left empty.
        /// </summary>
        private void DodajLinieZamowienia(bralaVik.web.dok erpDok, List<Order_Lines> orderProducts)
        {
            int lp = 0;
            string orderName = string.Empty;
            string symbol = string.Empty;

            foreach (var orderProduct in orderProducts)
            {
                string ean = orderProduct.offer_sku;
                string jms = "szt.";
                // The VAT rate defaults to 23. When commission taxes exist, the last entry's rate
                // replaces it, parsed with invariant culture. A rate that fails to parse leaves
                // vat at 0, not 23.
                decimal vat = 23;
                decimal price_brutto = 0;
                string vats = string.Empty;

                if (orderProduct.commission_taxes != null && orderProduct.commission_taxes.Count() > 0)
                {
                    var comTax = orderProduct.commission_taxes.LastOrDefault();

                    if (comTax != null)
                        decimal.TryParse(comTax.rate, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out vat);
                }

                vats = string.Format("{0}%", vat);

                // The unit price is read as a gross amount with a culture-dependent parse after
                // swapping the dot for a comma. When parsing fails, it stays 0.
                decimal.TryParse(orderProduct.price_unit.Replace(".", ","), out price_brutto);

                bralaVik.web.dok_line erpLine = new bralaVik.web.dok_line
                {
                    Id = ++lp,
                    Dokument = erpDok.Id,
                    Produkt = orderProduct.offer_id,
                    Symbol = ean,
                    Nazwa = orderProduct.product_title,
                    CenaNetto = Math.Round(price_brutto / (1 + (vat / 100)), 2),
                    CenaBrutto = price_brutto,
                    CenaZakupu = 0M,
                    Ilosc = orderProduct.quantity,
                    Vat = 0,
                    VatS = vats,
                    VatW = vat / 100,
                    JM = 0,
                    Jms = jms,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    EAN = string.Empty
                };

                // The line value is net unit price times quantity. For example, 9.26 times 3 gives
                // 27.78.
                erpLine.Wartosc = erpLine.CenaNetto * erpLine.Ilosc;

                if (erpLine.CzyUsluga && string.IsNullOrEmpty(erpLine.Symbol))
                        erpLine.Symbol = "Usługa";

                erpDok.Linie.Add(erpLine);
            }
        }

        /// <summary>
        /// Adds a service line for shipping only when the shipping price is above 0.10, so zero or
        /// token amounts add nothing. KosztyDostawy is set only in that case.
        /// </summary>
        private void DodajKosztyWysylki(bralaVik.web.dok erpDok, Shops.Response.Castorama.Orders.Order x, int lineNumber)
        {
            if ((decimal)x.shipping_price > 0.1m)
            {
                bool vat = Wejscie.Zam.VATDostawa;

                erpDok.KosztyDostawy = (decimal)x.shipping_price;

                erpDok.Linie.Add(new bralaVik.web.dok_line
                {
                    Id = ++lineNumber,
                    Dokument = erpDok.Id,
                    Nazwa = x.shipping_type_label,
                    Opis = x.shipping_type_label,
                    Symbol = "Koszty Dostawy",
                    CenaNetto = (decimal)x.shipping_price / 1.23M,
                    CenaBrutto = (decimal)x.shipping_price,
                    CenaZakupu = 0M,
                    CzyUsluga = true,
                    CzyUslugaJednorazowa = false,
                    Ilosc = 1M,
                    Vat = 0,
                    VatS = "23%",
                    VatW = 0.23M,
                    JM = 0,
                    Jms = "szt."
                });
            }
        }

        /// <summary>
        /// Removal, invoice, PZ and receipt updates are not supported: each logs an Error tagged
        /// with the shop id and returns false without using its argument.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Error,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Error,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Error,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Error,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
    }
}
