/*
 * Pulls orders from the BRW marketplace REST API and turns each one into an ERP document (dok)
 * appended to Wyjscie.ListaZam. Pobierz pages through the orders endpoint from a start date. For
 * each fetched order it asks Check whether the order is already known through CurrentOrders and
 * ErpOrders, and accepts orders still waiting for acceptance instead of importing them. Every
 * other order goes through a fixed sequence of private helpers: header, invoice data, payment,
 * three addresses, product lines and a shipping line. Each helper catches its own exceptions into
 * evLog, so a failing part leaves its fields unset while the document is still added.
 */
using bralaVik;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.BRW.Orders;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using EventType = bralaVik.Helpers.New.EventType;
using Order = ixraLio.Eksport.Interface.Documents.Order;
using ixraLio.Eksport.Shops.Response.Empik.SetState;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia for the BRW shop. Fill Wejscie (login, connection string, settings id
    /// and the Zam options) and load CurrentOrders and ErpOrders before calling Pobierz, which
    /// reads them directly.
    /// </summary>
    internal class BRW : IZamowienia
    {
        /// <summary>
        /// Input settings read throughout: Login, ConnStrEmo and IdUstawienia build the shop
        /// client, and Zam holds the fetch and mapping options.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Pobierz replaces ListaZam on each call, so documents from an earlier call do not carry
        /// over.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Every method reports here instead of throwing, and each entry carries IdUstawienia as
        /// ShopId.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Passed unchanged to CheckOrderImplementation by Check, together with ErpOrders.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Starts every collection empty so the methods can add to them without null checks.
        /// </summary>
        public BRW()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns an empty list and only records an info entry; no returns are fetched from the
        /// shop.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Info
            });
            List<Invoice> zwrotyDoWystawienia = new List<Invoice>();

            return zwrotyDoWystawienia;
        }

        /// <summary>
        /// Picks the CheckOrderImplementation overload by whether id is given. Pobierz calls it
        /// without id and treats a result with Id 0 as a new order.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
            }
            else
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
            }
        }

        /// <summary>
        /// Export is not supported for this shop: it logs an info entry and returns false for any
        /// dok.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// No invoices are fetched for this shop, so the list is always empty.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        /// <summary>
        /// No receipts are fetched, so the list is always empty.
        /// </summary>
        public List<Order> GetReceipts()
        {
            return new List<Order>();
        }

        /// <summary>
        /// No document series are provided, so the list is always empty.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>();
        }

        /// <summary>
        /// This and the three flags below all report false, so invoices, receipts and order files
        /// are never enabled for this shop.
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

        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Returns false only when an exception escapes the fetch, or when nothing was fetched and
        /// no request completed. Otherwise it returns true, even if some orders were skipped or
        /// logged as failed.
        /// </summary>
        public bool Pobierz()
        {
            // A fresh list per run, tagged with the BRW web service name, receives every document
            // built below.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            Wyjscie.ListaZam.Webserwis = "BRW";
            bool result = true;

            try
            {
                // One client serves both the paging requests and the acceptance PUTs. Its
                // LastStatusCode and LastRequestResponse describe only the most recent request.
                ixraLio.Eksport.Shops.BRW shop = new Shops.BRW(Wejscie.Login, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                // Shop states paired with ERP ids, used below to map order_state to erpDok.Status.
                List<ShopStatus> shopStatus = Interface.Status.BRW.BRWStatus();
                // The default start is one day before now in UTC. It is kept when Zam.Data is
                // empty and ZamowieniaZPrzed is not positive.
                DateTime orderDate = DateTime.UtcNow.AddDays(-1);

                // A parseable Zam.Data becomes the start date. If Data is non-empty but does not
                // parse, for example "0", TryParse sets orderDate to DateTime.MinValue. That value
                // stays unless ZamowieniaZPrzed is positive; then the start is that many days
                // before now, so 7 gives UtcNow minus 7 days.
                if (string.IsNullOrEmpty(Wejscie.Zam.Data) || !DateTime.TryParse(Wejscie.Zam.Data, out orderDate))
                {
                    if (Wejscie.Zam.ZamowieniaZPrzed > 0)
                    {
                        int zamowieniaZPrzed = -1 * Wejscie.Zam.ZamowieniaZPrzed;
                        orderDate = DateTime.UtcNow.AddDays(zamowieniaZPrzed);
                    }
                }

                // max is the page size sent to the API, and offset advances by max after each
                // request.
                int max = 100;
                int offset = 0;
                int length = 0;
                // Set when a request returned a body or a 404. It is read only when no orders were
                // fetched at all, to tell an empty result from a failed fetch.
                bool isComplteted = false;

                List<ixraLio.Eksport.Shops.Response.BRW.Orders.Order> fetchedOrders = new List<ixraLio.Eksport.Shops.Response.BRW.Orders.Order>();

                do
                {
                    // Reset on every pass so that a null response leaves length at 0 and ends the
                    // loop.
                    length = 0;
                    string orderAdress = string.Empty;

                    // T and Z are written literally into the start date, and the whole value is
                    // URL-encoded so its colons go into the query percent-encoded.
                    orderAdress = $"orders?max={max}&offset={offset}&start_date={HttpUtility.UrlEncode(orderDate.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture))}";

                    // When StatusSKU.SKU is set, it is appended unchanged as the order_state_codes
                    // filter.
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.StatusSKU.SKU))
                    {
                        orderAdress += $"&order_state_codes={Wejscie.Zam.StatusSKU.SKU}";
                    }

                    // A null response means the request gave no usable body. Only a 404 still
                    // counts as completed, with nothing to fetch.
                    var responseOrder = shop.DoRequest<Shops.Response.BRW.Orders.Orders>(orderAdress, SendHelperREST.TypeREST.GET);
                    if (responseOrder != null)
                    {
                        length = responseOrder.orders.Length;
                        fetchedOrders.AddRange(responseOrder.orders);
                        isComplteted = true;
                    }
                    else
                    {
                        if (shop.LastStatusCode == 404)
                        {
                            isComplteted = true;
                        }
                    }

                    // The loop repeats only while a page comes back full. With 137 orders, offset
                    // 0 returns 100 and offset 100 returns 37, so it stops after two requests.
                    offset += max;

                } while (max == length);

                // With an empty result, the else branch decides success by isComplteted.
                if (fetchedOrders != null && fetchedOrders.Count() > 0)
                {
                    foreach (ixraLio.Eksport.Shops.Response.BRW.Orders.Order x in fetchedOrders)
                    {
                        // Check looks the order number up among known orders. Id 0 means not
                        // found; a non-zero Id is later stored as KluczObcy.
                        ItIsOrder iITisOrder = Check(x.order_id, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);

                        // New orders (Id 0) are always processed. When Zam.Data is anything but
                        // empty or "0", orders already known are processed again as well.
                        if (iITisOrder.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                        {
                            // The per-order try keeps one broken order from stopping the rest. Its
                            // exception is logged with the commercial_id.
                            try
                            {
                                dok erpDok = new dok();

                                // An order waiting for acceptance has every line accepted and is
                                // not imported in this run. Both outcomes end with continue, so it
                                // is imported on a later run once its state has changed.
                                if (x.order_state == "WAITING_ACCEPTANCE")
                                {
                                    OrderAccepted request = new OrderAccepted();
                                    // The acceptance body reuses the Empik SetState types, one
                                    // entry per BRW order line id.
                                    request.order_lines = new List<Shops.Response.Empik.SetState.Order_Lines>();
                                    foreach (Shops.Response.BRW.Orders.Order_Lines order_Line in x.order_lines)
                                    {
                                        var acceptance = new Shops.Response.Empik.SetState.Order_Lines()
                                        {
                                            id = order_Line.order_line_id,
                                            accepted = true
                                        };
                                        request.order_lines.Add(acceptance);
                                    }

                                    string accSetState = $"orders/{x.order_id}/accept";

                                    // The response body is not used; success is judged only by the
                                    // 204 status below.
                                    var response = shop.DoRequest<Shops.Response.Empik.Orders.Orders>(accSetState, SendHelperREST.TypeREST.PUT, request);

                                    if (shop.LastStatusCode == 204)
                                    {
                                        evLog.Add(new EventLogHelper
                                        {
                                            ErrMsg = $"Zamówienie zostało potwierdzone: {x.order_id}.",
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = string.Empty,
                                            Type = EventType.Success
                                        });
                                        continue;
                                    }
                                    else
                                    {
                                        evLog.Add(new EventLogHelper
                                        {
                                            ErrMsg = $"Zamówienie nie zostało potwierdzone: {x.order_id}. Opis: {shop.LastRequestResponse}",
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = string.Empty,
                                            Type = EventType.Warning
                                        });
                                        continue;
                                    }
                                }
                                else
                                {
                                    // GUID and Numer take the marketplace order_id, and Id comes
                                    // from commercial_id through StringToBigInt. The address and
                                    // line helpers later copy Id and Numer, so these must be set
                                    // before them.
                                    erpDok.GUID = x.order_id;
                                    erpDok.Id = x.commercial_id.StringToBigInt();
                                    erpDok.Numer = x.order_id;
                                }


                                // Orders without lines are skipped without any log entry.
                                if (x.order_lines == null || x.order_lines.Count() == 0)
                                {
                                    continue;
                                }

                                // Skipped only when a customer object exists but neither a billing
                                // nor a shipping address is present.
                                if (x.customer != null && x.customer.billing_address == null && x.customer.shipping_address == null)
                                {
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = $"Zamówienie {x.order_id} nie zawiera danych kontrahenta. Status: {x.order_state}.",
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = EventType.Warning
                                    });
                                    continue;
                                }

                                // A state missing from shopStatus leaves Status and StatusName
                                // unset. A matched canceled state skips only new orders, so a
                                // known order still receives its canceled status.
                                var currentStatus = shopStatus.Where(a => a.SKU == x.order_state).FirstOrDefault();
                                if (currentStatus != null)
                                {
                                    if (currentStatus.SKU.ToLower() == "canceled" && iITisOrder.Id == 0)
                                    {
                                        continue;
                                    }

                                    erpDok.Status = currentStatus.Id;
                                    erpDok.StatusName = x.order_state;
                                }

                                // Empty defaults let an order without additional fields still map
                                // to an empty delivery point, NIP and email.
                                string locationCodeDeliveryPoint = string.Empty;
                                string nipNumber = string.Empty;
                                string customerEmail = string.Empty;

                                // Each code takes its first match. The NIP found here later
                                // decides between invoice and receipt and between company and
                                // person addresses.
                                if (x.order_additional_fields != null && x.order_additional_fields.Count() > 0)
                                {
                                    var deliveryPoint = x.order_additional_fields.Where(y => y.code == "delivery-point-name").FirstOrDefault();
                                    if (deliveryPoint != null)
                                    {
                                        locationCodeDeliveryPoint = deliveryPoint.value;
                                    }

                                    var nip = x.order_additional_fields.Where(y => y.code == "nip").FirstOrDefault();
                                    if (nip != null)
                                    {
                                        nipNumber = nip.value;
                                    }

                                    // The clientemail value is kept aside and applied after the
                                    // helpers. That order matters because WypelnijDaneFaktury
                                    // first sets F_Mail from customer_notification_email.
                                    var clientnip = x.order_additional_fields.Where(y => y.code == "clientemail").FirstOrDefault();
                                    if (clientnip != null && !string.IsNullOrWhiteSpace(clientnip.value))
                                    {
                                        customerEmail = clientnip.value;
                                    }

                                    var comment = x.order_additional_fields.Where(y => y.code == "comments").FirstOrDefault();
                                    if (comment != null && !string.IsNullOrWhiteSpace(comment.value))
                                    {
                                        erpDok.Uwaga = comment.value;
                                    }
                                }

                                // The delivery-point-name value fills both the parcel-locker and
                                // the pickup-point fields.
                                erpDok.Dok_Paczkomat = locationCodeDeliveryPoint;
                                erpDok.Dok_PunktOdbioru = locationCodeDeliveryPoint;

                                // The helpers write separate parts of erpDok. Each logs its own
                                // exception and returns, so the calls after it still run.
                                WypelnijNaglowekDokumentu(erpDok, x, iITisOrder.Id);
                                WypelnijDaneFaktury(erpDok, x, nipNumber);
                                DodajPlatnosc(erpDok, x);
                                DodajAdresPodstawowy(erpDok, x, nipNumber);
                                DodajAdresKlienta(erpDok, x, nipNumber);
                                DodajAdresDostawy(erpDok, x);
                                DodajLinieZamowienia(erpDok, x.order_lines.ToList());
                                // With 3 order lines, lineNumber is 4 and the helper
                                // pre-increments it, so the shipping line gets Id 5.
                                DodajKosztyWysylki(erpDok, x, x.order_lines.Count() + 1);

                                // Overrides the notification email only when a non-blank
                                // clientemail field was found.
                                if (!string.IsNullOrWhiteSpace(customerEmail))
                                {
                                    erpDok.F_Mail = customerEmail;
                                }

                                // Added even when a helper logged an exception, because each
                                // helper catches its own errors.
                                Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                            }
                            catch (Exception ex)
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Exception
                                });
                            }
                        }
                    }
                    // Reached after the loop however many orders were skipped or failed, so the
                    // run counts as successful.
                    result = true;
                }
                else
                {
                    // Nothing was fetched. If neither a response body nor a 404 was seen, an error
                    // is logged and false returned; otherwise an empty run falls through to true.
                    if (!isComplteted)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd przy pobieraniu zamówień. Opis ",
                            Type = EventType.Error,
                            ShopId = Wejscie.IdUstawienia
                        });
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the per-order try, such as building the client or a
                // paging request, and ends the run with false.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas pobierania zamówień. Opis: {ex.Message}",
                    Type = EventType.Exception,
                    ShopId = Wejscie.IdUstawienia
                });
                return false;
            }

            return result;
        }

        /// <summary>
        /// subiektOrderId is the Id from Check (0 for new orders) and is stored as text in
        /// KluczObcy. A failure at any step logs an entry and leaves the remaining header fields
        /// unset.
        /// </summary>
        private void WypelnijNaglowekDokumentu(dok erpDok, ixraLio.Eksport.Shops.Response.BRW.Orders.Order x, int subiektOrderId)
        {
            try
            {
                decimal totalOrderValue = 0;
                // Dots in total_price are swapped for commas before parsing with the current
                // culture, so the parsed number depends on that culture's separators. On failure
                // TryParse leaves 0, and Suma becomes 0.
                decimal.TryParse(x.total_price.ToString().Replace(".", ","), out totalOrderValue);

                // Data and DataRz share one value: the created date as yyyy-MM-ddTHH:mm:ss. When
                // that date is missing, local now is used in the current culture's default format.
                erpDok.Data = erpDok.DataRz = !x.created_date.HasValue ? DateTime.Now.ToString() : x.created_date.Value.ToString("yyyy-MM-ddTHH:mm:ss");
                // User, contractor and client ids start at zero, as do the payment id, bank and
                // account.
                erpDok.User = erpDok.F_Id = erpDok.Klient = 0;
                erpDok.Platnosc = 0;
                erpDok.Bank = string.Empty;
                erpDok.Konto = string.Empty;
                erpDok.Host = "127.0.0.1";
                erpDok.Suma = totalOrderValue;
                erpDok.Widok = 1;
                erpDok.KluczObcy = subiektOrderId.ToString();
                erpDok.Waluta = "PLN";
                erpDok.Dok_NumerPrzesylki = string.Empty;
                erpDok.KGO = string.Empty;
                erpDok.Dok_DostawaTekst = x.shipping_type_label;
                erpDok.ZrodloDokumentu = "emo - brw.pl";
                // The delivery window and the ship-by deadline come straight from the order;
                // delivery_date must be present for this to succeed.
                erpDok.DeliveryDateTo = x.delivery_date.latest;
                erpDok.DeliveryDateFrom = x.delivery_date.earliest;
                erpDok.ShipDateTo = x.shipping_deadline;
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas WypelnijNaglowekDokumentu do zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }

        /// <summary>
        /// Fills the billing contractor fields (F_*) and picks the document kind. With a NIP, the
        /// person names stay empty, so F_Nazwa is the billing company, or a single space when none
        /// is given. Without a NIP it is the company if given, else "firstname lastname", such as
        /// "A B".
        /// </summary>
        private void WypelnijDaneFaktury(dok erpDok, ixraLio.Eksport.Shops.Response.BRW.Orders.Order x, string nipNumber)
        {
            try
            {
                string firstName = string.Empty;
                string lastName = string.Empty;
                string companyName = string.Empty;

                if (string.IsNullOrEmpty(nipNumber))
                {
                    if (!string.IsNullOrWhiteSpace(x.customer.firstname))
                    {
                        firstName = x.customer.firstname;
                    }
                }

                if (string.IsNullOrEmpty(nipNumber))
                {
                    if (!string.IsNullOrWhiteSpace(x.customer.lastname))
                    {
                        lastName = x.customer.lastname;
                    }
                }

                if (x.customer != null)
                {
                    if (x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.company))
                    {
                        companyName = x.customer.billing_address.company;
                    }
                }

                if (!string.IsNullOrWhiteSpace(companyName))
                {
                    erpDok.F_Nazwa = companyName;
                }
                else
                {
                    erpDok.F_Nazwa = $"{firstName} {lastName}";
                }

                // CzyZamienicNIPNaPusty blanks only F_NIP; Dok_Dokument below still becomes
                // Faktura when a NIP was found.
                if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                {
                    erpDok.F_NIP = string.Empty;
                }
                else
                {
                    erpDok.F_NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty;
                }

                // The shipping phone is preferred. A billing phone then goes to F_Telefon2, or to
                // F_Telefon when the shipping phone was empty.
                erpDok.F_Telefon = !string.IsNullOrWhiteSpace(x.customer.shipping_address.phone) ? x.customer.shipping_address.phone : string.Empty;
                if (!string.IsNullOrWhiteSpace(x.customer.billing_address.phone))
                {
                    if (!string.IsNullOrWhiteSpace(erpDok.F_Telefon))
                    {
                        erpDok.F_Telefon2 = x.customer.billing_address.phone;
                    }
                    else
                    {
                        erpDok.F_Telefon = x.customer.billing_address.phone;
                    }
                }

                // The notification email set here may be replaced later in Pobierz by the
                // clientemail field.
                erpDok.F_Mail = !string.IsNullOrWhiteSpace(x.customer_notification_email) ? x.customer_notification_email : string.Empty;
                erpDok.F_REGON = string.Empty;
                erpDok.F_Faks = string.Empty;
                erpDok.F_Zrodlo = "0";
                erpDok.F_KluczObcy = "0";
                erpDok.F_Modyfikacja = string.Empty;
                erpDok.F_Dodanie = string.Empty;
                // The user's first and last name are kept only for private customers; with a NIP
                // both are cleared.
                if (string.IsNullOrWhiteSpace(nipNumber))
                {
                    erpDok.Uzytkownik.Imie = firstName;
                    erpDok.Uzytkownik.Nazwisko = lastName;
                }
                else
                {
                    erpDok.Uzytkownik.Imie = string.Empty;
                    erpDok.Uzytkownik.Nazwisko = string.Empty;
                }

                // A NIP makes the document a Faktura, otherwise a Paragon.
                erpDok.Dok_Dokument = !string.IsNullOrWhiteSpace(nipNumber) ? "Faktura" : "Paragon";
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas WypelnijDaneFaktury do zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }

        /// <summary>
        /// Splits total_price between cash on delivery and already paid, depending on whether
        /// payment_workflow contains pay_on_delivery in any letter case. With a total of 250 and
        /// cash on delivery, KwotaPobrania is 250 and Zaplacono 0; otherwise the two are reversed.
        /// </summary>
        private void DodajPlatnosc(dok erpDok, ixraLio.Eksport.Shops.Response.BRW.Orders.Order x)
        {
            try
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

                // Falls back to a fixed text when the order has no payment type.
                erpDok.PlatnoscTekst = !string.IsNullOrWhiteSpace(x.paymentType) ? x.paymentType : "Brak płatności";
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas DodajPlatnosc do zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }

        /// <summary>
        /// Adds the type 1 address. Without a NIP, the names come from the first source that has
        /// both names set: billing, then shipping, then the customer's own names taken one at a
        /// time. With a NIP, Nazwa is the billing lastname used as the company name, and Imie and
        /// Nazwisko stay empty.
        /// </summary>
        private void DodajAdresPodstawowy(dok erpDok, ixraLio.Eksport.Shops.Response.BRW.Orders.Order x, string nipNumber)
        {
            try
            {
                string firstName = string.Empty;
                string lastName = string.Empty;

                string contryCode = "PL";
                string companyName = string.Empty;

                if (string.IsNullOrWhiteSpace(nipNumber))
                {
                    if (x.customer.billing_address != null &&
                        !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname) &&
                        !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
                    {
                        firstName = x.customer.billing_address.firstname;
                        lastName = x.customer.billing_address.lastname;
                    }
                    else if (x.customer.shipping_address != null &&
                        !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) &&
                        !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname))
                    {
                        firstName = x.customer.shipping_address.firstname;
                        lastName = x.customer.shipping_address.lastname;
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(x.customer.firstname))
                        {
                            firstName = x.customer.firstname;
                        }

                        if (!string.IsNullOrWhiteSpace(x.customer.lastname))
                        {
                            lastName = x.customer.lastname;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
                    {
                        companyName = x.customer.billing_address.lastname;
                    }
                }


                // Country falls back from billing to shipping and then to PL.
                if (x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.country))
                {
                    contryCode = x.customer.billing_address.country;
                }
                else if (x.customer.shipping_address != null && !string.IsNullOrWhiteSpace(x.customer.shipping_address.country))
                {
                    contryCode = x.customer.shipping_address.country;
                }

                // Street, code, city, number, region and phone come from billing_address only,
                // whichever source supplied the names.
                adres erpAdres = new bralaVik.web.adres
                {
                    Typ = "1",
                    Id = erpDok.Id,
                    Dokument = erpDok.Numer,
                    Nazwa = string.IsNullOrEmpty(nipNumber) ? $"{firstName} {lastName}" : companyName,
                    Company = !string.IsNullOrEmpty(nipNumber),
                    Kraj = contryCode,
                    Ulica = x.customer.billing_address.street_1,
                    Kod = x.customer.billing_address.zip_code,
                    Miasto = x.customer.billing_address.city,
                    NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                    Numer = !string.IsNullOrWhiteSpace(x.customer.billing_address.street_2) ? x.customer.billing_address.street_2 : string.Empty,
                    Lokal = string.Empty,
                    Imie = firstName,
                    Nazwisko = lastName,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.billing_address.state) ? x.customer.billing_address.state : string.Empty,
                    DeliveryPoint = string.Empty,
                    Telefon = x.customer.billing_address.phone
                };

                erpDok.Adresy.Add(erpAdres);
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas DodajAdresPodstawowy do zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }

        /// <summary>
        /// Adds the type 2 address from billing_address, or from shipping_address when billing is
        /// absent. Nazwa is the company when one is set, else "firstname lastname". Country is read
        /// only from billing, so the shipping branch always uses PL.
        /// </summary>
        private void DodajAdresKlienta(dok erpDok, ixraLio.Eksport.Shops.Response.BRW.Orders.Order x, string nipNumber)
        {
            try
            {
                string contryCode = "PL";
                if (x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.country))
                {
                    contryCode = x.customer.billing_address.country;
                }

                bralaVik.web.adres erpAdres;
                if (x.customer.billing_address != null)
                {
                    // In the billing branch, Nazwisko and Wojewodztwo are kept only when no
                    // company is given, while Imie is kept either way.
                    erpAdres = new bralaVik.web.adres
                    {
                        Typ = "2",
                        Kraj = contryCode,
                        Nazwa = !string.IsNullOrWhiteSpace(x.customer.billing_address.company) ? x.customer.billing_address.company : $"{x.customer.billing_address.firstname} {x.customer.billing_address.lastname}",
                        Id = erpDok.Id,
                        Company = !string.IsNullOrWhiteSpace(nipNumber),
                        Dokument = erpDok.Numer,
                        Ulica = x.customer.billing_address.street_1,
                        Kod = x.customer.billing_address.zip_code,
                        Miasto = x.customer.billing_address.city,
                        NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                        Numer = !string.IsNullOrWhiteSpace(x.customer.billing_address.street_2) ? x.customer.billing_address.street_2 : string.Empty,
                        Lokal = string.Empty,
                        Imie = !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname) ? x.customer.billing_address.firstname : string.Empty,
                        Nazwisko = string.IsNullOrWhiteSpace(x.customer.billing_address.company) && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname) ? x.customer.billing_address.lastname : string.Empty,
                        Wojewodztwo = string.IsNullOrWhiteSpace(x.customer.billing_address.company) && !string.IsNullOrWhiteSpace(x.customer.billing_address.state) ? x.customer.billing_address.state : string.Empty,
                    };
                }
                else
                {
                    // In the shipping branch, Company is false whatever the NIP, while NIP itself
                    // is still filled. Imie and Nazwisko are dropped when a company is named.
                    erpAdres = new bralaVik.web.adres
                    {
                        Typ = "2",
                        Kraj = contryCode,
                        Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : $"{x.customer.shipping_address.firstname} {x.customer.shipping_address.lastname}",
                        Id = erpDok.Id,
                        Company = false,
                        Dokument = erpDok.Numer,
                        Ulica = x.customer.shipping_address.street_1,
                        Kod = x.customer.shipping_address.zip_code,
                        Miasto = x.customer.shipping_address.city,
                        NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                        Numer = !string.IsNullOrWhiteSpace(x.customer.shipping_address.street_2) ? x.customer.shipping_address.street_2 : string.Empty,
                        Lokal = string.Empty,
                        Imie = string.IsNullOrWhiteSpace(x.customer.shipping_address.company) && !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                        Nazwisko = string.IsNullOrWhiteSpace(x.customer.shipping_address.company) && !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                        Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty,
                    };
                }

                // Applied after either branch, so the NIP is blanked on the type 2 address
                // whichever source built it.
                if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                {
                    erpAdres.NIP = string.Empty;
                }

                erpDok.Adresy.Add(erpAdres);
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas DodajAdresKlienta do zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }

        /// <summary>
        /// Adds the type 3 delivery address only when shipping_address exists. It never carries a
        /// NIP and is never marked as a company.
        /// </summary>
        private void DodajAdresDostawy(dok erpDok, ixraLio.Eksport.Shops.Response.BRW.Orders.Order x)
        {
            try
            {
                if (x.customer.shipping_address != null)
                {
                    string contryCode = "PL";
                    if (x.customer.shipping_address != null && !string.IsNullOrWhiteSpace(x.customer.shipping_address.country))
                    {
                        contryCode = x.customer.shipping_address.country;
                    }

                    adres erpAdres = new bralaVik.web.adres
                    {
                        Typ = "3",
                        Kraj = contryCode,
                        Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : $"{x.customer.shipping_address.firstname} {x.customer.shipping_address.lastname}",
                        Id = erpDok.Id,
                        Company = false,
                        Dokument = erpDok.Numer,
                        Ulica = x.customer.shipping_address.street_1,
                        Kod = x.customer.shipping_address.zip_code,
                        Miasto = x.customer.shipping_address.city,
                        NIP = string.Empty,
                        Numer = !string.IsNullOrWhiteSpace(x.customer.shipping_address.street_2) ? x.customer.shipping_address.street_2 : string.Empty,
                        Lokal = string.Empty,
                        Imie = !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                        Nazwisko = !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                        Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty,
                        DeliveryPoint = string.Empty,
                        Telefon = x.customer.shipping_address.phone
                    };

                    erpDok.Adresy.Add(erpAdres);
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas DodajAdresDostawy do zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }

        /// <summary>
        /// Turns each order line into a dok_line numbered from 1. The catch wraps the whole loop,
        /// so an exception on one line drops that line and every line after it, while earlier lines
        /// stay.
        /// </summary>
        private void DodajLinieZamowienia(dok erpDok, List<ixraLio.Eksport.Shops.Response.BRW.Orders.Order_Lines> orderProducts)
        {
            try
            {
                int nrLinii = 0;
                foreach (var orderProd in orderProducts)
                {
                    string symbol = orderProd.offer_sku;
                    string jms = "szt.";

                    // VAT defaults to 23 and is replaced by the rate of the last commission_taxes
                    // entry. If that rate fails to parse, TryParse sets it to 0.
                    decimal vatWartosc = 23m;

                    decimal price = 0;

                    if (orderProd.commission_taxes != null && orderProd.commission_taxes.Count() > 0)
                    {
                        var taxe = orderProd.commission_taxes.LastOrDefault();

                        if (taxe != null)
                        {
                            decimal.TryParse(taxe.rate.Replace(".", ","), out vatWartosc);
                        }
                    }

                    string vatString = $"{vatWartosc}%";

                    // price_unit is treated as the gross unit price; a failed parse gives 0.
                    decimal.TryParse(orderProd.price_unit.Replace(".", ","), out price);

                    // Net is gross divided by 1 + rate/100, rounded to 2 places, so 123.00 at 23%
                    // gives 100.00. VatW stores the rate as a fraction, 0.23 in that case.
                    dok_line erpDokLine = new dok_line
                    {
                        Id = ++nrLinii,
                        Dokument = erpDok.Id,
                        Produkt = orderProd.offer_id,
                        Symbol = symbol,
                        Nazwa = orderProd.product_title,
                        CenaNetto = Math.Round(price / (1 + vatWartosc / 100), 2),
                        CenaBrutto = price,
                        CenaZakupu = 0,
                        Ilosc = orderProd.quantity,
                        Vat = 0,
                        VatS = vatString,
                        VatW = vatWartosc / 100,
                        JM = 0,
                        Jms = jms,
                        CzyUsluga = false,
                        CzyUslugaJednorazowa = false,
                        EAN = string.Empty
                    };

                    // Line value is the rounded net times the quantity: 100.00 × 2 gives 200.00.
                    erpDokLine.Wartosc = erpDokLine.CenaNetto * erpDokLine.Ilosc;

                    if (erpDokLine.CzyUsluga && string.IsNullOrEmpty(erpDokLine.Symbol))
                    {
                        erpDokLine.Symbol = "Usługa";
                    }

                    erpDok.Linie.Add(erpDokLine);
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas DodajLinieZamowienia do zamówienia nr: {erpDok.Id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }

        /// <summary>
        /// Adds shipping as a service line only when shipping_price exceeds 0.1, so 0 or 0.05 adds
        /// nothing and leaves KosztyDostawy unset. VAT is fixed at 23% and the net is not rounded:
        /// 12.30 gives 10.00, while 10.00 gives 8.1300813…
        /// </summary>
        private void DodajKosztyWysylki(dok erpDok, ixraLio.Eksport.Shops.Response.BRW.Orders.Order x, int lineNumber)
        {
            try
            {
                if ((decimal)x.shipping_price > 0.1m)
                {
                    erpDok.KosztyDostawy = (decimal)x.shipping_price;

                    erpDok.Linie.Add(new dok_line
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Nazwa = x.shipping_type_label,
                        Opis = x.shipping_type_label,
                        Symbol = "Koszty Dostawy",
                        CenaNetto = (decimal)x.shipping_price / 1.23m,
                        CenaBrutto = (decimal)x.shipping_price,
                        CenaZakupu = 0,
                        CzyUsluga = true,
                        CzyUslugaJednorazowa = false,
                        Ilosc = 1,
                        Vat = 0,
                        VatS = "23%",
                        VatW = 0.23m,
                        JM = 0,
                        Jms = "szt."
                    });
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas DodajKosztyWysylki do zamówienia nr: {x.commercial_id}. Szczegóły: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Exception
                });
            }
        }


        /// <summary>
        /// Removing orders is not supported for this shop: it logs an info entry and returns false.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Setting invoices is not supported: it logs an info entry and returns false.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// PZ documents are not supported: it logs an info entry and returns false.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Setting receipts is not supported: it logs an info entry and returns false.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Info,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }
    }
}
