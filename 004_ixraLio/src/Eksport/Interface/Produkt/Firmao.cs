/*
 * Pushes ERP products into a Firmao account through its REST API, with every request sent by
 * Eksport.Shops.Firmao.DoRequest. Dokladna and SetAtrybut send a full product record, SetAtrybut
 * sending it as a named variant. Both first resolve the producer to a customer id with
 * GetProducer, creating the producer if it is absent, and find the product id with GetSKU; they
 * then update with PUT or create with POST. Szybka updates only stock and sales prices for each
 * package item whose shop id is stored or can be found by code. Each successful send adds a
 * ProduktOutPut to Wyjscie.Produkty, and failures go into evLog instead of propagating.
 */
using bralaVik.CurrentHelpers;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Firmao.Products;
using ixraLio.ERP;
using bralaVik.Helpers.New;
using ixraLio.objekty.Allegro;
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using Definitions = ixraLio.Eksport.Shops.Definitions;

namespace ixraLio.Eksport.Interface.Produkt
{
    class Firmao : IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        public Firmao()
        {
            this.Wejscie = new input() { };
            this.Wyjscie = new output() { };
            this.evLog = new List<EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }
        /// <summary>
        /// Returns an empty list, so this shop reports no other SKUs.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            var lst = new List<ShopStatus>();
            return lst;
        }
        /// <summary>
        /// Resolves a producer name to a Firmao customer id. The search asks for labels containing
        /// the name, but only an exact label match among the first 25 results counts, so "Acme"
        /// does not match "Acme Ltd". With no match, a new customer of type PRODUCER is posted and
        /// its id is read from the first changelog entry. The result stays 0 if that post returns
        /// null.
        /// </summary>
        public int GetProducer(string nazwa)
        {
            var retVal = 0;
            var ret = Eksport.Shops.Firmao.DoRequest<Definitions.Firmao.Producers.Search>("customers?start=0&limit=25&dataFormat=MEDIUM&label(contains)=" + HttpUtility.UrlEncode(nazwa), SendHelperREST.TypeREST.GET);
            if (ret != null)
            {
                var isExists = ret.data.Where(a => a.label == nazwa).FirstOrDefault();
                if (isExists != null)
                    retVal = isExists.id;
            }

            // Zero here means the search returned null or had no exact label match.
            if (retVal == 0)
            {
                // Customer group id 1 and sale price group "A" are fixed values sent with every
                // new producer.
                var a = new Definitions.Firmao.Producers.Producent()
                {
                    customerGroups = new Definitions.Firmao.Producers.Customergroup[] { new Definitions.Firmao.Producers.Customergroup() { id = 1, name = "Administrator" } },
                    name = nazwa,
                    label = nazwa,
                    customerType = "PRODUCER",
                    naturalPerson = false,
                    ownership = "PRIVATE",
                    salePriceGroup = "A"
                };
                var body = a;
                var addVal = Eksport.Shops.Firmao.DoRequest<Definitions.Firmao.Producers.Response>("customers", SendHelperREST.TypeREST.POST, body);
                if (addVal != null)
                    retVal = addVal.changelog.FirstOrDefault().objectId;
            }
            return retVal;
        }

        /// <summary>
        /// Looks up a product id by exact product code. It returns 0 when the search returns null
        /// or none of the first 25 results has that code.
        /// </summary>
        int GetSKU(string SKU, int? producer = 0)
        {
            var retVal = 0;
            var ret = Eksport.Shops.Firmao.DoRequest<Eksport.Shops.Definitions.Firmao.Products.Search>("products?start=0&limit=25&dataFormat=MEDIUM&productCode(eq)=" + HttpUtility.UrlEncode(SKU), SendHelperREST.TypeREST.GET);
            if (ret != null)
            {
                var isExists = ret.data.Where(a => a.productCode == SKU).FirstOrDefault();
                if (isExists != null)
                    retVal = isExists.id;
            }
            return retVal;
        }

        /// <summary>
        /// Sends the full product in Wejscie.Produkt, updating the Firmao product with the same
        /// part number or creating one. Returns true only when the API gave a response; exceptions
        /// are logged to evLog as Wyjatek and yield false.
        /// </summary>
        public bool Dokladna()
        {
            bool retVal = false;
            var isPromo = false;

            try
            {
                // Credentials are set before authorization is forced with the shop URL and
                // settings id, and both happen before any request in this method.
                Eksport.Shops.Firmao.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                Eksport.Shops.Firmao.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // The producer is resolved, and possibly created, before the product so its id can
                // go into the request.
                var idProducer = GetProducer(Wejscie.Produkt.Opis.p_Producent);
                var id = GetSKU(Wejscie.Produkt.Wlasciwosci.p_PN, idProducer);

                // VAT text such as "8,00" becomes 8 once ",00" is stripped. Any other form, for
                // example "5,50", fails to parse and falls back to 23, because TryParse leaves 0
                // on failure.
                var VAT = 23;
                if (!int.TryParse(Wejscie.Produkt.Cena.p_VAT.Replace(",00", ""), out VAT))
                    VAT = 23;

                // Disallowed tags are removed before the HTML is parsed into plain text.
                var oOpis = NowyOpis.UsunNiedopuszczalneTagi(Wejscie.Produkt.Opis.p_Opis);

                // The description is sent as plain text. Every non-blank text node is joined line
                // by line, skipping text inside elements whose id contains "action2osCommerce".
                HtmlDocument doc = new HtmlDocument();
                doc.LoadHtml(oOpis);
                HtmlNodeCollection DocC = doc.DocumentNode.SelectNodes("//text()[normalize-space()][not(ancestor::*[contains(@id,'action2osCommerce')])]");

                StringBuilder sb = new StringBuilder();
                // SelectNodes returns null when the HTML has no such text, which leaves the
                // description empty.
                if (DocC != null)
                    foreach (HtmlNode d in DocC)
                        if (!d.Id.Contains("action2osCommerce"))
                            sb.AppendLine(String.Format("{0}", d.InnerText + Environment.NewLine));
                var description = sb.ToString();

                // Purchase and sales blocks share the same currency, unit and VAT, and both
                // margins are sent as 0. Stock is the quantity cast to int, which truncates 4.7 to
                // 4.
                var request = new Definitions.Firmao.Products.Product()
                {
                    name = Wejscie.Produkt.Opis.p_Nazwa,
                    currentStoreState = (int)Wejscie.Produkt.Stan.Ilosc,
                    PurchaseCurrency = Wejscie.Produkt.Cena.p_Waluta,
                    PurchaseGrossPrice = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu,
                    PurchaseMargin = 0,
                    PurchaseNetPrice = Wejscie.Produkt.Cena.Netto.p_CenaZakupu,
                    PurchaseUnit = Wejscie.Produkt.Opis.p_JM,
                    PurchaseVat = VAT,
                    producer = idProducer,
                    product = true,
                    productCode = Wejscie.Produkt.Wlasciwosci.p_PN,
                    saleable = true,
                    SalesCurrency = Wejscie.Produkt.Cena.p_Waluta,
                    SalesGrossPrice = Wejscie.Produkt.Cena.Brutto.p_Cena,
                    SalesMargin = 0,
                    SalesNetPrice = Wejscie.Produkt.Cena.Netto.p_Cena,
                    SalesUnit = Wejscie.Produkt.Opis.p_JM,
                    SalesVat = VAT,
                    description = description,
                    isGroup = false
                };

                sb = null;
                Eksport.Shops.Definitions.Firmao.Producers.Response response = null;
                // A positive id from GetSKU means the product exists, so it is updated by PUT at
                // products/{id}. Otherwise it is created by POST, and its new id is taken from the
                // first changelog entry when one is returned.
                if (id > 0)
                {
                    response = Eksport.Shops.Firmao.DoRequest<Definitions.Firmao.Producers.Response>("products/" + id.ToString(), SendHelperREST.TypeREST.PUT, request);
                    request.id = id;
                }
                else
                {
                    response = Eksport.Shops.Firmao.DoRequest<Definitions.Firmao.Producers.Response>("products", SendHelperREST.TypeREST.POST, request);
                    if (response != null)
                        if (response.changelog != null)
                            id = response.changelog.FirstOrDefault().objectId;
                }

                if (response != null)
                {
                    // The output record pairs the Firmao id with the ERP product and package.
                    // IdAtrybutu 0 marks a plain product, while SetAtrybut stores the variant's
                    // own id there.
                    ProduktOutPut ot = new ProduktOutPut()
                    {
                        Paczka = Wejscie.Opcje.PaczkaSK,
                        Sklep = Wejscie.IdUstawienia,
                        IdSklepu = id,
                        Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                        Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                        DBName = Wejscie.DBName,
                        Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                        Data = DateTime.Now,
                        Status = true,
                        Cena = isPromo ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena,
                        Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                        IdAtrybutu = 0,
                        Ilosc = Wejscie.Produkt.Stan.Ilosc,
                        Produkt = Wejscie.Produkt.Wlasciwosci.Produkt
                    };
                    Wyjscie.Produkty.Add(ot);
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception er)
            {
                retVal = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = er.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    StackTrace = er.StackTrace,
                    Type = EventType.Wyjatek
                });
            }

            return retVal;
        }

        /// <summary>
        /// Quick update for every item in the package, one item at a time. A failed or unknown item
        /// is logged as Bład and the loop moves on to the next. The method returns true whenever
        /// the loop finishes without an exception, and false only when an exception is caught.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            var retVal = false;
            try
            {
                Eksport.Shops.Firmao.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                Eksport.Shops.Firmao.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                foreach (ERP.item a in xProdukt.Produkty)
                {
                    // The shop id comes from AtrybutId for variants and from the SklepId text for
                    // plain products. Unparsable SklepId text leaves 0.
                    var idSK = 0;
                    decimal aOld = 0;
                    if (a.CzyJestAtrybut)
                        idSK = (int)a.AtrybutId;
                    else
                        int.TryParse(a.SklepId, out idSK);

                    // With no stored id, the product is looked up by code: Symbol3 for a variant
                    // that has one, Symbol2 otherwise.
                    if (idSK == 0)
                    {
                        if (a.CzyJestAtrybut && !string.IsNullOrEmpty(a.Symbol3))
                            idSK = GetSKU(a.Symbol3, 0);
                        else
                            idSK = GetSKU(a.Symbol2, 0);
                    }

                    if (idSK > 0)
                    {
                        // The stock text is parsed to decimal, staying 0 if it does not parse, and
                        // cast to int for the request, so a parsed 12.9 is sent as 12.
                        decimal.TryParse(a.Ilosc, out aOld);
                        // Only stock and the first gross and net sales prices go into this
                        // request.
                        ProductFast request = new ProductFast()
                        {
                            currentStoreState = (int)aOld,
                            SalesGrossPrice = a.Brutto1,
                            SalesNetPrice = a.Netto1,
                        };
                        var response = Eksport.Shops.Firmao.DoRequest<Definitions.Firmao.Producers.Response>("products/" + idSK.ToString(), SendHelperREST.TypeREST.PUT, request);
                        if (response != null)
                        {
                            ProduktOutPut ot = new ProduktOutPut()
                            {
                                Paczka = Wejscie.Opcje.PaczkaSK,
                                Sklep = Wejscie.IdUstawienia,
                                IdSklepu = idSK,
                                Symbol = a.CzyJestAtrybut ? a.Symbol3 : a.Symbol2,
                                Dystrybutor = a.Dystrybutor,
                                DBName = Wejscie.DBName,
                                Nazwa = a.Nazwa,
                                Data = DateTime.Now,
                                Status = true,
                                Cena = a.Brutto1,
                                Wirtualny = a.WirtualnyId,
                                IdAtrybutu = a.CzyJestAtrybut ? idSK : 0,
                                Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? aOld : (decimal?)null,
                                Produkt = Convert.ToInt32(a.KluczObcy)
                            };

                            Wyjscie.Produkty.Add(ot);
                            retVal = true;
                        }
                        else
                        {
                            // The message carries the status code and body of the last REST call
                            // as kept by SendHelperREST.
                            evLog.Add(new EventLogHelper() { ErrMsg = "Symbolu:*" + a.Symbol2 + "*, błąd przy aktualizacji. Kod:" + SendHelperREST.LastStatusCode.ToString() + ", Opis " + SendHelperREST.LastResponseBody, ShopId = Wejscie.IdUstawienia, SKU = a.CzyJestAtrybut ? a.Symbol3 : a.Symbol2, Type = EventType.Bład });
                        }
                    }
                    else
                        evLog.Add(new EventLogHelper() { ErrMsg = "Produkt o symbolu:*" + a.Symbol2 + "* nie istnieje w bazie sklepu.", ShopId = Wejscie.IdUstawienia, SKU = a.CzyJestAtrybut ? a.Symbol3 : a.Symbol2, Type = EventType.Bład });
                }
                retVal = true;
            }
            catch (System.Exception er)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = er.Message, ShopId = Wejscie.IdUstawienia, StackTrace = er.StackTrace, Type = EventType.Wyjatek });
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Works like Dokladna but for a variant. The product code is p_PNcecha, and the attribute
        /// pairs are appended to the name and sent as WariantNazwa.
        /// </summary>
        public bool SetAtrybut()
        {
            bool retVal = false;
            var isPromo = false;

            try
            {
                Eksport.Shops.Firmao.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                Eksport.Shops.Firmao.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                var idProducer = GetProducer(Wejscie.Produkt.Opis.p_Producent);
                var id = GetSKU(Wejscie.Produkt.Wlasciwosci.p_PNcecha, idProducer);

                var VAT = 23;
                if (!int.TryParse(Wejscie.Produkt.Cena.p_VAT.Replace(",00", ""), out VAT))
                    VAT = 23;

                // With Kolor/Czerwony and Rozmiar/XL the text is "Kolor:Czerwony, Rozmiar:XL". The
                // second pair is added only when Nazwa2 is not blank after trimming.
                var atrybut = string.Format("{0}:{1}", Wejscie.Produkt.Atrybut.Nazwa.Trim(), Wejscie.Produkt.Atrybut.Wartosc.Trim());
                if (!string.IsNullOrEmpty(Wejscie.Produkt.Atrybut.Nazwa2.Trim()))
                    atrybut += string.Format(", {0}:{1}", Wejscie.Produkt.Atrybut.Nazwa2.Trim(), Wejscie.Produkt.Atrybut.Wartosc2.Trim());

                var request = new Definitions.Firmao.Products.Product()
                {
                    name = Wejscie.Produkt.Opis.p_Nazwa + atrybut,
                    currentStoreState = (int)Wejscie.Produkt.Stan.Ilosc,
                    PurchaseCurrency = Wejscie.Produkt.Cena.p_Waluta,
                    PurchaseGrossPrice = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu,
                    PurchaseMargin = 0,
                    PurchaseNetPrice = Wejscie.Produkt.Cena.Netto.p_CenaZakupu,
                    PurchaseUnit = Wejscie.Produkt.Opis.p_JM,
                    PurchaseVat = VAT,
                    producer = idProducer,
                    product = true,
                    productCode = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                    saleable = true,
                    SalesCurrency = Wejscie.Produkt.Cena.p_Waluta,
                    SalesGrossPrice = Wejscie.Produkt.Cena.Brutto.p_Cena,
                    SalesMargin = 0,
                    SalesNetPrice = Wejscie.Produkt.Cena.Netto.p_Cena,
                    SalesUnit = Wejscie.Produkt.Opis.p_JM,
                    SalesVat = VAT,
                    description = Wejscie.Produkt.Opis.p_Opis,
                    WariantNazwa = atrybut,
                    isGroup = false
                };

                Eksport.Shops.Definitions.Firmao.Producers.Response response = null;
                if (id > 0)
                {
                    response = Eksport.Shops.Firmao.DoRequest<Definitions.Firmao.Producers.Response>("products/" + id.ToString(), SendHelperREST.TypeREST.PUT, request);
                    request.id = id;
                }
                else
                {
                    response = Eksport.Shops.Firmao.DoRequest<Definitions.Firmao.Producers.Response>("products", SendHelperREST.TypeREST.POST, request);
                    id = response.changelog.FirstOrDefault().objectId;
                }

                if (response != null)
                {
                    ProduktOutPut ot = new ProduktOutPut()
                    {
                        Paczka = Wejscie.Opcje.PaczkaSK,
                        Sklep = Wejscie.IdUstawienia,
                        IdSklepu = id,
                        Symbol = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                        Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                        DBName = Wejscie.DBName,
                        Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                        Data = DateTime.Now,
                        Status = true,
                        Cena = isPromo ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena,
                        Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                        IdAtrybutu = id,
                        Ilosc = Wejscie.Produkt.Stan.Ilosc,
                        Produkt = Wejscie.Produkt.Wlasciwosci.Produkt
                    };
                    Wyjscie.Produkty.Add(ot);

                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            catch (Exception er)
            {
                retVal = false;
                // The log entry records the base part number p_PN rather than p_PNcecha.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = er.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    StackTrace = er.StackTrace,
                    Type = EventType.Wyjatek
                });
            }

            return retVal;
        }

        /// <summary>
        /// Nothing is hidden for this shop; the call reports success without any request.
        /// </summary>
        public bool Ukryj(DateTime _data)
        { return true; }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        { return new List<DictionaryShop>(); }

        /// <summary>
        /// Downloading products is not supported and throws NotSupportedException.
        /// </summary>
        public DataSet PobierzProdukty()
        { throw new NotSupportedException(); }

        /// <summary>
        /// Returns the cache as it is, without refreshing it.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        { return CacheObject; }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        { return true; }
    }
}
