/*
 * Links one store configuration on the OroCommerce API to the ERP order exchange. Pobierz fetches
 * orders updated since a configured or relative date with one authenticated GET request. It maps
 * each order into a dok with addresses and lines and collects the results in Wyjscie.ListaZam.
 * Export builds an invoice from Wejscie.Zam.Zamowienie, posts it as JSON and writes the outcome
 * back into that document. Both requests carry a freshly computed WSSE header, plus basic
 * authentication when it is configured, and both methods catch exceptions and record them in the
 * shared evLog. The nested classes give the JSON shapes; on the order side they turn blank strings
 * into empty ones.
 */
using System;
using System.Collections.Generic;
using OAuth;
using System.Collections.Concurrent;
using System.Net.Http;
using Newtonsoft.Json;
using bralaVik.web;
using ixraLio.Data;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// An instance keeps its state across calls: Wejscie supplies URL, credentials and settings,
    /// Pobierz fills Wyjscie, Export updates Wejscie.Zam.Zamowienie, and every method that reports
    /// anything appends to evLog. Results surface only through these properties and the returned
    /// flags, never through thrown exceptions from Pobierz or Export.
    /// </summary>
    class OroCommerce : IZamowienia
    {
        #region Własności
        /// <summary>
        /// Dane wejściowe.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Dane wyjściowe.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Log.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Lista bieżących zamówień.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        /// <summary>
        /// Lista zamówień już zarejestrowanych w ERP.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }
        #endregion

        #region Konstruktory i destruktory
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public OroCommerce()
        {
            // Every property starts non-null, so methods can read Wejscie.IdUstawienia and append
            // to evLog before a caller assigns anything.
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            // CurrentOrders and ErpOrders are read only by Check, which hands them to
            // CheckOrderImplementation. They start empty, so with nothing loaded the duplicate
            // check sees no known orders.
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<Documents.ERPOrders>();
        }
        #endregion

        #region Metody interfejsu

        /// <summary>
        /// Logs an informational entry tagged with the store setting id and returns an empty list,
        /// so a caller receives no returns rather than an exception.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetReturns()
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Informacja
            });
            return new List<ixraLio.Eksport.Interface.Documents.Invoice>();
        }
        /// <summary>
        /// Returns a constant false; nothing in this class changes it.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Constant false, as for IsSendOrderFile.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
        }
        /// <summary>
        /// Returns one placeholder series with Id 0 and empty Documents, so a consumer of the list
        /// always has exactly one entry to choose.
        /// </summary>
        public List<Documents.Series> GetSeries()
        {
            return new List<Documents.Series>
            {
                new Documents.Series
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = ""
                }
            };
        }

        /// <summary>
        /// Logs an informational entry and returns false without reading input; SetReceipt and
        /// SetInvoice below behave the same way.
        /// </summary>
        public bool SetPZ(Documents.InputPZ input)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Informacja,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Same pattern as SetPZ: one informational log entry, result false.
        /// </summary>
        public bool SetReceipt(Documents.InputReceipt input)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Informacja,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Same pattern as SetPZ; Export is the method in this class that sends invoice data.
        /// </summary>
        public bool SetInvoice(Documents.InputInvoice input)
        {
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = bralaVik.Helpers.New.EventType.Informacja,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Constant false, matching the empty list from GetReceipts.
        /// </summary>
        public bool IsReceipts()
        {
            return false;
        }

        /// <summary>
        /// Constant false, matching the empty list from GetInvoice.
        /// </summary>
        public bool IsInvoice()
        {
            return false;
        }

        /// <summary>
        /// Returns a new empty list on each call.
        /// </summary>
        public List<Documents.Invoice> GetInvoice()
        {
            return new List<Documents.Invoice>();
        }

        /// <summary>
        /// Returns a new empty list of orders on each call.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        /// <summary>
        /// Pobiera wszystkie zamówienia ze sklepu.
        /// </summary>
        /// <returns>Zwraca true, gdy odczyt się powiódł - w przeciwnym razie false</returns>
        public bool Pobierz()
        {
            // The result starts true and no path in Pobierz sets it to false, so the method
            // reports true even when the request fails or an exception is caught. Failures show
            // only as Blad entries in evLog and as a ListaZam with fewer or no Dokumenty.
            bool returnValue = true;

            try
            {
                // ListaZam is replaced first, so documents from an earlier call never carry over.
                // If unlocking fails, or the response is not usable, the caller still gets this
                // empty collection rather than null.
                Wyjscie.ListaZam = new bralaVik.web.zamowienia();

                string param = string.Empty;
                // ZamowieniaZPrzed is a count of days back and is negated for AddDays. With 7, the
                // window starts at midnight seven days before today.
                int okres = Wejscie.Zam.ZamowieniaZPrzed * -1;
                // An empty Data or "0" means "use the relative window". Any other value is taken
                // as a date string and gets " 00:00:00" appended. The relative date is written
                // year-month-day, whatever the machine's regional settings.
                param = Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0" ? string.Format("{0} 00:00:00", Wejscie.Zam.Data) : string.Format("{0} 00:00:00", DateTime.Now.AddDays(okres).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
                // One request fetches page 0 with at most 100 orders, filtered by last update
                // time. Wejscie.Url is joined to "orders" with no separator, so it must end with a
                // slash: a base ending in "/api/" gives "/api/orders?...".
                var url = string.Format("{0}orders?items_on_page=100&current_page=0&last_updated_from={1}", Wejscie.Url, param);

                using (Chilkat.Http client = new Chilkat.Http())
                {
                    // UseIEProxy makes Chilkat take the proxy settings configured for the system's
                    // Internet Explorer.
                    client.UseIEProxy = true;
                    bool success;

                    // Nothing is requested unless the unlock call returns true. When it returns
                    // false, the method ends without a log entry and returns the empty ListaZam.
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        // WSSE UsernameToken: the header carries the nonce Base64-encoded, while
                        // the digest is computed over its decoded form followed by the creation
                        // time and the password, in that order. The server repeats this
                        // concatenation, so the nonce and created strings placed in the header
                        // must be exactly the ones hashed here.
                        string nonce = ixraLio.Eksport.Interface.Login.OroCommerce.Base64Encode(OAuth.OAuthTools.GetNonce());
                        // Local time with its UTC offset (zzz), so the timestamp names one instant
                        // whatever the machine's time zone.
                        string created = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        string pass_digest = ixraLio.Eksport.Interface.Login.OroCommerce.Sha1(ixraLio.Eksport.Interface.Login.OroCommerce.Base64Decode(nonce) + created + Wejscie.Pwd);
                        string x_wsse = string.Format("UsernameToken Username=\"{0}\", PasswordDigest=\"{1}\", Nonce=\"{2}\", Created=\"{3}\"", Wejscie.Login, pass_digest, nonce, created);

                        client.SetRequestHeader("X-WSSE", x_wsse);
                        // Basic authentication is added on top of WSSE only when AuthBasic is set,
                        // and it uses its own separate login and password.
                        if (Wejscie.AuthBasic)
                        {
                            client.BasicAuth = true;
                            client.Login = Wejscie.LoginBasic;
                            client.Password = Wejscie.PwdBasic;
                        }

                        using (Chilkat.HttpResponse chilkatResponse = client.QuickGetObj(url))
                        {
                            // Any status other than 200, or an empty or whitespace body, leaves
                            // ListaZam empty and adds no log entry.
                            if (chilkatResponse.StatusCode == 200 && !string.IsNullOrWhiteSpace(chilkatResponse.BodyStr))
                            {
                                string resultResponse = chilkatResponse.BodyStr;
                                // The body must be a JSON array at the top level. An object
                                // wrapping the array makes DeserializeObject throw, which reaches
                                // the outer catch and drops the whole batch.
                                var zam = Newtonsoft.Json.JsonConvert.DeserializeObject<Order[]>(resultResponse);

                                // ListaZam is created again and labelled with the web service name
                                // before documents are added to it.
                                Wyjscie.ListaZam = new bralaVik.web.zamowienia();
                                Wyjscie.ListaZam.Webserwis = "OroCommerce";
                                foreach (var el in zam)
                                {
                                    var or_number = el.id.ToString();
                                    // The duplicate check uses the numeric store id as the order
                                    // number, together with the configured CheckERPNumber flag and
                                    // OrderPrefix. The call sits outside the per-order try, so an
                                    // exception from Check ends the whole loop through the outer
                                    // catch.
                                    Documents.ItIsOrder orderCheck = Check(or_number, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);

                                    long idNumber = 0;
                                    // el.id is an int, so parsing its own text always succeeds.
                                    // idNumber becomes the document Id and the Dokument value of
                                    // each address and line.
                                    long.TryParse(or_number, out idNumber);

                                    // A new order (Id 0) is always imported. When an explicit date
                                    // is configured (Data not empty and not "0"), already recorded orders
                                    // are imported again as well, and KluczObcy then carries the
                                    // existing ERP id.
                                    if (orderCheck.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                                    {
                                        // Each order has its own try, so a malformed order is
                                        // logged with its id and skipped while the loop goes on. A
                                        // document is added to ListaZam only after every mapping
                                        // step below has succeeded, so a half-built order is never
                                        // added.
                                        try
                                        {

                                            dok NewOrder = new dok();
                                            dok_line NewRow = new dok_line();
                                            dok_cecha NewCheck = new dok_cecha();
                                            adres NewAdress = new adres();
                                            // KluczObcy stays empty for a new order and holds the
                                            // ERP id found by Check for an order imported again.
                                            NewOrder.KluczObcy = orderCheck.Id > 0 ? orderCheck.Id.ToString() : string.Empty;
                                            NewOrder.Id = idNumber;
                                            NewOrder.Licznik = "0";
                                            // Numer takes the store's textual identifier, while Id
                                            // holds the numeric id.
                                            NewOrder.Numer = el.identifier;
                                            NewOrder.ReplaceNumer = true;
                                            NewOrder.Referencja = "0";
                                            // Both document dates come from updated_at, not
                                            // created_at. They are formatted with the current
                                            // culture's short date pattern, so the text depends on
                                            // the machine's regional settings.
                                            NewOrder.Data = el.updated_at.ToShortDateString();
                                            NewOrder.DataRz = el.updated_at.ToShortDateString();
                                            // Without a customer object the id stays 0, and
                                            // Klient, User, F_Id and Uzytkownik.Id all become 0.
                                            int idCustomer = 0;
                                            if (el.customer != null)
                                            {
                                                idCustomer = el.customer.id;
                                            }
                                            NewOrder.Klient = idCustomer;
                                            NewOrder.User = idCustomer;
                                            NewOrder.Platnosc = 0;
                                            NewOrder.PlatnoscDni = 0;
                                            NewOrder.Bank = "-";
                                            NewOrder.Konto = "-";
                                            NewOrder.Host = "127.0.0.1";
                                            // A zero or negative total is stored as 0.
                                            // total_gross_price itself must be present: if it is
                                            // missing from the JSON, reading value throws and the
                                            // catch below skips the order.
                                            if (el.total_gross_price.value > 0)
                                            {
                                                NewOrder.Suma = el.total_gross_price.value;
                                            }
                                            else
                                            {
                                                NewOrder.Suma = 0;
                                            }
                                            NewOrder.Status = 0;
                                            NewOrder.Widok = 1;
                                            // A blank currency falls back to PLN. The exchange
                                            // rate is fixed at 1 in both cases.
                                            if (string.IsNullOrWhiteSpace(el.total_gross_price.currency))
                                            {
                                                NewOrder.Waluta = "PLN";
                                            }
                                            else
                                            {
                                                NewOrder.Waluta = el.total_gross_price.currency;
                                            }
                                            NewOrder.Kurs = 1;
                                            NewOrder.Prefix = string.Empty;
                                            // The shipping method name becomes the delivery text
                                            // and is reused later as the description of the
                                            // shipping cost line. A missing method and a blank
                                            // name both give an empty string.
                                            if (el.shipping_method != null)
                                            {
                                                if (!string.IsNullOrWhiteSpace(el.shipping_method.name))
                                                {
                                                    NewOrder.Dok_DostawaTekst = el.shipping_method.name;
                                                }
                                                else
                                                {
                                                    NewOrder.Dok_DostawaTekst = string.Empty;
                                                }
                                            }
                                            else
                                            {
                                                NewOrder.Dok_DostawaTekst = string.Empty;
                                            }
                                            NewOrder.Dok_Paczkomat = string.Empty;
                                            // A customer with a VAT number is treated as a
                                            // company, and its name and VAT id go into the F_
                                            // fields. Otherwise the buyer name is built from the
                                            // billing address first and last names, which needs
                                            // billing_address to be present or the order is
                                            // skipped through the catch.
                                            if (string.IsNullOrEmpty(el.customer?.vat))
                                            {
                                                NewOrder.F_NIP = string.Empty;
                                                NewOrder.F_Nazwa = string.Format("{0} {1}", el.billing_address.first_name, el.billing_address.last_name);
                                            }
                                            else
                                            {
                                                NewOrder.F_Nazwa = el.customer.name;
                                                NewOrder.F_NIP = el.customer.vat;
                                            }
                                            // A missing email is replaced by a placeholder built
                                            // from the customer id, so F_Mail, and Uzytkownik.User
                                            // copied from it, is never empty. All orders without a
                                            // customer share the placeholder for id 0.
                                            NewOrder.F_Mail = string.IsNullOrEmpty(el.customer?.email) ? string.Format("customer_{0}@orocommerce.pl", idCustomer.ToString()) : el.customer.email;
                                            if (idCustomer == 0)
                                            {
                                                NewOrder.F_Id = 0;
                                            }
                                            else
                                            {
                                                NewOrder.F_Id = idCustomer;
                                            }
                                            NewOrder.F_REGON = string.Empty;
                                            // The null-conditional handles a missing customer. A
                                            // customer that is present already yields an empty
                                            // phone for a blank value, through its getter.
                                            NewOrder.F_Telefon = string.IsNullOrEmpty(el.customer?.phone) ? string.Empty : el.customer.phone;
                                            NewOrder.F_Faks = string.Empty;
                                            NewOrder.Uwaga = string.Empty;
                                            // The customer's purchase order number, when present,
                                            // is the only text placed in Uwaga.
                                            if (!string.IsNullOrEmpty(el.po_number))
                                            {
                                                NewOrder.Uwaga = "Nr zam. klienta:" + el.po_number;
                                            }
                                            NewOrder.F_Zrodlo = "0";
                                            NewOrder.F_KluczObcy = "0";
                                            NewOrder.F_Modyfikacja = string.Empty;
                                            NewOrder.F_Dodanie = string.Empty;
                                            NewOrder.KGO = string.Empty;
                                            // payment_method must be present, or the order is
                                            // skipped through the catch. Only the exact status
                                            // "paid" marks the document as paid; any other or
                                            // blank status gives 0.
                                            NewOrder.Dok_Zaplacono = el.payment_method.status == "paid" ? 1 : 0;
                                            NewOrder.PlatnoscTekst = el.payment_method.name;
                                            if (idCustomer == 0)
                                            {
                                                NewOrder.User = 0;
                                            }
                                            else
                                            {
                                                NewOrder.User = idCustomer;
                                            }
                                            // The user's name comes from the billing address, else
                                            // from the shipping address, else from the customer
                                            // name with an empty surname. With none of these
                                            // present, Imie is null.
                                            if (el.billing_address != null)
                                            {
                                                NewOrder.Uzytkownik.Imie = el.billing_address.first_name;
                                                NewOrder.Uzytkownik.Nazwisko = el.billing_address.last_name;
                                            }
                                            else if (el.shipping_address != null)
                                            {
                                                NewOrder.Uzytkownik.Imie = el.shipping_address.first_name;
                                                NewOrder.Uzytkownik.Nazwisko = el.shipping_address.last_name;
                                            }
                                            else
                                            {
                                                NewOrder.Uzytkownik.Imie = el.customer?.name;
                                                NewOrder.Uzytkownik.Nazwisko = string.Empty;
                                            }
                                            NewOrder.Uzytkownik.User = NewOrder.F_Mail;
                                            NewOrder.Uzytkownik.Id = idCustomer;
                                            // With a billing address, Adresy gets an empty type 1
                                            // entry followed by the billing address as type 2;
                                            // type 3 below is the shipping address. Without a
                                            // billing address neither type 1 nor type 2 is added,
                                            // so the list may hold only type 3, or nothing at all.
                                            if (el.billing_address != null)
                                            {
                                                NewOrder.Adresy.Add(new adres { Typ = "1", Imie = string.Empty, Kod = string.Empty, Kraj = string.Empty, Lokal = string.Empty, Miasto = string.Empty, Nazwa = string.Empty, Nazwisko = string.Empty, NIP = string.Empty, Numer = string.Empty, Telefon = string.Empty, Ulica = string.Empty });
                                                NewAdress = new adres();
                                                NewAdress.Imie = el.billing_address.first_name;
                                                NewAdress.Nazwisko = el.billing_address.last_name;
                                                NewAdress.Typ = "2";
                                                NewAdress.Id = idNumber;
                                                NewAdress.Dokument = idNumber.ToString();
                                                // The address name is used only when the address has
                                                // a VAT number and a non-blank name. Otherwise first
                                                // and last names are joined with a space: first "A"
                                                // and last "B" give "A B". The getters return empty
                                                // strings for blanks, so a missing part leaves a
                                                // stray space rather than null.
                                                NewAdress.Nazwa = !string.IsNullOrEmpty(el.billing_address.vat) && !string.IsNullOrWhiteSpace(el.billing_address.name) ? el.billing_address.name : string.Format("{0} {1}", el.billing_address.first_name, el.billing_address.last_name);
                                                
                                                NewAdress.Ulica = el.billing_address.street;
                                                NewAdress.Kod = el.billing_address.postal_code;
                                                NewAdress.Miasto = el.billing_address.city;
                                                NewAdress.NIP = el.billing_address.vat;
                                                NewAdress.Telefon = el.billing_address.phone;
                                                // The street text is passed whole in Ulica. Numer
                                                // and Lokal are left empty rather than split out of
                                                // it.
                                                NewAdress.Numer = string.Empty;
                                                NewAdress.Lokal = string.Empty;
                                                NewAdress.Kraj = el.billing_address.country;
                                                NewOrder.Adresy.Add(NewAdress);
                                            }

                                            // Mapped field by field like the billing address, but
                                            // without the empty type 1 entry.
                                            if (el.shipping_address != null)
                                            {
                                                NewAdress = new adres();
                                                NewAdress.Typ = "3";
                                                NewAdress.Imie = el.shipping_address.first_name;
                                                NewAdress.Nazwisko = el.shipping_address.last_name;
                                                NewAdress.Id = idNumber;
                                                NewAdress.Dokument = idNumber.ToString();
                                                NewAdress.Nazwa = !string.IsNullOrEmpty(el.shipping_address.vat) && !string.IsNullOrWhiteSpace(el.shipping_address.name) ? el.shipping_address.name : string.Format("{0} {1}", el.shipping_address.first_name, el.shipping_address.last_name);
                                                NewAdress.Ulica = el.shipping_address.street;
                                                NewAdress.Kod = el.shipping_address.postal_code;
                                                NewAdress.Miasto = el.shipping_address.city;
                                                NewAdress.Telefon = el.shipping_address.phone;
                                                NewAdress.NIP = el.shipping_address.vat;
                                                NewAdress.Numer = string.Empty;
                                                NewAdress.Lokal = string.Empty;
                                                NewAdress.Kraj = el.shipping_address.country;
                                                NewOrder.Adresy.Add(NewAdress);
                                            }
                                            int i = 1;
                                            // line_items and each product must be present; a
                                            // missing one throws and the catch skips the whole
                                            // order.
                                            foreach (var line in el.line_items)
                                            {
                                                var item_id = line.product.id;
                                                NewRow = new dok_line();
                                                NewRow.Id = i;
                                                NewRow.Dokument = idNumber;
                                                NewRow.Produkt = item_id;
                                                NewRow.Nazwa = line.product.name;
                                                NewRow.Symbol = line.product.sku;
                                                NewRow.CenaNetto = line.unit_net_price.value;
                                                NewRow.CenaBrutto = line.unit_gross_price.value;
                                                NewRow.CenaZakupu = 0;
                                                NewRow.Ilosc = line.quantity;
                                                // The value is the gross unit price times the
                                                // quantity, worked out here rather than read from
                                                // row_gross_value_price: 12.30 × 3 gives 36.90.
                                                NewRow.Wartosc = NewRow.CenaBrutto * NewRow.Ilosc;
                                                NewRow.Vat = 0;
                                                // VatS takes the store's tax code text and VatW the
                                                // numeric rate as received.
                                                NewRow.VatS = line.tax_code;
                                                NewRow.VatW = line.tax_rate;
                                                NewRow.JM = 0;
                                                // A missing or empty unit defaults to "szt.".
                                                NewRow.Jms = !string.IsNullOrEmpty(line.unit) ? line.unit : "szt.";
                                                NewRow.Rabat = "0";
                                                if (NewRow.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                                {
                                                    decimal rabat = 0;
                                                    decimal.TryParse(NewRow.Rabat, out rabat);
                                                    NewRow.Rabat = "-" + NewRow.Rabat;

                                                }
                                                NewOrder.Linie.Add(NewRow);
                                                ++i;
                                            }
                                            // A shipping cost line is added only when a shipping
                                            // method with a net price above zero is present, so
                                            // free shipping adds no line. gross_price must then be
                                            // present too, or the order is skipped.
                                            if (el.shipping_method != null)
                                            {
                                                if (el.shipping_method.net_price != null)
                                                {
                                                    decimal __1 = el.shipping_method.net_price.value;
                                                    decimal __2 = el.shipping_method.gross_price.value;
                                                    if (__1 > 0)
                                                    {
                                                        NewRow = new dok_line();
                                                        NewRow.Id = i;
                                                        NewRow.Dokument = idNumber;
                                                        NewRow.Produkt = 0;
                                                        // Opis repeats the delivery text chosen above, so
                                                        // the cost line shows which method was charged.
                                                        NewRow.Opis = NewOrder.Dok_DostawaTekst;
                                                        NewRow.Nazwa = "Koszty dostawy";
                                                        NewRow.Symbol = "Koszty Dostawy";
                                                        NewRow.CenaNetto = __1;
                                                        NewRow.CenaBrutto = __2;
                                                        NewRow.CenaZakupu = 0;
                                                        NewRow.Ilosc = 1;
                                                        NewRow.Wartosc = __2;
                                                        NewRow.Vat = 0;
                                                        // tax_rate arrives as a fraction. Under a culture
                                                        // that uses a comma decimal separator, a rate of
                                                        // 0.23 gives VatW 0.23 and VatS "23%";
                                                        // Convert.ToInt32 rounds the percentage to a whole
                                                        // number.
                                                        NewRow.VatS = string.Format("{0}%", Convert.ToInt32(decimal.Parse(el.shipping_method.tax_rate.ToString().Replace('.', ',')) * 100));
                                                        NewRow.VatW = decimal.Parse(el.shipping_method.tax_rate.ToString().Replace('.', ','));
                                                        NewRow.JM = 0;
                                                        NewRow.Jms = "szt.";
                                                        NewOrder.Linie.Add(NewRow);
                                                    }
                                                }
                                            }
                                            // Reached only after the whole mapping of this order
                                            // has succeeded.
                                            Wyjscie.ListaZam.Dokumenty.Add(NewOrder);
                                        }
                                        catch (Exception exe)
                                        {
                                            // The message carries the numeric store id, so a
                                            // skipped order can be traced, and the loop moves on
                                            // to the next order.
                                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                            {
                                                ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", exe.Message, idNumber),
                                                ShopId = Wejscie.IdUstawienia,
                                                StackTrace = exe.StackTrace,
                                                Type = bralaVik.Helpers.New.EventType.Blad
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside a single order, such as the request, deserialization or Check,
                // end the whole fetch. Documents added before the failure stay in ListaZam, and
                // the method still returns true.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Blad
                });
            }

            return returnValue;
        }

        /// <summary>
        /// Ustawia informację o nadaniu przesyłki.
        /// </summary>
        /// <param name="dok">Dokument</param>
        /// <returns>Zwraca true, gdy odczyt się powiódł - w przeciwnym razie false</returns>
        public bool Export(dok dok = null)
        {
            // As in Pobierz, the result starts true and becomes false only for an unsuccessful
            // HTTP status. An exception or an unlock failure still returns true and leaves Wyslano
            // unchanged.
            bool returnValue = true;


            try
            {
                // Both dates are parsed in the current culture. Text that does not parse yields
                // DateTime.MinValue, which TryParse assigns to its out argument on failure.
                DateTime dataDok = DateTime.Now;
                DateTime dataPlatn = DateTime.Now;
                DateTime.TryParse(Wejscie.Zam.Zamowienie.Data, out dataDok);
                DateTime.TryParse(Wejscie.Zam.Zamowienie.PlatnoscData, out dataPlatn);
                int payment_days = 0;
                // Payment days that cannot be read become 0.
                int.TryParse(Wejscie.Zam.Zamowienie.PlatnoscDni, out payment_days);
                // Property names of OrderInvoice and its parts become the JSON keys, so renaming
                // one changes the key that is sent. created_at takes the document date, while
                // issue_date and payment_date both take the payment date. note carries Msg before
                // this method overwrites it with the send result.
                OrderInvoice inv = new OrderInvoice
                {
                    buyer_address = new InvoiceBuyer_Address
                    {
                        city = Wejscie.Zam.Zamowienie.Adres_miasto,
                        country = Wejscie.Zam.Zamowienie.Adres_Kraj,
                        first_name = string.Empty,
                        last_name = string.Empty,
                        name = Wejscie.Zam.Zamowienie.Adres_nazwa,
                        postal_code = Wejscie.Zam.Zamowienie.Adres_kod,
                        region = string.Empty,
                        street = Wejscie.Zam.Zamowienie.Adres_ulica,
                        vat = Wejscie.Zam.Zamowienie.Adres_nip
                    },
                    created_at = dataDok,
                    customer = new InvoiceCustomer
                    {
                        vat = Wejscie.Zam.Zamowienie.Adres_nip
                    },
                    identifier = Wejscie.Zam.Zamowienie.Numer,
                    issue_date = dataPlatn,
                    note = Wejscie.Zam.Zamowienie.Msg,
                    order_identifier = Wejscie.Zam.Zamowienie.PochodzenieTeskt,
                    payment_date = dataPlatn,
                    payment_days = payment_days,
                    line_items = new List<InvoiceLine_Items>(),
                    payment_method = new InvoicePayment_Method
                    {
                        name = Wejscie.Zam.Zamowienie.PlatnoscTekst
                    },
                    total_gross_price = new InvoiceTotal_Gross_Price { currency = Wejscie.Zam.Zamowienie.Waluta, value = 0 },
                    total_net_price = new InvoiceTotal_Net_Price { currency = Wejscie.Zam.Zamowienie.Waluta, value = 0 },
                    type = Wejscie.Zam.Zamowienie.TypTekst,
                    seller_address = new InvoiceSeller_Address
                    {
                        city = Wejscie.Zam.Zamowienie.SellerCity,
                        country = Wejscie.Zam.Zamowienie.SellerCountry,
                        first_name = string.Empty,
                        last_name = string.Empty,
                        name = Wejscie.Zam.Zamowienie.SellerName,
                        phone = Wejscie.Zam.Zamowienie.SellerPhone,
                        postal_code = Wejscie.Zam.Zamowienie.SellerPostcode,
                        region = string.Empty,
                        street = Wejscie.Zam.Zamowienie.SellerStreet,
                        vat = Wejscie.Zam.Zamowienie.SellerNIP
                    }
                };
                // Header totals come from Brutto and Netto after the loop, not from a sum of the
                // lines. Text that cannot be parsed gives 0.
                decimal total_gross_price = 0;
                decimal total_net_price = 0;
                foreach (var el in Wejscie.Zam.Zamowienie.Linia)
                {
                    decimal quantity = 0;
                    decimal tax_rate = 0;
                    decimal unit_net_price = 0;
                    decimal unit_gross_price = 0;
                    decimal row_gross_value_price = 0;
                    decimal row_net_value_price = 0;
                    decimal tax_value_price = 0;
                    // Each text field is parsed in the current culture. A field that fails to
                    // parse becomes 0 instead of stopping the export.
                    decimal.TryParse(el.Ilosc, out quantity);
                    // A VatProcent such as "23 %" loses its sign and spaces to give 23, and it is
                    // stored on the line divided by 100, as 0.23. A non-numeric rate such as a
                    // tax-exempt marker becomes 0.
                    decimal.TryParse(el.VatProcent.Replace("%", string.Empty).Replace(" ", string.Empty), out tax_rate);
                    decimal.TryParse(el.CenaNetto, out unit_net_price);
                    decimal.TryParse(el.CenaBrutto, out unit_gross_price);
                    decimal.TryParse(el.WartoscBrutto, out row_gross_value_price);
                    decimal.TryParse(el.WartoscNetto, out row_net_value_price);
                    decimal.TryParse(el.WartoscVAT, out tax_value_price);
                    // Each of the line's five price objects is tagged with the document currency
                    // Waluta.
                    inv.line_items.Add(new InvoiceLine_Items
                    {
                        name = el.Nazwa,
                        quantity = quantity,
                        sku = el.Indeks,
                        unit = el.JM,
                        tax_rate = tax_rate / 100,
                        row_gross_value_price = new InvoiceRow_Gross_Value_Price {
                            value = row_gross_value_price,
                            currency = Wejscie.Zam.Zamowienie.Waluta
                        },
                        row_net_value_price = new InvoiceRow_Net_Value_Price {
                            value = row_net_value_price,
                            currency = Wejscie.Zam.Zamowienie.Waluta
                        },
                        tax_value_price = new InvoiceTax_Value_Price
                        {
                            currency = Wejscie.Zam.Zamowienie.Waluta,
                            value = tax_value_price
                        },
                        unit_gross_price = new InvoiceUnit_Gross_Price
                        {
                            currency = Wejscie.Zam.Zamowienie.Waluta,
                            value = unit_gross_price
                        },
                        unit_net_price = new InvoiceUnit_Net_Price
                        {
                            currency = Wejscie.Zam.Zamowienie.Waluta,
                            value = unit_net_price
                        }
                    });
                }
                // With Brutto "123.00" and Netto "100.00", under a culture that reads a dot as the
                // decimal separator, the invoice totals become 123.00 and 100.00 whatever the
                // lines hold.
                decimal.TryParse(Wejscie.Zam.Zamowienie.Brutto, out total_gross_price);
                decimal.TryParse(Wejscie.Zam.Zamowienie.Netto, out total_net_price);
                inv.total_gross_price.value = total_gross_price;
                inv.total_net_price.value = total_net_price;


                // The JSON is fixed here, before the request, so the Msg written after the
                // response does not change what was sent.
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(inv);
                // "invoices" is appended to Wejscie.Url with no separator, as "orders" is in
                // Pobierz.
                string url = string.Format("{0}invoices", Wejscie.Url);

                using (var client = new Chilkat.Http())
                {
                    client.UseIEProxy = true;
                    bool success = false;
                    Chilkat.Global glob = new Chilkat.Global();
                    // Unlocking here uses Chilkat.Global.UnlockBundle rather than the helper
                    // Pobierz uses. If it returns false, nothing is sent, nothing is logged and
                    // the method returns true.
                    success = glob.UnlockBundle("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        // Same WSSE header as in Pobierz, rebuilt for this request with its own
                        // nonce and timestamp.
                        string nonce = ixraLio.Eksport.Interface.Login.OroCommerce.Base64Encode(OAuth.OAuthTools.GetNonce());
                        string created = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        string pass_digest = ixraLio.Eksport.Interface.Login.OroCommerce.Sha1(ixraLio.Eksport.Interface.Login.OroCommerce.Base64Decode(nonce) + created + Wejscie.Pwd);
                        string x_wsse = string.Format("UsernameToken Username=\"{0}\", PasswordDigest=\"{1}\", Nonce=\"{2}\", Created=\"{3}\"", Wejscie.Login, pass_digest, nonce, created);
                        client.SetRequestHeader("X-WSSE", x_wsse);
                        if (Wejscie.AuthBasic)
                        {
                            client.BasicAuth = true;
                            client.Login = Wejscie.LoginBasic;
                            client.Password = Wejscie.PwdBasic;
                        }
                        // PostJson sends the serialized invoice as a JSON request body.
                        using (var chilkatResponse = client.PostJson(url, json))
                        {
                            // Both 200 and 204 count as success. The outcome is written back to
                            // Zamowienie.Wyslano and Msg, so the document passed in through
                            // Wejscie carries the result.
                            if (chilkatResponse.StatusCode == 200 || chilkatResponse.StatusCode == 204)
                            {
                                returnValue = true;
                                Wejscie.Zam.Zamowienie.Wyslano = true;
                                Wejscie.Zam.Zamowienie.Msg = "OK";
                            }
                            else
                            {
                                // Any other status marks the document as not sent, puts the status
                                // code and text into Msg, and logs a warning rather than an error.
                                returnValue = false;
                                Wejscie.Zam.Zamowienie.Wyslano = false;
                                Wejscie.Zam.Zamowienie.Msg = "Kod błędu: " + chilkatResponse.StatusCode.ToString() + ", " + chilkatResponse.StatusText + ".";
                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd przy ekportowaniu zamówienia nr {1}. Kod błędu: {0}, {2}.", chilkatResponse.StatusCode, Wejscie.Zam.Zamowienie.Numer, chilkatResponse.StatusText),
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = bralaVik.Helpers.New.EventType.Ostrzezenie
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, for example from serialization or the network layer, is logged as
                // an error but leaves returnValue true and Wyslano as it was.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy ekportowaniu zamówienia. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Blad
                });
            }
            return returnValue;
        }

        /// <summary>
        /// Usuwa fizycznie zapisane pliki w katalogu.
        /// </summary>
        /// <param name="doUsuniecia">Numer pliku do usunięcia</param>
        /// <returns>Zwraca true, gdy udane - w przeciwnym razie false</returns>
        public bool Remove(string doUsuniecia)
        {
            // Logs an informational entry and returns false for any argument.
            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = bralaVik.Helpers.New.EventType.Informacja
            });
            return false;
        }
        /// <summary>
        /// The overload is chosen by whether an id is given, and both forms receive this instance's
        /// CurrentOrders and ErpOrders, so the result depends on what was loaded into them. Pobierz
        /// calls the form without an id and reads only Id from the result, where 0 means the order
        /// is new.
        /// </summary>
        public Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        #endregion

        #region Zagięte załączniki i funkcje

        /// <summary>
        /// Request body for POST invoices. Json.NET serializes it with default settings, so each
        /// property name is the JSON key and DateTime values are written in ISO 8601 form.
        /// </summary>
        public class OrderInvoice
        {
            public string identifier { get; set; }
            public string order_identifier { get; set; }
            /// <summary>
            /// Whole days, 0 when the source text cannot be read.
            /// </summary>
            public int payment_days { get; set; }
            public DateTime payment_date { get; set; }
            public DateTime issue_date { get; set; }
            public DateTime created_at { get; set; }
            public string type { get; set; }
            public string note { get; set; }
            /// <summary>
            /// One entry per source line, in the order of Zamowienie.Linia.
            /// </summary>
            public List<InvoiceLine_Items> line_items { get; set; }
            /// <summary>
            /// The totals come from the document header fields, not from line_items.
            /// </summary>
            public InvoiceTotal_Net_Price total_net_price { get; set; }
            public InvoiceTotal_Gross_Price total_gross_price { get; set; }
            public InvoiceSeller_Address seller_address { get; set; }
            public InvoiceBuyer_Address buyer_address { get; set; }
            public InvoicePayment_Method payment_method { get; set; }
            public InvoiceCustomer customer { get; set; }
        }

        /// <summary>
        /// Amount and currency pair; the gross total uses a separate class of identical shape.
        /// </summary>
        public class InvoiceTotal_Net_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        public class InvoiceTotal_Gross_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        /// <summary>
        /// Seller data taken from the Seller fields of the document. first_name, last_name and
        /// region are sent as empty strings.
        /// </summary>
        public class InvoiceSeller_Address
        {
            public string vat { get; set; }
            public string name { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string country { get; set; }
            public string street { get; set; }
            public string city { get; set; }
            public string region { get; set; }
            public string postal_code { get; set; }
            public string phone { get; set; }
        }

        /// <summary>
        /// Same fields as the seller address except phone, so no buyer phone is sent.
        /// </summary>
        public class InvoiceBuyer_Address
        {
            public string vat { get; set; }
            public string name { get; set; }
            public string first_name { get; set; }
            public string last_name { get; set; }
            public string country { get; set; }
            public string street { get; set; }
            public string city { get; set; }
            public string region { get; set; }
            public string postal_code { get; set; }
        }

        /// <summary>
        /// Export sets only name. code, status and account_number remain null and are serialized as
        /// null under default settings.
        /// </summary>
        public class InvoicePayment_Method
        {
            public string code { get; set; }
            public string name { get; set; }
            public string status { get; set; }
            public string account_number { get; set; }
        }

        /// <summary>
        /// Holds only the VAT number, which Export copies from the buyer address.
        /// </summary>
        public class InvoiceCustomer
        {
            public string vat { get; set; }
        }

        /// <summary>
        /// One invoice line. tax_rate is a fraction, 0.23 for 23%, as Export computes it.
        /// </summary>
        public class InvoiceLine_Items
        {
            public string sku { get; set; }
            public string name { get; set; }
            public decimal quantity { get; set; }
            public InvoiceUnit_Net_Price unit_net_price { get; set; }
            public InvoiceUnit_Gross_Price unit_gross_price { get; set; }
            public InvoiceRow_Net_Value_Price row_net_value_price { get; set; }
            public InvoiceRow_Gross_Value_Price row_gross_value_price { get; set; }
            public InvoiceTax_Value_Price tax_value_price { get; set; }
            /// <summary>
            /// The fraction Export produces by dividing the parsed percentage by 100.
            /// </summary>
            public Decimal tax_rate { get; set; }
            public string unit { get; set; }
        }

        public class InvoiceUnit_Net_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        public class InvoiceUnit_Gross_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        public class InvoiceRow_Net_Value_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        public class InvoiceRow_Gross_Value_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        public class InvoiceTax_Value_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        /// <summary>
        /// Wraps an orders array under items; Pobierz deserializes a bare array instead.
        /// </summary>
        public class SearchOrders
        {
            public Order[] items { get; set; }
        }
        /// <summary>
        /// Shape of one order in the GET orders response. Json.NET matches keys to these property
        /// names and leaves absent nested objects null. Pobierz checks for null on customer, the
        /// addresses and shipping_method, but reads totals, payment_method and line_items directly.
        /// </summary>
        public class Order
        {
            /// <summary>
            /// Becomes the order number for Check and the document Id.
            /// </summary>
            public int id { get; set; }
            public string identifier { get; set; }
            public string po_number { get; set; }
            public List<OrderLine_Items> line_items { get; set; }
            public string status { get; set; }
            /// <summary>
            /// Source of both document dates in Pobierz.
            /// </summary>
            public DateTime updated_at { get; set; }
            public DateTime created_at { get; set; }
            /// <summary>
            /// The net total is deserialized here, while Pobierz reads only the gross total.
            /// </summary>
            public OrderTotal_Net_Price total_net_price { get; set; }
            public OrderTotal_Gross_Price total_gross_price { get; set; }
            public OrderBilling_Address billing_address { get; set; }
            public OrderShipping_Address shipping_address { get; set; }
            public OrderPayment_Method payment_method { get; set; }
            public OrderShipping_Method shipping_method { get; set; }
            public OrderCustomer customer { get; set; }
        }
        /// <summary>
        /// Base amount-and-currency shape. The other price classes in this file that derive from it
        /// add no members, so each has the same two fields.
        /// </summary>
        public class OrderTotal_Net_Price
        {
            public decimal value { get; set; }
            public string currency { get; set; }
        }

        /// <summary>
        /// Same value and currency fields as the net total.
        /// </summary>
        public class OrderTotal_Gross_Price : OrderTotal_Net_Price
        {
        }

        /// <summary>
        /// Billing address whose getters normalise blanks: each public property returns an empty
        /// string for a null, empty or whitespace value, so Pobierz can join names without null
        /// checks. Json.NET binds the public properties, and the private auto-properties only store
        /// the values.
        /// </summary>
        public class OrderBilling_Address
        {
            /// <summary>
            /// Private storage behind the public properties of the same name without the
            /// underscore; Json.NET does not bind these under default settings.
            /// </summary>
            string _vat { get; set; }
            string _name { get; set; }
            string _first_name { get; set; }
            string _last_name { get; set; }
            string _country { get; set; }
            string _street { get; set; }
            string _city { get; set; }
            string _region { get; set; }
            string _postal_code { get; set; }
            string _phone { get; set; }
            /// <summary>
            /// An empty vat makes Pobierz build the address name from first and last names instead
            /// of name.
            /// </summary>
            public string vat
            {
                get
                {
                    // Whitespace-only input counts as missing, as in every getter of these order
                    // classes.
                    if (!string.IsNullOrWhiteSpace(_vat))
                        return _vat;
                    return string.Empty;
                }
                set { _vat = value; }
            }
            /// <summary>
            /// Used for Nazwa only together with a non-empty vat.
            /// </summary>
            public string name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_name))
                        return _name;
                    return string.Empty;
                }
                set { _name = value; }
            }
            public string first_name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_first_name))
                        return _first_name;
                    return string.Empty;
                }
                set { _first_name = value; }
            }
            public string last_name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_last_name))
                        return _last_name;
                    return string.Empty;
                }
                set { _last_name = value; }
            }
            /// <summary>
            /// Copied to Kraj as received.
            /// </summary>
            public string country
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_country))
                        return _country;
                    return string.Empty;
                }
                set { _country = value; }
            }
            /// <summary>
            /// Passed whole into Ulica without splitting.
            /// </summary>
            public string street
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_street))
                        return _street;
                    return string.Empty;
                }
                set { _street = value; }
            }
            public string city
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_city))
                        return _city;
                    return string.Empty;
                }
                set { _city = value; }
            }
            public string region
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_region))
                        return _region;
                    return string.Empty;
                }
                set { _region = value; }
            }
            /// <summary>
            /// Copied to Kod as received.
            /// </summary>
            public string postal_code
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_postal_code))
                        return _postal_code;
                    return string.Empty;
                }
                set { _postal_code = value; }
            }
            /// <summary>
            /// Copied to the address Telefon, and empty when missing.
            /// </summary>
            public string phone
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_phone))
                        return _phone;
                    return string.Empty;
                }
                set { _phone = value; }
            }
        }

        /// <summary>
        /// Same fields and blank normalisation as the billing address; Pobierz maps it to the type
        /// 3 address.
        /// </summary>
        public class OrderShipping_Address : OrderBilling_Address
        {
        }

        /// <summary>
        /// Payment method with blank normalisation. Pobierz compares status with "paid" and copies
        /// name into PlatnoscTekst.
        /// </summary>
        public class OrderPayment_Method
        {
            string _code { get; set; }
            string _name { get; set; }
            string _status { get; set; }
            public string code
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_code))
                        return _code;
                    return string.Empty;
                }
                set { _code = value; }
            }
            public string name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_name))
                        return _name;
                    return string.Empty;
                }
                set { _name = value; }
            }
            /// <summary>
            /// A missing status becomes empty, which Pobierz treats as unpaid.
            /// </summary>
            public string status
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_status))
                        return _status;
                    return string.Empty;
                }
                set { _status = value; }
            }
        }

        /// <summary>
        /// Shipping method. name becomes the delivery text, and the prices decide whether a
        /// shipping cost line is created.
        /// </summary>
        public class OrderShipping_Method
        {
            string _code { get; set; }
            string _name { get; set; }
            public string code
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_code))
                        return _code;
                    return string.Empty;
                }
                set { _code = value; }
            }
            public string name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_name))
                        return _name;
                    return string.Empty;
                }
                set { _name = value; }
            }
            /// <summary>
            /// A net price above zero makes Pobierz add a shipping cost line; gross_price is read
            /// only then.
            /// </summary>
            public OrderNet_Price net_price { get; set; }
            public OrderGross_Price gross_price { get; set; }
            public OrderTax_Value_Price tax_value_price { get; set; }
            /// <summary>
            /// A fraction such as 0.23, which Pobierz turns into the percentage text of the
            /// shipping line.
            /// </summary>
            public decimal tax_rate { get; set; }
        }

        /// <summary>
        /// Same shape as OrderTotal_Net_Price, used for the shipping net price.
        /// </summary>
        public class OrderNet_Price : OrderTotal_Net_Price
        {
        }

        /// <summary>
        /// Same shape as OrderTotal_Net_Price, used for the shipping gross price.
        /// </summary>
        public class OrderGross_Price : OrderTotal_Net_Price
        {
        }

        /// <summary>
        /// Same shape as OrderTotal_Net_Price; Pobierz does not read the shipping tax amount.
        /// </summary>
        public class OrderTax_Value_Price : OrderTotal_Net_Price
        {
        }

        /// <summary>
        /// Customer with blank normalisation. id is 0 when absent from the JSON, a non-empty vat
        /// switches Pobierz to the company name, and a blank email leads to the placeholder
        /// address.
        /// </summary>
        public class OrderCustomer
        {
            string _email { get; set; }
            string _vat { get; set; }
            string _name { get; set; }
            string _phone { get; set; }
            /// <summary>
            /// Copied to Klient, User, F_Id and Uzytkownik.Id.
            /// </summary>
            public int id { get; set; }
            public string vat
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_vat))
                        return _vat;
                    return string.Empty;
                }
                set { _vat = value; }
            }
            public string name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_name))
                        return _name;
                    return string.Empty;
                }
                set { _name = value; }
            }
            public string phone
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_phone))
                        return _phone;
                    return string.Empty;
                }
                set { _phone = value; }
            }
            public string email
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_email))
                        return _email;
                    return string.Empty;
                }
                set { _email = value; }
            }
        }

        public partial class OrderLine_Items
        {
            /// <summary>
            /// A whole number, multiplied by the gross unit price in Pobierz to get the line value.
            /// </summary>
            public int quantity { get; set; }
            public OrderUnit_Net_Price unit_net_price { get; set; }
            public OrderUnit_Gross_Price unit_gross_price { get; set; }
            public OrderRow_Net_Value_Price row_net_value_price { get; set; }
            public OrderRow_Gross_Value_Price row_gross_value_price { get; set; }
            /// <summary>
            /// Same shape as OrderTotal_Net_Price; its type name differs from the one used by the
            /// shipping method.
            /// </summary>
            public OrderTax_Value_Price1 tax_value_price { get; set; }
            /// <summary>
            /// Copied unchanged to VatW of the ERP line.
            /// </summary>
            public decimal tax_rate { get; set; }
            /// <summary>
            /// Copied as text to VatS of the ERP line.
            /// </summary>
            public string tax_code { get; set; }
            /// <summary>
            /// Unit text; empty or missing becomes "szt." in Pobierz.
            /// </summary>
            public string unit { get; set; }
            /// <summary>
            /// Must be present, since Pobierz reads its id, name and sku without a null check.
            /// </summary>
            public OrderProduct product { get; set; }

        }

        /// <summary>
        /// Same shape as OrderTotal_Net_Price, read as CenaNetto.
        /// </summary>
        public class OrderUnit_Net_Price : OrderTotal_Net_Price
        {
        }

        /// <summary>
        /// Same shape as OrderTotal_Net_Price, read as CenaBrutto and used for the line value.
        /// </summary>
        public class OrderUnit_Gross_Price : OrderTotal_Net_Price
        {
        }

        public class OrderRow_Net_Value_Price : OrderTotal_Net_Price
        {
        }

        public class OrderRow_Gross_Value_Price : OrderTotal_Net_Price
        {
        }

        public class OrderTax_Value_Price1 : OrderTotal_Net_Price
        {
        }


        /// <summary>
        /// Product reference of an order line: id becomes Produkt, sku the Symbol and name the
        /// Nazwa. A blank sku or name comes back as an empty string.
        /// </summary>
        public class OrderProduct
        {
            string _sku { get; set; }
            string _name { get; set; }
            public int id { get; set; }
            public string sku
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_sku))
                        return _sku;
                    return string.Empty;
                }
                set { _sku = value; }
            }
            public string name
            {
                get
                {
                    if (!string.IsNullOrWhiteSpace(_name))
                        return _name;
                    return string.Empty;
                }
                set { _name = value; }
            }
        }

        #endregion
    }
}
