/*
 * Imports orders from the bol.com retailer REST API into ERP documents and uploads invoice files
 * to bol.com shipments. Pobierz pages through the order list and skips orders that Check reports
 * as known, unless configured otherwise. For every other order it fetches the details and fills a
 * dok through a fixed chain of helpers (header, billing data, payment, three addresses, lines)
 * before adding it to Wyjscie.ListaZam. SetInvoice resolves an order number to a shipment id using
 * InvoiceMaps rows in the ERP database, a process-status query or a paged scan of shipments, then
 * posts the file. Settings come from Wejscie, problems are recorded in evLog instead of thrown,
 * and the remaining interface members return fixed answers.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments;
using ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments.Invoice;
using ixraLio.Eksport.Shops.Response.BOL.OrderId;
using ixraLio.Eksport.Shops.Response.BOL.Orders;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Serialization;
using Order = ixraLio.Eksport.Shops.Response.BOL.OrderId.Order;
using Orderitem = ixraLio.Eksport.Shops.Response.BOL.OrderId.Orderitem;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Only order import, duplicate checking and invoice upload do real work here; the other
    /// IZamowienia members return empty lists or false, several of them after logging a warning.
    /// </summary>
    internal class BOL : IZamowienia
    {
        /// <summary>
        /// Must be filled before Pobierz or SetInvoice, since both build the bol.com client from
        /// Login, Pwd, Sandbox, ConnStrEmo and IdUstawienia and read the Zam settings and Url from
        /// it.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        /// <summary>
        /// Collects messages for the caller; methods add entries here and return false rather than
        /// letting exceptions escape, each entry tagged with IdUstawienia.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// CurrentOrders and ErpOrders are handed to CheckOrderImplementation to find orders
        /// already imported; the constructor only creates them empty, so the caller fills them.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Initialises every property so no member meets a null collection or settings object.
        /// </summary>
        public BOL()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        public bool IsSendOrderFile()
        {
            return false;
        }

        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warning });
            return new List<Invoice>();
        }

        /// <summary>
        /// Chooses the CheckOrderImplementation overload with or without an explicit id; Pobierz
        /// always uses the form without id.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id: id.Value, CurrentOrders, ErpOrders);
            }
            else
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
            }
        }

        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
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
        /// Returns a single series with Id 0 and no documents, so callers always receive exactly
        /// one entry.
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
        /// Returns true when orders were fetched, even if none were added, or when the shop
        /// returned nothing but a request succeeded; returns false when no order came back and no
        /// request succeeded, or when an exception escapes the per-order handling.
        /// </summary>
        public bool Pobierz()
        {
            // Each call replaces ListaZam, so documents from a previous call are not kept.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia()
            {
                Webserwis = "BOL"
            };
            try
            {
                ixraLio.Eksport.Shops.BOL bOL = new ixraLio.Eksport.Shops.BOL(Wejscie.Login, Wejscie.Pwd, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                Status.BOL.BOLStatus();
                int page = 1;
                int i = 0;
                List<ixraLio.Eksport.Shops.Response.BOL.Orders.Order> orders = new List<ixraLio.Eksport.Shops.Response.BOL.Orders.Order>();
                bool isSuccess = false;
                // Paging assumes 50 orders per page: the loop repeats only while a page returns
                // exactly 50. For 120 orders, pages 1 and 2 give 50 each and page 3 gives 20,
                // which ends the loop; a failed or empty page also ends it because i stays 0.
                do
                {
                    i = 0;

                    string endpoint = string.Empty;

                    endpoint = $"retailer/orders?page={page}";

                    // The status filter is added only when a status SKU is configured; otherwise
                    // all orders of the page are requested.
                    if (!string.IsNullOrWhiteSpace(Wejscie.Zam.StatusSKU.SKU))
                    {
                        endpoint += $"&status={Wejscie.Zam.StatusSKU.SKU}";
                    }

                    var response = bOL.DoRequest<Get>(endpoint, SendHelperREST.TypeREST.GET);
                    // isSuccess, once true, stays true; it is read only when no orders were
                    // collected, to tell an empty shop from a failed fetch.
                    if (bOL.LastStatusCode == 200 && response != null)
                    {
                        isSuccess = true;
                    }


                    if (response != null)
                    {
                        if (response.orders != null)
                        {
                            i = response.orders.Length;
                            isSuccess = true;
                            orders.AddRange(response.orders);
                        }
                    }

                    page++;
                } while (i == 50);

                if (orders != null && orders.Count() > 0)
                {
                    foreach (var order in orders)
                    {
                        // A non-zero Id means the order is already known. With Zam.Data equal to
                        // "0" such orders are skipped; with any other value they are imported
                        // again and the Id goes into KluczObcy.
                        ItIsOrder itIsOrder = Check(order.orderId, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                        if (itIsOrder.Id != 0)
                        {
                            if (Wejscie.Zam.Data == "0")
                            {
                                continue;
                            }
                        }

                        try
                        {
                            // The details request supplies everything that is mapped; the list
                            // entry is used only for its id and the empty-items check below, which
                            // runs after the details were fetched.
                            var orderDetails = bOL.DoRequest<Order>($"retailer/orders/{order.orderId}", SendHelperREST.TypeREST.GET);
                            bralaVik.web.dok erpDok = new bralaVik.web.dok();
                            erpDok.GUID = order.orderId;
                            // The document Id is derived from the order id, so the same bol.com
                            // order gets the same Id on every run; addresses and lines copy it as
                            // their link to the document.
                            erpDok.Id = GetStableHashAsLong(order.orderId);
                            erpDok.Numer = order.orderId;

                            if (order.orderItems == null || order.orderItems.Count() == 0)
                            {
                                continue;
                            }

                            // This value is replaced in WypelnijDaneFaktury with Faktura or
                            // Paragon depending on whether a VAT number is present.
                            erpDok.Dok_Dokument = "paragon";
                            erpDok.Dok_PunktOdbioru = orderDetails.pickupPoint ? orderDetails.shipmentDetails.pickupPointName : string.Empty;


                            // The order of these calls matters: WypelnijDaneFaktury clears
                            // F_Telefon and sets F_Mail, and the address helpers read Id and Numer
                            // set above. The statements after the chain then restore the email and
                            // put the delivery phone into F_Telefon.
                            WypelnijNaglowekDokumentu(erpDok, orderDetails, itIsOrder.Id);

                            WypelnijDaneFaktury(erpDok, orderDetails);

                            DodajPlatnosc(erpDok, orderDetails);

                            DodajAdresPodstawowy(erpDok, orderDetails);

                            DodajAdresKlienta(erpDok, orderDetails);

                            DodajAdresDostawy(erpDok, orderDetails, erpDok.Dok_Paczkomat);

                            DodajLinieZamowienia(erpDok, orderDetails.orderItems.ToList());

                            // Email and phone are overwritten only when bol.com supplies them, so
                            // an empty delivery phone leaves F_Telefon empty.
                            if (!string.IsNullOrWhiteSpace(orderDetails.billingDetails.email))
                                erpDok.F_Mail = orderDetails.billingDetails.email;
                            if (!string.IsNullOrEmpty(orderDetails.shipmentDetails.deliveryPhoneNumber))
                            {
                                erpDok.F_Telefon = orderDetails.shipmentDetails.deliveryPhoneNumber;
                            }

                            Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                        }
                        catch (Exception ex)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr: {order.orderId}. Szczegóły: {ex.Message}",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }
                else
                {
                    // Failure is reported only when nothing was collected and no request
                    // succeeded; an empty result from a successful request falls through to return
                    // true.
                    if (!isSuccess)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd przy pobieraniu zamówień. Opis ",
                            Type = EventType.Information,
                            ShopId = Wejscie.IdUstawienia
                        });
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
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
        /// Hashes the UTF-8 bytes with MD5 and reads the first 8 bytes as a long in platform byte
        /// order. Unlike string.GetHashCode, which .NET Core randomises per process, the result is
        /// the same across runs. It can be negative, and different inputs can in principle share a
        /// value.
        /// </summary>
        public static long GetStableHashAsLong(string input)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                return BitConverter.ToInt64(hashBytes, 0);
            }
        }
        /// <summary>
        /// Suma is the gross total of quantity times unit price over all items, e.g. 2 × 10.00 + 1
        /// × 5.50 = 25.50. Dok_Zaplacono gets the same amount, so the document counts as fully
        /// paid.
        /// </summary>
        private void WypelnijNaglowekDokumentu(bralaVik.web.dok erpDok, Order x, int subiektOrderId)
        {
            decimal sumWithTaxFix = (decimal)x.orderItems.Sum(a => ((decimal)a.quantity) * ((decimal)a.unitPrice));
            // Both dates are formatted without an offset, so they carry the clock time of
            // orderPlacedDateTime as it was parsed.
            erpDok.DataRz = erpDok.Data = x.orderPlacedDateTime.ToString("yyyy-MM-ddTHH:mm:ss");
            erpDok.User = erpDok.Klient = erpDok.F_Id = 0;
            erpDok.Platnosc = 0;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            erpDok.Suma = sumWithTaxFix;
            erpDok.Dok_Zaplacono = sumWithTaxFix;
            erpDok.Widok = 1;
            // Holds the id found by Check, or "0" for a new order.
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = "EUR";
            erpDok.Uwaga = string.Empty;
            erpDok.Dok_NumerPrzesylki = string.Empty;
            erpDok.KGO = string.Empty;
            // The delivery text comes only from the first item's fulfilment method, even when
            // items differ.
            erpDok.Dok_DostawaTekst = x.orderItems.FirstOrDefault().fulfilment.method;
            erpDok.Dok_PunktOdbioru = x.pickupPoint ? x.shipmentDetails.pickupPointName : string.Empty;
            erpDok.ZrodloDokumentu = $"emo - bol.com";
        }

        /// <summary>
        /// Builds the buyer name and tax data. A company name always wins. First name and surname
        /// are used only when there is no VAT number, so a buyer with a VAT number but no company
        /// gets F_Nazwa " " (a single space).
        /// </summary>
        private void WypelnijDaneFaktury(bralaVik.web.dok erpDok, Order x)
        {
            string firstName = string.Empty;
            string lastName = string.Empty;
            string company = string.Empty;

            if (string.IsNullOrEmpty(x.billingDetails.vatNumber) &&
                !string.IsNullOrWhiteSpace(x.billingDetails.firstName))
            {
                firstName = x.billingDetails.firstName;
            }

            if (string.IsNullOrEmpty(x.billingDetails.vatNumber) &
                !string.IsNullOrWhiteSpace(x.billingDetails.surname))
            {
                lastName = x.billingDetails.surname;
            }

            if (!string.IsNullOrEmpty(x.billingDetails.company))
            {
                company = x.billingDetails.company;
            }

            if (!string.IsNullOrWhiteSpace(company))
            {
                erpDok.F_Nazwa = company;
            }
            else
            {
                erpDok.F_Nazwa = $"{firstName} {lastName}";
            }

            // CzyZamienicNIPNaPusty clears only the NIP; Dok_Dokument below still follows
            // vatNumber, so such an order can become a Faktura with an empty F_NIP.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                erpDok.F_NIP = string.Empty;
            }
            else
            {
                erpDok.F_NIP = !string.IsNullOrWhiteSpace(x.billingDetails.vatNumber) ? x.billingDetails.vatNumber : string.Empty;
            }

            erpDok.F_Telefon = string.Empty;

            erpDok.F_Mail = !string.IsNullOrWhiteSpace(x.billingDetails.email) ? x.billingDetails.email : string.Empty;

            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;
            // The user name is filled only for buyers without a VAT number; business buyers get
            // empty names.
            if (string.IsNullOrWhiteSpace(x.billingDetails.vatNumber))
            {
                erpDok.Uzytkownik.Imie = firstName;
                erpDok.Uzytkownik.Nazwisko = lastName;
            }
            else
            {
                erpDok.Uzytkownik.Imie = string.Empty;
                erpDok.Uzytkownik.Nazwisko = string.Empty;
            }
            // This is the final document type for the order, overriding the value set in Pobierz.
            erpDok.Dok_Dokument = !string.IsNullOrWhiteSpace(x.billingDetails.vatNumber) ? $"Faktura" : $"Paragon";
        }

        /// <summary>
        /// The payment text is fixed for every order; the order data is not read.
        /// </summary>
        private void DodajPlatnosc(bralaVik.web.dok erpDok, Order x)
        {
            erpDok.PlatnoscTekst = "BOL";
        }

        /// <summary>
        /// Adds the type "1" address from the billing details. Fields are copied as received, so a
        /// missing value stays null. Lokal takes kvkNumber. The NIP is kept even when
        /// CzyZamienicNIPNaPusty is set.
        /// </summary>
        private void DodajAdresPodstawowy(bralaVik.web.dok erpDok, Order x)
        {
            erpDok.Adresy.Add(new adres()
            {
                Typ = "1",
                Kraj = x.billingDetails.countryCode,
                Nazwa = !string.IsNullOrWhiteSpace(x.billingDetails.company) ? x.billingDetails.company : $"{x.billingDetails.firstName} {x.billingDetails.surname}",
                Id = erpDok.Id,
                Company = !string.IsNullOrWhiteSpace(x.billingDetails.vatNumber),
                Dokument = erpDok.Numer,
                Ulica = x.billingDetails.streetName,
                Kod = x.billingDetails.zipCode,
                Miasto = x.billingDetails.city,
                NIP = !string.IsNullOrWhiteSpace(x.billingDetails.vatNumber) ? x.billingDetails.vatNumber : string.Empty,
                Numer = x.billingDetails.houseNumber,
                Lokal = x.billingDetails.kvkNumber,
                Imie = !string.IsNullOrWhiteSpace(x.billingDetails.firstName) ? x.billingDetails.firstName : string.Empty,
                Nazwisko = !string.IsNullOrWhiteSpace(x.billingDetails.surname) ? x.billingDetails.surname : string.Empty,
                Wojewodztwo = string.Empty
            });
        }

        /// <summary>
        /// Adds the type "2" address from the same billing details, but missing values become empty
        /// strings, Lokal takes houseNumberExtension and the NIP follows CzyZamienicNIPNaPusty.
        /// </summary>
        private void DodajAdresKlienta(bralaVik.web.dok erpDok, Order x)
        {
            adres a = new adres()
            {
                Typ = "2",
                Kraj = !string.IsNullOrWhiteSpace(x.billingDetails.countryCode) ? x.billingDetails.countryCode : string.Empty,
                Nazwa = !string.IsNullOrWhiteSpace(x.billingDetails.company) ? x.billingDetails.company : $"{x.billingDetails.firstName} {x.billingDetails.surname}",
                Id = erpDok.Id,
                Company = !string.IsNullOrWhiteSpace(x.billingDetails.vatNumber),
                Dokument = erpDok.Numer,
                Ulica = !string.IsNullOrEmpty(x.billingDetails.streetName) ? x.billingDetails.streetName : string.Empty,
                Kod = !string.IsNullOrEmpty(x.billingDetails.zipCode) ? x.billingDetails.zipCode : string.Empty,
                Miasto = !string.IsNullOrEmpty(x.billingDetails.city) ? x.billingDetails.city : string.Empty,
                NIP = !string.IsNullOrWhiteSpace(x.billingDetails.vatNumber) ? x.billingDetails.vatNumber : string.Empty,
                Numer = !string.IsNullOrEmpty(x.billingDetails.houseNumber) ? x.billingDetails.houseNumber : string.Empty,
                Lokal = !string.IsNullOrEmpty(x.billingDetails.houseNumberExtension) ? x.billingDetails.houseNumberExtension : string.Empty,
                Imie = !string.IsNullOrWhiteSpace(x.billingDetails.firstName) ? x.billingDetails.firstName : string.Empty,
                Nazwisko = !string.IsNullOrWhiteSpace(x.billingDetails.surname) ? x.billingDetails.surname : string.Empty,
                Wojewodztwo = string.Empty
            };

            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
            {
                a.NIP = string.Empty;
            }

            // Extra address information is appended after a space. For example, extension "A" and
            // extra "rear" give "A rear"; with no extension the result starts with a space.
            if (!string.IsNullOrEmpty(x.billingDetails.extraAddressInformation))
            {
                a.Lokal += " " + x.billingDetails.extraAddressInformation;
            }

            erpDok.Adresy.Add(a);
        }

        /// <summary>
        /// Adds the type "3" delivery address from shipmentDetails. Company is always false and NIP
        /// always empty. DeliveryPoint holds the pickup point name only for pickup orders, and the
        /// delivery phone goes into Telefon.
        /// </summary>
        private void DodajAdresDostawy(bralaVik.web.dok erpDok, Order x, string paczkomat)
        {
            adres a = new adres()
            {
                Typ = "3",
                Kraj = !string.IsNullOrWhiteSpace(x.shipmentDetails.countryCode) ? x.shipmentDetails.countryCode : string.Empty,
                Nazwa = !string.IsNullOrWhiteSpace(x.shipmentDetails.company) ? x.shipmentDetails.company : $"{x.shipmentDetails.firstName} {x.shipmentDetails.surname}",
                Id = erpDok.Id,
                Company = false,
                Dokument = erpDok.Numer,
                Ulica = !string.IsNullOrEmpty(x.shipmentDetails.streetName) ? x.shipmentDetails.streetName : string.Empty,
                Kod = !string.IsNullOrEmpty(x.shipmentDetails.zipCode) ? x.shipmentDetails.zipCode : string.Empty,
                Miasto = !string.IsNullOrEmpty(x.shipmentDetails.city) ? x.shipmentDetails.city : string.Empty,
                NIP = string.Empty,
                Numer = !string.IsNullOrEmpty(x.shipmentDetails.houseNumber) ? x.shipmentDetails.houseNumber : string.Empty,
                Lokal = !string.IsNullOrEmpty(x.shipmentDetails.houseNumberExtension) ? x.shipmentDetails.houseNumberExtension : string.Empty,
                Imie = !string.IsNullOrWhiteSpace(x.shipmentDetails.firstName) ? x.shipmentDetails.firstName : string.Empty,
                Nazwisko = !string.IsNullOrWhiteSpace(x.shipmentDetails.surname) ? x.shipmentDetails.surname : string.Empty,
                Wojewodztwo = string.Empty,
                DeliveryPoint = x.pickupPoint ? x.shipmentDetails.pickupPointName : string.Empty,
                Telefon = !string.IsNullOrWhiteSpace(x.shipmentDetails.deliveryPhoneNumber) ? x.shipmentDetails.deliveryPhoneNumber : string.Empty,
            };

            if (!string.IsNullOrEmpty(x.shipmentDetails.extraAddressInformation))
            {
                a.Lokal += " " + x.shipmentDetails.extraAddressInformation;
            }

            erpDok.Adresy.Add(a);
        }

        /// <summary>
        /// Turns each order item into a document line numbered from 1, with the EAN as both Symbol
        /// and EAN and a fixed unit of pieces.
        /// </summary>
        private void DodajLinieZamowienia(bralaVik.web.dok erpDok, List<Orderitem> orderProducts)
        {
            int lineNumber = 0;
            foreach (Orderitem item in orderProducts)
            {
                string EAN = item.product.ean;
                string jednostkaMiary = "szt.";
                // Every line gets the same 23% VAT, whatever the destination country, and
                // unitPrice is treated as the gross price.
                decimal vatRate = 23m;
                decimal cenaBrutto = (decimal)item.unitPrice;
                string stringVat = $"{vatRate}%";
                // The net price is gross divided by 1.23 and rounded to 2 places: 24.60 gives
                // 20.00 and 10.00 gives 8.13.
                dok_line erpWiersz = new dok_line
                {
                    Id = ++lineNumber,
                    Dokument = erpDok.Id,
                    Produkt = 0,
                    Symbol = EAN,
                    Nazwa = item.product.title,
                    CenaNetto = Math.Round(cenaBrutto / (1.0m + (vatRate / 100m)), 2),
                    CenaBrutto = cenaBrutto,
                    CenaZakupu = 0.0m,
                    Opis = !string.IsNullOrEmpty(item.fulfilment.latestDeliveryDate) ? "Dopuszczalną datę dostawy :" + item.fulfilment.latestDeliveryDate : string.Empty,
                    Ilosc = item.quantity,
                    Vat = 0,
                    VatS = stringVat,
                    VatW = vatRate / 100m,
                    JM = 0,
                    Jms = jednostkaMiary,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    EAN = item.product.ean
                };
                // Each line with a yyyy-MM-dd latest delivery date overwrites DeliveryDateTo, so
                // the last parseable line wins. A date in another format changes only the line's
                // Opis text.
                if (!string.IsNullOrEmpty(item.fulfilment.latestDeliveryDate) &&
                    DateTime.TryParseExact(item.fulfilment.latestDeliveryDate, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime realiseDate))
                {
                    erpDok.DeliveryDateTo = realiseDate;
                }
                // Line value uses the rounded net price, e.g. 8.13 × 3 = 24.39, so the sum of
                // lines can differ by cents from Suma divided by 1.23.
                erpWiersz.Wartosc = erpWiersz.CenaNetto * erpWiersz.Ilosc;
                if (erpWiersz.CzyUsluga && string.IsNullOrEmpty(erpWiersz.Symbol))
                {
                    erpWiersz.Symbol = "Usługa";
                }

                erpDok.Linie.Add(erpWiersz);
            }
        }


        private void DodajKosztyWysylki(bralaVik.web.dok erpDok, Order x, int lineNumber)
        {
        }

        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// Uploads the invoice file for input.order_number and returns true only when bol.com
        /// answers 200 or 202. A missing shipment, an error response or an exception is logged and
        /// gives false.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            var wyjscie = false;
            try
            {
                ixraLio.Eksport.Shops.BOL bOL = new ixraLio.Eksport.Shops.BOL(Wejscie.Login, Wejscie.Pwd, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                string endpoint = string.Empty;
                int i = 0;
                int page = 1;
                string shipmentId = string.Empty;
                // The ERP database context serves both the map lookups and the caching of new
                // rows, and is disposed when the method ends.
                using (var dbModel = new ModelERP(Wejscie.ConnStrEmo))
                {
                    // TypeDoc 3 rows for this Url map an order number (OrderSKU) to a shipment id
                    // (DocumentSKU); a hit skips every bol.com lookup.
                    var orderIdSKU = dbModel.InvoiceMaps.Where(a => a.Endpoint == Wejscie.Url && a.OrderSKU == input.order_number && a.TypeDoc == 3).FirstOrDefault();
                    if (orderIdSKU != null)
                    {
                        shipmentId = orderIdSKU.DocumentSKU;
                    }
                    if (string.IsNullOrEmpty(shipmentId))
                    {
                        // Fallback: takes the TypeDoc 4 row whose OrderSKU equals the order number
                        // and asks shared/process-status for its DocumentSKU. A non-empty entityId
                        // becomes the shipment id and is stored as a TypeDoc 3 row, so the next
                        // call succeeds at the first lookup.
                        var map = dbModel.InvoiceMaps.Where(a => a.Endpoint == Wejscie.Url && a.OrderSKU == input.order_number && a.TypeDoc == 4).FirstOrDefault();
                        if (map != null)
                        {
                            string requestEndpoint = $"shared/process-status/{map.DocumentSKU}";
                            var re = bOL.DoRequest<ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments.Invoice.ResponseInvoice>(requestEndpoint, SendHelperREST.TypeREST.GET, null);
                            if (re != null)
                            {
                                if (!string.IsNullOrEmpty(re.entityId))
                                {
                                    shipmentId = re.entityId;
                                    Sellasist.AddMapDocsSKU(dbModel, new InvoiceMap()
                                    {
                                        OrderId = null,
                                        DocumentId = null,
                                        DocumentSKU = shipmentId,
                                        OrderSKU = input.order_number,
                                        CreatedAt = re.createTimestamp,
                                        Endpoint = Wejscie.Url,
                                        TypeDoc = 3,
                                        DocumentJSON = JsonConvert.SerializeObject(re),
                                        DocumentIssued = false,
                                        OrderJSON = string.Empty
                                    });
                                }
                            }
                        }
                        if (string.IsNullOrEmpty(shipmentId))
                        {
                            // Last resort: scans shipments page by page. Every shipment seen is
                            // stored as a TypeDoc 3 row, and the loop repeats while a page holds
                            // exactly 50 shipments.
                            do
                            {
                                i = 0;
                                endpoint = $"retailer/shipments?page={page}";
                                var response = bOL.DoRequest<ResponseShipment>(endpoint, SendHelperREST.TypeREST.GET, null);
                                if (response != null)
                                {
                                    if (response.shipments != null)
                                    {
                                        i = response.shipments.Length;
                                        foreach (var shipment in response.shipments)
                                        {
                                            Sellasist.AddMapDocsSKU(dbModel, new InvoiceMap()
                                            {
                                                OrderId = null,
                                                DocumentId = null,
                                                DocumentSKU = shipment.shipmentId,
                                                OrderSKU = shipment.order.orderId,
                                                CreatedAt = shipment.shipmentDateTime,
                                                Endpoint = Wejscie.Url,
                                                TypeDoc = 3,
                                                DocumentJSON = string.Empty,
                                                DocumentIssued = false,
                                                OrderJSON = string.Empty
                                            });
                                            if (shipment.order.orderId == input.order_number)
                                            {
                                                // The break leaves only the foreach; the page loop
                                                // is still governed by the page size held in i.
                                                shipmentId = shipment.shipmentId; break;
                                            }
                                        }
                                    }
                                }
                                page++;
                            } while (i == 50);
                        }
                    }

                    if (!string.IsNullOrEmpty(shipmentId))
                    {
                        string url = $"retailer/shipments/invoices/{shipmentId}";
                        var reqInvo = new RequestInvoice();
                        reqInvo.invoice = Convert.ToBase64String(input.ContentFile);

                        // The raw file bytes are sent as a BINARY request to the shipment's
                        // invoice endpoint.
                        var resInvo = bOL.DoRequest<ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments.Invoice.ResponseInvoice>(url, SendHelperREST.TypeREST.BINARY, input.ContentFile);
                        // Both 200 and 202 count as accepted. The stored TypeDoc 4 row keeps the
                        // shipment id in DocumentSKU and the returned process status id in
                        // OrderSKU.
                        if (bOL.LastStatusCode == 200 || bOL.LastStatusCode == 202)
                        {
                            Sellasist.AddMapDocsSKU(dbModel, new InvoiceMap()
                            {
                                OrderId = null,
                                DocumentId = null,
                                DocumentSKU = shipmentId,
                                OrderSKU = resInvo.processStatusId,
                                CreatedAt = resInvo.createTimestamp,
                                Endpoint = Wejscie.Url,
                                TypeDoc = 4,
                                DocumentJSON = JsonConvert.SerializeObject(resInvo),
                                DocumentIssued = false,
                                OrderJSON = string.Empty
                            });
                            wyjscie = true;
                        }
                        else
                        {
                            // The bol.com response body is logged so the reason for rejection is
                            // visible.
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Błąd podczas wysyłania PDF z fakturą. Opis: " + bOL.LastResponseBody,
                                Type = EventType.Information,
                                ShopId = Wejscie.IdUstawienia
                            });
                            wyjscie = false;
                        }
                    }
                    else
                    {
                        // Reached when no cached row, process status or scanned shipment matched
                        // the order number.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Nie znaleziono w przesyłkach zamówienia o numerze: " + input.order_number,
                            Type = EventType.Information,
                            ShopId = Wejscie.IdUstawienia
                        });
                        wyjscie = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the client, the database or the requests is logged and turned
                // into false.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas ustawiania faktury. Opis: " + ex.Message,
                    Type = EventType.Error,
                    ShopId = Wejscie.IdUstawienia
                });
                wyjscie = false;
            }

            return wyjscie;
        }

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = Wejscie.IdUstawienia });
            return false;
        }
    }
}
