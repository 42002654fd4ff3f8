/*
 * Imports orders from the Erli marketplace and turns each one into a dok document, which it adds
 * to Wyjscie.ListaZam. Pobierz pages through the orders search endpoint and fetches the payments
 * for each page in one request. It checks every order against CurrentOrders and ErpOrders through
 * Check, then fills the document by calling the header, invoice, address, line and shipping
 * helpers in a fixed order. Pobierz lets no exception escape: failures become evLog entries, per
 * order where possible. The other interface members return empty results or false.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Request.Erli;
using ixraLio.Eksport.Shops.Response.Erli;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using Order = ixraLio.Eksport.Shops.Response.Erli.Order;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia for Erli. Before Pobierz runs, the caller must fill Wejscie and the
    /// two order lists.
    /// </summary>
    class Erli : IZamowienia
    {
        /// <summary>
        /// Source of every setting used here: Login, Sandbox, ConnStrEmo and IdUstawienia for the
        /// client, and Zam for the paging window, prefix, re-import and NIP options.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Pobierz puts a fresh ListaZam here on each call, so documents from an earlier call are
        /// dropped.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Collects warnings and exceptions in place of throwing them. Each entry is tagged with
        /// Wejscie.IdUstawienia.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Passed unchanged to CheckOrderImplementation.Check along with ErpOrders to detect orders
        /// that were already imported.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        public List<ERPOrders> ErpOrders { get; set; }

        public Erli()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<ixraLio.Data.zamowienia>();
            this.ErpOrders = new List<ERPOrders>();
        }

        public List<Invoice> GetReturns()
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Warning
            });
            return new List<Invoice>();
        }

        public bool IsSendOrderFile()
        {
            return false;
        }

        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // Chooses the Check overload by whether an id was given. Pobierz always passes null,
            // so it goes through the overload without an id.
            return id == null ? CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders) : CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
        }

        public bool Export(dok dok = null)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia
            });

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

        public List<Series> GetSeries()
        {
            // Returns a single placeholder series with Id 0, named "Brak", and no document types.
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

        public bool Pobierz()
        {
            // Replaces the output list before any request is made, so a failed call still leaves
            // an empty list marked with the Erli webservice name.
            this.Wyjscie.ListaZam = new bralaVik.web.zamowienia
            {
                Webserwis = "Erli"
            };
            try
            {
                var client = new ixraLio.Eksport.Shops.Erli(this.Wejscie.Login, this.Wejscie.Sandbox, this.Wejscie.ConnStrEmo
                        , this.Wejscie.IdUstawienia);

                // Status list used later to map Erli status text to local status ids, matched on
                // its SKU field.
                var erliStatuses = Eksport.Interface.Status.Erli.ErliStatus();

                // Start of the import window. For example, ZamowieniaZPrzed = 7 gives the date
                // seven days before now, sent as yyyy-MM-dd.
                DateTime WczytacOdKiedy = System.DateTime.Now.AddDays(-1 * this.Wejscie.Zam.ZamowieniaZPrzed);

                // Reused only for the payments search. Its filter is replaced on every page with
                // that page's order ids, and its limit of 200 covers a full order page of 100.
                OrderSearch request = new OrderSearch
                {
                    pagination = new Pagination
                    {
                        sortField = "createdAt",
                        after = "0",
                        limit = 200
                    }
                };

                // First page of orders, sorted by creation time and starting from the window date.
                // Later pages replace this object.
                OrderSearch request1 = new OrderSearch
                {
                    pagination = new Pagination
                    {
                        sortField = "created",
                        after = WczytacOdKiedy.ToString("yyyy-MM-dd"),
                        limit = 100
                    }
                };

                int orderCount = 0;
                // Order ids already handled in this call. A repeated id is skipped, so an order
                // that shows up on two pages gives only one document.
                HashSet<string> wczytaneZamowienia = new HashSet<string>();

                do
                {
                    // Returns up to 100 orders. A null or empty result ends the loop through the
                    // else branch.
                    List<Order> orders = client.DoRequest<List<Order>>("orders/_search", SendHelperREST.TypeREST.POST, request1);

                    if (orders != null && orders.Count > 0)
                    {
                        // Stores the page size that the loop condition tests.
                        orderCount = orders.Count;
                        request.filter = new Filter
                        {
                            field = "orderId",
                            _operator = "in",
                            _value = orders.Select(a => a.id).ToArray()
                        };

                        // One payments request per page instead of one per order. Each order finds
                        // its own payment in this list by orderIds.
                        List<GetPayment> response = client.DoRequest<List<GetPayment>>("payments/_search", SendHelperREST.TypeREST.POST, request);

                        foreach (Order order in orders)
                        {
                            // HashSet.Add returns false for an id it already holds, which makes
                            // this the duplicate check.
                            if (!wczytaneZamowienia.Add(order.id))
                            {
                                continue;
                            }

                            #region check exists

                            ixraLio.Eksport.Interface.Documents.ItIsOrder orderEMO = Check(order.id.ToString(), this.Wejscie.Zam.CheckERPNumber
                                    , this.Wejscie.Zam.OrderPrefix, null);

                            #endregion check exists

                            // New orders (Id 0 from Check) are always built. Orders already known
                            // are rebuilt only when the Zam.Data setting is something other than
                            // "0".
                            if (orderEMO.Id == 0 || this.Wejscie.Zam.Data != "0")
                            {
                                try
                                {
                                    // Orders with no items produce no document at all.
                                    if (order.items != null && order.items.Count() > 0)
                                    {
                                        dok dok = new dok();

                                        dok.Dok_NumerPrzesylki = !string.IsNullOrEmpty(order.deliveryTracking?.trackingNumber) ? order.deliveryTracking?.trackingNumber : string.Empty;

                                        // Status stays unset when Erli's status text has no match,
                                        // but StatusName always keeps the raw text.
                                        var orderStatus = erliStatuses.Where(a => a.SKU == order.status).FirstOrDefault();

                                        if (orderStatus != null)
                                        {
                                            dok.Status = orderStatus.Id;
                                        }

                                        dok.StatusName = order.status;

                                        // Payment text comes from the matched Erli payment when
                                        // the order has payment data. Without payment data, a
                                        // cash-on-delivery order is marked "Pobranie" and any
                                        // other order "Brak".
                                        if (order.payment != null)
                                        {
                                            GetPayment payment = response.Where(a => a.orderIds.Contains(order.id)).FirstOrDefault();

                                            if (payment != null)
                                            {
                                                dok.PlatnoscTekst = payment._operator;
                                                dok.PlatnoscTransakcja = payment.externalPaymentId;
                                            }
                                        }
                                        else if (order.delivery.cod)
                                        {
                                            dok.PlatnoscTekst = "Pobranie";
                                        }
                                        else
                                        {
                                            dok.PlatnoscTekst = "Brak";
                                        }

                                        // The header must come first: it sets erpDok.Id and Numer,
                                        // and the address and line helpers copy those into each
                                        // record they create.
                                        this.WypelnijNaglowekDokumentu(dok, order, orderEMO.Id);
                                        this.WypelnijDaneFaktury(dok, order);
                                        this.DodajAdresPodstawowy(dok, order);
                                        this.DodajAdresKlienta(dok, order);
                                        this.DodajAdresDostawy(dok, order);

                                        // The returned count numbers the shipping line. For
                                        // example, 3 items give line Ids 1 to 3, and shipping then
                                        // gets Id 4.
                                        int linie = this.DodajLinieZamowienia(dok, order.items);
                                        DodajKosztyWysylki(dok, order, linie);

                                        // A document is added only after every helper has
                                        // succeeded. An exception in any helper skips this order
                                        // without adding a partial document.
                                        this.Wyjscie.ListaZam.Dokumenty.Add(dok);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Logs the failure for this order only, then continues with
                                    // the next order on the page.
                                    this.evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = "Błąd podczas kompletowania danych zamówienia nr. " + order.id + ". Szczegóły: " + ex.Message,
                                        ShopId = this.Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = EventType.Exception
                                    });
                                }
                            }
                        }

                        // The next page starts after the newest creation timestamp seen on this
                        // page, sent with its time of day, unlike the first page which sends only
                        // the date.
                        request1 = new OrderSearch
                        {
                            pagination = new Pagination
                            {
                                sortField = "created",
                                after = orders.Max(a => a.created).ToString("yyyy-MM-dd HH:mm:ss"),
                                limit = 100
                            }
                        };
                    }
                    else
                    {
                        orderCount = 0;
                    }
                }
                while (orderCount == 100);
            }
            catch (Exception ex)
            {
                // Reached when a request or the status lookup fails. Documents added before the
                // failure stay in ListaZam, but the method reports false.
                this.evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd przy pobieraniu zamówień. Opis " + ex.Message,
                    Type = EventType.Exception,
                    ShopId = this.Wejscie.IdUstawienia
                });
                return false;
            }

            return true;
        }

        private int DodajLinieZamowienia(dok erpDok, IEnumerable<Shops.Response.Erli.Item> orderProducts)
        {
            // Counter for 1-based line Ids, returned so that the shipping line can continue the
            // numbering.
            int liczba = 0;
            foreach (Shops.Response.Erli.Item product in orderProducts)
            {
                string symbol = product.sku;
                string jm = "szt.";
                // Every product line gets 23% VAT whatever the item. The tax text therefore comes
                // out as "23%".
                decimal vatprocent = new decimal(23);
                string tax = string.Format("{0}%", vatprocent);

                dok_line erpDokLine = new dok_line()
                {
                    Id = ++liczba,
                    Dokument = erpDok.Id,
                    Produkt = product.id,
                    Symbol = symbol,
                    Nazwa = product.name,

                    CenaBrutto = Convert.ToDecimal(product.unitPrice) / 100,
                    CenaZakupu = 0,
                    Ilosc = Convert.ToDecimal(product.quantity),
                    Vat = 0,
                    VatS = tax,
                    VatW = vatprocent / 100,
                    JM = 0,
                    Jms = jm,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    EAN = product.ean
                };

                // Net price is gross divided by 1 + VatW, rounded to 2 places. For example, 123.00
                // / 1.23 = 100.00, and a quantity of 2 makes Wartosc 200.00.
                erpDokLine.CenaNetto = Math.Round((erpDokLine.CenaBrutto / ((decimal)1.0M + erpDokLine.VatW)), 2);
                erpDokLine.Wartosc = erpDokLine.CenaNetto * erpDokLine.Ilosc;

                if (erpDokLine.CzyUsluga && string.IsNullOrEmpty(erpDokLine.Symbol))
                {
                    erpDokLine.Symbol = @"Usługa";
                }
                erpDok.Linie.Add(erpDokLine);
            }
            return liczba;
        }

        private void DodajKosztyWysylki(dok erpDok, Order order, int lineNumber)
        {
            // A shipping line is added only when the delivery price is above zero.
            if (Convert.ToDecimal(order.delivery.price) > 0.0M)
            {
                erpDok.Linie.Add(new dok_line()
                {
                    Id = ++lineNumber,
                    Dokument = erpDok.Id,
                    Nazwa = order.delivery.name,
                    Opis = order.delivery.name,
                    Symbol = @"Koszty Dostawy",
                    CenaNetto = Convert.ToDecimal(order.delivery.price) / 100 / (decimal)1.23M,
                    CenaBrutto = Convert.ToDecimal(order.delivery.price) / 100,
                    CenaZakupu = 0,
                    CzyUsluga = true,
                    CzyUslugaJednorazowa = false,
                    Ilosc = 1,
                    Vat = 0,
                    VatS = "23%",
                    VatW = new decimal(0.23),
                    JM = 0,
                    Jms = "szt."
                });
            }
        }

        private void DodajAdresDostawy(dok erpDok, Order orderKomplet)
        {
            // Address record of type "3", built from user.deliveryAddress. It adds the pickup
            // place externalId as DeliveryPoint, or an empty string when there is none.
            var deliveryAddres = new adres
            {

                Typ = "3",
                Kraj = orderKomplet.user.deliveryAddress.country,
                Nazwa = $"{orderKomplet.user.deliveryAddress.firstName} {orderKomplet.user.deliveryAddress.lastName}",
                Id = erpDok.Id,
                Company = false,
                Dokument = erpDok.Numer,
                Ulica = orderKomplet.user.deliveryAddress.address,
                Kod = orderKomplet.user.deliveryAddress.zip,
                Miasto = orderKomplet.user.deliveryAddress.city,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = orderKomplet.user.deliveryAddress.firstName,
                Nazwisko = orderKomplet.user.deliveryAddress.lastName,
                DeliveryPoint = !string.IsNullOrEmpty(orderKomplet.delivery.pickupPlace?.externalId) ? orderKomplet.delivery.pickupPlace?.externalId : string.Empty,
                Telefon = orderKomplet.user.deliveryAddress.phone,
                Wojewodztwo = string.Empty
            };

            erpDok.Adresy.Add(deliveryAddres);
        }

        private void DodajAdresKlienta(dok erpDok, Order orderKomplet)
        {
            adres address;

            // With an invoice address, the name and Company flag depend on its type: "company"
            // uses companyName and sets Company to true, anything else joins the first and last
            // names. Without one, the record is copied from the delivery address with an empty
            // NIP.
            if (orderKomplet.user.invoiceAddress != null)
            {
                address = new adres
                {

                    Typ = "2",
                    Kraj = orderKomplet.user.invoiceAddress.country,
                    Nazwa = orderKomplet.user.invoiceAddress.type == "company"
                            ? orderKomplet.user.invoiceAddress.companyName
                            : $"{orderKomplet.user.invoiceAddress.firstName} {orderKomplet.user.invoiceAddress.lastName}",
                    Id = erpDok.Id,
                    Company = orderKomplet.user.invoiceAddress.type == "company" ? true : false,
                    Dokument = erpDok.Numer,
                    Ulica = orderKomplet.user.invoiceAddress.address,
                    Kod = orderKomplet.user.invoiceAddress.zip,
                    Miasto = orderKomplet.user.invoiceAddress.city,
                    NIP = orderKomplet.user.invoiceAddress.nip,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = orderKomplet.user.invoiceAddress.firstName,
                    Nazwisko = orderKomplet.user.invoiceAddress.lastName,
                    Wojewodztwo = string.Empty
                };
            }
            else
            {
                address = new adres
                {

                    Typ = "2",
                    Kraj = orderKomplet.user.deliveryAddress.country,
                    Nazwa = $"{orderKomplet.user.deliveryAddress.firstName} {orderKomplet.user.deliveryAddress.lastName}",
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = orderKomplet.user.deliveryAddress.address,
                    Kod = orderKomplet.user.deliveryAddress.zip,
                    Miasto = orderKomplet.user.deliveryAddress.city,
                    NIP = string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = orderKomplet.user.deliveryAddress.firstName,
                    Nazwisko = orderKomplet.user.deliveryAddress.lastName,
                    Wojewodztwo = string.Empty
                };
            }
            // When the setting is on, the NIP is cleared whichever source the address came from.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                address.NIP = string.Empty;
            }

            erpDok.Adresy.Add(address);
        }

        private void WypelnijDaneFaktury(dok erpDok, Order order)
        {
            // A non-blank type guarantees that invoiceAddress is not null, so the person branch
            // can read lastName directly. When there is no invoice address, or its type is neither
            // value, the delivery address names are used.
            if (!string.IsNullOrWhiteSpace(order.user.invoiceAddress?.type) && order.user.invoiceAddress?.type == "company")
            {
                erpDok.F_Nazwa = order.user.invoiceAddress?.companyName;
            }
            else if (!string.IsNullOrWhiteSpace(order.user.invoiceAddress?.type) && order.user.invoiceAddress?.type == "person")
            {
                erpDok.F_Nazwa =
                    $"{order.user.invoiceAddress?.firstName} {order.user.invoiceAddress.lastName}";
            }
            else
            {
                erpDok.F_Nazwa = $"{order.user.deliveryAddress.firstName} {order.user.deliveryAddress.lastName}";
            }

            // Mirrors the NIP clearing in DodajAdresKlienta, so the header and the address record
            // agree.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                erpDok.F_NIP = string.Empty;
            }
            else
            {
                erpDok.F_NIP = !string.IsNullOrEmpty(order.user.invoiceAddress?.nip) ? order.user.invoiceAddress?.nip : string.Empty;
            }


            // Phone is always taken from the delivery address, even when an invoice address
            // exists.
            erpDok.F_Telefon = order.user.deliveryAddress.phone;

            erpDok.F_Mail = order.user.email;
            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;

            // The user name follows the invoice address only when its first name is non-blank.
            // Otherwise both names come from the delivery address.
            if (!string.IsNullOrWhiteSpace(order.user.invoiceAddress?.firstName))
            {
                erpDok.Uzytkownik.Imie = order.user.invoiceAddress?.firstName;
                erpDok.Uzytkownik.Nazwisko = order.user.invoiceAddress?.lastName;
            }
            else
            {
                erpDok.Uzytkownik.Imie = order.user.deliveryAddress.firstName;
                erpDok.Uzytkownik.Nazwisko = order.user.deliveryAddress.lastName;
            }
        }

        private void DodajAdresPodstawowy(dok erpDok, Order orderKomplet)
        {
            // Address record of type "1", copied from the delivery address with no NIP and no
            // pickup point.
            erpDok.Adresy.Add(new adres
            {
                Typ = "1",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = orderKomplet.user.deliveryAddress.firstName + " " + orderKomplet.user.deliveryAddress.lastName,
                Company = false,
                Kraj = orderKomplet.user.deliveryAddress.country,
                Ulica = orderKomplet.user.deliveryAddress.address,
                Kod = orderKomplet.user.deliveryAddress.zip,
                Miasto = orderKomplet.user.deliveryAddress.city,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = orderKomplet.user.deliveryAddress.firstName,
                Nazwisko = orderKomplet.user.deliveryAddress.lastName,
                Wojewodztwo = string.Empty
            });
        }

        private void WypelnijNaglowekDokumentu(dok erpDok, Order order, int subiektOrderId)
        {
            long Id = 0;
            long.TryParse(order.id.Replace("x", string.Empty), out Id);
            long orderPrefix = order.id.StringToBigInt();
            // Id comes from the Erli order id through StringToBigInt. The address and line helpers
            // copy this value into Id and Dokument fields.
            erpDok.Id = order.id.StringToBigInt();
            erpDok.Numer = order.id;
            // Both dates take the order creation date as yyyy-MM-dd.
            erpDok.Data = erpDok.DataRz = order.created.ToString("yyyy-MM-dd");
            erpDok.Klient = erpDok.User = erpDok.F_Id = 0;
            erpDok.Platnosc = 0;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = @"127.0.0.1";
            // Total in hundredths. For example, 24999 gives 249.99, which is reused below for the
            // paid amount and the COD amount.
            erpDok.Suma = Convert.ToDecimal(order.totalPrice) / 100;
            erpDok.Widok = 1;
            // Id returned by Check, which is 0 for an order not found earlier.
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = @"PLN";
            if (!string.IsNullOrEmpty(order.comment))
            {
                erpDok.Uwaga = order.comment;
            }

            if (!string.IsNullOrEmpty(order.deliveryTracking?.trackingNumber))
            {
                erpDok.Dok_NumerPrzesylki = order.deliveryTracking.trackingNumber;
            }

            // Document kind is "faktura" whenever an invoice address exists, and "paragon"
            // otherwise.
            erpDok.Dok_Dokument = order.user.invoiceAddress != null ? "faktura" : "paragon";

            // Only the status "purchased" counts as paid in full. Every other status records 0
            // paid.
            erpDok.Dok_Zaplacono = order.status == "purchased" ? erpDok.Suma : 0;


            if (order.delivery.cod == true)
            {
                // For cash on delivery, the whole order total is the amount to collect.
                erpDok.Dok_KwotaPobrania = erpDok.Suma;
            }

            // MelleRa pickup ids go to the parcel-locker field; any other provider's id goes to the
            // pickup point field.
            if (!string.IsNullOrEmpty(order.delivery.pickupPlace?.provider) && order.delivery.pickupPlace?.provider == "mellera")
            {
                erpDok.Dok_Paczkomat = order.delivery.pickupPlace.externalId;
            }
            else if (!string.IsNullOrEmpty(order.delivery.pickupPlace?.externalId))
            {
                erpDok.Dok_PunktOdbioru = order.delivery.pickupPlace.externalId;
            }

            erpDok.KGO = string.Empty;

            erpDok.Dok_DostawaTekst = order.delivery.name;
            erpDok.ZrodloDokumentu = "emo - ERLI.pl";
            // Same hundredths conversion as the shipping line, kept in the header as well.
            erpDok.KosztyDostawy = Convert.ToDecimal(order.delivery.price) / 100;
            erpDok.CzyDostawaPobranie = (order.delivery.cod == true) ? "Tak" : "Nie";
        }

        /// <summary>
        /// Like Export, SetInvoice, SetPZ and SetReceipt, this logs a warning tagged with the
        /// settings id and returns false without calling Erli.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }
    }
}
