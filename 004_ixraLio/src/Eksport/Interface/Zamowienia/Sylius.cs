/*
 * Pulls orders from a Sylius shop over REST and turns them into the program's generic order
 * documents. Pobierz first applies the credentials and URL from Wejscie, then fetches the whole
 * orders collection. Each order is filtered through Check, which compares it with CurrentOrders
 * and ErpOrders, and through the configured status. The order is then mapped to a dok with up to
 * three addresses, product lines, shipping lines and service lines, and added to Wyjscie.ListaZam.
 * Problems are written to evLog. The other interface members return fixed values such as false,
 * empty lists or one placeholder series, and some of them also add a warning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using bralaVik.web;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops.Definitions.SyliusREST.Orders;
using ixraLio.Eksport.Shops.ExampleData.SyliusREST;
using lormeVan;
using bralaVik.Helpers.New;
using System.Windows.Forms;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Klasa obsługująca zamówienia sylusa
    /// </summary>
    class Sylius : IZamowienia
    {
        /// <summary>
        /// Dane wejściowe z aplikacji linków
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Lista zawierająca dokumenty pobrane ze sklepu
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Informacje zwracane do aplikacji lik
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Lista zamówień z systemu emo
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        /// <summary>
        /// Lista zamówień z erp
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }
        /// <summary>
        /// Konstruktor domyślny
        /// </summary>
        public Sylius()
        {
            // Every property starts as an empty object, so evLog and both order lists can be
            // appended to or read without null checks. Wejscie must still be filled with
            // credentials, the URL and Zam settings before Pobierz runs.
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns are not read from the shop. The method returns an empty list and adds a warning
        /// to evLog, tagged with the shop setting id, so the calling application can see that
        /// returns were not handled.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = $"Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Warning,

            });
            // The caller always receives an empty list here, never null.
            return new List<Invoice>();
        }

        /// <summary>
        /// Always returns false, so no order file is sent for this shop.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Always returns false, so no invoice is added for this shop.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
        }
        public List<Series> GetSeries()
        {
            // Offers exactly one series, with Id 0, the name "Brak" and no documents, so callers
            // that list series still get one entry.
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
        /// Metoda wycofana w tym interfejsie
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool SetPZ(InputPZ input)
        {

            // The input is ignored. Only a warning with the shop setting id goes to evLog, and the
            // method returns false.
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = $"Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia

            });
            return false;
        }

        /// <summary>
        /// Metoda wycofana w tym interfejsie
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool SetInvoice(InputInvoice input)
        {
            // Works like SetPZ: it logs a warning, ignores the invoice input and returns false.
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = $"Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia

            });
            return false;
        }
        /// <summary>
        /// Metoda wycofana w tym interfejsie
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool SetReceipt(InputReceipt input)
        {

            // Works like SetPZ: it logs a warning, ignores the receipt input and returns false.
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = $"Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia

            });
            return false;

        }
        /// <summary>
        /// Metoda zwracająca czy paragony są dodane
        /// </summary>
        /// <returns></returns>
        public bool IsReceipts()
        {
            // Always returns false.
            return false;
        }
        /// <summary>
        /// Metoda zwracająca czy faktury są dodane
        /// </summary>
        /// <returns></returns>
        public bool IsInvoice()
        {
            // Always returns false.
            return false;
        }
        /// <summary>
        /// Metoda wycofana w tym interfejsie
        /// </summary>
        /// <returns></returns>
        public List<Invoice> GetInvoice()
        {
            // Returns an empty list and, unlike GetReturns, adds nothing to evLog.
            return new List<Invoice>();
        }
        /// <summary>
        /// Metoda wycofana w tym interfejsie
        /// </summary>
        /// <returns></returns>
        public List<Documents.Order> GetReceipts()
        {
            // Returns an empty list of orders without logging anything.
            return new List<Documents.Order>();
        }
        /// <summary>
        /// Metoda wycofana w tym interfejsie
        /// </summary>
        /// <param name="dok"></param>
        /// <returns></returns>
        public bool Export(dok dok = null)
        {
            // The dok argument is not used and the result is always false.
            return false;
        }
        /// <summary>
        /// Metoda wykonująca pobranie zamówień z sklepu
        /// </summary>
        /// <returns></returns>
        public bool Pobierz()
        {
            // The client id, secret, login and password are stored before the authorization step
            // that follows, so that step can use them against Wejscie.Url. The collection request
            // comes only after authorization has been ensured.
            Shops.SyliusREST.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.Login, Wejscie.Pwd);
            Shops.SyliusREST.ForceAuthorizationIfNecessary(Wejscie.Url);
            // Fetches the "orders" collection with GET. The result is enumerated as individual
            // order items, and the loop below reads them in the order the helper returns them.
            var orders = Shops.SyliusREST.DoCollectionRequest<Collection, Shops.Definitions.SyliusREST.Orders.Item>("orders", SendHelperREST.TypeREST.GET);
            // A new container replaces any earlier ListaZam, so after each call Wyjscie holds only
            // the documents built in this run.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            foreach (var xOrder in orders)
            {
                // Check looks up the shop order id in CurrentOrders and ErpOrders, using the
                // ERP-number option and the order prefix from Zam. A non-zero Id in the result
                // means the order is already known.
                ItIsOrder testDokument = Check(xOrder.id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                long idx = xOrder.id;
                // The status id stays 0 when the order has no state or when its state matches no
                // entry in OrderStatuses. A value of 0 always passes the status filter below.
                int orderStatusId = 0;
                if (string.IsNullOrEmpty(xOrder.state) == false)
                {
                    // The state text is matched against RealName of a new OrderStatuses instance
                    // for each order, and the first match gives the numeric Id.
                    var status = new OrderStatuses().Statuses.Where(a => a.RealName == xOrder.state).FirstOrDefault();
                    if (status != null)
                        orderStatusId = status.Id;
                }
                // An order goes on to mapping when Check did not find it (Id 0) or when Zam.Data
                // is anything other than "0". For example, Data "0" and a found Id of 15 skip the
                // order, while Data "1" lets it through again.
                if ((testDokument.Id == 0 || Wejscie.Zam.Data != "0"))
                {
                    // Status filter: the order passes when its status is unknown (0), when
                    // Zam.Status is "0", or when the status id as text equals Zam.Status. For
                    // example, status id 3 passes with Zam.Status "3" but not with "4".
                    if ((orderStatusId == 0 || Wejscie.Zam.Status == "0" || orderStatusId.ToString() == Wejscie.Zam.Status))
                    {
                        // The try covers one order. Any exception is logged and makes Pobierz
                        // return false, so the remaining orders are not processed. Documents
                        // already added stay in Wyjscie.ListaZam.
                        try
                        {

                            // Much of the mapping below reads billingAddress. An order without it
                            // is logged as an error and skipped with continue, and the loop goes
                            // on to the next order.
                            if (xOrder.billingAddress == null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = $"Błąd przy pobieraniu zamówienia nr {idx}. Opis błędu: Brak adresu billingowego (billingAddress)",
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.Error,
                                });
                                continue;
                            }
                            // orderTows and zamcecha are created here, but orderTows is replaced
                            // by a new line object for every product and extra charge.
                            bralaVik.web.dok dok = new bralaVik.web.dok();
                            dok_line orderTows = new dok_line();
                            dok_cecha zamcecha = new bralaVik.web.dok_cecha();
                            bralaVik.web.adres ZamAdres = new bralaVik.web.adres();
                            // KluczObcy holds the id that Check found when an order is mapped
                            // again. It is empty for new orders, where the id is 0 or less.
                            dok.KluczObcy = testDokument.Id <= 0 ? string.Empty : testDokument.Id.ToString();
                            dok.Id = idx;
                            dok.Licznik = "0";
                            // The shop order id is used as both the numeric Id and the document
                            // number text.
                            dok.Numer = idx.ToString();
                            dok.Referencja = "0";
                            // The order date and the realization date both come from
                            // checkoutCompletedAt, formatted with its default ToString.
                            dok.Data = xOrder.checkoutCompletedAt.ToString();
                            dok.DataRz = xOrder.checkoutCompletedAt.ToString();
                            // These locals start empty or 0. They stay that way when there is no
                            // customer, apart from the names, which then come from the billing
                            // address.
                            int UzId = 0;
                            string Email = string.Empty;
                            string FirstName = string.Empty;
                            string LastName = string.Empty;
                            string Username = string.Empty;
                            if (xOrder.customer != null)
                            {
                                // The client id is the linked user account id when that is
                                // positive. Otherwise it is the customer record id.
                                if (xOrder.customer.user != null && xOrder.customer.user.id > 0)
                                {
                                    UzId = xOrder.customer.user.id;
                                }
                                else
                                {
                                    UzId = xOrder.customer.id;
                                }

                                Email = xOrder.customer.email;
                                FirstName = xOrder.customer.firstName;
                                LastName = xOrder.customer.lastName;
                                // If either the first or the last name is missing on the customer,
                                // both names are taken from the billing address together, so a
                                // mixed pair is never used.
                                if (string.IsNullOrEmpty(FirstName) || string.IsNullOrEmpty(LastName))
                                {
                                    FirstName = xOrder.billingAddress.firstName;
                                    LastName = xOrder.billingAddress.lastName;
                                }
                                // A null or empty email from the customer is normalized to an
                                // empty string.
                                if (string.IsNullOrEmpty(Email))
                                {
                                    Email = string.Empty;
                                }
                            }
                            else
                            {
                                // With no customer, both names are still empty at this point, so
                                // this branch always copies the names from the billing address.
                                if (string.IsNullOrEmpty(FirstName) || string.IsNullOrEmpty(LastName))
                                {
                                    FirstName = xOrder.billingAddress.firstName;
                                    LastName = xOrder.billingAddress.lastName;
                                }
                            }
                            dok.Klient = UzId;
                            dok.User = UzId;
                            dok.Platnosc = 0;
                            dok.PlatnoscDni = 0;
                            dok.Bank = "-";
                            dok.Konto = "-";
                            dok.Host = "127.0.0.1";
                            // Sylius amounts are integers in minor units and are divided by 100.
                            // For example, itemsTotal 12345 gives 123.45. Suma starts as this
                            // items total, and each shipping and service line below adds its gross
                            // amount.
                            dok.Suma = xOrder.itemsTotal / (decimal)100;
                            dok.Status = orderStatusId;
                            dok.Widok = 1;
                            dok.Waluta = xOrder.currencyCode;
                            dok.Kurs = 1;
                            dok.Prefix = string.Empty;
                            // invoiceRequired equal to true gives "Faktura", and any other value
                            // gives "Paragon".
                            dok.Dok_Dokument = xOrder.invoiceRequired == true ? "Faktura" : "Paragon";

                            // Only the last payment is used. Its method's first translation gives
                            // the payment text. Platnosc receives the payment's own id, not the
                            // method id.
                            var e = xOrder.payments?.LastOrDefault();
                            if (e != null && e.method != null)
                            {
                                var f = e.method.translations.FirstOrDefault();
                                // The translation is used only when its key is not blank and its
                                // value exists. Otherwise Platnosc keeps 0 and PlatnoscTekst stays
                                // unset.
                                if (string.IsNullOrWhiteSpace(f.Key) == false && f.Value != null)
                                {
                                    dok.Platnosc = e.id;
                                    dok.PlatnoscTekst = f.Value.name;
                                }
                                if (e.method.shippingMethods != null)
                                {
                                    // Delivery id and text come from the first shipping method of
                                    // the payment method. A non-blank shipping adjustment label
                                    // below can later replace the text.
                                    var f_ = e.method.shippingMethods.FirstOrDefault();
                                    if (f_ != null)
                                    {
                                        dok.Dok_DostawaId = f_.id;
                                        dok.Dok_DostawaTekst = f_.code;
                                    }
                                }
                            }
                            // Without a tax id the buyer is a person, named "first last" with an
                            // empty NIP. With a tax id the company name is preferred, falling back
                            // to the person's name, and the tax id becomes F_NIP.
                            if (string.IsNullOrWhiteSpace(xOrder.billingAddress?.taxIdentificationNumber))
                            {

                                dok.F_Nazwa = string.Format("{0} {1}", xOrder.billingAddress.firstName, xOrder.billingAddress.lastName);
                                dok.F_NIP = string.Empty;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(xOrder.billingAddress.company))
                                {
                                    dok.F_Nazwa = xOrder.billingAddress.company.ToString();
                                }
                                else
                                {
                                    dok.F_Nazwa = string.Format("{0} {1}", xOrder.billingAddress.firstName, xOrder.billingAddress.lastName);

                                }
                                dok.F_NIP = xOrder.billingAddress.taxIdentificationNumber;

                            }

                            dok.F_Mail = Email;
                            // Both branches leave F_Id equal to UzId, so an order with no customer
                            // has F_Id 0.
                            if (UzId == 0)
                                dok.F_Id = 0;
                            else dok.F_Id = UzId;
                            dok.F_REGON = string.Empty;
                            // Only the phone is taken from the billing address. REGON and fax are
                            // left empty.
                            dok.F_Telefon = string.IsNullOrEmpty(xOrder.billingAddress.phoneNumber) ? string.Empty : xOrder.billingAddress.phoneNumber;
                            dok.F_Faks = string.Empty;
                            dok.F_Zrodlo = "0";
                            dok.F_KluczObcy = "0";
                            dok.F_Modyfikacja = string.Empty;
                            dok.F_Dodanie = string.Empty;
                            dok.Uwaga = string.IsNullOrEmpty(xOrder.notes) == true ? string.Empty : xOrder.notes.ToString();
                            dok.KGO = string.Empty;
                            decimal order_Zaplacono = 0;
                            if (order_Zaplacono > 0)
                            {
                                dok.Dok_Zaplacono = order_Zaplacono;
                            }
                            else
                            {
                                dok.Dok_Zaplacono = 0;
                            }
                            if (UzId == 0)
                                dok.User = 0;
                            else dok.User = UzId;
                            // The user's login field holds the email. Null names or a null email
                            // become empty strings.
                            dok.Uzytkownik.Imie = FirstName ?? string.Empty;
                            dok.Uzytkownik.Nazwisko = LastName ?? string.Empty;
                            dok.Uzytkownik.User = Email ?? string.Empty;
                            // The payer address (type 1) copies street, postcode, city, tax id and
                            // phone from the billing address. It sets no name and no country.
                            ZamAdres.Typ = "1"; //1 - adres płatnika, 2 - adres dokumentu, 3 - adres wysyłki.
                            ZamAdres.Id = idx;
                            ZamAdres.Dokument = idx.ToString();
                            ZamAdres.Ulica = xOrder.billingAddress.street;
                            ZamAdres.Kod = xOrder.billingAddress.postcode;
                            ZamAdres.Miasto = xOrder.billingAddress.city;
                            ZamAdres.NIP = xOrder.billingAddress.taxIdentificationNumber;
                            ZamAdres.Telefon = xOrder.billingAddress.phoneNumber == null ? string.Empty : xOrder.billingAddress.phoneNumber;
                            ZamAdres.Numer = string.Empty;
                            ZamAdres.Lokal = string.Empty;
                            dok.Adresy.Add(ZamAdres);
                            // A new object is needed for each address because the previous one is
                            // already in dok.Adresy. Reusing it would change the address that was
                            // already added.
                            ZamAdres = new bralaVik.web.adres();
                            ZamAdres.Typ = "2";
                            ZamAdres.Id = idx;
                            ZamAdres.Dokument = idx.ToString();
                            ZamAdres.Ulica = xOrder.billingAddress.street;
                            ZamAdres.Kod = xOrder.billingAddress.postcode;
                            ZamAdres.Miasto = xOrder.billingAddress.city;
                            // The name set here is assigned again at the later Nazwa line, which
                            // also requires a non-blank company.
                            ZamAdres.Nazwa = string.IsNullOrWhiteSpace(xOrder.billingAddress.taxIdentificationNumber) == false ? xOrder.billingAddress.company : string.Format("{0} {1}", xOrder.billingAddress.firstName, xOrder.billingAddress.lastName);
                            ZamAdres.NIP = xOrder.billingAddress.taxIdentificationNumber;
                            ZamAdres.Telefon = xOrder.billingAddress.phoneNumber == null ? string.Empty : xOrder.billingAddress.phoneNumber;
                            ZamAdres.Imie = xOrder.billingAddress.firstName ?? string.Empty;
                            ZamAdres.Nazwisko = xOrder.billingAddress.lastName ?? string.Empty;
                            ZamAdres.Numer = string.Empty;
                            ZamAdres.Lokal = string.Empty;
                            ZamAdres.Company = string.IsNullOrWhiteSpace(xOrder.billingAddress.taxIdentificationNumber) == false;
                            // The final name is the company only when both the tax id and the
                            // company are non-blank. Otherwise it is "first last". For example, a
                            // tax id with a blank company still gives the person's name.
                            ZamAdres.Nazwa = string.IsNullOrWhiteSpace(xOrder.billingAddress.taxIdentificationNumber) == false && string.IsNullOrWhiteSpace(xOrder.billingAddress.company) == false ? xOrder.billingAddress.company : string.Format("{0} {1}", xOrder.billingAddress.firstName, xOrder.billingAddress.lastName);
                            // The country code is upper-cased when present and left unset when
                            // blank.
                            if (string.IsNullOrWhiteSpace(xOrder.billingAddress.countryCode) == false)
                            {
                                ZamAdres.Kraj = xOrder.billingAddress.countryCode.ToUpper();
                            }
                            dok.Adresy.Add(ZamAdres);

                            //Dostawa
                            if (xOrder.shippingAddress != null)
                            {
                                // The delivery address (type 3) is added only when the order has a
                                // shipping address, so a document has either two or three
                                // addresses.
                                ZamAdres = new bralaVik.web.adres();
                                ZamAdres.Typ = "3";
                                ZamAdres.Id = idx;
                                ZamAdres.Dokument = idx.ToString();
                                ZamAdres.Ulica = xOrder.shippingAddress.street;
                                ZamAdres.Kod = xOrder.shippingAddress.postcode;
                                ZamAdres.Miasto = xOrder.shippingAddress.city;
                                ZamAdres.Nazwa = xOrder.shippingAddress.company != string.Empty ? xOrder.shippingAddress.company : string.Format("{0} {1}", xOrder.shippingAddress.firstName, xOrder.shippingAddress.lastName);
                                // The phone is kept only when it differs from the billing phone.
                                // Identical numbers, including both null, leave this address's
                                // phone empty.
                                if (xOrder.billingAddress.phoneNumber != xOrder.shippingAddress.phoneNumber)
                                {
                                    ZamAdres.Telefon = xOrder.shippingAddress.phoneNumber == null ? string.Empty : xOrder.shippingAddress.phoneNumber;
                                }
                                else
                                {
                                    ZamAdres.Telefon = string.Empty;
                                }
                                ZamAdres.Imie = xOrder.shippingAddress.firstName ?? string.Empty;
                                ZamAdres.Nazwisko = xOrder.shippingAddress.lastName ?? string.Empty;
                                ZamAdres.NIP = xOrder.shippingAddress.taxIdentificationNumber;
                                ZamAdres.Numer = string.Empty;
                                ZamAdres.Lokal = string.Empty;
                                ZamAdres.Company = string.IsNullOrWhiteSpace(xOrder.shippingAddress.taxIdentificationNumber) == false;
                                // The name follows the same rule as the document address: the
                                // company only with both a tax id and a company, otherwise "first
                                // last".
                                ZamAdres.Nazwa = string.IsNullOrWhiteSpace(xOrder.shippingAddress.taxIdentificationNumber) == false && string.IsNullOrWhiteSpace(xOrder.shippingAddress.company) == false ? xOrder.shippingAddress.company : string.Format("{0} {1}", xOrder.shippingAddress.firstName, xOrder.shippingAddress.lastName);

                                if (string.IsNullOrWhiteSpace(xOrder.shippingAddress.countryCode) == false)
                                {
                                    ZamAdres.Kraj = xOrder.shippingAddress.countryCode.ToUpper();
                                }
                                dok.Adresy.Add(ZamAdres);

                            }
                            // Z numbers the lines from 1 across products, then shipping lines,
                            // then service lines, so Id values are unique within one document.
                            var Z = 1;
                            foreach (var product in xOrder.items)
                            {
                                decimal vatRate = 0;
                                // The VAT rate comes from the label of the first "tax" adjustment
                                // on the item's first unit. Labels are checked for 23%, 8%, 5% and
                                // 0% in that order. A missing unit, a missing adjustment or an
                                // unmatched label leaves the rate at 0. For example, "10%" matches
                                // "0%".
                                var unit = product.units.FirstOrDefault();
                                if (unit != null)
                                {
                                    var adjustment = unit.adjustments.Where(a => a.type == "tax").FirstOrDefault();
                                    if (adjustment != null)
                                    {
                                        if (adjustment.label.Contains("23%"))
                                            vatRate = 23;
                                        else if (adjustment.label.Contains("8%"))
                                            vatRate = 8;
                                        else if (adjustment.label.Contains("5%"))
                                            vatRate = 5;
                                        else if (adjustment.label.Contains("0%"))
                                            vatRate = 0;
                                    }
                                }

                                orderTows = new dok_line();
                                orderTows.Id = Z++;
                                orderTows.Dokument = idx;
                                // Produkt holds the order item's id from the shop.
                                orderTows.Produkt = product.id;
                                // Name order: the variant's productName, then the pl_PL
                                // translation, then the first translation of any locale, then the
                                // fixed text "Brak w sklepie nazwy".
                                if (string.IsNullOrEmpty(product.variant?.productName))
                                {


                                    string Name = product.variant?.translations.Where(a => a.Key == "pl_PL").Select(a => a.Value.name).FirstOrDefault();
                                    if (!string.IsNullOrEmpty(Name))
                                    {
                                        orderTows.Nazwa = Name;
                                    }
                                    else
                                    {
                                        Name = product.variant?.translations.Select(a => a.Value.name).FirstOrDefault();
                                        if (!string.IsNullOrEmpty(Name))
                                        {
                                            orderTows.Nazwa = Name;
                                        }
                                        else
                                        {
                                            orderTows.Nazwa = "Brak w sklepie nazwy";
                                        }
                                    }
                                }
                                else
                                {
                                    orderTows.Nazwa = product.variant.productName;
                                }
                                orderTows.Symbol = string.Empty;
                                // The gross unit price is in minor units divided by 100. Net is
                                // gross / (1 + rate/100) and is not rounded. For example, 12300 at
                                // 23% gives gross 123.00 and net 100.00. Wartosc is gross ×
                                // quantity.
                                orderTows.CenaBrutto = product.unitPrice / (decimal)100;
                                orderTows.CenaNetto = (orderTows.CenaBrutto / (((vatRate / 100) + 1)));
                                orderTows.CenaZakupu = 0;
                                orderTows.Ilosc = product.quantity;
                                orderTows.Wartosc = orderTows.CenaBrutto * orderTows.Ilosc;
                                orderTows.Vat = 0;
                                orderTows.VatS = vatRate.ToString();
                                // VatW stores the rate as a fraction, for example 0.23 for 23.
                                // VatS stores it as text.
                                orderTows.VatW = (vatRate / 100);
                                orderTows.JM = 0;
                                orderTows.Jms = "szt.";
                                orderTows.Rabat = "0";
                                if (orderTows.Rabat != "0" && (Wejscie.Aplikacja == "Wapro2sklep"))
                                {
                                    Decimal tmpRabat = 0;
                                    decimal.TryParse(orderTows.Rabat, out tmpRabat);
                                    orderTows.Rabat = "-" + orderTows.Rabat;
                                }
                                // In both branches the symbol is the variant code, whatever
                                // ExpAtrybut is set to. Without a variant the symbol stays empty.
                                if ((Wejscie.Zam.ExpAtrybut == true) && product.variant != null)
                                {
                                    orderTows.Symbol = product.variant.code;
                                }
                                else if (Wejscie.Zam.ExpAtrybut == false && product.variant != null)
                                {
                                    orderTows.Symbol = product.variant.code;
                                }
                                dok.Linie.Add(orderTows);
                            }

                            // Only "shipping" adjustments with a positive amount become lines.
                            // Each one with a non-blank label replaces Dok_DostawaTekst, so with
                            // several such adjustments the last label wins.
                            var adjustments = xOrder.adjustments.Where(a => a.type == "shipping" && a.amount > 0).ToList();
                            if (adjustments != null)
                            {
                                foreach (var adjustment in adjustments)
                                {
                                    if (string.IsNullOrWhiteSpace(adjustment.label) == false)
                                    {
                                        dok.Dok_DostawaTekst = adjustment.label;
                                    }
                                    orderTows = new dok_line();
                                    orderTows.Id = Z++;
                                    orderTows.Dokument = idx;
                                    orderTows.Produkt = 0;
                                    orderTows.CzyUsluga = true;
                                    orderTows.Opis = dok.Dok_DostawaTekst;
                                    orderTows.Nazwa = "Koszty dostawy";
                                    // With SKUforSylisus on, the symbol is the shipment method
                                    // code when that is present. Otherwise, and always when the
                                    // option is off, the symbol is "Koszty Dostawy".
                                    if (Wejscie.Zam.SKUforSylisus == true)
                                    {
                                        if (string.IsNullOrEmpty(adjustment.shipment?.method?.code) == false)
                                        {
                                            orderTows.Symbol = adjustment.shipment?.method?.code;
                                        }
                                        else
                                        {
                                            orderTows.Symbol = "Koszty Dostawy";
                                        }
                                    }
                                    else
                                    {
                                        orderTows.Symbol = "Koszty Dostawy";
                                    }
                                    // Shipping is always treated as 23% VAT, and net is rounded to
                                    // 2 decimals, unlike product lines. For example, amount 1599
                                    // gives gross 15.99 and net Math.Round(15.99 / 1.23, 2) =
                                    // 13.00.
                                    orderTows.CenaNetto = Math.Round(adjustment.amount / ((decimal)100f) / 1.23m, 2);
                                    orderTows.CenaBrutto = adjustment.amount / ((decimal)100f);
                                    orderTows.CenaZakupu = 0;
                                    orderTows.Ilosc = 1;
                                    orderTows.Wartosc = orderTows.CenaBrutto;
                                    orderTows.Vat = 0;
                                    orderTows.VatS = "23";
                                    orderTows.VatW = 0.23m;
                                    orderTows.JM = 0;
                                    orderTows.Jms = "szt.";
                                    dok.Linie.Add(orderTows);
                                    // Suma began as itemsTotal, and each shipping line's gross
                                    // amount is added to it.
                                    dok.Suma += orderTows.CenaBrutto;

                                }
                            }

                            // Positive "servicing" adjustments become service lines named and
                            // described by their label, with the fixed symbol "DodatkoweUslugi".
                            // They use the same 23% rule with a rounded net, and each one adds to
                            // Suma.
                            var adjustments2 = xOrder.adjustments.Where(a => a.type == "servicing" && a.amount > 0);
                            if (adjustments2 != null)
                            {
                                foreach (var adjustment in adjustments2)
                                {
                                    orderTows = new dok_line();
                                    orderTows.Id = Z++;
                                    orderTows.Dokument = idx;
                                    orderTows.Produkt = 0;
                                    orderTows.CzyUsluga = true;
                                    orderTows.Opis = adjustment.label;
                                    orderTows.Nazwa = adjustment.label;
                                    orderTows.Symbol = "DodatkoweUslugi";
                                    orderTows.CenaNetto = Math.Round(adjustment.amount / ((decimal)100f) / 1.23m, 2);
                                    orderTows.CenaBrutto = adjustment.amount / ((decimal)100f);
                                    orderTows.CenaZakupu = 0;
                                    orderTows.Ilosc = 1;
                                    orderTows.Wartosc = orderTows.CenaBrutto;
                                    orderTows.Vat = 0;
                                    orderTows.VatS = "23";
                                    orderTows.VatW = 0.23m;
                                    orderTows.JM = 0;
                                    orderTows.Jms = "szt.";
                                    dok.Linie.Add(orderTows);
                                    dok.Suma += orderTows.CenaBrutto;

                                }
                            }

                            // The document is added only after every part of the mapping has
                            // succeeded. A failure anywhere above leaves this order out entirely.
                            Wyjscie.ListaZam.Dokumenty.Add(dok);
                        }
                        catch (Exception e)
                        {
                            // The error entry holds the order id, the exception message and the
                            // stack trace, tagged with the shop setting id.
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = $"Błąd przy pobieraniu zamówienia nr {idx}. Opis błędu: {e.Message}",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = e.StackTrace,
                                Type = bralaVik.Helpers.New.EventType.Error,
                            });
                            return false;
                        }

                    }
                }
            }
            // Returns true when the loop finishes, even if some orders were skipped by the filters
            // or logged for a missing billing address.
            return true;
        }
        /// <summary>
        /// Metoda sprawdzająca czy zamówienie zostało już pobrane
        /// </summary>
        /// <param name="Number"></param>
        /// <param name="checkERP"></param>
        /// <param name="prefiks"></param>
        /// <param name="id">Id zamówienia ze sklepu</param>
        /// <returns></returns>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // When the shop order id is supplied, the overload that also compares that id is used.
            // Pobierz calls without it, so it always takes the second branch.
            if (id.HasValue)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            else
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Nothing is removed, and the method always returns false.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return false;
        }
    }
}
