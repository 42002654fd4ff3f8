/*
 * Imports orders from an Extreme Commerce shop over its REST interface and uploads invoice files
 * back to it. Pobierz sets the login data, lists the shop's views and asks each view for orders
 * created in a date window. It turns each order that Check does not find into a dok with three
 * addresses, item lines and optional delivery and payment lines, and adds it to Wyjscie.ListaZam.
 * SetInvoice searches the views for an order number and uploads the file as a Base64 property with
 * PUT. Problems go into evLog instead of being thrown. Wejscie must hold the login, URL and order
 * options before either call.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using lormeVan;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Kategorie;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Order;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Products;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Product = ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product;
using zamowieniaEntities = ixraLio.Data.zamowienia;


namespace ixraLio.Eksport.Interface.Zamowienia
{
    partial class extreme_commerce : IZamowienia
    {
        /// <summary>
        /// Wejscie supplies Login, Pwd and Url for authorization, IdUstawienia for every log entry,
        /// and the Zam options that Pobierz reads (day offset, date, status filter, VAT and
        /// delivery switches).
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Wyjscie.ListaZam receives the documents built by Pobierz and is replaced with a new list
        /// at the start of each Pobierz call.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Log entries gathered during a call. Pobierz replaces this list at its start, so entries
        /// left by an earlier call, such as SetInvoice, are gone unless read first.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }


        private Dictionary<int, string> ProductCodes { get; set; }

        private List<Product> Products { get; set; }

        /// <summary>
        /// Lista zamówień dla ERP z dziś.
        /// </summary>
        public List<zamowieniaEntities> CurrentOrders { get; set; }

        /// <summary>
        /// Lista zamówień dla ERP z dziś.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Konstruktor 
        /// </summary>
        public extreme_commerce()
        {
            // Every collection is created here, so Check and the log calls can run on empty lists
            // before anything else fills them.
            Wejscie = new input();
            Wyjscie = new output();
            Products = new List<Product>();
            ProductCodes = new Dictionary<int, string>();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<zamowieniaEntities>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns are not fetched: an information entry is logged and an empty list comes back.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Information });

            return new List<Invoice>();
        }

        /// <summary>
        /// Constant false with no side effects.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        public List<Series> GetSeries()
        {
            // A single placeholder series with Id 0, the name "Brak" and an empty Documents
            // string.
            return new List<Series>
            {
                new Series
                {
                    Id = 0,
                    Name = "Brak",
                    Documents = string.Empty
                }
            };
        }

        /// <summary>
        /// Logs an information entry and returns false without contacting the shop.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        public bool IsReceipts()
        {
            return false;
        }

        public bool IsInvoice()
        {
            return false;
        }

        /// <summary>
        /// result turns true only after a PUT is accepted. ifexistorder records whether any view
        /// returned the order, which decides which error is logged after the loop.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            bool result = false;
            bool ifexistorder = false;

            try
            {

                // Login data is set before authorization is forced, and both happen before any
                // request in this method.
                ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

                // Each view's symbol becomes a path segment, because orders are looked up per
                // view.
                var lista = ExtremeCommerce.DoCollectionRequest<Shops.Definitions.ExtremeCommerce.View.Views, Shops.Definitions.ExtremeCommerce.View.Element>("views", SendHelperREST.TypeREST.GET, null);

                foreach (var item in lista)
                {
                    // A non-null reply means this view holds the order. If view A answers null and
                    // view B has the order, the loop reaches B and updates it there.
                    if (ExtremeCommerce.DoRequest<Element>($"view/{item.symbol}/orders/{input.order_number}", SendHelperREST.TypeREST.GET, null) != null)
                    {
                        ifexistorder = true;

                        // The whole file is encoded. A null ContentFile throws on Length, and the
                        // catch below turns that into a logged error and false.
                        string InvoiceBase64 = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);

                        // The payload carries the order number as symbol and one property,
                        // _invoiceContent, with lang "pl", propType "value" and the Base64 text as
                        // value.
                        var Invoice = new Shops.Definitions.ExtremeCommerce.Invoices.Invoice
                        {
                            symbol = input.order_number,
                            properties = new Shops.Definitions.ExtremeCommerce.Invoices.Property1[]
                            {
                       new Shops.Definitions.ExtremeCommerce.Invoices.Property1
                       {
                           lang = "pl",propType = "value",symbol = "_invoiceContent",value=InvoiceBase64
                       }
                            }
                        };

                        // A 200 or 204 status also counts as success, because a reply with no body
                        // may not yield an element. The break stops the search, so the invoice is
                        // written to the first matching view only.
                        if (ExtremeCommerce.DoRequest<Element>(
                           $"view/{item.symbol}/orders/{input.order_number}", SendHelperREST.TypeREST.PUT, Invoice)
                        != null || ExtremeCommerce.LastStatusCode == 204 || ExtremeCommerce.LastStatusCode == 200)
                        {
                            result = true;
                            break;
                        }

                        // A rejected PUT is logged and the loop moves on, so a later view holding
                        // the same number can still succeed and set result.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Wysyłanie faktury *{input.invoice_number}*. Błąd podczas aktualizacji zamówienia *{input.order_number}* w bazie sklepu.",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                    }
                }

                // No view returned the order, so nothing was sent and result is still false.
                if (!ifexistorder)
                {

                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Wysyłanie faktury *{input.invoice_number}*. Błąd: Nie znaleziono zamówienia *{input.order_number}* w bazie sklepu.",
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Error
                    });
                }

            }
            catch (Exception ex)
            {
                // Any failure, whether network, authorization or a null file, ends in false. The
                // message and stack trace go into ErrMsg, while the StackTrace field stays empty.
                result = false;

                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Wysyłanie faktury *{input.invoice_number}*. Błąd: {ex.Message}. Opis: {ex.StackTrace}.",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.Error
                });
            }

            return result;
        }

        /// <summary>
        /// Logs an information entry and returns false.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// Always an empty list; no invoices are read from the shop.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        /// <summary>
        /// Always an empty list; no receipts are read from the shop.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        /// <summary>
        /// Returns the value of the first property whose symbol matches name exactly, case
        /// included. With [{_city, "Gdynia"}], "_city" gives "Gdynia", while "_City", a null list
        /// or an empty list gives string.Empty.
        /// </summary>
        private string StringProperties(string name, List<Property2> parameters)
        {
            string result = string.Empty;

            if (parameters != null && parameters.Count > 0)
            {
                var temp = (parameters.Where(a => a.symbol == name).FirstOrDefault());

                if (temp != null)
                {
                    result = temp.value;
                }
            }


            return result;
        }

        /// <summary>
        /// True only when the matching value, trimmed and lowercased, is "true". So "True " gives
        /// true, while "1", "yes" or a missing property give false. A matching property with a null
        /// value throws.
        /// </summary>
        private bool BoolProperties(string name, List<Property2> parameters)
        {
            bool result = false;

            if (parameters != null && parameters.Count > 0)
            {
                var temp = (parameters.Where(a => a.symbol == name).FirstOrDefault());

                if (temp != null && temp.value.ToLower().Trim() == "true")
                {
                    result = true;
                }
            }


            return result;
        }


        /// <summary>
        /// Pobiera zamówienia ze sklepu Extreme Commerce i dodaje je do listy wyjściowej.
        /// </summary>
        /// <returns>True, gdy pobieranie zakończyło się bez błędu.</returns>
        public bool Pobierz()
        {
            // Each call starts with an empty output list and a new log, so results from an earlier
            // call are not mixed in.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia();
            evLog = new List<EventLogHelper>();

            ExtremeCommerce.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            ExtremeCommerce.ForceAuthorizationIfNecessary(Wejscie.Url);

            // The configured number of days back becomes a negative offset. For example,
            // ZamowieniaZPrzed 3 gives -3, and AddDays(-3) reaches three days ago.
            int iloscdniwprzod = -(Wejscie.Zam.ZamowieniaZPrzed);

            string filtersort = string.Empty;

            string parameters = string.Empty;

            // The status filter is added only for a configured status (Id > 0). Its trailing
            // semicolon lets it join the filter string at the end.
            if (Wejscie.Zam.StatusSKU.Id > 0)
            {
                parameters = $"possibleOrderStatuses={Wejscie.Zam.StatusSKU.SKU};";
            }

            string DataZakupu = string.Empty;

            // A non-empty date other than "0" overrides the day offset. The check at the order
            // loop also uses it to process orders that Check already found.
            if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
            {
                DataZakupu = Wejscie.Zam.Data;
            }

            else
            {
                // ToShortDateString follows the current culture, so the date text sent to the shop
                // takes the machine's date format.
                DataZakupu = DateTime.Now.AddDays(iloscdniwprzod).ToShortDateString();
            }

            var lista = ExtremeCommerce.DoCollectionRequest<Shops.Definitions.ExtremeCommerce.View.Views, Shops.Definitions.ExtremeCommerce.View.Element>("views", SendHelperREST.TypeREST.GET, null);
            foreach (var item in lista)
            {
                // The window runs from the start date, at the current time of day, to now. Run at
                // 14:30:00 with a 2-day offset, it spans from two days ago at 14:30:00 to today at
                // 14:30:00. The string is rebuilt for each view with a fresh DateTime.Now.
                filtersort = $"filterAndSort=" + $"createdAfter={DataZakupu} {DateTime.Now.ToLongTimeString()};createdBefore={DateTime.Now.ToShortDateString()} {DateTime.Now.ToLongTimeString()};{parameters}";
                foreach (var row in ExtremeCommerce.DoCollectionRequest<Orders, Element>($"view/{item.symbol}/orders?{filtersort}", SendHelperREST.TypeREST.GET, null))
                {
                    // This number becomes the document Id and the Dokument value of every address
                    // and line built for the order.
                    long CheckDocument = Kategorie.extreme_commerce.GetNumber(row.symbol);

                    // Check receives the number with the configured prefix and the ERP-check
                    // switch. An Id of 0 in the result means the order is not known yet.
                    var IfNotExistsInOrders = Check(row.symbol.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, CheckDocument);
                    // New orders are always built. Known orders are rebuilt only when an explicit
                    // date is configured, and they then carry the found Id in KluczObcy.
                    if (IfNotExistsInOrders.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                    {


                        // The try covers one order. Any exception ends the whole Pobierz with
                        // false, while documents already added stay in Wyjscie.ListaZam.
                        try
                        {
                            DateTime dataZamowienia = DateTime.Now;

                            // Three layouts are tried in turn: month/day/year with a 12-hour
                            // clock, then day.month.year with a comma before a 24-hour time, then
                            // the same without the comma. InvariantCulture keeps the parse
                            // independent of machine settings.
                            bool isParsed = DateTime.TryParseExact(row.createdTime, "M/d/y, h:mm tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out dataZamowienia);
                            if (!isParsed)
                            {
                                isParsed = DateTime.TryParseExact(row.createdTime, "dd.MM.yyyy, HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dataZamowienia);
                                if (!isParsed)
                                {
                                    isParsed = DateTime.TryParseExact(row.createdTime, "dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out dataZamowienia);
                                }
                            }

                            // An unreadable date skips only this order after logging. The loop
                            // continues with the next order, and the method can still return true.
                            if (!isParsed)
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = $"Błąd przy pobieraniu zamówienia nr {CheckDocument}. Opis błędu: Błędny format daty, spodziewane formaty to: *M/d/y, h:mm tt* lub *dd.MM.yyyy, HH:mm*. Data w formacie : {row.createdTime}",
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error
                                });
                                continue;
                            }

                            // A null properties array throws here, and the catch below turns that
                            // into a false result for the whole run.
                            var properties = row.properties.ToList();

                            dok EntityDoc = new dok();
                            dok_line NewDocLine = new dok_line();
                            dok_cecha NewDocAtribute = new dok_cecha();
                            adres address = new adres();

                            // Empty for a new order. For a re-exported one, it holds the Id that
                            // Check found.
                            EntityDoc.KluczObcy = IfNotExistsInOrders.Id > 0 ? IfNotExistsInOrders.Id.ToString() : string.Empty;
                            EntityDoc.Id = CheckDocument;
                            EntityDoc.ZrodloDokumentu = item.symbol;
                            EntityDoc.Licznik = "0";
                            EntityDoc.Numer = row.symbol;
                            EntityDoc.Referencja = "0";
                            EntityDoc.Data = dataZamowienia.ToShortDateString();
                            // Data holds the date part and DataRz the time part, both formatted in
                            // the current culture.
                            EntityDoc.DataRz = dataZamowienia.ToShortTimeString();
                            // The contractor id is fixed at 0, so Klient, User and F_Id all end up
                            // 0 and no customer lookup happens here.
                            int idcontractor = 0;
                            EntityDoc.Klient = idcontractor;
                            EntityDoc.User = idcontractor;
                            EntityDoc.Platnosc = 0;
                            EntityDoc.PlatnoscDni = 0;
                            EntityDoc.Bank = "-";
                            EntityDoc.Konto = "-";
                            EntityDoc.Host = "127.0.0.1";
                            // The shop's status text is turned into a number with the same
                            // GetNumber used for the order symbol.
                            EntityDoc.Status = Kategorie.extreme_commerce.GetNumber(row.status);
                            EntityDoc.Widok = 1;
                            EntityDoc.Waluta = row.currency;
                            EntityDoc.Kurs = 1;
                            EntityDoc.Prefix = string.Empty;
                            EntityDoc.Dok_DostawaId = 0;
                            EntityDoc.Dok_DostawaTekst = row.delivery;
                            EntityDoc.Dok_PunktOdbioru = string.Empty;
                            EntityDoc.Dok_Paczkomat = string.Empty;
                            EntityDoc.NumerTransakcji = string.Empty;

                            //Dane nabywcy

                            var nip = StringProperties("_nip", properties);

                            // _companyAccount picks the buyer form. When it is missing or not
                            // "true", the buyer is a private person named by first and last name
                            // with no NIP. Otherwise _companyName and _nip are used.
                            var vatpayer = BoolProperties("_companyAccount", properties);
                            if (!vatpayer)
                            {
                                // If both name properties are missing, this yields a single space
                                // instead of an empty string.
                                EntityDoc.F_Nazwa = $"{StringProperties("_firstName", properties)} {StringProperties("_lastName", properties)}";
                                EntityDoc.F_NIP = string.Empty;
                            }
                            else
                            {
                                EntityDoc.F_Nazwa = StringProperties("_companyName", properties);
                                EntityDoc.F_NIP = StringProperties("_nip", properties);


                            }

                            EntityDoc.F_Mail = StringProperties("_email", properties);
                            if (idcontractor == 0)
                            {
                                EntityDoc.F_Id = 0;
                            }

                            else EntityDoc.F_Id = idcontractor;
                            EntityDoc.F_REGON = string.Empty;
                            EntityDoc.F_Telefon = StringProperties("_phone", properties);
                            EntityDoc.F_Faks = string.Empty;
                            EntityDoc.F_Zrodlo = "0";
                            EntityDoc.F_KluczObcy = "0";
                            EntityDoc.F_Modyfikacja = string.Empty;
                            EntityDoc.F_Dodanie = string.Empty;

                            EntityDoc.Uwaga = string.Empty;
                            EntityDoc.KGO = string.Empty;


                            EntityDoc.Platnosc = 0;
                            EntityDoc.PlatnoscTekst = row.payment;

                            EntityDoc.Suma = row.taxedValue.amount;

                            // paymentStatus is compared case-insensitively. "Paid" marks the full
                            // Suma as paid, and any other value records 0, so partial payments are
                            // not represented. A null status throws.
                            if (row.paymentStatus.ToLower() == "paid")
                            {
                                EntityDoc.Dok_Zaplacono = EntityDoc.Suma;
                            }
                            else EntityDoc.Dok_Zaplacono = 0;

                            if (idcontractor == 0)
                            {
                                EntityDoc.User = 0;
                            }

                            else EntityDoc.User = idcontractor;

                            //Dane użytkownika.
                            EntityDoc.Uzytkownik.Imie = StringProperties("_firstName", properties);
                            EntityDoc.Uzytkownik.Nazwisko = StringProperties("_lastName", properties);
                            EntityDoc.Uzytkownik.User = StringProperties("_email", properties);
                            //Adres zamawiającego
                            address.Typ = "1";
                            address.Id = CheckDocument;
                            address.Dokument = CheckDocument.ToString();
                            address.Ulica = StringProperties("_street", properties);
                            address.Kod = (StringProperties("_postcode", properties));
                            address.Miasto = StringProperties("_city", properties);
                            address.NIP = StringProperties("_nip", properties);
                            address.Telefon = StringProperties("_phone", properties);
                            address.Numer = string.Empty;
                            address.Lokal = string.Empty;

                            EntityDoc.Adresy.Add(address);

                            //Adres faktury
                            address = new adres();
                            address.Typ = "2";
                            address.Id = CheckDocument;
                            address.Dokument = CheckDocument.ToString();
                            var apartmentnumber = StringProperties("_apartmentNumber", properties);
                            // Street "Polna", number "5" and apartment "3" give "Polna 5/3".
                            // Without an apartment they give "Polna 5". With all three missing,
                            // Trim leaves an empty string.
                            if (!string.IsNullOrEmpty(apartmentnumber))
                                address.Ulica = $"{StringProperties("_street", properties)} {StringProperties("_streetNumber", properties)}/{apartmentnumber}".Trim();
                            else
                                address.Ulica = $"{StringProperties("_street", properties)} {StringProperties("_streetNumber", properties)}".Trim();

                            address.Kod = (StringProperties("_postcode", properties));
                            address.Miasto = StringProperties("_city", properties);
                            address.Company = vatpayer;
                            // The invoice name reuses F_Nazwa, so it holds the company name for
                            // company accounts and first plus last name otherwise.
                            address.Nazwa = EntityDoc.F_Nazwa;
                            address.NIP = StringProperties("_nip", properties);
                            address.Telefon = StringProperties("_phone", properties);
                            address.Imie = StringProperties("_firstName", properties);
                            address.Nazwisko = StringProperties("_lastName", properties);
                            address.Numer = string.Empty;
                            address.Lokal = string.Empty;
                            address.Kraj = "PL";

                            EntityDoc.Adresy.Add(address);

                            //Adres dostawy
                            address = new adres();
                            address.Typ = "3";
                            address.Id = CheckDocument;
                            address.Dokument = CheckDocument.ToString();
                            var apartmentnumber2 = StringProperties("_delivery_apartmentNumber", properties);
                            // The delivery address reads the _delivery_ keys with the same street
                            // rule. It is always a non-company address with no NIP, whatever the
                            // buyer type.
                            if (!string.IsNullOrEmpty(apartmentnumber2))
                                address.Ulica = $"{StringProperties("_delivery_street", properties)} {StringProperties("_delivery_streetNumber", properties)}/{apartmentnumber2}".Trim();
                            else
                                address.Ulica = $"{StringProperties("_delivery_street", properties)} {StringProperties("_delivery_streetNumber", properties)}".Trim();
                            address.Kod = (StringProperties("_delivery_postcode", properties));
                            address.Miasto = StringProperties("_delivery_city", properties);
                            address.Company = false;
                            address.Nazwa = $"{StringProperties("_delivery_firstName", properties)} {StringProperties("_delivery_lastName", properties)}";


                            address.Telefon = StringProperties("_delivery_phone", properties);
                            address.Imie = StringProperties("_delivery_firstName", properties);
                            address.Nazwisko = StringProperties("_delivery_lastName", properties);
                            address.NIP = string.Empty;
                            address.DeliveryPoint = string.Empty;
                            address.Numer = string.Empty;
                            address.Lokal = string.Empty;
                            address.Kraj = "PL";

                            EntityDoc.Adresy.Add(address);


                            //Pozycje zamówienia
                            int LineNumber = 1;
                            // MaxVatW keeps the highest rate seen on any item or subitem line. The
                            // delivery and payment lines use it when VATDostawa is on. ValueVatW
                            // is reused for each line's own rate.
                            decimal MaxVatW = 0;
                            decimal ValueVatW = 0;

                            // Carts without items are skipped and the rest are flattened. Subitems
                            // follow their parent with consecutive numbers: an item with two
                            // subitems takes Ids 1, 2 and 3, and the next item gets 4.
                            foreach (var localitem in row.carts.Where(a => a.items != null).SelectMany(a => a.items))
                            {
                                // "23%" becomes 23. A rate that does not parse leaves ValueVatW at
                                // 0, so that line is treated as 0% and its net price equals its
                                // gross price.
                                decimal.TryParse(localitem.price.taxRate.Replace("%", string.Empty), out ValueVatW);
                                if (ValueVatW > MaxVatW)
                                {
                                    MaxVatW = ValueVatW;
                                }
                                NewDocLine = new dok_line();
                                NewDocLine.Id = LineNumber;
                                NewDocLine.Dokument = CheckDocument;
                                NewDocLine.Produkt = Kategorie.extreme_commerce.GetNumber(localitem.symbol);
                                NewDocLine.Nazwa = localitem.symbol;
                                NewDocLine.Symbol = localitem.symbol;
                                // EAN is filled only when the symbol passes the EAN check;
                                // otherwise it keeps its default.
                                if (objekty.ean.IsValidEan(localitem.symbol))
                                    NewDocLine.EAN = localitem.symbol;
                                // Net price is the rounded gross divided by (1 + rate/100), with
                                // no further rounding. For example, 123.00 at 23% gives 100, and
                                // Wartosc for quantity 2 is 246.00. VatW holds 0.23 while VatS
                                // keeps the original "23%" text.
                                NewDocLine.CenaNetto = Math.Round((localitem.price.amount), 2) / (1 + (decimal.Parse(ValueVatW.ToString()) / 100));
                                NewDocLine.CenaBrutto = Math.Round((localitem.price.amount), 2);
                                NewDocLine.CenaZakupu = 0;
                                NewDocLine.Ilosc = localitem.quantity;
                                NewDocLine.Wartosc = NewDocLine.CenaBrutto * NewDocLine.Ilosc;
                                NewDocLine.Vat = 0;
                                NewDocLine.VatS = localitem.price.taxRate;
                                NewDocLine.VatW = (ValueVatW / 100);
                                NewDocLine.JM = 0;
                                NewDocLine.Jms = "szt.";

                                EntityDoc.Linie.Add(NewDocLine);
                                LineNumber++;
                                // Subitems follow the same pricing and numbering rules as their
                                // parent item and also feed MaxVatW.
                                if (localitem.subItems != null && localitem.subItems.Length > 0)
                                {
                                    foreach (var subitem in localitem.subItems)
                                    {
                                        decimal.TryParse(subitem.price.taxRate.Replace("%", string.Empty), out ValueVatW);
                                        if (ValueVatW > MaxVatW)
                                        {
                                            MaxVatW = ValueVatW;
                                        }
                                        NewDocLine = new dok_line();
                                        NewDocLine.Id = LineNumber;
                                        NewDocLine.Dokument = CheckDocument;
                                        NewDocLine.Produkt = Kategorie.extreme_commerce.GetNumber(subitem.symbol);
                                        NewDocLine.Nazwa = subitem.symbol;
                                        NewDocLine.Symbol = subitem.symbol;
                                        if (objekty.ean.IsValidEan(subitem.symbol))
                                            NewDocLine.EAN = subitem.symbol;
                                        NewDocLine.CenaNetto = Math.Round((subitem.price.amount), 2) / (1 + (decimal.Parse(ValueVatW.ToString()) / 100));
                                        NewDocLine.CenaBrutto = Math.Round((subitem.price.amount), 2);
                                        NewDocLine.CenaZakupu = 0;
                                        NewDocLine.Ilosc = subitem.quantity;
                                        NewDocLine.Wartosc = NewDocLine.CenaBrutto * NewDocLine.Ilosc;
                                        NewDocLine.Vat = 0;
                                        NewDocLine.VatS = subitem.price.taxRate;
                                        NewDocLine.VatW = (ValueVatW / 100);
                                        NewDocLine.JM = 0;
                                        NewDocLine.Jms = "szt.";

                                        EntityDoc.Linie.Add(NewDocLine);
                                        LineNumber++;
                                    }
                                }
                            }

                            //Obsługa dostawy

                            decimal DostawaBrutto = row.deliveryPrice?.amount ?? 0;

                            decimal PlatnoscBrutto = row.paymentPrice?.amount ?? 0;


                            // The delivery line is added when delivery costs something, or when
                            // the DostawaZero option asks for a line even at zero cost.
                            if (DostawaBrutto > 0 || Wejscie.Zam.DostawaZero)
                            {
                                ValueVatW = 0;

                                // The delivery rate comes from its own taxRate. A missing or
                                // unparsable rate means 0%.
                                if (!string.IsNullOrEmpty(row?.deliveryPrice?.taxRate))
                                    decimal.TryParse(row.deliveryPrice.taxRate.Replace("%", string.Empty), out ValueVatW);

                                DostawaBrutto = Math.Round(DostawaBrutto, 2);

                                NewDocLine = new dok_line();
                                NewDocLine.Id = LineNumber;
                                NewDocLine.Dokument = CheckDocument;
                                NewDocLine.Produkt = 0;
                                NewDocLine.CzyUsluga = true;
                                NewDocLine.Opis = EntityDoc.Dok_DostawaTekst;
                                NewDocLine.Nazwa = "Koszty dostawy";
                                NewDocLine.Symbol = "Koszty Dostawy";
                                // Gross 16.99 at 23% gives a net of about 13.81, for example.
                                NewDocLine.CenaNetto = Convert.ToDecimal((DostawaBrutto / (1 + (decimal.Parse(ValueVatW.ToString()) / 100))));
                                NewDocLine.CenaBrutto = DostawaBrutto;
                                NewDocLine.CenaZakupu = 0;
                                NewDocLine.Ilosc = 1;
                                NewDocLine.Wartosc = DostawaBrutto;
                                // With VATDostawa on, the line takes the highest item rate as a
                                // plain number without "%", and the symbol gets that rate
                                // appended: for 23, "Koszty Dostawy 23".
                                if (Wejscie.Zam.VATDostawa)
                                {
                                    NewDocLine.VatS = MaxVatW.ToString();
                                    NewDocLine.VatW = (MaxVatW / 100);
                                    NewDocLine.Symbol = $"Koszty Dostawy {MaxVatW}";

                                }
                                else
                                {
                                    NewDocLine.Vat = 0;
                                    // When deliveryPrice is null, which can happen under
                                    // DostawaZero, VatS falls back to the parsed number, which is
                                    // "0".
                                    NewDocLine.VatS = row.deliveryPrice?.taxRate ?? ValueVatW.ToString();
                                    NewDocLine.VatW = (ValueVatW / 100);
                                }
                                NewDocLine.JM = 0;
                                NewDocLine.Jms = "szt.";

                                EntityDoc.Linie.Add(NewDocLine);
                            }

                            // A payment fee line appears only for a positive fee; no option adds
                            // it at zero cost.
                            if (PlatnoscBrutto > 0)
                            {
                                ValueVatW = 0;

                                if (!string.IsNullOrEmpty(row?.paymentPrice?.taxRate))
                                    decimal.TryParse(row.paymentPrice.taxRate.Replace("%", string.Empty), out ValueVatW);

                                PlatnoscBrutto = Math.Round(PlatnoscBrutto, 2);

                                NewDocLine = new dok_line();
                                NewDocLine.Id = LineNumber;
                                NewDocLine.Dokument = CheckDocument;
                                NewDocLine.Produkt = 0;
                                NewDocLine.CzyUsluga = true;
                                NewDocLine.Opis = EntityDoc.Dok_DostawaTekst;
                                NewDocLine.Nazwa = "sklepOnline";
                                NewDocLine.Symbol = "sklepOnline";
                                // Net is computed as for the delivery line, from the payment fee's
                                // own parsed rate.
                                NewDocLine.CenaNetto = Convert.ToDecimal((PlatnoscBrutto / (1 + (decimal.Parse(ValueVatW.ToString()) / 100))));
                                NewDocLine.CenaBrutto = PlatnoscBrutto;
                                NewDocLine.CenaZakupu = 0;
                                NewDocLine.Ilosc = 1;
                                NewDocLine.Wartosc = PlatnoscBrutto;
                                // VATDostawa overrides the payment line the same way as the
                                // delivery line, including the "Koszty Dostawy" symbol with the
                                // rate appended.
                                if (Wejscie.Zam.VATDostawa)
                                {
                                    NewDocLine.VatS = MaxVatW.ToString();
                                    NewDocLine.VatW = (MaxVatW / 100);
                                    NewDocLine.Symbol = $"Koszty Dostawy {MaxVatW}";

                                }
                                else
                                {
                                    NewDocLine.Vat = 0;
                                    NewDocLine.VatS = row.paymentPrice.taxRate;
                                    NewDocLine.VatW = (ValueVatW / 100);
                                }
                                NewDocLine.JM = 0;
                                NewDocLine.Jms = "szt.";

                                EntityDoc.Linie.Add(NewDocLine);
                            }

                            // Only a fully built document is added. An exception earlier leaves
                            // this order out and ends the run.
                            Wyjscie.ListaZam.Dokumenty.Add(EntityDoc);
                        }

                        catch (Exception ex)
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = $"Błąd przy pobieraniu zamówienia nr {CheckDocument}. Opis błędu: {ex.Message}",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = ex.StackTrace,
                                Type = bralaVik.Helpers.New.EventType.Error
                            });


                            // Returning here stops all remaining orders and views. Documents built
                            // before the failure remain in the output.
                            return false;
                        }
                    }
                }
            }
            // True even when some orders were skipped for bad dates, so evLog must be checked for
            // those.
            return true;

        }

        /// <summary>
        /// When an id is given, the overload that also takes the id is used. Otherwise only number,
        /// switch and prefix are passed. Both receive the CurrentOrders and ErpOrders lists held by
        /// this object.
        /// </summary>
        public ixraLio.Eksport.Interface.Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id.HasValue)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            }

            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }



        /// <summary>
        /// Constant false; no document is sent to the shop.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            return false;
        }

        /// <summary>
        /// Constant false; nothing is removed.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            return false;
        }
    }
}
