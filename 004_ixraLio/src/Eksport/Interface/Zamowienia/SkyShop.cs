/*
 * Downloads orders from the Sky-Shop web API in pages of 100 and turns each one into a `dok` with
 * three addresses, product lines and an optional shipping line, collected in `Wyjscie.ListaZam`.
 * `Pobierz` drives the run. It builds the query parameters from `Wejscie.Zam` (a last-id mode, or
 * a start date with an optional status filter). It then loads option, payment and shipment lists
 * into private fields that the per-order mapping reads, and pages through `getOrders` until the
 * shop reports no more items. `Check` compares each shop order id against `CurrentOrders` and
 * `ErpOrders` before the order is mapped. Problems with single orders, currencies, rates, tax
 * rates or attributes become entries in `evLog` rather than exceptions.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Serialization;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Data;
using ixraLio.Eksport.Shops;
using ProductDefinition = ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductDefinition;
using OrderDefinition = ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.OrderDefinition;
using PaymentsDefinition = ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.PaymentsDefinition;
using ShipmentsDefinition = ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.ShipmentsDefinition;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// One instance holds the settings, the output list, the log and the lookup lists loaded by
    /// `Pobierz`. The lookups are read while orders are mapped, so they must be loaded in the same
    /// run before any order is processed.
    /// </summary>
    class SkyShop : IZamowienia
    {
        #region Ustawienie parametrów wejściowych (ZamowieniaWejscie), listy zamówień - wyjściowych (ZamowieniaWyjscie) oraz loga zdarzeń (evLog)
        /// <summary>
        /// Supplies the API base `Url`, the API key in `Login`, the connection string `ConnStrEmo`
        /// and the `Zam` download settings that `Pobierz` reads.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// `Pobierz` replaces `ListaZam` with a fresh list at the start of each run and appends one
        /// `Dok` per mapped order.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects informational, warning and error entries, each tagged with
        /// `Wejscie.IdUstawienia`, so callers can read what was skipped or defaulted after a run.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        #endregion

        /// <summary>
        /// Creates the settings, output, log and order-check lists empty, so `evLog.Add` and
        /// `Check` can be used straight away. `attributes`, `Payments` and `Shipments` stay null
        /// until `Pobierz` loads them.
        /// </summary>
        public SkyShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }


        /// <summary>
        /// Option values from `getOptions`, keyed by `Id`, used to turn the comma-separated ids in
        /// `op_options` into `Cecha` names and values.
        /// </summary>
        private List<Attribites> attributes { get; set; }
        /// <summary>
        /// Payment methods from `getPayments`. An order's `ord_payment_id` is matched against
        /// `pay_id` as text to get `pay_name_pl`.
        /// </summary>
        private List<PaymentsDefinition.SkyShopAPIItem> Payments { get; set; }
        private List<ShipmentsDefinition.SkyShopAPIItem> Shipments { get; set; }
        /// <summary>
        /// Existing orders handed unchanged to `CheckOrderImplementation.Check` by `Check`,
        /// together with `ErpOrders`, to decide whether a shop order is already known.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }

        public List<Invoice> GetReturns() 
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = String.Empty,
                Type = EventType.Inf
            });
            return new List<Invoice>();
        }

        public bool IsSendOrderFile()
        {
            return false;
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Inf,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Returns a single series with `Id` 0, `Name` "Brak" and no documents.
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

        public bool SetReceipt(InputReceipt input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Inf,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        public bool SetInvoice(InputInvoice input)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Inf,
                ShopId = this.Wejscie.IdUstawienia
            });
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


        public List<Documents.Invoice> GetInvoice()
        {
            return new List<Invoice>();
        }

        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        public bool Export(dok dok = null)
        {
            throw new NotSupportedException("Metoda nie jest zaimplementowana.");
        }

        /// <summary>
        /// Calls `getOptions` with the URL-encoded API key and keeps the parsed result.
        /// `ParseAttributes` returns a list in every case, so `attributes` is non-null after this
        /// call even when the response cannot be read.
        /// </summary>
        private void GetAttributes()
        {
            Shops.SkyShop c = new Shops.SkyShop(this.Wejscie.ConnStrEmo);
            string response = c.DoRequest(
               this.Wejscie.Url + String.Format("?function=getOptions&APIkey={0}&format=xml",
               HttpUtility.UrlEncode(this.Wejscie.Login)), false, "", "");
            attributes = ParseAttributes(response);
        }

        /// <summary>
        /// Calls `getShipments` and stores the result. `ParseShipments` has no catch, so a bad
        /// response throws out to `Pobierz`'s outer handler and the run ends with false before any
        /// order is fetched.
        /// </summary>
        private void GetShipments()
        {
            Shops.SkyShop c = new Shops.SkyShop(Wejscie.ConnStrEmo);
            string response = c.DoRequest(
               this.Wejscie.Url + String.Format("?function=getShipments&APIkey={0}&format=xml",
               HttpUtility.UrlEncode(this.Wejscie.Login)), false, "", "");
            Shipments = ParseShipments(response);
        }

        /// <summary>
        /// Calls `getPayments` and stores the result. A failed parse throws through to `Pobierz`'s
        /// outer catch, like `GetShipments`.
        /// </summary>
        private void GetPayments()
        {
            Shops.SkyShop c = new Shops.SkyShop(Wejscie.ConnStrEmo);
            string response = c.DoRequest(
               this.Wejscie.Url + String.Format("?function=getPayments&APIkey={0}&format=xml", 
               HttpUtility.UrlEncode(this.Wejscie.Login)), false, "", "");
            Payments = ParsePayments(response);
        }

        /// <summary>
        /// Looks up one product by shop id through a `search=prod_id=` filter and returns the first
        /// match. Any failure, whether in the request, in parsing, or from `ParseProducts`
        /// returning null, ends in the catch and yields null. Callers therefore treat null as "no
        /// purchase data".
        /// </summary>
        ProductDefinition.SkyShopAPIItem getProduct(int productId)
        {
            try
            {
                var c = new Shops.SkyShop(this.Wejscie.ConnStrEmo);
                string url = this.Wejscie.Url + String.Format("?function=getProducts&APIkey={0}&start={1}&limit=200&format=xml&search=prod_id={2}", HttpUtility.UrlEncode(this.Wejscie.Login), 0, productId);
                string response = c.DoRequest(url, false, "", "");
                List<ProductDefinition.SkyShopAPIItem> products = ParseProducts(response);
                return products.FirstOrDefault();
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Same lookup as the id overload but filters on `prod_symbol`. The symbol is inserted into
        /// the URL as given, without encoding. It returns the first match or null on any failure.
        /// </summary>
        ProductDefinition.SkyShopAPIItem getProduct(string symbolProduktu)
        {
            try
            {
                var c = new Shops.SkyShop(this.Wejscie.ConnStrEmo);
                string url = this.Wejscie.Url + String.Format("?function=getProducts&APIkey={0}&start={1}&limit=200&format=xml&search=prod_symbol={2}", HttpUtility.UrlEncode(this.Wejscie.Login), 0, symbolProduktu);
                string response = c.DoRequest(url, false, "", "");
                List<ProductDefinition.SkyShopAPIItem> products = ParseProducts(response);
                return products.FirstOrDefault();
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Deserializes a `getProducts` response into product items. Any exception, including one
        /// from a missing `item` array, is swallowed and reported as null, which `getProduct` then
        /// turns into a null product.
        /// </summary>
        private List<ProductDefinition.SkyShopAPIItem> ParseProducts(string _products)
        {
            try
            {
                Shops.SkyShop c = new Shops.SkyShop(this.Wejscie.ConnStrEmo);
                XmlSerializer serializer = new XmlSerializer(typeof(ProductDefinition.SkyShopAPI));
                using (StringReader stringReader = new StringReader(_products))
                {
                    ProductDefinition.SkyShopAPI res = (ProductDefinition.SkyShopAPI)serializer.Deserialize(stringReader);
                    return res.item.ToList<ProductDefinition.SkyShopAPIItem>();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true when paging ends normally and false when an exception escapes the setup or
        /// a page request. A failed single order is logged and skipped without changing the result.
        /// Orders mapped before a failure stay in `Wyjscie.ListaZam`.
        /// </summary>
        public bool Pobierz()
        {
            try
            {
                // `start` and `limit` must be added here because the paging loop finds them with
                // `FirstOrDefault` and assigns to the result. Without them that lookup returns
                // null and the first page throws.
                var param = new List<Shops.SkyShop.Params>();
                DateTime date;
                int status = 0;
                long add_from = 0;

                this.Wyjscie.ListaZam = new bralaVik.web.zamowienia();
                this.Wyjscie.ListaZam.Webserwis = "Sky-Shop.pl";
                // Negated look-back so `AddDays` goes into the past. For example,
                // `ZamowieniaZPrzed` = 7 gives -7 and a `dateStart` of seven days before today.
                int days = -1 * this.Wejscie.Zam.ZamowieniaZPrzed;

                param.Add(new Shops.SkyShop.Params { paramName = "APIkey", paramValue = HttpUtility.UrlEncode(Wejscie.Login) });
                param.Add(new Shops.SkyShop.Params { paramName = "start", paramValue = "0" });
                param.Add(new Shops.SkyShop.Params { paramName = "limit", paramValue = "100" });
                param.Add(new Shops.SkyShop.Params { paramName = "format", paramValue = "xml" });

                // Shop statuses are fetched once per run. They serve both the optional status
                // filter below and the mapping of each order's `ord_status` text to a local status
                // `Id`.
                List<ShopStatus> shopStatus = new Interface.Status.SkyShop() { Wejscie = this.Wejscie }.GETstatus();

                #region Date Logic

                // In last-id mode only `ord_id_from` is sent. The start date and the status filter
                // in the else branch are not applied at all.
                if (this.Wejscie.Zam.ZamLastId && Wejscie.Zam.LastId != null)
                {
                    add_from = (long)Wejscie.Zam.LastId;

                    param.Add(new Shops.SkyShop.Params { paramName = "ord_id_from", paramValue = add_from.ToString() });
                }
                else
                {
                    // A `Zam.Data` that parses as a date is sent exactly as written, not
                    // reformatted. Anything else, including empty text, falls back to the
                    // look-back date in yyyy-MM-dd form.
                    if (DateTime.TryParse(Wejscie.Zam.Data, out date))
                    {
                        param.Add(new Shops.SkyShop.Params { paramName = "dateStart", paramValue = Wejscie.Zam.Data });
                    }
                    else
                    {
                        param.Add(new Shops.SkyShop.Params { paramName = "dateStart", paramValue = DateTime.Now.AddDays(days).ToString("yyyy-MM-dd") });
                    }

                    // A status filter applies only when `Zam.Status` is a positive integer. The
                    // `search` parameter is added only if a shop status with that `Id` exists, so
                    // an unknown id means no filter.
                    if (int.TryParse(this.Wejscie.Zam.Status, out status) && status > 0)
                    {
                        string statusSKU = string.Empty;
                        // The loop breaks after the first matching status, so at most one `search`
                        // parameter is added even if several statuses share the id.
                        foreach (ShopStatus cfg in shopStatus.Where(a => a.Id.ToString() == this.Wejscie.Zam.Status))
                        {
                            statusSKU = cfg.SKU;
                            param.Add(new Shops.SkyShop.Params { paramName = "search", paramValue = string.Format("ord_status={0}", statusSKU.ToString()) });
                            break;
                        }
                    }
                }

                #endregion

                // These three loads must run before the order loop. Payment names, shipment names
                // and attribute names are looked up from the fields they fill.
                GetAttributes();
                GetPayments();
                GetShipments();

                // `i` counts orders seen across all pages. `count` holds the size of the latest
                // page and controls the do-while.
                int start = 0;
                int i = 0;
                int count = 0;
                int limit = 100;


                // One client serves every page request of the run, while the lookup helpers create
                // their own clients.
                Shops.SkyShop skyApi = new Shops.SkyShop(this.Wejscie.ConnStrEmo);

                do
                {
                    // The same parameter objects are mutated in place on each pass. For example,
                    // the third page is requested with start=200 and limit=100.
                    param.Where(a => a.paramName == "limit").FirstOrDefault().paramValue = limit.ToString();
                    param.Where(a => a.paramName == "start").FirstOrDefault().paramValue = start.ToString();

                    // The API key and format are written into the URL and also travel in `param`.
                    // The `start`, `limit` and filter values travel only in `param`.
                    string response = skyApi.DoRequest(String.Format("{0}?function=getOrders&APIkey={1}&format=xml", this.Wejscie.Url, HttpUtility.UrlEncode(this.Wejscie.Login)), param);
                    // Line breaks are stripped so the tag checks below match even when the server
                    // wraps or indents its XML.
                    response = response.Replace(Environment.NewLine, "").Replace("\r", "").Replace("\n", "");

                    // The step must stay equal to `limit`. A larger step would skip orders, and a
                    // smaller one would fetch some twice.
                    start += 100;

                    // A page without items ends the run successfully only if it also carries
                    // response code 200. Otherwise it is passed to `ParseOrders`, and anything
                    // that throws there reaches the outer catch and returns false.
                    if (!response.Contains("<item>"))   //jezeli na wiecej producktow nie ma w response pliku tagu <item> to nastepuje zakonczenie pobierania zamowien ze sklepu.
                    {
                        if (response.Contains("<response_code>200</response_code>"))    //jezeli response z serwera jest zakonczony kodem 200, oznacza ze zapytanie bylo poprawne, nie trafiono jedynie na produkty, zapytanie bylo poprawne
                        {
                            return true;    //zakonczenie pobierania zamówień;
                        }
                    }

                    // `ParseOrders` has no catch of its own, so an unreadable page aborts the
                    // whole download through the outer handler, not just this page.
                    List<OrderDefinition.SkyShopAPIItem> orders = ParseOrders(response);
                    // A page that parses to zero orders ends the do-while and reaches the final
                    // `return true`. A non-empty page leads to the next request.
                    count = orders.Count();

                    foreach (OrderDefinition.SkyShopAPIItem order in orders)
                    {
                        try
                        {
                            i++;
                            // The shop's numeric `ord_id` is checked as text, with the ERP-check
                            // flag and order prefix from the settings. The returned `Id` is
                            // nonzero when a matching order is found.
                            ItIsOrder itIsInt = Check((order.ord_id).ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                            // An order is built when Check finds no existing id, or whenever
                            // Zam.Data is anything other than empty or the string "0". In that second case,
                            // orders already present are built again and carry their existing id
                            // in KluczObcy.
                            if (itIsInt.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                            {
                                dok Dok = new dok();
                                dok_line Line = new dok_line();
                                dok_cecha Cecha = new dok_cecha();
                                adres Adres = new adres();

                                // `ord_currency` holds JSON with the currency code in `equ` and
                                // the rate in `rate`. Both are used by the currency section below.
                                OrderDefinition.XML_Order_Currency currencyAndRateInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<OrderDefinition.XML_Order_Currency>(order.ord_currency);

                                #region DOK
                                // `KluczObcy` carries the existing id only when `Check` found one.
                                // New orders get empty text.
                                Dok.KluczObcy = itIsInt.Id > 0 ? itIsInt.Id.ToString() : string.Empty;
                                Dok.Id = (long)order.ord_id;
                                Dok.Licznik = "0";
                                Dok.Numer = (order.ord_id).ToString();
                                Dok.Referencja = "0";
                                Dok.Data = order.ord_date;
                                Dok.DataRz = order.ord_date;
                                // `ord_user_id` must be empty or a whole number. Other text makes
                                // `int.Parse` throw, and the per-order catch then drops the order
                                // with an error entry.
                                Dok.Klient = !String.IsNullOrWhiteSpace(order.ord_user_id) ? int.Parse(order.ord_user_id) : 0;
                                Dok.User = !String.IsNullOrWhiteSpace(order.ord_user_id) ? int.Parse(order.ord_user_id) : 0;
                                Dok.Platnosc = 0;
                                Dok.PlatnoscDni = 0;
                                Dok.Bank = "-";
                                Dok.Konto = "-";
                                Dok.Allegro_nick = !String.IsNullOrEmpty(order.ord_alle_userlogin) ? order.ord_alle_userlogin : String.Empty;
                                Dok.ZrodloDokumentu = order.ord_referer;
                                Dok.Host = order.ord_ip;
                                // Missing prices count as zero. For example, products 120.50 plus
                                // shipping 15.00 give 135.50, while products 80 with no shipping
                                // price give 80.
                                Dok.Suma = (order.ord_prods_price ?? 0) + (order.ord_ship_price ?? 0);
                                Dok.Widok = 1;

                                #region Status
                                // The order's status text is matched to a shop status `SKU`. If
                                // none matches, `Dok.Status` keeps the value it had when the `dok`
                                // was created.
                                ShopStatus statusOrder = shopStatus.Where(a => a.SKU == order.ord_status).FirstOrDefault();    //pobranie statusu na podstawie id statusu z sklepu.
                                if (statusOrder != null)
                                {
                                    Dok.Status = statusOrder.Id;
                                }
                                #endregion

                                // Only `ord_invoice` equal to 1 produces an invoice. A null value
                                // or any other number gives a receipt.
                                Dok.Dok_Dokument = order.ord_invoice.HasValue && order.ord_invoice == 1 ? "Faktura" : "Paragon";

                                #region Platnosc
                                // A present payment id wins even when no loaded payment matches
                                // it, and in that case `PlatnoscTekst` becomes null. The free-text
                                // `ord_payment_other` is used only when there is no id at all.
                                if (!string.IsNullOrEmpty(order.ord_payment_id))
                                {
                                    Dok.PlatnoscTekst = Payments.Where(payment => payment.pay_id.ToString() == order.ord_payment_id).Select(payment => payment.pay_name_pl).FirstOrDefault();
                                }
                                else if (!string.IsNullOrWhiteSpace(order.ord_payment_other))
                                {
                                    Dok.PlatnoscTekst = order.ord_payment_other;
                                }
                                else
                                {
                                    Dok.PlatnoscTekst = string.Empty;
                                }
                                #endregion

                                #region waluta i przelicznik
                                // Missing currency info, or a blank currency code, gives PLN and a
                                // warning. The order is still imported.
                                if (currencyAndRateInfo == null || String.IsNullOrWhiteSpace(currencyAndRateInfo.equ))
                                {
                                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                    {
                                        ShopId = this.Wejscie.IdUstawienia,
                                        StackTrace = String.Empty,
                                        Type = bralaVik.Helpers.New.EventType.Wrn,
                                        ErrMsg = String.Format("Sky-Shop nie zwrócił informacji o walucie dla zamówienia nr: {0}. Zamówienie jest na liście z ustawioną domyślną walutą na PLN! Jeśli sprzedają Państwo również w innych walutach niż Polska, należy zweryfikować zamówienie!", Dok.Id)
                                    });
                                    Dok.Waluta = "PLN";
                                }
                                else
                                {
                                    Dok.Waluta = currencyAndRateInfo.equ;
                                }

                                decimal rate = 1;
                                // The rate string has ',' swapped for '.' before parsing with the
                                // invariant culture, so "4.2500" and "4,2500" both parse as 4.25.
                                // A failed parse, or no currency info at all, gives rate 1 and a
                                // warning.
                                if (currencyAndRateInfo == null || !decimal.TryParse(currencyAndRateInfo.rate.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out rate)) //kurs jest w formacie string zamieniony na liczbę
                                {
                                    rate = 1;
                                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                    {
                                        ShopId = this.Wejscie.IdUstawienia,
                                        StackTrace = String.Empty,
                                        Type = bralaVik.Helpers.New.EventType.Wrn,
                                        ErrMsg = String.Format("Sky-Shop zwrócił nieprawidłową informację o kursie dla zamówienia nr: {0}. Zamówienie jest na liście z ustawionym domyślnym kursem 1! Jeśli zamówienie jest sprzedawane po innej wartości kursu, należy zweryfikować zamówienie!", Dok.Id)
                                    });
                                }
                                Dok.Kurs = rate;
                                #endregion

                                Dok.Prefix = string.Empty;
                                Dok.Dok_Paczkomat = string.Empty;
                                Dok.Dok_PunktOdbioru = string.Empty;

                                #region Dostawa
                                // The shipment name comes from the loaded list when
                                // `ord_shipment_id` matches `sh_id`. A "paczkomaty" function,
                                // compared in lower case, marks a parcel-locker delivery whose
                                // locker code is taken from `ord_shipment_method`.
                                if (!string.IsNullOrEmpty(order.ord_shipment_id))
                                {
                                    var shipment = Shipments.Where(a => a.sh_id.ToString() == order.ord_shipment_id).FirstOrDefault();
                                    if (shipment != null)
                                    {
                                        Dok.Dok_DostawaTekst = shipment.sh_name_pl;

                                        if (shipment.sh_function.ToLower() == "paczkomaty")
                                        {
                                            Dok.Dok_Paczkomat = order.ord_shipment_method;
                                        }
                                    }
                                }

                                // The fallbacks run when no shipment matched or the matched one
                                // has an empty name. Their order is free text naming lockers, then
                                // the method text, then any free text, then empty.
                                if (string.IsNullOrEmpty(Dok.Dok_DostawaTekst))
                                {
                                    // A null or empty ord_shipment_other skips the locker check
                                    // and falls through to the tests below.
                                    if (!string.IsNullOrEmpty(order.ord_shipment_other) && order.ord_shipment_other.ToLower().Contains("paczkomaty"))
                                    {
                                        Dok.Dok_DostawaTekst = order.ord_shipment_other;
                                        Dok.Dok_Paczkomat = order.ord_shipment_method;
                                    }
                                    else if (!string.IsNullOrEmpty(order.ord_shipment_method))
                                    {
                                        Dok.Dok_DostawaTekst = order.ord_shipment_method;
                                    }
                                    else if (!string.IsNullOrEmpty(order.ord_shipment_other))
                                    {
                                        Dok.Dok_DostawaTekst = order.ord_shipment_other;
                                    }
                                    else
                                    {
                                        Dok.Dok_DostawaTekst = string.Empty;
                                    }
                                }
                                #endregion

                                // The tracking number is set only when the shop sent one,
                                // otherwise it keeps the value the `dok` was created with.
                                if (!string.IsNullOrEmpty(order.ord_package_code))
                                {
                                    Dok.Dok_NumerPrzesylki = order.ord_package_code;
                                }

                                if (!string.IsNullOrEmpty(order.ord_alle_userlogin))
                                {
                                    Dok.Allegro_nick = order.ord_alle_userlogin;
                                }

                                // F_ - fakira - inne nazwy ! W bazie się tak nazywają.
                                if (!string.IsNullOrWhiteSpace(order.ord_bill_company))
                                {
                                    // A company name on the bill wins. Otherwise the buyer's first
                                    // and last names joined by a space are used, e.g. "Anna
                                    // Nowak". Addresses below reuse this value for `Nazwa`.
                                    Dok.F_Nazwa = order.ord_bill_company;
                                }
                                else
                                {
                                    Dok.F_Nazwa = String.Format("{0} {1}", order.ord_firstname, order.ord_lastname);
                                }

                                Dok.F_NIP = !String.IsNullOrEmpty(order.ord_bill_vat) ? order.ord_bill_vat : String.Empty; // NIP - BillNr
                                Dok.F_Mail = order.ord_email;
                                Dok.F_Id = 0; // Id
                                Dok.F_REGON = String.Empty;
                                Dok.F_Telefon = String.IsNullOrEmpty(order.ord_phone) ? String.Empty : order.ord_phone;
                                Dok.F_Faks = String.Empty;
                                Dok.F_Zrodlo = "0";
                                Dok.F_KluczObcy = "0";
                                Dok.F_Modyfikacja = String.Empty;
                                Dok.F_Dodanie = String.Empty;

                                Dok.Uwaga = String.IsNullOrEmpty(order.ord_note) ? String.Empty : order.ord_note;
                                Dok.KGO = String.Empty;
                                // Paid orders record the full `Suma` as paid. For example, a
                                // 135.50 order with `ord_paid` = 1 gets 135.50, and any other
                                // value of `ord_paid` gives 0.
                                Dok.Dok_Zaplacono = order.ord_paid == 1 ? Dok.Suma : 0;

                                Dok.User = !String.IsNullOrWhiteSpace(order.ord_user_id) ? int.Parse(order.ord_user_id) : 0;

                                Dok.Uzytkownik.Imie = order.ord_firstname;
                                Dok.Uzytkownik.Nazwisko = order.ord_lastname;
                                Dok.Uzytkownik.User = order.ord_email;
                                #endregion

                                #region ADRES
                                // Three addresses are always added, typed "1", "2" and "3". When
                                // both billing city and street exist, types 1 and 2 use the
                                // billing fields and type 3 the delivery fields. Otherwise all
                                // three are built from the delivery fields.
                                if (!string.IsNullOrWhiteSpace(order.ord_bill_city) && !string.IsNullOrWhiteSpace(order.ord_bill_street))
                                {
                                    Adres = new adres(); // Firma
                                    Adres.Typ = "1";
                                    Adres.Id = (long)order.ord_id;
                                    Adres.Dokument = (order.ord_id).ToString();
                                    Adres.Ulica = order.ord_bill_street;
                                    Adres.Kod = order.ord_bill_code;
                                    Adres.Miasto = order.ord_bill_city;
                                    Adres.NIP = order.ord_bill_vat;
                                    Adres.Imie = order.ord_firstname;
                                    Adres.Nazwisko = order.ord_lastname;
                                    Adres.Nazwa = Dok.F_Nazwa;
                                    Adres.Telefon = order.ord_phone;
                                    Adres.Numer = String.Empty;
                                    Adres.Lokal = String.Empty;
                                    Adres.Kraj = order.ord_bill_country;
                                    Dok.Adresy.Add(Adres);

                                    // Type 2 repeats the billing data of type 1 field for field.
                                    Adres = new adres()     //Bill
                                    {
                                        Typ = "2",
                                        Id = (long)order.ord_id,
                                        Dokument = (order.ord_id).ToString(),
                                        Ulica = order.ord_bill_street,
                                        Kod = order.ord_bill_code,
                                        Miasto = order.ord_bill_city,
                                        NIP = order.ord_bill_vat,
                                        Imie = order.ord_firstname,
                                        Nazwisko = order.ord_lastname,
                                        Nazwa = Dok.F_Nazwa,
                                        Telefon = order.ord_phone,
                                        Numer = String.Empty,
                                        Lokal = String.Empty,
                                        Kraj = order.ord_bill_country
                                    };
                                    Dok.Adresy.Add(Adres);

                                    // The delivery address uses `ord_company`, or else the buyer's
                                    // name, for `Nazwa`. Its `DeliveryPoint` is the locker code
                                    // when one was found above, otherwise the pickup point, which
                                    // this code leaves empty.
                                    Adres = new adres()
                                    {
                                        Typ = "3",
                                        Ulica = order.ord_street,
                                        Kod = order.ord_code,
                                        Imie = order.ord_firstname,
                                        Nazwisko = order.ord_lastname,
                                        Miasto = order.ord_city,
                                        Nazwa = !String.IsNullOrEmpty(order.ord_company) ? order.ord_company : String.Format("{0} {1}", order.ord_firstname, order.ord_lastname),
                                        Telefon = order.ord_phone,
                                        Kraj = order.ord_country,
                                        Numer = String.Empty,
                                        Lokal = String.Empty,
                                        DeliveryPoint = String.IsNullOrEmpty(Dok.Dok_Paczkomat) ? Dok.Dok_PunktOdbioru : Dok.Dok_Paczkomat
                                    };

                                    Dok.Adresy.Add(Adres); // Delivery            
                                }
                                //jeżeli ord_bill nie zawiera granych, które są wymagane do wypełnia adresu do faktury
                                else
                                {
                                    // Without full billing data, each of the three addresses takes
                                    // street, postcode, city and country from the delivery fields
                                    // but keeps the bill VAT number and `F_Nazwa`.
                                    Adres = new adres()
                                    {
                                        Typ = "1",
                                        Id = (long)order.ord_id,
                                        Imie = order.ord_firstname,
                                        Nazwisko = order.ord_lastname,
                                        Dokument = (order.ord_id).ToString(),
                                        Ulica = order.ord_street,
                                        Kod = order.ord_code,
                                        Miasto = order.ord_city,
                                        NIP = order.ord_bill_vat,
                                        Kraj = order.ord_country,
                                        Nazwa = Dok.F_Nazwa,
                                        Telefon = order.ord_phone,
                                        Numer = String.Empty,
                                        Lokal = String.Empty,
                                        DeliveryPoint = String.IsNullOrEmpty(Dok.Dok_Paczkomat) ? Dok.Dok_PunktOdbioru : Dok.Dok_Paczkomat
                                    };
                                    Dok.Adresy.Add(Adres);

                                    Adres = new adres()
                                    {
                                        Typ = "2",
                                        Id = (long)order.ord_id,
                                        Imie = order.ord_firstname,
                                        Nazwisko = order.ord_lastname,
                                        Dokument = (order.ord_id).ToString(),
                                        Ulica = order.ord_street,
                                        Kod = order.ord_code,
                                        Miasto = order.ord_city,
                                        NIP = order.ord_bill_vat,
                                        Kraj = order.ord_country,
                                        Nazwa = Dok.F_Nazwa,
                                        Telefon = order.ord_phone,
                                        Numer = String.Empty,
                                        Lokal = String.Empty,
                                        DeliveryPoint = String.IsNullOrEmpty(Dok.Dok_Paczkomat) ? Dok.Dok_PunktOdbioru : Dok.Dok_Paczkomat
                                    };
                                    Dok.Adresy.Add(Adres);

                                    Adres = new adres()
                                    {
                                        Typ = "3",
                                        Id = (long)order.ord_id,
                                        Imie = order.ord_firstname,
                                        Nazwisko = order.ord_lastname,
                                        Dokument = (order.ord_id).ToString(),
                                        Ulica = order.ord_street,
                                        Kod = order.ord_code,
                                        Miasto = order.ord_city,
                                        NIP = order.ord_bill_vat,
                                        Kraj = order.ord_country,
                                        Nazwa = Dok.F_Nazwa,
                                        Telefon = order.ord_phone,
                                        Numer = String.Empty,
                                        Lokal = String.Empty,
                                        DeliveryPoint = String.IsNullOrEmpty(Dok.Dok_Paczkomat) ? Dok.Dok_PunktOdbioru : Dok.Dok_Paczkomat
                                    };
                                    Dok.Adresy.Add(Adres);
                                }

                                #endregion

                                #region LINIA        
                                // Each product with a positive gross price becomes one `dok_line`.
                                // A fresh line is created per product, so values from an earlier
                                // product never carry over.
                                foreach (OrderDefinition.SkyShopAPIItemProducts product in order.products)
                                {
                                    if (product.op_price <= 0)  //jezeli cena tego produktu będzie równa 0, produkt nie jest dodawany do zamówienia.                                   
                                        continue;

                                    int productID = 0;
                                    Line = new dok_line();
                                    // A non-numeric or missing `op_prod_id` leaves `productID` at
                                    // 0. That selects the symbol lookup below and is stored as
                                    // both `Id` and `Produkt` of the line.
                                    int.TryParse(product.op_prod_id, out productID);

                                    // Purchase data is fetched only when `GetPurchasePrice` is on.
                                    // It costs one extra API request per priced line, by id when
                                    // known, otherwise by symbol.
                                    if (Wejscie.Zam.GetPurchasePrice && productID > 0)
                                    {
                                        var prod = getProduct(productID);
                                        if (prod != null)
                                        {

                                            decimal tax = prod.prod_tax_value ?? 0;
                                            // The shop's purchase price is treated as gross and
                                            // converted to net at the product's tax rate, rounded
                                            // to 2 places. For example, 123.00 at 23 gives 123 /
                                            // 1.23 = 100.00, and a missing rate divides by 1.
                                            decimal buy_price = Math.Round(prod.prod_buy_price / (1 + (tax / 100)), 2);
                                            Line.CenaZakupu = buy_price;
                                            Line.Dystrybutor = prod.prod_sales;
                                            Line.SymbolDystrybutor = prod.prod_symbol_int;
                                        }
                                    }
                                    else if (Wejscie.Zam.GetPurchasePrice && productID == 0 && !string.IsNullOrWhiteSpace(product.op_symbol))   //przypadek kiedy produkt nik nie ma atrybutu id z sklepu więc pobranie z symbolu
                                    {
                                        // Used when the line has no numeric shop id but does have
                                        // a symbol. A product that is not found leaves purchase
                                        // price, distributor and distributor symbol unset.
                                        var prod = getProduct(product.op_symbol);
                                        if (prod != null)
                                        {
                                            decimal tax = prod.prod_tax_value ?? 0;
                                            decimal buy_price = Math.Round(prod.prod_buy_price / (1 + (tax / 100)), 2);
                                            Line.CenaZakupu = buy_price;
                                            Line.Dystrybutor = prod.prod_sales;
                                            Line.SymbolDystrybutor = prod.prod_symbol_int;
                                        }
                                    }

                                    // Names and description both take the Polish product name, and
                                    // the barcode becomes empty text when missing.
                                    Line.Id = productID;
                                    Line.Dokument = (long)product.op_order_id;
                                    Line.Produkt = productID;
                                    Line.Nazwa = product.op_prod_name_pl;
                                    Line.Opis = product.op_prod_name_pl;
                                    Line.Symbol = product.op_symbol;
                                    Line.EAN = String.IsNullOrEmpty(product.op_prod_barcode) ? String.Empty : product.op_prod_barcode;
                                    Line.CenaNetto = product.op_price_net.HasValue ? product.op_price_net.Value : 0;
                                    Line.CenaBrutto = product.op_price;
                                    Line.Ilosc = product.op_amount;
                                    // The line value is gross price times quantity. For example,
                                    // 24.60 × 3 gives 73.80. The net price is stored separately
                                    // and is not used here.
                                    Line.Wartosc = Line.CenaBrutto * Line.Ilosc;
                                    Line.Vat = 0;

                                    // `VatS` keeps the shop's text as given, while `VatW` is the
                                    // fraction. For example, "8" gives 0.08 and "23,5" becomes
                                    // "23.5" and gives 0.235. If parsing fails, `TryParse` leaves
                                    // `vat` at 0, so `VatW` is 0 while `VatS` still shows the
                                    // original text.
                                    if (!string.IsNullOrWhiteSpace(product.op_prod_tax))
                                    {
                                        decimal vat = 0;
                                        decimal.TryParse(product.op_prod_tax.Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out vat);
                                        Line.VatS = product.op_prod_tax.ToString();
                                        Line.VatW = vat / 100;
                                    }
                                    else
                                    {
                                        // With no tax text from the shop, the line gets 23% and a
                                        // warning naming the product and order.
                                        Line.VatS = "23";
                                        Line.VatW = 0.23m;
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ShopId = this.Wejscie.IdUstawienia,
                                            StackTrace = String.Empty,
                                            Type = EventType.Wrn,
                                            ErrMsg = String.Format("Produkt o id: {0} w zamówieniu {1} nie ma informacji o stawce podatkowej. Została ustawiona domyślna 23%! Prosimy o weryfikację!", product.op_prod_id, product.op_order_id)
                                        });        //pokazanie informacji o braku stawki podatkowej dla produktu w zamówieniu
                                    }

                                    // Each line is recorded as pieces ("szt.") with no discount.
                                    Line.JM = 0;
                                    Line.Jms = "szt.";
                                    Line.Rabat = "0";

                                    //atrybuty / cechy
                                    List<string> opcje = product.op_options.Split(',').ToList<string>();
                                    // `op_options` is split on commas into attribute value ids
                                    // that are resolved against `attributes`. Entries that are
                                    // blank or non-numeric are ignored.
                                    if (opcje.Count > 0)
                                    {
                                        Cecha = new dok_cecha();
                                        foreach (var item in opcje)
                                        {
                                            int idAtrybutu = 0;
                                            // Only entries that parse as integers are looked up.
                                            // For example, "12, x,34" resolves "12" and skips "
                                            // x"; " 34" still parses because integer parsing
                                            // accepts surrounding spaces.
                                            if (!string.IsNullOrWhiteSpace(item) && int.TryParse(item, out idAtrybutu))
                                            {
                                                try
                                                {
                                                    // `Single` throws when the id is missing from
                                                    // `attributes` or appears more than once. The catch
                                                    // turns that into a warning, and the loop moves on
                                                    // to the next option.
                                                    Attribites atrybuty = attributes.Where(a => a.Id == idAtrybutu).Single();
                                                    if (!string.IsNullOrWhiteSpace(atrybuty.Nazwa) && !string.IsNullOrWhiteSpace(atrybuty.Wartosc))
                                                    {
                                                        // The entry equal to the first text in the list
                                                        // fills the first name and value pair, and every
                                                        // other entry fills the second pair. For "12,34,56"
                                                        // the pairs take 12 then 34, and 56 then overwrites
                                                        // the 34 in the second pair.
                                                        if (item == opcje.First())
                                                        {
                                                            Cecha.Nazwa = atrybuty.Nazwa;
                                                            Cecha.Wartosc = atrybuty.Wartosc;
                                                        }
                                                        else
                                                        {
                                                            Cecha.Nazwa2 = atrybuty.Nazwa;
                                                            Cecha.Wartosc2 = atrybuty.Wartosc;
                                                        }
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    string opis = String.Format("Próba znalezienia informacji o atrybucie (o id {2}) dla produktu: {0} w zamówieniu numer: {1} zakończyła się niepowodzeniem. Zamówienie znajduje się na liście, jednakże informacje o atrybutach nie będą pełne!", Line.Symbol, Line.Dokument, idAtrybutu);
                                                    evLog.Add(new EventLogHelper()
                                                    {
                                                        ShopId = this.Wejscie.IdUstawienia,
                                                        StackTrace = String.Empty,
                                                        Type = EventType.Wrn,
                                                        ErrMsg = opis
                                                    });
                                                }
                                            }
                                        }
                                        // The feature is attached only when the first pair was
                                        // filled. If the first option could not be resolved, a
                                        // filled second pair is dropped with it.
                                        if (!string.IsNullOrWhiteSpace(Cecha.Nazwa) && !string.IsNullOrWhiteSpace(Cecha.Wartosc))
                                        {
                                            Line.Cechy.Add(Cecha);
                                        }
                                    }

                                    Dok.Linie.Add(Line);
                                }
                                #endregion

                                #region Second Line (Shipment)
                                // A shipping line is added only for a shipping price above zero. A
                                // null price compares as false, so no line is added for it.
                                if (order.ord_ship_price > 0)
                                {
                                    Line = new dok_line();
                                    Line.Id = 0;
                                    Line.Dokument = (long)order.ord_id;
                                    Line.Produkt = 0;
                                    Line.Opis = Dok.Dok_DostawaTekst;
                                    Line.Nazwa = "Koszty dostawy";
                                    Line.Symbol = "Koszty Dostawy";
                                    Line.CenaNetto = order.ord_ship_price_net.HasValue ? order.ord_ship_price_net.Value : 0;
                                    Line.CenaBrutto = order.ord_ship_price.HasValue ? order.ord_ship_price.Value : 0;
                                    Line.CenaZakupu = 0;
                                    Line.Ilosc = 1;
                                    // The value of the shipping line is its net price, and the
                                    // quantity is 1.
                                    Line.Wartosc = order.ord_ship_price_net.HasValue ? order.ord_ship_price_net.Value : 0;
                                    Line.Vat = 0;
                                    // Blank shipping tax text defaults to "23". A value that fails
                                    // to parse sets `vatShipment` to 0, because `TryParse` always
                                    // writes its out argument, so `VatW` becomes 0 in that case.
                                    Line.VatS = string.IsNullOrWhiteSpace(order.ord_ship_tax) ? "23" : order.ord_ship_tax;
                                    decimal vatShipment = 23;
                                    decimal.TryParse(Line.VatS.Replace(",", "."), NumberStyles.Any, CultureInfo.InvariantCulture, out vatShipment);
                                    Line.VatW = (vatShipment / 100);
                                    Line.JM = 0;
                                    Line.Jms = "szt.";
                                    Dok.Linie.Add(Line);
                                }

                                // The document is added only after every section has succeeded. An
                                // exception anywhere above skips this line, so a failed order
                                // never appears half-built.
                                this.Wyjscie.ListaZam.Dokumenty.Add(Dok);
                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing order is logged with its shop id and the exception message
                            // and left out. The remaining orders on the page are still processed,
                            // and the page still counts toward `count`.
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = String.Format("Błąd przy przetwarzaniu zamówienia: {0}. Opis: {1}. Zamówienie wykluczone z importu.", order.ord_id, ex.Message),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    StackTrace = ex.StackTrace,
                                    Type = EventType.Err
                                });

                                continue;
                            }
                        }
                    }
                } while (count > 0);

                // Reached when a page parsed to zero orders. The usual end of paging is the early
                // return when a code-200 page carries no items.
                return true;
            }
            catch (Exception ex)
            {
                // Catches failures in setup, the lookup loads and page requests or parsing. The
                // error is logged with its stack trace and the method reports false. Orders
                // already added stay in the output list.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd przy pobieraniu zamówien. Opis błędu: {ex.Message}",
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Err
                });

                return false;
            }
        }

        /// <summary>
        /// Deserializes a `getOrders` page into order items. It has no catch, so XML errors or a
        /// missing `item` array reach the caller.
        /// </summary>
        private List<OrderDefinition.SkyShopAPIItem> ParseOrders(string _orders)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(OrderDefinition.SkyShopAPI));

            using (StringReader stringReader = new StringReader(_orders))
            {
                OrderDefinition.SkyShopAPI res = (OrderDefinition.SkyShopAPI)serializer.Deserialize(stringReader);
                return res.item.ToList<OrderDefinition.SkyShopAPIItem>();
            }
        }

        /// <summary>
        /// Deserializes a `getPayments` response. The parameter name aside, it reads payment items,
        /// and failures propagate to the caller.
        /// </summary>
        private List<PaymentsDefinition.SkyShopAPIItem> ParsePayments(string _orders)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(PaymentsDefinition.SkyShopAPI));

            using (StringReader stringReader = new StringReader(_orders))
            {
                PaymentsDefinition.SkyShopAPI res = (PaymentsDefinition.SkyShopAPI)serializer.Deserialize(stringReader);
                return res.item.ToList<PaymentsDefinition.SkyShopAPIItem>();
            }
        }

        /// <summary>
        /// Deserializes a `getShipments` response, and failures propagate to the caller.
        /// </summary>
        private List<ShipmentsDefinition.SkyShopAPIItem> ParseShipments(string _orders)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ShipmentsDefinition.SkyShopAPI));

            using (StringReader stringReader = new StringReader(_orders))
            {
                ShipmentsDefinition.SkyShopAPI res = (ShipmentsDefinition.SkyShopAPI)serializer.Deserialize(stringReader);
                return res.item.ToList<ShipmentsDefinition.SkyShopAPIItem>();
            }
        }


        /// <summary>
        /// Pairs each option value from `vars` with its option name from `options`, preferring
        /// Polish text and falling back to the original text. Only pairs where both texts are
        /// non-blank are kept. The method never returns null. An exception, such as from `Single`
        /// when a value's option id has no single matching option, stops the loop and returns the
        /// pairs gathered so far.
        /// </summary>
        public static List<global::ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.Attribites> ParseAttributes(string _attributes)
        {
            List<Attribites> attributesList = new List<Attribites>();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPI));

                using (StringReader stringReader = new StringReader(_attributes))
                {
                    ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPI res = (ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPI)serializer.Deserialize(stringReader);



                    // The option names are materialized once so each value can look up its name by
                    // `op_id` without re-reading the response.
                    List<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIOptions> optionsNames = res.options.ToList<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIOptions>();
                    foreach (ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIVars attributeVar in res.vars.ToList<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIVars>())
                    {
                        Attribites ats = new Attribites();
                        ats.Id = attributeVar.ov_id;
                        ats.NazwaId = attributeVar.ov_op_id;
                        // `Single` requires exactly one option with that id. For example,
                        // `ov_op_id` 5 with no option 5 throws and ends parsing at this value.
                        ats.Nazwa = optionsNames.Where(opcja => opcja.op_id == attributeVar.ov_op_id).Select(opcja => !String.IsNullOrWhiteSpace(opcja.op_name_pl) ? opcja.op_name_pl : opcja.op_name_orig).Single();
                        ats.Wartosc = !string.IsNullOrWhiteSpace(attributeVar.ov_name_pl) ? attributeVar.ov_name_pl : attributeVar.ov_name_orig;      //jezeli w sklepie w bazie atrybutu nie ma wpisanej nazwy polskiej to wyswietla nazwe orginalną "wpisaną przez odwiedzającego"

                        if (!string.IsNullOrWhiteSpace(ats.Nazwa) && !string.IsNullOrWhiteSpace(ats.Wartosc))     //jeżeli oba stringi nie są puste wtedy zostanie dopisay atrybut do listy
                        {
                            attributesList.Add(ats);
                        }
                    }
                }
            }

            catch (Exception)
            { }


            // This list may be empty or hold only the values read before a failure.
            return attributesList;
        }


        /// <summary>
        /// Works like the one-argument overload but keeps only options whose `op_type` is "info". A
        /// value belonging to any other option type finds no name, so `Single` throws and the list
        /// gathered up to that value is returned.
        /// </summary>
        public static List<global::ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.Attribites> ParseAttributes(string _attributes, bool onlyInformationType)
        {
            List<Attribites> attributesList = new List<Attribites>();

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPI));

                using (StringReader stringReader = new StringReader(_attributes))
                {
                    ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPI res = (ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPI)serializer.Deserialize(stringReader);

                    // The filter narrows the name list, while the loop still walks every value in
                    // `vars`.
                    List<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIOptions> options = res.options.Where(x => x.op_type == "info").ToList<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIOptions>();
                    foreach (ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIVars attributeVar in res.vars.ToList<ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition.SkyShopAPIVars>())
                    {
                        Attribites ats = new Attribites();
                        ats.Id = attributeVar.ov_id;
                        ats.NazwaId = attributeVar.ov_op_id;
                        ats.Nazwa = options.Where(opcja => opcja.op_id == attributeVar.ov_op_id).Select(opcja => !String.IsNullOrWhiteSpace(opcja.op_name_pl) ? opcja.op_name_pl : opcja.op_name_orig).Single();
                        ats.Wartosc = !string.IsNullOrWhiteSpace(attributeVar.ov_name_pl) ? attributeVar.ov_name_pl : attributeVar.ov_name_orig;      //jezeli w sklepie w bazie atrybutu nie ma wpisanej nazwy polskiej to wyswietla nazwe orginalną "wpisaną przez odwiedzającego"

                        if (!string.IsNullOrWhiteSpace(ats.Nazwa) && !string.IsNullOrWhiteSpace(ats.Wartosc))     //jeżeli oba stringi nie są puste wtedy zostanie dopisay atrybut do listy
                        {
                            attributesList.Add(ats);
                        }
                    }
                }
            }

            catch (Exception)
            { }


            return attributesList;
        }

        public bool Remove(string doUsuniecia)
        {
            throw new NotSupportedException("Metoda nie jest zaimplementowana.");
        }


        /// <summary>
        /// Delegates to `CheckOrderImplementation` with the current and ERP order lists. The
        /// overload is chosen by whether an explicit `id` was supplied.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // A non-null `id` is unwrapped and passed on. Without one, the overload that takes
            // only number, flag and prefix is used, as in `Pobierz`.
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            }
            else
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
            }
        }
    }
}
