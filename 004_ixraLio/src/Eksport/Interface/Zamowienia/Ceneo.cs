/*
 * Fetches recent orders from the Ceneo basket REST service and turns each one into a dok that is
 * added to Wyjscie.ListaZam. The other IZamowienia members only return false, empty lists or a
 * warning in evLog. Pobierz drives the work: it pages through the order list, loads the payment
 * dictionaries once, then for each order fetches items, invoice, shipping and payment data. It
 * hands these to the private Wypelnij/Dodaj helpers in a fixed order, all of which write into the
 * same erpDok. Failures go into evLog tagged with Wejscie.IdUstawienia instead of being thrown,
 * and a failing order is logged and skipped while the rest continue.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetDeliveries;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrderBillingContact;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrderLines;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrders;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetOrderShippingContact;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetPaymentTypes;
using ixraLio.Eksport.Shops.Definitions.Ceneo.OutPut.GetPayments;
using ixraLio.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using zamowienia = ixraLio.Data.zamowienia;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Wejscie supplies the login, connection string and order settings (Zam), Wyjscie receives the
    /// built documents, and evLog collects messages. CurrentOrders and ErpOrders are only passed on
    /// to Check.
    /// </summary>
    internal class Ceneo : IZamowienia
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Every collection starts non-null, so the Add calls elsewhere never meet a null list.
        /// Wejscie still has to be filled in before Pobierz, which reads Login, ConnStrEmo and Zam
        /// from it.
        /// </summary>
        public Ceneo()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ixraLio.Eksport.Interface.Documents.ERPOrders>();
        }

        /// <summary>
        /// Adds a warning tagged with the settings id and returns an empty list, so callers always
        /// get a non-null result.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Warning
            });

            return new List<ixraLio.Eksport.Interface.Documents.Invoice>();
        }
        public bool IsSendOrderFile()
        {
            return false;
        }
        /// <summary>
        /// Chooses the CheckOrderImplementation overload by whether an id was given. Both overloads
        /// search CurrentOrders and ErpOrders, which the constructor creates empty and Pobierz
        /// never fills. A returned Id of 0 is read by Pobierz as "order not known yet".
        /// </summary>
        public Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }
        /// <summary>
        /// Leaves the passed dok untouched, adds a warning and reports false.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetInvoice()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Invoice>();
        }
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Order>();
        }
        /// <summary>
        /// Returns exactly one series with Id 0, named "Brak" and with no documents, so the list is
        /// never empty.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Series> GetSeries()
        {
            return new List<ixraLio.Eksport.Interface.Documents.Series>
            {
                new ixraLio.Eksport.Interface.Documents.Series
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
                }
            };
        }
        /// <summary>
        /// Like IsInvoice and IsReceipts, this reports false, which is consistent with GetInvoice
        /// and GetReceipts returning empty lists.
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
        /// Returns false in two cases only: no page of the order list ever came back with a d
        /// payload, or an exception escaped the outer try. In every other case it returns true,
        /// even when no documents were built.
        /// </summary>
        public bool Pobierz()
        {
            // Each call replaces ListaZam, so documents from an earlier call are discarded.
            // Anything added before a later exception stays in the new list.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia
            {
                Webserwis = "Ceneo"
            };

            try
            {
                Shops.Ceneo shClient = new Shops.Ceneo(Wejscie.Login, Wejscie.ConnStrEmo);

                // Order states are loaded once and later matched against each order's OrderStateId
                // to set Status and StatusName and to detect cancellations.
                List<ShopStatus> listStatus = ixraLio.Eksport.Interface.Status.Ceneo.CeneoStatus(Wejscie.Login, Wejscie.ConnStrEmo);

                string filteringString = string.Empty;

                // The window is counted back from local time. For example, ZamowieniaZPrzed = 7
                // asks for orders created in the last seven days. The result is formatted without
                // a zone into the OData filter "CreatedDate ge datetime'…'".
                DateTime czyData = DateTime.Now.AddDays(-1 * Wejscie.Zam.ZamowieniaZPrzed);
                filteringString = String.Format("CreatedDate ge datetime'{0}'", czyData.ToString("yyyy-MM-ddTHH:mm:ss"));
                bool doFurther = true;
                bool isFirstRequest = true;
                bool wasAnyResponse = false;
                // iLoop is the running count of orders received so far and is sent as $skip on
                // every request after the first.
                int iLoop = 0;
                List<Shops.Definitions.Ceneo.OutPut.GetOrders.Result> totalOrderlist = new List<Shops.Definitions.Ceneo.OutPut.GetOrders.Result>();

                // Paging runs until a page is empty or a response or its d is missing. With pages
                // of 100, 100 and 37 orders, the requests skip 0, 100, 200 and then 237. The
                // fourth page is empty and ends the loop, leaving 237 orders.
                while (doFurther)
                {
                    GetOrders orderlist = new GetOrders();
                    if (isFirstRequest)
                        orderlist = shClient.DoRequest<GetOrders>
                        (
                            String.Format
                            (
                                "BasketService.svc/Orders?$orderby=CreatedDate desc&$filter={0}&$format=json",
                                filteringString
                            ),
                        SendHelperREST.TypeREST.GET,
                        null, "application/json");
                    else
                        orderlist = shClient.DoRequest<GetOrders>
                        (
                            String.Format
                            (
                                "BasketService.svc/Orders?$orderby=CreatedDate desc&$filter={0}&$format=json&$skip={1}",
                                filteringString, iLoop
                            ),
                            SendHelperREST.TypeREST.GET,
                            null, "application/json"
                        );

                    // A null response or null d in the middle of paging also stops the loop, and
                    // the orders gathered up to that point are still processed.
                    if (orderlist != null)
                    {
                        if (orderlist.d != null)
                        {
                            // This is set as soon as any page has a d, even an empty one. An empty
                            // but valid first page therefore yields true with no documents instead
                            // of an error.
                            wasAnyResponse = true;
                            if (orderlist.d.results.Count() > 0)
                            {
                                totalOrderlist.AddRange(orderlist.d.results);
                                iLoop += orderlist.d.results.Count();
                            }
                            else
                                doFurther = false;
                        }
                        else
                            doFurther = false;
                    }
                    else
                        doFurther = false;

                    isFirstRequest = false;
                }

                if (totalOrderlist != null && totalOrderlist.Count() > 0)
                {
                    // Payment methods and payment types are fetched once for all orders. If either
                    // comes back null, the lookups below throw inside the per-order try, and any
                    // order with a payment id that needs that lookup is logged and dropped.
                    var allAvailableShopPayments = shClient.DoRequest<GetPayments>
                        (
                            "BasketService.svc/PaymentMethods",
                            SendHelperREST.TypeREST.GET,
                            null, "application/json"
                        );

                    var allAvailablePaymentTypes = shClient.DoRequest<GetPaymentTypes>
                        (
                            "BasketService.svc/PaymentTypes",
                            SendHelperREST.TypeREST.GET,
                            null, "application/json"
                        );

                    var currencies = shClient.DoRequest<GetDeliveries>
                        (
                            "BasketService.svc/ParcelCarriers",
                            SendHelperREST.TypeREST.GET,
                            null, "application/json"
                        );

                    foreach (Shops.Definitions.Ceneo.OutPut.GetOrders.Result x in totalOrderlist)
                    {
                        // Sprawdzanie czy to zamówieni
                        ItIsOrder itIsOrder =
                            Check(x.DisplayedOrderId, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                        // An order Check already knows is skipped only when Zam.Data is "0".
                        // Otherwise it is rebuilt, and its known id goes into KluczObcy through
                        // WypelnijNaglowekDokumentu.
                        if (itIsOrder.Id != 0)
                        {
                            if (Wejscie.Zam.Data == "0") continue;
                        }

                        // Kompletowanie dokumentu
                        try
                        {
                            // Everything from here to the Add is covered by the per-order catch. A
                            // null reference or a failed request for one order logs an error and
                            // moves on to the next order.
                            dok erpDok = new dok();

                            // GUID keeps the Ceneo order id, which the sub-resource URLs below are
                            // built from. Id and Numer come from DisplayedOrderId, and the address
                            // and line helpers copy them, so they must be set before those helpers
                            // run.
                            erpDok.GUID = x.Id;
                            erpDok.Id = x.DisplayedOrderId.StringToBigInt();
                            erpDok.Numer = x.DisplayedOrderId;

                            var oProducts = shClient.DoRequest<GetOrderLines>
                                (
                                    "BasketService.svc/Orders(guid'" + x.Id + "')/OrderItems",
                                    SendHelperREST.TypeREST.GET,
                                    null, "application/json"
                                );

                            var productList = new List<Shops.Definitions.Ceneo.OutPut.GetOrderLines.Result>();
                            // An order with a null response, a null d or zero items is skipped
                            // without a log entry.
                            if (oProducts != null)
                                if (oProducts.d != null)
                                    if (oProducts.d.results.Count() > 0)
                                        productList = oProducts.d.results.ToList();
                                    else
                                        continue;
                                else
                                    continue;
                            else
                                continue;

                            var oBilling = shClient.DoRequest<GetOrderBillingContact>
                                (
                                    "BasketService.svc/Orders(guid'" + x.Id + "')/InvoiceData",
                                    SendHelperREST.TypeREST.GET,
                                    null, "application/json"
                                );

                            var oDelivery = shClient.DoRequest<GetOrderShippingContact>
                                (
                                    "BasketService.svc/Orders(guid'" + x.Id + "')/ShippingData",
                                    SendHelperREST.TypeREST.GET,
                                    null, "application/json"
                                );


                            // LastOrDefault takes the last entry when several are returned. If the
                            // list is empty the result is null, and the helpers that dereference
                            // it throw, which drops the order through the catch.
                            var oBillingDetails = oBilling.d.results.LastOrDefault();
                            var oDeliveryDetails = oDelivery.d.results.LastOrDefault();

                            var oPayment = shClient.DoRequest<GetOrderBillingContact>
                                (
                                    "BasketService.svc/Orders(guid'" + x.Id + "')/PaymentData",
                                    SendHelperREST.TypeREST.GET,
                                    null, "application/json"
                                );

                            PaymentTypes paymentTypeDetails = null;
                            Payments paymentMethodDetails = null;

                            // A type is looked up only for a positive PaymentTypeId and a method
                            // only when PaymentMethodId has a value. An id with no match leaves
                            // the detail null, and DodajPlatnosci then falls back to its defaults.
                            if (x.PaymentTypeId > 0)
                                paymentTypeDetails = allAvailablePaymentTypes.d.Where(a => a.Id == x.PaymentTypeId).FirstOrDefault();
                            if (x.PaymentMethodId != null)
                                if (x.PaymentMethodId.HasValue)
                                    paymentMethodDetails = allAvailableShopPayments.d.Where(a => a.Id == x.PaymentMethodId).FirstOrDefault();

                            // If the OrderStateId has no match, Status and StatusName stay at
                            // their dok defaults and the order is still exported.
                            var currStatus = listStatus.Where(a => a.Id == x.OrderStateId).FirstOrDefault();
                            if (currStatus != null)
                            {
                                // A cancelled order is dropped only when it is new (Id 0). A
                                // cancelled order that is already known is still exported,
                                // carrying the cancelled status.
                                if (currStatus.SKU.ToLower() == "canceled")
                                    if (itIsOrder.Id == 0)
                                        continue;

                                erpDok.Status = currStatus.Id;
                                erpDok.StatusName = currStatus.Name;
                            }

                            // The helpers run in this order so that the product lines are added
                            // before the shipping line and every address and line can reuse the
                            // erpDok.Id and Numer already set.
                            WypelnijNaglowekDokumentu(erpDok, x, itIsOrder.Id);
                            WypelnijDaneFaktury(erpDok, oBillingDetails, oDeliveryDetails);
                            DodajPlatnosci(erpDok, x, paymentTypeDetails, paymentMethodDetails);
                            DodajAdresPodstawowy(erpDok, oBillingDetails, oDeliveryDetails);
                            DodajAdresKlienta(erpDok, oBillingDetails, oDeliveryDetails);
                            DodajAdresDostawy(erpDok, oDeliveryDetails);
                            DodajLinieZamowienia(erpDok, productList);
                            DodajKosztyWysylki(erpDok, x, productList.Count() + 1);

                            // The task tp save the order into the collection for export
                            Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                        }
                        catch (Exception ex)
                        {
                            // Only the exception message is logged, with the display number, so
                            // one faulty order does not stop the orders that follow.
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr. {x.DisplayedOrderId}. Szczegóły: {ex.Message}",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }
                else
                {
                    // When orders were expected but none arrived, the client's last HTTP status
                    // and body go into the log. When a valid empty page arrived, nothing is logged
                    // and the method falls through to return true.
                    if (!wasAnyResponse)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Błąd przy pobieraniu zamówień. Kod:{shClient.LastStatusCode}. Opis: {shClient.LastResponseBody} ",
                            Type = EventType.Error,
                            ShopId = Wejscie.IdUstawienia
                        });

                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches failures outside the per-order block, such as creating the client,
                // loading statuses, paging or fetching the payment dictionaries.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd przy pobieraniu zamówień. Opis {ex.Message}",
                    Type = EventType.Error,
                    ShopId = Wejscie.IdUstawienia
                });

                return false;
            }

            return true;
        }

        /// <summary>
        /// Fills the header fields. subiektOrderId is the id Check returned and is 0 for orders not
        /// known yet.
        /// </summary>
        void WypelnijNaglowekDokumentu(dok erpDok, Shops.Definitions.Ceneo.OutPut.GetOrders.Result x, int subiektOrderId)
        {
            decimal itInvalidOrderValue;
            // The dot is swapped for a comma and the text is parsed with the current culture, so
            // "123.45" becomes "123,45". If parsing fails, TryParse leaves 0 and Suma becomes 0.
            decimal.TryParse(x.OrderValue.Replace(".", ","), out itInvalidOrderValue);

            erpDok.DataRz = erpDok.Data = x.CreatedDate.ToString("yyyy-MM-ddTHH:mm:ss");

            // The chained assignment sets User, Klient and F_Id all to 0.
            erpDok.User = erpDok.Klient =
                erpDok.F_Id = 0;
            erpDok.Platnosc = 0;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            erpDok.Suma = itInvalidOrderValue;
            erpDok.Widok = 1;
            // KluczObcy holds the known order id as text, for example "0" for a new order.
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = "PLN";

            if (!string.IsNullOrEmpty(x.CustomerRemark))
                erpDok.Uwaga = x.CustomerRemark;

            erpDok.Dok_NumerPrzesylki = string.Empty;
            erpDok.Dok_Paczkomat = string.Empty;
            erpDok.Dok_PunktOdbioru = string.Empty;
            erpDok.KGO = string.Empty;
            erpDok.Dok_DostawaTekst = x.ShopDeliveryFormName;
            erpDok.ZrodloDokumentu = "emo - Ceneo.pl";
        }
        /// <summary>
        /// Builds the buyer (F_) fields. It uses invoice names when InvoiceAddress has non-blank
        /// text and shipping names when it is null or empty. If InvoiceAddress is whitespace only,
        /// neither branch runs and the names stay empty. In each branch the names are taken only
        /// when both first and last name are non-blank.
        /// </summary>
        void WypelnijDaneFaktury(dok erpDok, Shops.Definitions.Ceneo.OutPut.GetOrderBillingContact.Result xBilling, Shops.Definitions.Ceneo.OutPut.GetOrderShippingContact.Result xShipping)
        {
            string firstName = string.Empty;
            string lastName = string.Empty;
            string company = string.Empty;

            if (string.IsNullOrEmpty(xBilling.InvoiceAddress))
            {
                if (!string.IsNullOrWhiteSpace(xShipping.ShippingFirstName) && !string.IsNullOrWhiteSpace(xShipping.ShippingLastName))
                {
                    firstName = xShipping.ShippingFirstName;
                    lastName = xShipping.ShippingLastName;
                }
                if (!string.IsNullOrEmpty(xShipping.ShippingCompanyName))
                    company = xShipping.ShippingCompanyName;
            }
            else if (!string.IsNullOrWhiteSpace(xBilling.InvoiceAddress))
            {
                if (!string.IsNullOrWhiteSpace(xBilling.InvoiceFirstName) && !string.IsNullOrWhiteSpace(xBilling.InvoiceLastName))
                {
                    firstName = xBilling.InvoiceFirstName;
                    lastName = xBilling.InvoiceLastName;
                }

                if (xBilling != null && xBilling.InvoiceCompanyName != null && !string.IsNullOrWhiteSpace(xBilling.InvoiceCompanyName))
                    company = xBilling.InvoiceCompanyName;
            }

            // A non-blank company name wins. Otherwise the name is "first last", which becomes a
            // single space when both names are empty.
            if (!string.IsNullOrWhiteSpace(company))
                erpDok.F_Nazwa = company;
            else
                erpDok.F_Nazwa = string.Format("{0} {1}", firstName, lastName);

            // The CzyZamienicNIPNaPusty setting clears the tax number here, and DodajAdresKlienta
            // applies the same rule.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                erpDok.F_NIP = string.Empty;
            else
                erpDok.F_NIP = xBilling.InvoiceNIP != null ? xBilling.InvoiceNIP.ToString() : string.Empty;

            erpDok.F_Telefon = !string.IsNullOrWhiteSpace(xShipping.PhoneNumber) ? xShipping.PhoneNumber : string.Empty;
            erpDok.F_Mail = !string.IsNullOrWhiteSpace(xShipping.Email) ? xShipping.Email : string.Empty;

            erpDok.F_REGON = erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = erpDok.F_Dodanie = string.Empty;

            erpDok.Uzytkownik.Imie = firstName;
            erpDok.Uzytkownik.Nazwisko = lastName;
            // Requesting a proforma invoice makes the document a "faktura". Every other order
            // becomes a "paragon".
            erpDok.Dok_Dokument = xBilling.InvoiceProformaRequested ? "faktura" : "paragon";
        }
        /// <summary>
        /// Sets the cash-on-delivery and paid amounts. The order value is parsed the same way as in
        /// the header, so a failed parse gives 0 in both amounts.
        /// </summary>
        void DodajPlatnosci(dok erpDok, Shops.Definitions.Ceneo.OutPut.GetOrders.Result x, PaymentTypes xPaymentType, Payments xPaymentMethod)
        {
            decimal itInvalidOrderValue;
            decimal.TryParse(x.OrderValue.Replace(".", ","), out itInvalidOrderValue);

            bool isCashOnDelivery = false;

            // Cash on delivery is detected only by the type description containing "przy
            // odbiorze", compared in lower case. In that case the full value is to be collected
            // and nothing counts as paid.
            if (xPaymentType != null && xPaymentType.Description.ToLower().Contains("przy odbiorze"))
            {
                isCashOnDelivery = true;
                erpDok.Dok_KwotaPobrania = itInvalidOrderValue;
                erpDok.Dok_Zaplacono = 0;
                erpDok.CzyDostawaPobranie = "Tak";
                erpDok.PlatnoscTekst = xPaymentType.Description;
            }

            if (!isCashOnDelivery)
            {
                erpDok.Dok_KwotaPobrania = 0;
                erpDok.CzyDostawaPobranie = "Nie";

                // In the other case, a matched payment method counts the whole order value as
                // paid. With no match, paid is 0 and the payment text is "Brak".
                if (xPaymentMethod != null)
                {
                    erpDok.Dok_Zaplacono = itInvalidOrderValue;
                    erpDok.PlatnoscTekst = xPaymentMethod.Value;
                }
                else
                {
                    erpDok.Dok_Zaplacono = 0;
                    erpDok.PlatnoscTekst = "Brak";
                }
            }
        }
        /// <summary>
        /// Adds the type "1" address. The name and country come from the invoice data when it is
        /// present, otherwise from shipping.
        /// </summary>
        void DodajAdresPodstawowy(dok erpDok, Shops.Definitions.Ceneo.OutPut.GetOrderBillingContact.Result xBilling, Shops.Definitions.Ceneo.OutPut.GetOrderShippingContact.Result xShipping)
        {
            string firstName = string.Empty;
            string lastName = string.Empty;

            if (xBilling.InvoiceFirstName != null && xBilling.InvoiceLastName != null)
            {
                firstName = xBilling.InvoiceFirstName.ToString();
                lastName = xBilling.InvoiceLastName.ToString();
            }
            else
            {
                firstName = xShipping.ShippingFirstName;
                lastName = xShipping.ShippingLastName;
            }

            // Street, postcode, city and phone always come from the shipping data, even when the
            // name and country were taken from the invoice.
            erpDok.Adresy.Add(new adres
            {
                Typ = "1",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = string.Format("{0} {1}", firstName, lastName),
                Company = false,
                Kraj = xBilling.InvoiceCountry != null ? xBilling.InvoiceCountry.ToString() : xShipping.ShippingCountry,
                Ulica = xShipping.ShippingAddress,
                Kod = xShipping.ShippingPostCode,
                Miasto = xShipping.ShippingCity,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = firstName,
                Nazwisko = lastName,
                Wojewodztwo = string.Empty,
                DeliveryPoint = string.Empty,
                Telefon = xShipping.PhoneNumber
            });
        }
        /// <summary>
        /// Adds the type "2" (client) address.
        /// </summary>
        void DodajAdresKlienta(dok erpDok, Shops.Definitions.Ceneo.OutPut.GetOrderBillingContact.Result xBilling, Shops.Definitions.Ceneo.OutPut.GetOrderShippingContact.Result xShipping)
        {
            adres newAdres;
            // Unlike WypelnijDaneFaktury, this tests only for null, so an empty InvoiceAddress
            // still takes the invoice branch. In that branch Company is true whenever
            // InvoiceCompanyName is non-null, even if it is empty, and the country defaults to
            // "PL". The invoice postcode and city, and the names when no company is given, must be
            // non-null here, or ToString throws and the order is dropped.
            if (xBilling.InvoiceAddress != null)
            {
                newAdres = new adres
                {
                    Typ = "2",
                    Kraj = xBilling.InvoiceCountry != null ? xBilling.InvoiceCountry.ToString() : "PL",
                    Nazwa = xBilling.InvoiceCompanyName != null ? xBilling.InvoiceCompanyName.ToString() : string.Format("{0} {1}", xBilling.InvoiceFirstName.ToString(), xBilling.InvoiceLastName.ToString()),
                    Id = erpDok.Id,
                    Company = xBilling.InvoiceCompanyName != null ? true : false,
                    Dokument = erpDok.Numer,
                    Ulica = xBilling.InvoiceAddress.ToString(),
                    Kod = xBilling.InvoicePostCode.ToString(),
                    Miasto = xBilling.InvoiceCity.ToString(),
                    NIP = xBilling.InvoiceNIP != null ? xBilling.InvoiceNIP.ToString() : string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(xBilling.InvoiceFirstName) ? xBilling.InvoiceFirstName : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(xBilling.InvoiceLastName) ? xBilling.InvoiceLastName : string.Empty,
                    Wojewodztwo = xBilling.InvoiceRegion != null ? xBilling.InvoiceRegion.ToString() : string.Empty
                };
            }
            else
            {
                newAdres = new adres
                {
                    Typ = "2",
                    Kraj = xShipping.ShippingCountry,
                    Nazwa = xShipping.ShippingCompanyName != null ? xShipping.ShippingCompanyName.ToString() : string.Format("{0} {1}", xShipping.ShippingFirstName, xShipping.ShippingLastName),
                    Id = erpDok.Id,
                    Company = false,
                    Dokument = erpDok.Numer,
                    Ulica = xShipping.ShippingAddress,
                    Kod = xShipping.ShippingPostCode,
                    Miasto = xShipping.ShippingCity,
                    NIP = string.Empty,
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Imie = !string.IsNullOrWhiteSpace(xShipping.ShippingFirstName) ? xShipping.ShippingFirstName : string.Empty,
                    Nazwisko = !string.IsNullOrWhiteSpace(xShipping.ShippingLastName) ? xShipping.ShippingLastName : string.Empty,
                    Wojewodztwo = xShipping.ShippingRegion != null ? xShipping.ShippingRegion.ToString() : string.Empty
                };
            }

            // This clears the NIP after either branch, so the setting also overrides a tax number
            // taken from the invoice data.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty)
                newAdres.NIP = string.Empty;

            erpDok.Adresy.Add(newAdres);
        }
        /// <summary>
        /// Adds the type "3" delivery address, built only from the shipping data.
        /// </summary>
        void DodajAdresDostawy(dok erpDok, Shops.Definitions.Ceneo.OutPut.GetOrderShippingContact.Result xShipping)
        {
            // Company is always false here, even when a shipping company name is used as Nazwa.
            // ShippingFirstName and ShippingLastName must be non-null, or ToString throws and
            // Pobierz's per-order catch drops the order.
            adres newAdres = new adres
            {
                Typ = "3",
                Kraj = xShipping.ShippingCountry,
                Nazwa = xShipping.ShippingCompanyName != null ? xShipping.ShippingCompanyName.ToString() : string.Format("{0} {1}", xShipping.ShippingFirstName, xShipping.ShippingLastName),
                Id = erpDok.Id,
                Company = false,
                Dokument = erpDok.Numer,
                Ulica = xShipping.ShippingAddress,
                Kod = xShipping.ShippingPostCode,
                Miasto = xShipping.ShippingCity,
                NIP = string.Empty,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = xShipping.ShippingFirstName.ToString(),
                Nazwisko = xShipping.ShippingLastName.ToString(),
                DeliveryPoint = string.Empty,
                Telefon = xShipping.PhoneNumber,
                Wojewodztwo = xShipping.ShippingRegion != null ? xShipping.ShippingRegion.ToString() : string.Empty
            };

            erpDok.Adresy.Add(newAdres);
        }
        /// <summary>
        /// Adds one line per item, numbered from 1 in the order received. The same dot-to-comma
        /// parsing gives a price of 0 when the text does not parse.
        /// </summary>
        void DodajLinieZamowienia(dok erpDok, IEnumerable<Shops.Definitions.Ceneo.OutPut.GetOrderLines.Result> orderProducts)
        {
            int lineNo = 0;

            foreach (var product in orderProducts)
            {
                string productSymbol = product.ShopProductId;

                string jms = "szt.";
                // Every product line uses a fixed 23% rate, given as VatS "23%" and VatW 0.23,
                // while Vat itself stays 0.
                decimal vat = 23;
                string vatSymbol = $"{vat}%";
                decimal price;
                decimal.TryParse(product.Price.Replace(".", ","), out price);

                dok_line newOrderLine = new dok_line
                {
                    Id = ++lineNo,
                    Dokument = erpDok.Id,
                    Produkt = product.ShopProductId.StringToBigInt(),
                    Symbol = productSymbol,
                    Nazwa = product.Name,
                    CenaBrutto = price,
                    CenaZakupu = 0m,
                    Ilosc = product.Count,
                    Vat = 0,
                    VatS = vatSymbol,
                    VatW = vat / 100,
                    JM = 0,
                    Jms = jms,
                    CzyUsluga = false,
                    CzyUslugaJednorazowa = false,
                    EAN = string.Empty
                };

                // The net price is worked back from the gross price. For example, a price of
                // "24.60" with Count 2 gives CenaNetto 20.00 and Wartosc 40.00. Wartosc is the net
                // total.
                newOrderLine.CenaNetto = newOrderLine.CenaBrutto / (1m + newOrderLine.VatW);
                newOrderLine.Wartosc = newOrderLine.CenaNetto * newOrderLine.Ilosc;

                if (newOrderLine.CzyUsluga && string.IsNullOrEmpty(newOrderLine.Symbol))
                    newOrderLine.Symbol = "Usługa";

                erpDok.Linie.Add(newOrderLine);
            }
        }
        /// <summary>
        /// Adds the delivery charge as a service line. It must run after DodajLinieZamowienia so
        /// that this line comes after the products in Linie.
        /// </summary>
        void DodajKosztyWysylki(dok erpDok, Shops.Definitions.Ceneo.OutPut.GetOrders.Result order, int lineNumber)
        {
            decimal deliverySum;
            decimal.TryParse(order.DeliveryCost.Replace(".", ","), out deliverySum);

            // Costs of 0.10 or less, including an unparsable value read as 0, add no line and
            // leave KosztyDostawy unset.
            if (deliverySum > 0.1m)
            {
                erpDok.KosztyDostawy = deliverySum;

                // The line uses the same fixed 23% rate. For example, a DeliveryCost of "12.30"
                // gives CenaNetto 10.00 and CenaBrutto 12.30 with Ilosc 1.
                erpDok.Linie.Add(new dok_line
                {
                    Id = ++lineNumber,
                    Dokument = erpDok.Id,
                    Nazwa = order.ShopDeliveryFormName,
                    Opis = order.ShopDeliveryFormName,
                    Symbol = "Koszty Dostawy",
                    CenaNetto = deliverySum / 1.23m,
                    CenaBrutto = deliverySum,
                    CenaZakupu = 0m,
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
        /// <summary>
        /// Like SetInvoice, SetPZ and SetReceipt below, this ignores its argument, adds a warning
        /// tagged with the settings id and reports false.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }
        public bool SetInvoice(ixraLio.Eksport.Interface.Documents.InputInvoice input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }
        public bool SetPZ(ixraLio.Eksport.Interface.Documents.InputPZ input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }
        public bool SetReceipt(ixraLio.Eksport.Interface.Documents.InputReceipt input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
    }
}
