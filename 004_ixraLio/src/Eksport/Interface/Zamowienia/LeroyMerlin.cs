/*
 * Downloads orders from the Leroy Merlin marketplace API and turns each one into a dok for the ERP
 * side, implementing IZamowienia. Pobierz reads the orders endpoint page by page and accepts
 * orders still waiting for acceptance. For every other order it fills a dok through a fixed chain
 * of private builders (header, invoice party, payment, up to three addresses, product lines,
 * shipping line) and adds it to Wyjscie.ListaZam.Dokumenty. Settings come from Wejscie, known
 * orders reach Check through CurrentOrders and ErpOrders, and Pobierz writes its problems to evLog
 * instead of throwing. The other interface members return fixed values, some after logging a
 * warning.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using ixraLio.Data;
using System.Globalization;
using System.Web;
using bralaVik.Helpers.New;
using Orders = ixraLio.Eksport.Shops.Response.LeroyMerlin.Orders;
using ixraLio.Eksport.Shops.Response.Empik.SetState;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal class LeroyMerlin : IZamowienia
    {
        #region properties

        /// <summary>
        /// Run settings. Login, Sandbox, ConnStrEmo and IdUstawienia build the API client, and
        /// IdUstawienia also tags every log entry. Zam supplies the date window, the state filter,
        /// the duplicate-check options and the NIP handling read by Pobierz and the builders.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Result holder. Pobierz replaces ListaZam at the start of every call, so documents from
        /// an earlier call are not kept there.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Log entries pile up across calls. Nothing in this class clears or reads this list.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Existing orders handed to CheckOrderImplementation by Check. This class passes them on
        /// but never fills them.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        public List<ERPOrders> ErpOrders { get; set; }

        #endregion

        #region magic
        /// <summary>
        /// Creates every property so that none is null. Pobierz still reads Wejscie.Zam and
        /// Wejscie.Zam.StatusSKU, and if either is missing the outer catch there logs the exception
        /// and returns false.
        /// </summary>
        public LeroyMerlin()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        #endregion

        #region IZamowienia Members

        /// <summary>
        /// Returns are not read for this marketplace. The method logs a WARNING with the shop id
        /// and gives back an empty list.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.WARNING,
            });
            return new List<Invoice>();
        }

        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Delegates to CheckOrderImplementation against the in-memory CurrentOrders and ErpOrders,
        /// using the overload with an order id only when id is given. Pobierz calls it without an
        /// id and uses the returned Id: 0 lets the order through, and any Id becomes the dok's
        /// KluczObcy.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP,  string prefiks , long? id  = null)
        {
            return id == null ? CheckOrderImplementation.Check(Number, checkERP, prefiks , CurrentOrders, ErpOrders) : CheckOrderImplementation.Check(Number, checkERP, prefiks , (long)id, CurrentOrders, ErpOrders);
        }

        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.WARNING,
                ShopId = Wejscie.IdUstawienia,
            });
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
        /// Offers exactly one series, Id 0 named "Brak" with no documents, so a caller that lists
        /// series always gets one entry.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>()
            {
                new Series()
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
                }
            };
        }

        /// <summary>
        /// IsAddInvoice, IsInvoice and IsReceipts all return false, in line with GetInvoice and
        /// GetReceipts, which return empty lists.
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
        /// Reads and converts orders in one pass. Returns false when anything outside the per-order
        /// try throws, or when no page answered and no orders were collected. Otherwise returns
        /// true, even if some orders failed and were only logged.
        /// </summary>
        public bool Pobierz()
        {
            // A fresh container for each call. Webserwis labels where the documents came from.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia
            {
                Webserwis = "Leroy Merlin"
            };
            try
            {
                // One client serves both the paged reads and the accept requests. Its
                // LastStatusCode and LastRequestResponse are read right after each accept call.
                var emoApi = new Shops.LeroyMerlin(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                // Marketplace state names paired with ERP status ids, matched later by Name
                // against each order's order_state.
                var statuses = Status.LeroyMerlin.CastoStatus();
                var newDate = DateTime.UtcNow.AddDays(-1);

                // The window starts 24 hours before now (UTC) by default. An empty Data keeps that
                // start unless ZamowieniaZPrzed is positive: for example, 7 moves it to seven days
                // back. A Data that parses replaces the start. A non-empty Data that fails to
                // parse leaves DateTime.MinValue from TryParse, which only a positive
                // ZamowieniaZPrzed overrides.
                if (string.IsNullOrEmpty(Wejscie.Zam.Data) || !DateTime.TryParse(Wejscie.Zam.Data, out newDate))
                {
                    if (Wejscie.Zam.ZamowieniaZPrzed > 0)
                    {
                        var days = -1 * Wejscie.Zam.ZamowieniaZPrzed;
                        newDate = DateTime.UtcNow.AddDays(days);
                    }
                }

                // Pages of 100, repeated while a page comes back full. With 230 matching orders
                // the offsets are 0, 100 and 200, and the page of 30 ends the loop. With exactly
                // 200, a third request returns an empty or null page and ends it.
                int max = 100;
                int offset = 0;
                int resultCount = 0;

                List<Orders.Order> orderList = new List<Orders.Order>();

                // Set once any page answers. This lets the empty-list branch tell a run with no
                // orders (true) from a run with no answer at all (false).
                bool isResponse = false;

                do
                {
                    resultCount = 0;
                    var query = string.Empty;

                    // The start date gets literal T and Z characters and is URL-encoded. It is not
                    // converted first, so a Data parsed as local time is sent unchanged with the Z
                    // suffix.
                    query += string.Format("orders?max={0}&offset={1}&start_date={2}",
                        max, offset, HttpUtility.UrlEncode(newDate.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture))
                    );

                    // Optional state filter. The SKU setting is appended as written, without URL
                    // encoding.
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.StatusSKU.SKU))
                    {
                        query += string.Format("&order_state_codes={0}", Wejscie.Zam.StatusSKU.SKU);
                    }

                    var response = emoApi.DoRequest<Orders.Orders>(query, Eksport.SendHelperREST.TypeREST.GET);

                    // A null response counts as an empty page: resultCount stays 0, so the loop
                    // stops after this request.
                    if (response != null)
                    {
                        resultCount = response.orders.Length;
                        isResponse = true;
                        orderList.AddRange(response.orders);
                    }

                    offset += max;
                } while (max == resultCount);

                if (orderList != null && orderList.Count() > 0)
                {
                    foreach (var x in orderList)
                    {
                        // Called outside the per-order try. An exception from Check therefore
                        // leaves through the outer catch and stops every remaining order.
                        var isOrder = Check(x.order_id, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);

                        // An order goes through when Check finds no existing record (Id 0) or when
                        // Data is anything other than null, empty or "0".
                        if (isOrder.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                        {
                            try
                            {
                                // Orders still awaiting acceptance are accepted with every line
                                // marked accepted, then skipped. No document is built for them in
                                // this call.
                                if (x.order_state == "WAITING_ACCEPTANCE")
                                {
                                    var acceptedOrderState = new OrderAccepted();
                                    acceptedOrderState.order_lines = new List<Order_Lines>();
                                    foreach (var item in x.order_lines)
                                    {
                                        Order_Lines accepted = new Order_Lines()
                                        {
                                            id = item.order_line_id,
                                            accepted = true,
                                        };

                                        acceptedOrderState.order_lines.Add(accepted);
                                    }

                                    // Sends PUT orders/{order_id}/accept with the line list as the
                                    // body. The deserialized reply is discarded, and success is
                                    // judged only by HTTP 204.
                                    var acceptQuery = string.Format("orders/{0}/accept", (x.order_id));

                                    emoApi.DoRequest<Shops.Response.Empik.Orders.Orders>(acceptQuery, Eksport.SendHelperREST.TypeREST.PUT, acceptedOrderState);

                                    if (emoApi.LastStatusCode == 204)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = string.Format("Zamówienie zostało potwierdzone: {0}.", x.order_id),
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = string.Empty,
                                            Type = EventType.INFORMATION,
                                        });
                                    }
                                    else
                                    {
                                        // The raw response text goes into the error, because the
                                        // status code alone does not say why the accept was
                                        // refused.
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = string.Format("Zamówienie nie zostało potwierdzone: {0}. Opis: {1}", x.order_id, emoApi.LastRequestResponse),
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = string.Empty,
                                            Type = EventType.ERROR,
                                        });
                                    }

                                    continue;
                                }

                                // GUID and Numer both hold the marketplace order_id, while Id
                                // comes from commercial_id. Addresses and lines copy Id and Numer,
                                // so both must be set before the builders run.
                                dok erpDok = new dok();
                                erpDok.GUID = x.order_id;
                                erpDok.Id = x.commercial_id.StringToBigInt();
                                erpDok.Numer = x.order_id;
                                // Orders without lines are dropped with no log entry.
                                if(x.order_lines == null || x.order_lines.Count() == 0)
                                {
                                    continue;
                                }
                                // Rejected only when a customer exists and has neither a billing
                                // nor a shipping address. A null customer passes this test, the
                                // builders below then throw when reading x.customer, and the catch
                                // logs it as CRITICAL.
                                if (x.customer != null ? (x.customer.billing_address == null && x.customer.shipping_address == null) : false)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = string.Format("Zamówienie {0} nie zawiera danych kontrahenta. Status: {1}.", x.order_id, x.order_state),
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = EventType.ERROR,
                                    });
                                    continue;
                                }


                                // If no state name matches, Status and StatusName keep the values
                                // a new dok starts with.
                                var status = statuses.Where(a => a.Name == x.order_state).FirstOrDefault();
                                if (status != null) { erpDok.Status = status.Id; erpDok.StatusName = x.order_state; }

                                // Provisional type only. WypelnijDaneFaktury runs later and sets
                                // Dok_Dokument to "Faktura" or "Paragon" from nipNumber alone, so
                                // the "faktura" chosen below from invoice-required is replaced.
                                erpDok.Dok_Dokument = "paragon";

                                var paczkomat = string.Empty;
                                var nipNumber = string.Empty;



                                // Codes read here: delivery-point-name (pickup point), tax-id
                                // (NIP, which makes the builders treat the buyer as a company),
                                // invoice-required (only the exact text "true" counts) and
                                // comments (copied to Uwaga). Only the first field with each code
                                // is used.
                                if(((x.order_additional_fields != null) && x.order_additional_fields.Count() > 0))
                                {
                                    var sfPaczkomatId = x.order_additional_fields.Where(y=> y.code == "delivery-point-name").FirstOrDefault();
                                    if(sfPaczkomatId != null)
                                    {
                                        paczkomat = sfPaczkomatId.value;
                                    }
                                    var sfNipId = x.order_additional_fields.Where(y => y.code == "tax-id").FirstOrDefault();
                                    if (sfNipId != null)
                                    {
                                        nipNumber = sfNipId.value;
                                    }
                                    var sfInvoiceId = x.order_additional_fields.Where(y => y.code == "invoice-required").FirstOrDefault();
                                    if (sfInvoiceId != null && !string.IsNullOrWhiteSpace(sfInvoiceId.value) && sfInvoiceId.value == "true")
                                    {
                                        erpDok.Dok_Dokument = "faktura";                                  
                                    }
                                    var sfInvoiceNoteId = x.order_additional_fields.Where(y => y.code == "comments").FirstOrDefault();
                                    if (sfInvoiceNoteId != null && !string.IsNullOrWhiteSpace(sfInvoiceNoteId.value))
                                    {
                                        erpDok.Uwaga = sfInvoiceNoteId.value;
                                    }                                    
                                }

                                // The pickup point name fills both the parcel-locker and
                                // pickup-point fields. DodajAdresDostawy also compares it with the
                                // shipping surname.
                                erpDok.Dok_Paczkomat = paczkomat;
                                erpDok.Dok_PunktOdbioru = paczkomat;

         

                                // Call order matters. The header keeps the Uwaga set above,
                                // invoice data then settles Dok_Dokument, addresses are added as
                                // types 1 and 2 and sometimes 3, and product lines must exist
                                // before the shipping line is numbered.
                                WypelnijNaglowekDokumentu(erpDok, x, isOrder.Id);
                                WypelnijDaneFaktury(erpDok, x, nipNumber);
                                DodajPlatnosc(erpDok, x);
                                DodajAdresPodstawowy(erpDok, x, nipNumber);
                                DodajAdresKlienta(erpDok, x, nipNumber);
                                DodajAdresDostawy(erpDok, x, erpDok.Dok_Paczkomat);
                                DodajLinieZamowienia(erpDok, x.order_lines.ToList());
                                // Passes the line count plus one, which the method increments
                                // before use. With 3 product lines (Ids 1 to 3), the shipping line
                                // gets Id 5.
                                DodajKosztyWysylki(erpDok, x, (x.order_lines.Count() + 1));

                                // Only orders that reach this point become output. An exception in
                                // any step above skips the order and is logged below under its
                                // commercial_id.
                                Wyjscie.ListaZam.Dokumenty.Add(erpDok);

                            }
                            catch (Exception e)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas kompletowania danych zamówienia nr: {0}. Szczegóły: {1}", x.commercial_id, e.Message),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.CRITICAL,
                                });
                            }
                        }
                    }
                }
                else
                {
                    // An empty list with at least one answered page is a normal run with no orders
                    // and falls through to return true.
                    if (isResponse == false)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd przy pobieraniu zamówień. Opis "),
                            Type = EventType.FATAL,
                            ShopId = Wejscie.IdUstawienia,
                        });

                        return false;
                    }
                }

            }
            catch (Exception ex)
            {
                // Covers the client setup, the paging loop and Check. Documents already added stay
                // in Wyjscie.ListaZam, but the call reports false.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas pobierania zamówień. Opis: " + ex.Message,
                    Type = EventType.CRITICAL,
                    ShopId = Wejscie.IdUstawienia,
                });

                return false;
            }

            return true;
        }

        /// <summary>
        /// Suma turns total_price into text, swaps "." for ",", and parses it in the current
        /// culture. For example, 149.99 becomes "149,99" and reads as 149.99 where the culture uses
        /// a decimal comma. A failed parse leaves 0. Data and DataRz use created_date in sortable
        /// form, or the local current time in the culture's default format when it is missing.
        /// </summary>
        private void WypelnijNaglowekDokumentu(dok erpDok, Orders.Order x, int subiektOrderId)
        {
            decimal Suma = decimal.Zero;
            decimal.TryParse(x.total_price.ToString().Replace(".", ","), out Suma);

            erpDok.Data = erpDok.DataRz = x.created_date != null ? x.created_date.Value.ToString("yyyy-MM-ddTHH:mm:ss") : DateTime.Now.ToString();
            erpDok.User = erpDok.F_Id = erpDok.Klient = 0;
            erpDok.Platnosc = 0;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            erpDok.Suma = Suma;
            erpDok.Widok = 1;
            // Holds the Id returned by Check: 0 for a new order, or the existing record's Id when
            // Data forces the order through again.
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = "PLN";
            // Keeps a note set earlier from the comments field. Only a null becomes an empty
            // string.
            erpDok.Uwaga = erpDok.Uwaga ?? string.Empty;
            erpDok.Dok_NumerPrzesylki = string.Empty;
            erpDok.KGO = string.Empty;
            erpDok.Dok_DostawaTekst = x.shipping_type_label;
            erpDok.ZrodloDokumentu = "emo - LeroyMerlin.pl";

            // delivery_date is read without a null check, so an order without it throws and is
            // skipped by Pobierz's catch.
            erpDok.DeliveryDateTo = x.delivery_date.latest;
            erpDok.DeliveryDateFrom = x.delivery_date.earliest;
            erpDok.ShipDateTo = x.shipping_deadline;
        }

        /// <summary>
        /// Fills the F_ invoice fields, Uzytkownik and the final Dok_Dokument. Personal names are
        /// taken from the customer only when nipNumber is empty, and a billing company name wins
        /// over them. With a NIP and no company, F_Nazwa is the two empty names joined: a single
        /// space.
        /// </summary>
        private void WypelnijDaneFaktury(dok erpDok, Orders.Order x, string nipNumber)
        {
            var firstName = string.Empty;
            var lastName = string.Empty;
            var companyName = string.Empty;

            if (string.IsNullOrEmpty(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.firstname))
            {
                firstName = x.customer.firstname;
            }

            if (string.IsNullOrEmpty(nipNumber) & !string.IsNullOrWhiteSpace(x.customer.lastname))
            {
                lastName = x.customer.lastname;
            }

            if (x.customer != null && x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.company))
            {
                companyName = x.customer.billing_address.company;
            }

            if (!string.IsNullOrWhiteSpace(companyName))
            {
                erpDok.F_Nazwa = companyName;
            }
            else
            {
                erpDok.F_Nazwa = string.Format("{0} {1}", firstName, lastName);
            }

            // This setting blanks F_NIP even when a tax-id was supplied. The type 2 address
            // applies the same setting, and type 1 does not.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                erpDok.F_NIP = string.Empty;
            }
            else
            {
                erpDok.F_NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty;
            }

            // Uses the billing phone first. If it is empty, the shipping phone replaces it;
            // otherwise a non-empty shipping phone goes to F_Telefon2. billing_address is read
            // without a null check, so an order with only a shipping address throws here and is
            // logged by Pobierz.
            erpDok.F_Telefon = !string.IsNullOrWhiteSpace(x.customer.billing_address.phone) ? x.customer.billing_address.phone : string.Empty;

            if(string.IsNullOrWhiteSpace(erpDok.F_Telefon) && x.customer.shipping_address != null)
            {
                erpDok.F_Telefon = !string.IsNullOrWhiteSpace(x.customer.shipping_address.phone) ? x.customer.shipping_address.phone : string.Empty;
            }
            else if(x.customer.shipping_address != null && !string.IsNullOrWhiteSpace(x.customer.shipping_address.phone))
            {
                erpDok.F_Telefon2 =!string.IsNullOrWhiteSpace(x.customer.shipping_address.phone) ? x.customer.shipping_address.phone : string.Empty;
            }

            erpDok.F_Mail = !string.IsNullOrWhiteSpace(x.customer_notification_email) ? x.customer_notification_email : string.Empty;
            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;

            // Uzytkownik carries personal names only for buyers without a NIP. For company buyers
            // both names are emptied.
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

            // Final document type: any non-blank NIP gives "Faktura", otherwise "Paragon".
            erpDok.Dok_Dokument = !string.IsNullOrWhiteSpace(nipNumber) ? "Faktura" : "Paragon";
        }

        /// <summary>
        /// Matches payment_workflow without regard to case. Pay on delivery puts the whole
        /// total_price into the cash-on-delivery amount with nothing paid; any other workflow marks
        /// the total as already paid. PlatnoscTekst falls back to a fixed label when paymentType is
        /// empty.
        /// </summary>
        private void DodajPlatnosc(dok erpDok, Orders.Order x)
        {
            if (x.payment_workflow.ToLower().Contains("pay_on_delivery"))
            {
                erpDok.Dok_KwotaPobrania = (decimal?)x.total_price;
                erpDok.Dok_Zaplacono = 0;
                erpDok.CzyDostawaPobranie = "Tak";
            }
            else
            {
                erpDok.Dok_KwotaPobrania = 0;
                erpDok.Dok_Zaplacono = (decimal?)x.total_price;
                erpDok.CzyDostawaPobranie = "Nie";
            }
            erpDok.PlatnoscTekst = !string.IsNullOrEmpty(x.paymentType) ? x.paymentType : "LeroyMerlin Szybka Płatność";
        }

        /// <summary>
        /// Main address (type 1), always taken from billing_address for street, code, city, region
        /// and phone. Without a NIP, the name comes from the billing names if both are filled, else
        /// from the shipping names if both are filled, else from the customer's own names one at a
        /// time. With a NIP, the names stay empty and the billing lastname becomes the company
        /// name.
        /// </summary>
        private void DodajAdresPodstawowy(dok erpDok, Orders.Order x, string nipNumber)
        {
            var firstName = string.Empty;
            var lastName = string.Empty;
            var country = "PL";
            var companyName = string.Empty;

            if (string.IsNullOrWhiteSpace(nipNumber) && x.customer.billing_address != null && !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname) && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
            {
                firstName = x.customer.billing_address.firstname;
                lastName = x.customer.billing_address.lastname;
            }
            else if (string.IsNullOrWhiteSpace(nipNumber) && x.customer.shipping_address != null && !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) && !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname))
            {
                firstName = x.customer.shipping_address.firstname;
                lastName = x.customer.shipping_address.lastname;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.firstname))
                {
                    firstName = x.customer.firstname;
                }

                if (string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.lastname))
                {
                    lastName = x.customer.lastname;
                }

                if (!string.IsNullOrWhiteSpace(nipNumber) && !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname))
                {
                    companyName = x.customer.billing_address.lastname;
                }
            }

            // Country comes from billing, then shipping, then defaults to "PL".
            if ((x.customer.billing_address != null ? !string.IsNullOrWhiteSpace(x.customer.billing_address.country) : false))
            {
                country = x.customer.billing_address.country;
            }
            else
            {
                if ((x.customer.shipping_address != null ? !string.IsNullOrWhiteSpace(x.customer.shipping_address.country) : false))
                {
                    country = x.customer.shipping_address.country;
                }
            }

            // Unlike type 2, this entry ignores CzyZamienicNIPNaPusty and uses street_1 only.
            erpDok.Adresy.Add(new adres()
            {
                Typ = "1",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,

                Nazwa = !string.IsNullOrEmpty(nipNumber) ? companyName : string.Format("{0} {1}", firstName, lastName),
                Company = !string.IsNullOrEmpty(nipNumber),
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
        /// Customer address (type 2), taken from billing_address or, if that is missing, from
        /// shipping_address. The street is street_1, a space, then street_2, so an empty street_2
        /// leaves a trailing space ("Long St 5 "). Country is read only from billing, so the
        /// shipping branch always gets "PL", and its Company flag is always false.
        /// </summary>
        private void DodajAdresKlienta(dok erpDok, Orders.Order x, string nipNumber)
        {
            var country = "PL";

            if ((x.customer.billing_address != null ? !string.IsNullOrWhiteSpace(x.customer.billing_address.country) : false))
            {
                country = x.customer.billing_address.country;
            }

            bralaVik.web.adres adres;

            if (x.customer.billing_address != null)
            {
                adres = new adres()
                {
                    Typ = "2",
                    Kraj = country,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.billing_address.company) ? x.customer.billing_address.company : string.Format("{0} {1}", x.customer.billing_address.firstname, x.customer.billing_address.lastname),
                    Id = erpDok.Id,
                    Company = !string.IsNullOrWhiteSpace(nipNumber),
                    Dokument = erpDok.Numer,
                    Ulica = string.Format("{0} {1}", x.customer.billing_address.street_1, !string.IsNullOrEmpty(x.customer.billing_address.street_2) ? x.customer.billing_address.street_2 : string.Empty),
                    Kod = x.customer.billing_address.zip_code,
                    Miasto = x.customer.billing_address.city,
                    NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.billing_address.firstname) ? x.customer.billing_address.firstname : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(x.customer.billing_address.lastname) ? x.customer.billing_address.lastname : string.Empty,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.billing_address.state) ? x.customer.billing_address.state : string.Empty,

                };
            }
            else
            {
                adres = new adres()
                {
                    Typ = "2",
                    Kraj = country,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : string.Format("{0} {1}", x.customer.shipping_address.firstname, x.customer.shipping_address.lastname),
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = string.Format("{0} {1}", x.customer.shipping_address.street_1, !string.IsNullOrEmpty(x.customer.shipping_address.street_2) ? x.customer.shipping_address.street_2 : string.Empty),
                    Kod = x.customer.shipping_address.zip_code,
                    Miasto = x.customer.shipping_address.city,
                    NIP = !string.IsNullOrWhiteSpace(nipNumber) ? nipNumber : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                    Wojewodztwo = (!string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty),
                };
            }

            // Applied after the address is built, so it covers both branches.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                adres.NIP = string.Empty;
            }

            erpDok.Adresy.Add(adres);

        }

        /// <summary>
        /// Delivery address (type 3), added only when a shipping address exists. It is skipped when
        /// that address holds just the pickup point: no company, no first name, and a last name
        /// equal to the pickup point after trimming and lowercasing. For example, pickup point
        /// "POINT1" and last name " point1 " produce no type 3 entry.
        /// </summary>
        private void DodajAdresDostawy(dok erpDok, Orders.Order x, string paczkomat)
        {
            if (x.customer.shipping_address != null)
            {
                var country = "PL";

                if ((x.customer.shipping_address != null ? !string.IsNullOrWhiteSpace(x.customer.shipping_address.country) : false))
                {
                    country = x.customer.shipping_address.country;
                }

                if (!string.IsNullOrEmpty(paczkomat) && string.IsNullOrEmpty(x.customer.shipping_address.company) && string.IsNullOrEmpty(x.customer.shipping_address.firstname) && !string.IsNullOrEmpty(x.customer.shipping_address.lastname))
                {
                    if (paczkomat.Trim().ToLower() == x.customer.shipping_address.lastname.Trim().ToLower())
                    {
                        return;
                    }
                }

                // For the delivery address, NIP is always empty and Company always false.
                var Adres_wysylki = new adres()
                {
                    Typ = "3",
                    Kraj = country,
                    Nazwa = !string.IsNullOrWhiteSpace(x.customer.shipping_address.company) ? x.customer.shipping_address.company : string.Format("{0} {1}", x.customer.shipping_address.firstname, x.customer.shipping_address.lastname),
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = string.Format("{0} {1}", x.customer.shipping_address.street_1, !string.IsNullOrEmpty(x.customer.shipping_address.street_2) ? x.customer.shipping_address.street_2 : string.Empty),
                    Kod = x.customer.shipping_address.zip_code,
                    Miasto = x.customer.shipping_address.city,
                    NIP = string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(x.customer.shipping_address.firstname) ? x.customer.shipping_address.firstname : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(x.customer.shipping_address.lastname) ? x.customer.shipping_address.lastname : string.Empty,
                    Wojewodztwo = !string.IsNullOrWhiteSpace(x.customer.shipping_address.state) ? x.customer.shipping_address.state : string.Empty,
                    DeliveryPoint = string.Empty,
                    Telefon = x.customer.shipping_address.phone,
                };

                erpDok.Adresy.Add(Adres_wysylki);
            }
        }

        /// <summary>
        /// Numbers lines from 1 in list order. VAT defaults to 23 and is replaced by the rate of
        /// the last commission_taxes entry, parsed with the invariant culture. A rate that fails to
        /// parse sets Vat to 0, because TryParse writes 0 on failure.
        /// </summary>
        private void DodajLinieZamowienia(dok erpDok, List<Orders.Order_Lines> orderProducts)
        {
            int LineNumber = 0;

            foreach (Orders.Order_Lines lineItem in orderProducts)
            {
                string SKU = lineItem.offer_sku;
                string Jms = "szt.";
                decimal Vat = 23;
                decimal unitprice = 0;
                string tax = string.Empty;


                if(lineItem.commission_taxes != null && lineItem.commission_taxes.Count() > 0)
                {
                    var taxItem = lineItem.commission_taxes.LastOrDefault();
                    if(taxItem != null)
                    {
                        decimal.TryParse(taxItem.rate, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture, out Vat);
                    }
                }


                // Formats with the current culture and keeps the parsed scale, so a rate "23.00"
                // gives "23.00%" or "23,00%".
                tax = string.Format("{0}%", Vat);

                // Parsed like Suma, by swapping "." for "," in the current culture. A failed parse
                // leaves the price at 0.
                decimal.TryParse(lineItem.price_unit.Replace(".", ","), out unitprice);

                // The gross unit price comes from the marketplace, and the net price is derived
                // and rounded to 2 places: 123.00 at 23% gives 123.00 / 1.23 = 100.00. VatW holds
                // the rate as a fraction (0.23) while Vat stays 0. Produkt is offer_id cast to
                // long.
                bralaVik.web.dok_line linia = new bralaVik.web.dok_line()
                {
                    Id = ++LineNumber,
                    Dokument = erpDok.Id,
                    Produkt = ((long)lineItem.offer_id),
                    Symbol = SKU,
                    Nazwa = lineItem.product_title,
                    CenaNetto = Math.Round(unitprice / ((decimal)1 + (Vat / 100)), 2),
                    CenaBrutto = unitprice,
                    CenaZakupu = 0,
                    Ilosc = lineItem.quantity,
                    Vat = 0,
                    VatS = tax,
                    VatW = Vat / 100,
                    JM = 0,
                    Jms = Jms,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    EAN = string.Empty,
                };

                // Computed from the rounded net price: 100.00 x 2 = 200.00.
                linia.Wartosc = linia.CenaNetto * linia.Ilosc;

                erpDok.Linie.Add(linia);
            }
        }

        /// <summary>
        /// Adds KosztyDostawy and a service line only when shipping_price is above 0.1. VAT is
        /// fixed at 23% whatever the product rates, and the net price is not rounded: 12.30 gives
        /// 10.00, while 15.00 gives 12.195121…
        /// </summary>
        private void DodajKosztyWysylki(dok erpDok, Orders.Order x, int lineNumber)
        {
            if (x.shipping_price > 0.1)
            {                
                erpDok.KosztyDostawy = (decimal)x.shipping_price;

                erpDok.Linie.Add(new dok_line()
                {

                    Id = ++lineNumber,
                    Dokument = erpDok.Id,
                    Nazwa = x.shipping_type_label,
                    Opis = x.shipping_type_label,
                    Symbol = "Koszty Dostawy",
                    CenaNetto = (decimal)x.shipping_price / 1.23M,
                    CenaBrutto = (decimal)x.shipping_price,
                    CenaZakupu = 0,
                    CzyUsluga = true,
                    CzyUslugaJednorazowa = false,
                    Ilosc = 1,
                    Vat = 0,
                    VatS = "23%",
                    VatW = 0.23M,
                    JM = 0,
                    Jms = "szt.",
                });
            }
        }

        /// <summary>
        /// Remove and the three Set methods below all log a WARNING tagged with the shop id and
        /// return false without calling the API.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.WARNING,
                ShopId = Wejscie.IdUstawienia,
            });
            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.WARNING,
                ShopId = Wejscie.IdUstawienia,
            });
            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.WARNING,
                ShopId = Wejscie.IdUstawienia,
            });
            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.WARNING,
                ShopId = Wejscie.IdUstawienia,
            });
            return false;
        }

        #endregion
    }
}
