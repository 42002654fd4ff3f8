/*
 * Moves product data between the ERP and an online shop reached over an HTTP API that takes and
 * returns XML. Dokladna sends the single product held in Wejscie.Produkt, Szybka sends every main
 * product of a package with its variants in one importProducts call, Ukryj sets prod_hidden on
 * stored products in groups of 200, and PobierzProdukty pages through the shop catalogue into a
 * DataSet. Each export serialises a products document, cuts the UTF-8 preamble, drops default
 * elements and posts it with the API key from Wejscie.Login; where a shop id is needed it is read
 * back by matching from_prod_id to the sent symbol. Confirmed products go to Wyjscie.Produkty,
 * while failures are appended to evLog instead of being thrown. PobierzProdukty needs
 * GetAttributes to fill the two attribute lists before any row is built.
 */
using bralaVik;
using bralaVik.Helpers.New;
using lormeVan;
using ixraLio.DataNew;
using ixraLio.ERP;
using ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductDefinition;
using ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductsAttributesDefinition;
using ixraLio.Eksport.Interface.Zamowienia.SkyShopNS.AttributesDefinition;
using ixraLio.Eksport.Interface.Zamowienia;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.DesignerServices;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductExportDefinition;
using ixraLio.Eksport.Interface.Status;
using ixraLio.ExtensionMethods;
using System.Web;
using HtmlAgilityPack;
using SkyShopS = ixraLio.Eksport.Shops.SkyShop;
using SkyShopAPIItemCats_data = ixraLio.Eksport.Interface.Produkt.SkyShopNS.ProductExportDefinition.SkyShopAPIItemCats_data;
using ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition;
using SkyShopAPI = ixraLio.Eksport.Interface.SkyShopNS.ErrorDefinition.SkyShopAPI;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Klasa do obsługi produktów w sklepie SkyShop.
    /// </summary>
    class SkyShop : IProdukt
    {
        /// <summary>
        /// The constructor creates this list empty, UpdateCache returns it as it is, and nothing in
        /// this class adds to it.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Every operation here reports problems by appending entries to this list instead of
        /// throwing, so the caller has to read it after each call to learn what failed or was
        /// skipped.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Chooses the field that szukajNazwa is matched against in PobierzProdukty; its ToString()
        /// text must be "symbol", "nazwa" or "producent", and any other value adds no search
        /// filter.
        /// </summary>
        public czegoSzukac szukajCo { get; set; }
        /// <summary>
        /// Search text for PobierzProdukty; when null or blank no filter is sent and the whole
        /// catalogue is downloaded.
        /// </summary>
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Holds what every operation reads: shop URL, API key in Login, settings id IdUstawienia,
        /// connection string and options. Szybka and Ukryj also read the currency from
        /// Produkt.Cena.p_Waluta, so Produkt must be set for them as well as for Dokladna.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Its Produkty list receives one ProduktOutPut for each product or variant that the shop
        /// confirmed.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Option values from getOptions, looked up by NazwaId (option group) and Id (value) when
        /// building attribute rows; null until GetAttributes runs.
        /// </summary>
        private List<Attribites> attributes { get; set; }
        /// <summary>
        /// Links from getProductOptions between a product id, an option group op_id and a value
        /// ov_id; null until GetAttributes runs.
        /// </summary>
        private List<SkyShopAPIList> productAttributes { get; set; }
        /// <summary>
        /// Creates input, output, log and cache objects so a caller can fill Wejscie and read
        /// results right away; the two attribute lists stay null until GetAttributes.
        /// </summary>
        public SkyShop()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// Always returns a new empty list; no extra SKUs are reported for this shop.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }

        /// <summary>
        /// Returns the same list instance held by CacheObject, so changes the caller makes to it
        /// are visible through the property.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// Returns true after one ProduktOutPut is added to Wyjscie. Returns false when the API
        /// answers with a code other than 200, when a newly added product cannot be found in the
        /// response, or when an exception escapes; the reason is then in evLog.
        /// </summary>
        public bool Dokladna()
        {
            try
            {
                SkyShopS class_SkyShop = new SkyShopS(Wejscie.ConnStrEmo);

                // The lookup decides the import type below: a positive id means update, while 0
                // (not found) and -1 (lookup threw) both lead to add.
                int ObceId = GetSKU(Wejscie.Produkt.Wlasciwosci.p_PN);

                products product = new products();
                // Header of the import document; the date uses a fixed pattern, so its text does
                // not depend on the current culture.
                product.version = 1;
                product.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                productsItem item = new productsItem();

                // prd_name carries the manufacturer, while the product name goes to prod_name_pl.
                item.prd_name = Wejscie.Produkt.Opis.p_Producent;
                item.prod_amount = Wejscie.Produkt.Stan.Ilosc;
                item.prod_buy_price = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;
                item.prod_buy_price_net = Wejscie.Produkt.Cena.Netto.p_CenaZakupu;
                item.prod_desc_pl = Wejscie.Produkt.Opis.p_Opis;
                item.prod_ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                // Inverted flag: a visible product (p_Widok true) is sent as 0, a hidden one as 1.
                item.prod_hidden = (byte)(Wejscie.Produkt.Stan.p_Widok ? 0 : 1);
                // Id and symbol are both the ERP part number; the response lookup below depends on
                // this, since it finds a new product by from_prod_id equal to p_PN.
                item.prod_id = Wejscie.Produkt.Wlasciwosci.p_PN;
                item.prod_name_pl = Wejscie.Produkt.Opis.p_Nazwa;
                item.prod_pkwiu = Wejscie.Produkt.Wlasciwosci.p_PKWIU;
                item.prod_price = Wejscie.Produkt.Cena.Brutto.p_Cena;
                item.prod_shortdesc_pl = Wejscie.Produkt.Opis.p_Skrot;
                item.prod_symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                // Weight is sent multiplied by 1000, so 0.25 goes out as 250; PobierzProdukty
                // divides by 1000 on the way back.
                item.prod_weight = Wejscie.Produkt.Wlasciwosci.p_Waga * 1000;

                // Problem z decimalem i paczką paczka wysyła mi stawkę w puntach procentoych chyba tak aktualna
                // wersja paczki jest 2024 paczka z 16.07.2024
                // dwie kreski wysyłana z pamaczki
                // Jeżeli usunę pytajnik z (float)
                Single taxPercent = 0;
                int tax = 0;
                byte taxByte = 0;

                // The VAT symbol is tried as float, then int, then byte, and the first parse that
                // succeeds decides; "23" gives 23, and text none of them accepts gives 0. The
                // float parse follows the current culture and the byte cast drops any fraction.
                if (Single.TryParse(Wejscie.Produkt.Cena.p_VATSymbol, out taxPercent))
                {
                    item.taxpercent = (byte)taxPercent;
                }
                else if (int.TryParse(Wejscie.Produkt.Cena.p_VATSymbol, out tax))
                {
                    item.taxpercent = (byte)tax;
                }
                else if (byte.TryParse(Wejscie.Produkt.Cena.p_VATSymbol, out taxByte))
                {
                    item.taxpercent = taxByte;
                }
                else
                {
                    item.taxpercent = (byte)(0);
                }

                // A promotion is sent only when promotions are allowed, the promo price is
                // non-zero and below the regular price, and an end date is given. With regular
                // price 120 and promo 99 the shop gets price 99 and old price 120; a promo of 0 or
                // 130 falls through to the SRP check.
                if (!Wejscie.Opcje.bezPromocji && Wejscie.Produkt.Cena.Brutto.p_CenaPromo < Wejscie.Produkt.Cena.Brutto.p_Cena && !string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_DataPromocji) && Wejscie.Produkt.Cena.Brutto.p_CenaPromo != 0)
                {
                    // Reads prod_price before the next line overwrites it, so the order matters.
                    // decimal.ToString follows the current culture, and the comma is swapped for a
                    // dot, turning "129,99" into "129.99".
                    item.prod_oldprice = item.prod_price.ToString().Replace(',', '.');
                    item.prod_price = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;

                    // Promotion dates are set only when a start date exists; with an end date
                    // alone the price still changes but no window is sent. A date text that fails
                    // to parse leaves DateTime.MinValue.
                    if (!String.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_DataPromocjiStart))
                    {
                        DateTime time_end = new DateTime();
                        DateTime.TryParse(Wejscie.Produkt.Wlasciwosci.p_DataPromocji, out time_end);
                        DateTime time_start = new DateTime();
                        DateTime.TryParse(Wejscie.Produkt.Wlasciwosci.p_DataPromocjiStart, out time_start);

                        item.prod_promo_end = time_end;
                        // A start that lies in the past or now is replaced by the current time,
                        // while a future start is kept as parsed.
                        if (time_start <= DateTime.Now)
                        {
                            item.prod_promo_start = DateTime.Now;
                        }
                        else
                        {
                            item.prod_promo_start = time_start;
                        }
                    }
                }
                else if (!Wejscie.Opcje.bezPromocji && Wejscie.Produkt.Cena.Brutto.p_SRP > 0m && Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena)
                {
                    // Without a usable promotion, a suggested retail price above the selling price
                    // is shown as the old price, e.g. SRP 150 over price 120 sends "150" with a
                    // dot separator.
                    item.prod_oldprice = Wejscie.Produkt.Cena.Brutto.p_SRP.ToString().Replace(',', '.');
                }
                else if (!Wejscie.Opcje.bezPromocji)
                {
                    // Otherwise the old price is sent as "0"; when bezPromocji is set none of the
                    // three branches runs and prod_oldprice keeps its default value.
                    item.prod_oldprice = "0";
                }

                List<SkyShopAPIItemCats_data> listCatData = new List<SkyShopAPIItemCats_data>();

                // Each ERP category becomes a cats_data entry holding its numeric id; with no
                // categories an empty array is sent.
                foreach (var category in Wejscie.Produkt.ProduktyWKategorii)
                {
                    listCatData.Add(new SkyShopAPIItemCats_data()
                    {
                        cat_id = (int)category.Kategoria
                    });
                }

                item.cats_data = listCatData.ToArray();

                product.item = new productsItem[] { item };

                // Serialises into a MemoryStream and decodes the bytes as UTF-8, because the XML
                // is passed to the API as the text of a request parameter.
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(products));

                string sXML = "";

                XmlWriterSettings settings = new XmlWriterSettings()
                {
                    Encoding = Encoding.UTF8
                };

                using (MemoryStream xmlStream = new MemoryStream())
                {
                    using (XmlWriter xmlWriter = XmlWriter.Create(xmlStream))
                    {
                        xmlSerializer.Serialize(xmlWriter, product);
                        sXML = Encoding.UTF8.GetString(xmlStream.ToArray());
                    }
                }

                // When the writer emits a UTF-8 byte-order mark it decodes to a leading U+FEFF
                // character; cutting it makes the xml parameter start at the XML declaration.
                if (sXML.StartsWith(Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble())))
                {
                    sXML = sXML.Remove(0, Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble()).Length);
                }

                // Szybka and Ukryj do this step with an explicit chain of Replace calls that drop
                // elements whose value is 0.
                sXML = sXML.RemoveDefaults();

                List<SkyShopS.Params> ParametryParam = new List<SkyShopS.Params>();

                // prodIndex names prod_symbol as the key for the import, and the currency is
                // upper-cased, so "pln" is sent as "PLN".
                ParametryParam.Add(new SkyShopS.Params() { paramName = "xml", paramValue = sXML });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "prodIndex", paramValue = "prod_symbol" });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "prodCurrency", paramValue = Wejscie.Produkt.Cena.p_Waluta.ToUpper() });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "function", paramValue = "importProducts" });

                // The id found by GetSKU before the document was built picks update or add.
                if (ObceId > 0)
                {
                    ParametryParam.Add(new SkyShopS.Params() { paramName = "importType", paramValue = "update" });
                }
                else
                {
                    ParametryParam.Add(new SkyShopS.Params() { paramName = "importType", paramValue = "add" });
                }

                ParametryParam.Add(new SkyShopS.Params() { paramName = "APIkey", paramValue = Wejscie.Login });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "format", paramValue = "xml" });

                // Every write in this class uses the DoRequest overload that takes a parameter
                // list; the reads in PobierzProdukty and GetAttributes pass a ready URL instead.
                string response = class_SkyShop.DoRequest(Wejscie.Url, ParametryParam);

                // Only response_code 200 counts as success; any other code is logged with the API
                // message and ends the method before the output record is made.
                SkyShopAPI result = SkyShopAPI.ParseError(response);

                if (result.response_code != 200)
                {
                    if (evLog != null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas metody dokładnej. Symbol produktu:*{0}*. Opis: {1} ", Wejscie.Produkt.Wlasciwosci.p_PN, result.message),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            Type = EventType.Error
                        });
                    }
                    return false;
                }
                // A newly added product has no shop id yet, so it is taken from the import
                // response: the stats entry whose from_prod_id equals p_PN, with a blank prod_id
                // read as 0.
                if (ObceId <= 0)
                {
                    var responseProduct = ParseProductsResponse(response);

                    try
                    {
                        // ParseProductsResponse returns null on an unreadable answer; the member
                        // access then throws and the catch below handles it.
                        ObceId = (from productResponse in (responseProduct.stats.products.ToList())
                                  where productResponse.from_prod_id == Wejscie.Produkt.Wlasciwosci.p_PN
                                  select !string.IsNullOrWhiteSpace(productResponse.prod_id) ? Int32.Parse(productResponse.prod_id) : 0).FirstOrDefault();

                        // 0 means the response did not list the product; the raw response is
                        // stored in StackTrace so it can be inspected later.
                        if (ObceId == 0)
                        {

                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Wystąpił błąd podczas metody dokładnej. Symbol produktu: *{0}*. API nie zwróciło komunikatu o błędzie.", Wejscie.Produkt.Wlasciwosci.p_PN),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = response,
                                SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                Type = EventType.Error
                            });
                            return false;
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception here is logged and the method carries on, building the
                        // output record with the ObceId value held before the lookup.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Wystąpił błąd podczas metody dokładnej. Symbol produktu: *{0}*. Api zwróciło: {1}", Wejscie.Produkt.Wlasciwosci.p_PN, response),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = e.StackTrace,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            Type = EventType.Exception
                        });
                    }
                }
                else if (Wejscie.Opcje.imgUsun)
                {
                    // For an existing product with imgUsun set, all its images are deleted in the
                    // shop first; the answer of this call is not checked.
                    ParametryParam = new List<SkyShopS.Params>();
                    ParametryParam.Add(new SkyShopS.Params() { paramName = "function", paramValue = "deleteAllProductImages" });
                    ParametryParam.Add(new SkyShopS.Params() { paramName = "productID", paramValue = ObceId.ToString() });
                    ParametryParam.Add(new SkyShopS.Params() { paramName = "APIkey", paramValue = Wejscie.Login });
                    ParametryParam.Add(new SkyShopS.Params() { paramName = "format", paramValue = "xml" });

                    class_SkyShop.DoRequest(Wejscie.Url, ParametryParam);

                    // Removes the zdjecia_w_sklepie rows of this settings id and shop product id,
                    // so the local image records agree with the shop after the delete.
                    using (ModelERP model = new ModelERP(Wejscie.ConnStrEmo))
                    {
                        model.zdjecia_w_sklepie.RemoveRange(model.zdjecia_w_sklepie.Where(a => a.zws_IdUstawienia == Wejscie.IdUstawienia && a.zws_IdProduktu == ObceId));
                        model.SaveChanges();
                    }

                }

                // IdSklepu holds the shop id and IdAtrybutu 0 marks a main product; Cena takes the
                // net price although the shop received gross prices.
                ProduktOutPut _exportObj = new ProduktOutPut();
                _exportObj.Paczka = Wejscie.Opcje.PaczkaSK;
                _exportObj.Sklep = Wejscie.IdUstawienia;
                _exportObj.IdSklepu = ObceId;
                _exportObj.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                _exportObj.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                _exportObj.DBName = Wejscie.DBName;
                _exportObj.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                _exportObj.Data = DateTime.Now;
                _exportObj.Status = true;
                _exportObj.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                _exportObj.Wirtualny = 0;
                _exportObj.IdAtrybutu = 0;
                _exportObj.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                _exportObj.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

                // Added only on the paths that reach here, which makes Wyjscie.Produkty the list
                // of products the caller can treat as exported.
                Wyjscie.Produkty.Add(_exportObj);

                return true;
            }
            catch (Exception stackTrace)
            {
                // Any exception not handled above, including one from building the document or
                // from the request, ends the call with false after logging message and stack
                // trace.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = stackTrace.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = stackTrace.StackTrace,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.Exception
                });

                return false;
            }
        }

        /// <summary>
        /// Returns a new empty list whatever withOutProducts is.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Pozwala na pobranie produktów z sklepu. Pobierane parametry w obecnej wersji:
        /// Symbol
        /// Producent
        /// Nazwa
        /// Cena
        /// Stawka VAT
        /// Widok
        /// Opis
        /// Atrybuty (maksymalnie 2 różnego typu)
        /// Kategoria 1 - 5 (maksymalnie 5 kategorii)
        /// </summary>
        /// <returns></returns>
        public DataSet PobierzProdukty()
        {
            // Table 0 receives one row per shop product and table 1 one row per attribute
            // combination, using the columns that GetDS creates.
            DataSet ds = ProduktyPomoc.GetDS();

            try
            {
                // Loads the option names and product-option links once for all pages, because row
                // building reads both lists; an exception here leaves the DataSet empty.
                GetAttributes();

                int noOfRecs = 0;
                // start advances by 200 per request, giving positions 0, 200, 400 and so on; the
                // loop ends when a page returns no items.
                int start = 0;
                do
                {
                    // pobranie maxymalnej ilości 200
                    string p_url = Wejscie.Url + $"?function=getProducts&APIkey={HttpUtility.UrlEncode(Wejscie.Login)}&start={start}&limit=200&format=xml";
                    start += 200;

                    if (!string.IsNullOrWhiteSpace(szukajNazwa))
                    {
                        // The search becomes part of the search parameter, e.g. symbol "AB 1"
                        // gives &search=prod_symbol=AB+1; only the search text is URL-encoded, not
                        // the inner equals sign.
                        switch (szukajCo.ToString())
                        {
                            case "symbol":
                                p_url = $@"{p_url}&search=prod_symbol={HttpUtility.UrlEncode(szukajNazwa)}";
                                break;
                            case "nazwa":
                                p_url = $@"{p_url}&search=prod_name={HttpUtility.UrlEncode(szukajNazwa)}";
                                break;
                            case "producent":
                                p_url = $@"{p_url}&search=prd_name={HttpUtility.UrlEncode(szukajNazwa)}";
                                break;
                        }

                    }

                    SkyShopS SkyShop_Shop = new SkyShopS(Wejscie.ConnStrEmo);
                    // ParseProducts returns null on any parse error; Count() then throws and the
                    // outer catch ends paging while keeping the rows already added.
                    var products = ParseProducts(SkyShop_Shop.DoRequest(p_url, false, "", ""));

                    noOfRecs = products.Count();

                    foreach (var ItemRow in products)
                    {
                        try
                        {
                            // Each item is built in its own try, so a bad item is logged and
                            // skipped without stopping the page.
                            DataRow nowyWiersz = ds.Tables[0].NewRow();

                            // Obliczanie ceny Zakupu NETTO, API nie wysyła.
                            decimal vatPercent = ItemRow.prod_tax_value ?? 0;
                            // The purchase price arrives gross; dividing by 1 + rate/100 gives
                            // net, so 123.00 at 23 % becomes 100.00. A null rate counts as 0 and
                            // leaves the price unchanged; the sale price below is converted the
                            // same way.
                            decimal cenaZakupuNetto = Math.Round(ItemRow.prod_buy_price / (1 + vatPercent / 100m), 2);

                            // Wszystkie produkty są exportowane
                            nowyWiersz["Eksport"] = true;

                            //Jednostka konieczna do wysyłki dokumentu asortymentowego.
                            nowyWiersz["JM"] = "szt.";

                            // ID produktu w sklepie
                            nowyWiersz["Id"] = ItemRow.prod_id;

                            // Symbol dostawcy
                            nowyWiersz["Symbol_dostawca"] = ItemRow.prod_symbol_int;

                            // Dostawca
                            nowyWiersz["Dostawca"] = ItemRow.prod_sales;

                            // Symbol produktu
                            if (Wejscie.Opcje.SymbolToId)
                            {
                                // With SymbolToId the shop's numeric id becomes the symbol and
                                // equals the Id column; otherwise prod_symbol is used.
                                nowyWiersz["Symbol"] = ItemRow.prod_id;
                            }
                            else
                            {
                                nowyWiersz["Symbol"] = ItemRow.prod_symbol;
                            }

                            // Nazwa produktu
                            nowyWiersz["Nazwa"] = !string.IsNullOrWhiteSpace(ItemRow.prod_name_pl) ? ItemRow.prod_name_pl : ItemRow.prod_name;

                            // Producent
                            nowyWiersz["Producent"] = ItemRow.prd_name;

                            // Cena NETTO
                            nowyWiersz["Cena netto"] = Math.Round(ItemRow.prod_price / (1 + vatPercent / 100m), 2);

                            // Cena zakupu NETTO
                            nowyWiersz["Cena zakup"] = cenaZakupuNetto;

                            // Stawka VAT
                            nowyWiersz["Stawka VAT [%]"] = ItemRow.prod_tax_value;

                            // Cena HURT
                            nowyWiersz["Cena hurt"] = 0;

                            // Cena DETAL czyli od ktorej jest nasz produkt rabatowany
                            nowyWiersz["Cena promo"] = 0;

                            // Waga produktu
                            nowyWiersz["Waga"] = ItemRow.prod_weight / 1000f;

                            // Opis
                            nowyWiersz["Opis"] = ItemRow.prod_desclong_pl;

                            // Jednostka miary
                            nowyWiersz["JM"] = ItemRow.prod_unit;

                            // Only the first five categories are kept: position 0 goes to
                            // "Kategoria", positions 1 to 4 to "Kategoria2" to "Kategoria5".
                            // Categories 7, 12 and 30 give Kategoria=7, Kategoria2=12,
                            // Kategoria3=30.
                            if (ItemRow.cats_data != null)
                            {
                                foreach (var category in ItemRow.cats_data.ToList())
                                {
                                    // IndexOf returns the first equal entry's position, and the
                                    // break at position 5 stops the sixth and later categories.
                                    if (ItemRow.cats_data.ToList().IndexOf(category) > 4)
                                    {
                                        break;
                                    }

                                    string columnName = "";

                                    if (ItemRow.cats_data.ToList().First().Equals(category))
                                    {
                                        columnName = "Kategoria";
                                    }
                                    else
                                    {
                                        // Position plus one names the column, so position 1
                                        // becomes "Kategoria2".
                                        columnName = $"Kategoria{ (ItemRow.cats_data.ToList().IndexOf(category) + 1).ToString() }";
                                    }

                                    nowyWiersz.SetField(columnName, category.cat_id.ToString());
                                }
                            }

                            nowyWiersz["Ilość"] = ItemRow.prod_amount;

                            nowyWiersz["EAN"] = ItemRow.prod_ean;

                            // All option links of this product; with none, no attribute rows are
                            // written.
                            var productAttributte = productAttributes.Where(atrybut => atrybut.prod_id == ItemRow.prod_id).ToList();

                            if (productAttributte.Count > 0)
                            {
                                SkyShopAPIList wybranyAtrybut;
                                // The number of distinct option groups picks the layout: one group
                                // gives one row per value, two groups give every pairing, and
                                // three or more give no attribute rows.
                                List<int> atrybutyGrupyIds = productAttributte.Select(atrybut => atrybut.op_id).Distinct().ToList();

                                if (atrybutyGrupyIds.Count == 1)
                                {
                                    // With one group, e.g. colour red and blue, two rows are
                                    // written with Cecha2 and Wartosc2 empty.
                                    foreach (var wybranyAtrybut1 in productAttributte.Where(atrybut => atrybut.op_id == atrybutyGrupyIds.First()))
                                    {
                                        wybranyAtrybut = wybranyAtrybut1;

                                        // First() throws when a linked value is absent from the
                                        // option list; the per-item catch logs it and the product
                                        // row is not added, while attribute rows already added
                                        // stay in table 1.
                                        Attribites atrybut = attributes.Where(atybut => atybut.NazwaId == atrybutyGrupyIds.First() && atybut.Id == wybranyAtrybut.ov_id).First();

                                        DataRow nowyWiersz2 = ds.Tables[1].NewRow();

                                        // Identyczny, musi być zgodność w dwóch miejscach
                                        nowyWiersz2["Produkt"] = ItemRow.prod_id;
                                        // Nazwa atrybutu
                                        nowyWiersz2["Cecha"] = atrybut.Nazwa;
                                        // Drugie puste przy jednym atrybucie
                                        nowyWiersz2["Cecha2"] = string.Empty;
                                        // Wartość atrybutu
                                        nowyWiersz2["Wartosc"] = atrybut.Wartosc;
                                        // Puste przy jednym atrybucie
                                        nowyWiersz2["Wartosc2"] = string.Empty;
                                        // Puste bo API nie przesyła takich danych
                                        nowyWiersz2["Symbol"] = string.Empty;
                                        // EAN, quantity and Id are filled with empty or zero
                                        // because the option links carry none of them.
                                        nowyWiersz2["EAN"] = string.Empty;
                                        nowyWiersz2["Ilość"] = 0;
                                        nowyWiersz2["Id"] = 0;

                                        ds.Tables[1].Rows.Add(nowyWiersz2);
                                    }
                                }
                                else if (atrybutyGrupyIds.Count == 2)
                                {
                                    // Pairs every value of the first group with every value of the
                                    // second, so 2 colours and 3 sizes give 6 rows; First() and
                                    // Last() of the two-element id list pick the two groups.
                                    foreach (var wybranyAtrybut1 in productAttributte.Where(atrybut => atrybut.op_id == atrybutyGrupyIds.First()).Distinct())
                                    {
                                        wybranyAtrybut = wybranyAtrybut1;

                                        Attribites atrybut = attributes.Where(atybut => atybut.NazwaId == atrybutyGrupyIds.First() && atybut.Id == wybranyAtrybut.ov_id).First();

                                        foreach (var wybranyAtrybut2 in productAttributte.Where(opcja => opcja.op_id == atrybutyGrupyIds.Last()).Distinct())
                                        {
                                            Attribites atrybut2 = attributes.Where(atybut => atybut.NazwaId == atrybutyGrupyIds.Last() && atybut.Id == wybranyAtrybut2.ov_id).First();

                                            DataRow nowyWiersz2 = ds.Tables[1].NewRow();

                                            nowyWiersz2["Produkt"] = ItemRow.prod_id;
                                            nowyWiersz2["Cecha"] = atrybut.Nazwa;
                                            nowyWiersz2["Cecha2"] = atrybut2.Nazwa;
                                            nowyWiersz2["Wartosc"] = atrybut.Wartosc;
                                            nowyWiersz2["Wartosc2"] = atrybut2.Wartosc;
                                            nowyWiersz2["Symbol"] = string.Empty;
                                            nowyWiersz2["EAN"] = string.Empty;
                                            nowyWiersz2["Ilość"] = 0;
                                            nowyWiersz2["Id"] = 0;

                                            ds.Tables[1].Rows.Add(nowyWiersz2);
                                        }
                                    }
                                }
                            }

                            // The main row is added after its attribute rows, so an exception
                            // above leaves the product out of table 0.
                            ds.Tables[0].Rows.Add(nowyWiersz);
                        }
                        catch (Exception stackTrace)
                        {
                            // Per-item errors carry no SKU, only the message and stack trace.
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = stackTrace.Message,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = stackTrace.StackTrace,
                                Type = EventType.Exception
                            });
                        }
                    }

                } while (noOfRecs > 0);
            }
            catch (Exception stackTrace)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = stackTrace.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = stackTrace.StackTrace,
                    Type = EventType.Exception
                });
            }

            // Returned also after a failure, so an empty table can mean an empty catalogue or an
            // early exception; evLog tells which.
            return ds;
        }

        /// <summary>
        /// Must run before rows are built in PobierzProdukty. The getOptions answer is parsed by
        /// Zamowienia.SkyShop.ParseAttributes, and the getProductOptions answer, requested from
        /// start=0 without a limit, by parseProductAttributes.
        /// </summary>
        private void GetAttributes()
        {
            SkyShopS class_SkyShop = new SkyShopS(Wejscie.ConnStrEmo);
            string response = class_SkyShop.DoRequest(Wejscie.Url + "?function=getOptions&APIkey=" + System.Web.HttpUtility.UrlEncode(Wejscie.Login) + "&format=xml", false, "", "");

            attributes = Zamowienia.SkyShop.ParseAttributes(response);


            response = class_SkyShop.DoRequest(Wejscie.Url + $"?function=getProductOptions&APIkey={System.Web.HttpUtility.UrlEncode(Wejscie.Login)}&start=0&format=xml", false, "", "");

            productAttributes = parseProductAttributes(response);
        }

        /// <summary>
        /// Sends nothing: it only logs a notice naming the symbol and returns true, so the caller
        /// continues as if attributes were set. Szybka is where variants go to the shop.
        /// </summary>
        public bool SetAtrybut()
        {
            if (evLog != null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Dodawanie atrybutów dla produktu o symbolu {0} zostało pominięte dla metody dokładnej. Prosimy o użycie metody szybkiej w celu dodania atybutów dla produktu.", Wejscie.Produkt.Wlasciwosci.p_PN),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = EventType.Error
                });
            }
            return true;
        }

        /// <summary>
        /// Searches by prod_symbol with limit 1 and takes prod_id of the last returned item.
        /// Returns 0 when nothing is found or the answer cannot be parsed, and -1 when an exception
        /// is thrown.
        /// </summary>
        private int GetSKU(string sku)
        {
            int id = 0;
            try
            {
                List<SkyShopS.Params> ParametryParam = new List<SkyShopS.Params>();
                ParametryParam.Add(new SkyShopS.Params() { paramName = "function", paramValue = "getProducts" });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "APIkey", paramValue = Wejscie.Login });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "start", paramValue = 0.ToString() });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "limit", paramValue = 1.ToString() });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "format", paramValue = "xml" });
                ParametryParam.Add(new SkyShopS.Params() { paramName = "search", paramValue = string.Format("prod_symbol={0}", sku) });

                SkyShopS class_SkyShop = new SkyShopS(Wejscie.ConnStrEmo);
                List<SkyShopAPIItem> products = ParseProducts(class_SkyShop.DoRequest(Wejscie.Url, ParametryParam));
                // The null check covers the result ParseProducts gives for an unreadable answer.
                if (products != null && products.Count() > 0)
                {
                    foreach (SkyShopAPIItem product in products)
                    {
                        id = product.prod_id;
                    }
                }
            }
            catch
            {
                id = -1;
            }

            return id;
        }

        /// <summary>
        /// Sends every main product of the package that has a shop id in one update request, with
        /// its variants as options. Returns true once that request is made, even if the API reports
        /// an error code, and false when no product qualified or sending threw.
        /// </summary>
        public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            List<ProduktOutPut> przetworzoneProdukty = new List<ProduktOutPut>();

            List<productsItem> lista = new List<productsItem>();

            try
            {
                SkyShopS class_SkyShop = new SkyShopS(Wejscie.ConnStrEmo);

                products product = new products();
                product.version = 1;
                product.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                bool przetwarzany = false;

                // Items flagged CzyJestAtrybut are skipped here; they are picked up through their
                // parent's Symbol2 below.
                foreach (ixraLio.ERP.item _prod in xProdukt.Produkty)
                {
                    try
                    {
                        if (!_prod.CzyJestAtrybut)
                        {
                            // Convert.ToInt32 turns a null SklepId into 0 and throws on
                            // non-numeric text, which the per-product catch logs. An id of 0
                            // triggers a lookup by Symbol2.
                            int ObceId = Convert.ToInt32(_prod.SklepId);
                            if (ObceId == 0)
                            {
                                ObceId = GetSKU(_prod.Symbol2);
                            }

                            // Only products with a known shop id are sent, because the import type
                            // is always update; the rest are logged as NotExportProduct below.
                            if (ObceId > 0)
                            {
                                przetwarzany = true;

                                List<item> atrybutyProduktu = new List<item>();

                                // Sparsowanie atrybutów
                                if (_prod.CzyProduktMaAtrybuty)
                                {
                                    // Variants are the package items with a non-blank Symbol3 and
                                    // the same Symbol2 as this product.
                                    atrybutyProduktu = xProdukt.Produkty.Cast<ixraLio.ERP.item>().ToList().Where(atrybut => !String.IsNullOrWhiteSpace(atrybut.Symbol3) && atrybut.Symbol2 == _prod.Symbol2).ToList();
                                }

                                int przypisanyKod = 0;

                                // przypisanyKod is 0 when SklepId was empty, zero or not numeric,
                                // which is when the id came from GetSKU; only then is the name
                                // sent.
                                int.TryParse(_prod.SklepId, out przypisanyKod);

                                productsItem item = new productsItem();
                                item.prod_id = _prod.Symbol2;
                                item.prod_symbol = _prod.Symbol2;

                                // Opcja dla algorytmu SKY
                                if (przypisanyKod == 0)
                                {
                                    item.prod_name_pl = _prod.Nazwa;
                                }

                                // With TylkoStan the price and the whole promotion block are
                                // skipped; prod_price stays at its default and the Replace chain
                                // below removes a <prod_price>0</prod_price> element.
                                if (!Wejscie.Opcje.TylkoStan)
                                {
                                    item.prod_price = _prod.Brutto1;
                                }

                                // Quantity text is parsed as decimal under the current culture and
                                // truncated to whole units, so 5.75 becomes 5.
                                item.prod_amount = (decimal)(int)decimal.Parse(_prod.Ilosc);
                                Single taxPercent = 0;
                                int tax = 0;
                                byte taxByte = 0;

                                // Same VAT parsing as in Dokladna: the first successful parse
                                // wins, otherwise 0, and a zero taxpercent element is removed
                                // before sending.
                                if (Single.TryParse(_prod.VAT, out taxPercent))
                                {
                                    item.taxpercent = (byte)taxPercent;
                                }
                                else if (int.TryParse(_prod.VAT, out tax))
                                {
                                    item.taxpercent = (byte)tax;
                                }
                                else if (byte.TryParse(_prod.VAT, out taxByte))
                                {
                                    item.taxpercent = taxByte;
                                }
                                else
                                {
                                    item.taxpercent = (byte)(0);
                                }

                                // Only the exact text "on" makes the product visible; "On", "tak"
                                // or an empty value hide it.
                                item.prod_hidden = (byte)(_prod.Widok == "on" ? 0 : 1);

                                if (!Wejscie.Opcje.TylkoStan)
                                {
                                    // The flag may be "on" or "tak" in any case; the check
                                    // compares CenaPromo with Brutto1, and CenaPromoB becomes the
                                    // sent price.
                                    if (!Wejscie.Opcje.bezPromocji && (_prod.Promocja.ToLower() == "on" || _prod.Promocja.ToLower() == "tak") && _prod.CenaPromo > 0 && _prod.CenaPromo < _prod.Brutto1)
                                    {
                                        item.prod_oldprice = (item.prod_price).ToString().Replace(',', '.');
                                        item.prod_price = _prod.CenaPromoB;

                                        if (!String.IsNullOrWhiteSpace(_prod.DataPromocjiStart))
                                        {
                                            DateTime time_end = new DateTime();
                                            DateTime.TryParse(_prod.DataPromocji, out time_end);
                                            DateTime time_start = new DateTime();
                                            DateTime.TryParse(_prod.DataPromocjiStart, out time_start);

                                            item.prod_promo_end = time_end;
                                            // Compared with today's date, not the current time, so
                                            // any start up to today becomes today at midnight.
                                            // Kind is set to Unspecified so XmlSerializer writes
                                            // the date without a time-zone offset.
                                            if (time_start <= DateTime.Today)
                                            {
                                                item.prod_promo_start = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Unspecified);
                                            }
                                            else
                                            {
                                                item.prod_promo_start = DateTime.SpecifyKind(time_start, DateTimeKind.Unspecified);
                                            }
                                        }
                                    }
                                    else if (!Wejscie.Opcje.bezPromocji && _prod.CenaSRPBrutto > 0 && _prod.CenaSRPBrutto > _prod.Brutto1)
                                    {
                                        item.prod_oldprice = _prod.CenaSRPBrutto.ToString().Replace(',', '.');
                                    }
                                    else if (!Wejscie.Opcje.bezPromocji)
                                    {
                                        item.prod_oldprice = "0";
                                    }
                                }

                                List<productsItemOptions> atrybutList = new List<productsItemOptions>();

                                foreach (ixraLio.ERP.item atrybut in atrybutyProduktu)
                                {
                                    // Parsowanie Cech atrybutów
                                    List<productsItemOptionsOption> atrybutValue = new List<productsItemOptionsOption>();

                                    // Reads CechaNazwa/CechaWartosc, then
                                    // CechaNazwa2/CechaWartosc2 up to 5 by reflection; all ten
                                    // properties must exist and hold non-null values, or the
                                    // exception reaches the per-product catch. Only pairs with
                                    // both parts non-blank become options.
                                    for (int i = 1; i <= 5; i++)
                                    {
                                        string cechaNazwa = $@"CechaNazwa{(i > 1 ? i.ToString() : string.Empty)}";
                                        string cechaWartosc = $@"CechaWartosc{(i > 1 ? i.ToString() : string.Empty)}";

                                        System.Reflection.PropertyInfo propertyCechaNazwa = atrybut.GetType().GetProperty(cechaNazwa);
                                        System.Reflection.PropertyInfo propertyCechaWartosc = atrybut.GetType().GetProperty(cechaWartosc);

                                        string cechaNazwaValue = propertyCechaNazwa.GetValue(atrybut, null).ToString();
                                        string cechaWartoscValue = propertyCechaWartosc.GetValue(atrybut, null).ToString();

                                        if (!String.IsNullOrWhiteSpace(cechaNazwaValue) && !String.IsNullOrWhiteSpace(cechaWartoscValue))
                                        {
                                            atrybutValue.Add(new productsItemOptionsOption()
                                            {
                                                name = cechaNazwaValue,
                                                Value = cechaWartoscValue
                                            });
                                        }
                                    }

                                    // The variant amount is truncated like the parent's, and
                                    // Symbol3 identifies the variant.
                                    atrybutList.Add(new productsItemOptions()
                                    {
                                        amount = (int)decimal.Parse(atrybut.Ilosc),
                                        option = atrybutValue.ToArray(),
                                        ean = atrybut.KodKreskowy,
                                        symbol = atrybut.Symbol3
                                    });

                                    // Dodanie z stanami
                                    ProduktOutPut _exportObjAtrybut = new ProduktOutPut();
                                    _exportObjAtrybut.Paczka = Wejscie.Opcje.PaczkaSK;
                                    _exportObjAtrybut.Sklep = Wejscie.IdUstawienia;
                                    _exportObjAtrybut.IdSklepu = ObceId;
                                    _exportObjAtrybut.Symbol = atrybut.Symbol3;
                                    _exportObjAtrybut.Dystrybutor = atrybut.Dystrybutor;
                                    _exportObjAtrybut.DBName = Wejscie.DBName;
                                    _exportObjAtrybut.Nazwa = atrybut.Nazwa;
                                    _exportObjAtrybut.Data = DateTime.Now;
                                    _exportObjAtrybut.Status = true;
                                    _exportObjAtrybut.Cena = atrybut.Netto1;
                                    _exportObjAtrybut.Wirtualny = atrybut.WirtualnyId;
                                    // -99 marks a variant record until the response is matched,
                                    // and IdSklepu holds the parent's known shop id; the matching
                                    // below relies on both.
                                    _exportObjAtrybut.IdAtrybutu = -99;
                                    _exportObjAtrybut.Ilosc = Convert.ToDecimal(atrybut.Ilosc);
                                    _exportObjAtrybut.Produkt = Convert.ToInt32(atrybut.KluczObcy);

                                    przetworzoneProdukty.Add(_exportObjAtrybut);
                                }

                                // Variants go out nested in their parent item, so the whole
                                // package is one items list in a single request.
                                item.options = atrybutList.ToArray();

                                lista.Add(item);

                                // Dodanie z stanami
                                ProduktOutPut _exportObj = new ProduktOutPut();
                                _exportObj.Paczka = Wejscie.Opcje.PaczkaSK;
                                _exportObj.Sklep = Wejscie.IdUstawienia;
                                _exportObj.IdSklepu = ObceId;
                                _exportObj.Symbol = _prod.Symbol2;
                                _exportObj.Dystrybutor = _prod.Dystrybutor;
                                _exportObj.DBName = Wejscie.DBName;
                                _exportObj.Nazwa = _prod.Nazwa;
                                _exportObj.Data = DateTime.Now;
                                _exportObj.Status = true;
                                _exportObj.Cena = _prod.Netto1;
                                _exportObj.Wirtualny = _prod.WirtualnyId;
                                // 0 marks a main product; variant records were added before it in
                                // przetworzoneProdukty.
                                _exportObj.IdAtrybutu = 0;
                                _exportObj.Ilosc = Convert.ToDecimal(_prod.Ilosc);
                                _exportObj.Produkt = Convert.ToInt32(_prod.KluczObcy);

                                przetworzoneProdukty.Add(_exportObj);
                            }
                            else
                            {
                                // A product with no shop id is reported as NotExportProduct with
                                // ErpId parsed from Symbol, 0 when Symbol is not numeric.
                                int productNotExport = 0;

                                int.TryParse(_prod.Symbol, out productNotExport);

                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = "Produkt o symbolu: *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = _prod.Symbol2,
                                    Type = EventType.NotExportProduct,
                                    ErpId = productNotExport
                                });
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure in one product is logged and the loop goes on, so the rest of
                        // the package can still be sent.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas przetwarzania produktu: '{0}' {2}Błąd {1}", _prod.Symbol2, e.Message, Environment.NewLine),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = e.StackTrace,
                            SKU = _prod.Symbol2,
                            Type = EventType.Exception
                        });
                    }

                }

                // When no product got a shop id nothing is sent and the method returns false.
                if (przetwarzany)
                {
                    try
                    {

                        product.item = lista.ToArray();

                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(products));

                        string sXML = "";

                        XmlWriterSettings settings = new XmlWriterSettings()
                        {
                            Encoding = Encoding.UTF8
                        };

                        using (MemoryStream xmlStream = new MemoryStream())
                        {
                            using (XmlWriter xmlWriter = XmlWriter.Create(xmlStream))
                            {
                                xmlSerializer.Serialize(xmlWriter, product);
                                sXML = Encoding.UTF8.GetString(xmlStream.ToArray());
                            }
                        }

                        if (sXML.StartsWith(Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble())))
                        {
                            sXML = sXML.Remove(0, Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble()).Length);
                        }

                        // Drops elements serialised with value 0, so fields left unset, such as
                        // price in stock-only mode, are not sent.
                        sXML = sXML.Replace("<prod_price>0</prod_price>", "").Replace("<prod_tax_id>0</prod_tax_id>", "").Replace("<taxpercent>0</taxpercent>", "").Replace("<prod_buy_price>0</prod_buy_price>", "").Replace("<prod_buy_price_net>0</prod_buy_price_net>", "").Replace("<prod_weight>0</prod_weight>", "").Replace("<prod_views>0</prod_views>", "");

                        List<SkyShopS.Params> ParametryParam = new List<SkyShopS.Params>();

                        ParametryParam.Add(new SkyShopS.Params() { paramName = "xml", paramValue = sXML });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "prodIndex", paramValue = "prod_symbol" });
                        // The currency comes from Wejscie.Produkt, not from xProdukt, so
                        // Wejscie.Produkt must be non-null here or the catch below returns false.
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "prodCurrency", paramValue = Wejscie.Produkt.Cena.p_Waluta.ToUpper() });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "function", paramValue = "importProducts" });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "importType", paramValue = "update" });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "APIkey", paramValue = Wejscie.Login });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "format", paramValue = "xml" });

                        string response = class_SkyShop.DoRequest(Wejscie.Url, ParametryParam);

                        SkyShopAPI result = SkyShopAPI.ParseError(response);

                        // An error code is logged, but execution still reaches return true.
                        if (result.response_code != 200)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Metoda szybka. Błąd podczas aktualizacji masowej produktów: " + result.message,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                        else
                        {
                            // Posortuj odpowiedź tak aby pobrać to co wysyłamy
                            var responseProduct = ParseProductsResponse(response);

                            // Przeszukiwanie wyników wysłanych produktów 
                            foreach (ProduktOutPut outPut in przetworzoneProdukty)
                            {
                                try
                                {
                                    // Looks up each record by its Symbol: Symbol2 for a main
                                    // product, Symbol3 for a variant; a blank prod_id counts as 0.
                                    int idProduktu = (from productResponse in (responseProduct.stats.products.ToList())
                                                      where productResponse.from_prod_id == outPut.Symbol
                                                      select !string.IsNullOrWhiteSpace(productResponse.prod_id) ? Int32.Parse(productResponse.prod_id) : 0).FirstOrDefault();

                                    if (idProduktu > 0)
                                    {
                                        // Keeps the id the record was built with, so the variants
                                        // still carrying it can be found below.
                                        long obceIdRodzica = outPut.IdSklepu;
                                        outPut.IdSklepu = idProduktu;
                                        Wyjscie.Produkty.Add(outPut);

                                        // Variants are matched to a parent when their Symbol3
                                        // contains the parent symbol and they carry the parent's
                                        // stored shop id. The -99 marker is then
                                        // replaced by the parent's shop id.
                                        foreach (ProduktOutPut item in przetworzoneProdukty.Where(a => a.Symbol.Contains(outPut.Symbol) && a.IdAtrybutu == -99 && a.IdSklepu == obceIdRodzica && !ReferenceEquals(a, outPut)))
                                        {
                                            // Symbol chwilki tymczasowo znajduje się w właściwości idAtrybutu
                                            item.IdSklepu = idProduktu;
                                            // Records picked by the filter always carry -99, so
                                            // IdAtrybutu becomes the parent id; a parent "ABC"
                                            // answered with 5120 sets both fields of a variant
                                            // "ABC-RED" to 5120.
                                            item.IdAtrybutu = ((item.IdAtrybutu == -99) ? idProduktu : 0);
                                            Wyjscie.Produkty.Add(item);
                                        }
                                    }
                                    else
                                    {
                                        // Only an unmatched main product is logged; unmatched
                                        // variant records are not reported.
                                        if (outPut.IdAtrybutu != -99)
                                        {
                                            int przypisanyKod = 0;
                                            int.TryParse(outPut.Symbol, out przypisanyKod);

                                            evLog.Add(new EventLogHelper()
                                            {
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = outPut.Symbol,
                                                Type = EventType.NotExportProduct,
                                                ErrMsg = $"Metoda szybka. Produkt o symbolu {outPut.Symbol} nie został znaleziony na sklepie.",
                                                ErpId = przypisanyKod
                                            });
                                        }
                                    }
                                }
                                catch (Exception stackTrace)
                                {
                                    // A failure while matching one record is logged and the next
                                    // record is still processed.
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = stackTrace.Message,
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = stackTrace.StackTrace,
                                        Type = EventType.Exception
                                    });
                                }
                            }
                        }

                        // Reached whether or not the API accepted the update.
                        return true;
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wysyłania produktów metodą szybką: {0}", ex.Message),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.Exception
                        });

                        return false;
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Wyjątek w metodzie szybkiej. Opis:" + e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    Type = EventType.Exception
                });
                return false;
            }
        }

        /// <summary>
        /// Ukrywanie Produktów
        /// </summary>
        /// <param name="_data"></param>
        /// <returns></returns>
        public bool Ukryj(DateTime _data)
        {
            // czy is never set to false, so the method returns true on every path; failures show
            // up only in evLog.
            bool czy = true;

            try
            {
                // Loads stored product records of this settings id and package, keeps main
                // products with a shop id, and splits them with ChunkBy(200); each part is sent as
                // one request.
                List<List<produkty_sklep>> produkty = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog).Where(a => a.psk_Atrybut == 0 && a.psk_IdSklepu > 0).ToList().ChunkBy(200);

                SkyShopS class_SkyShop = new SkyShopS(Wejscie.ConnStrEmo);

                foreach (List<produkty_sklep> listProdukty in produkty)
                {
                    // A failure in one part is logged and the next part is still sent.
                    try
                    {
                        List<ProduktOutPut> produktyIdSkylep = new List<ProduktOutPut>();

                        List<productsItem> lista = new List<productsItem>();

                        products product = new products();
                        product.version = 1;
                        product.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                        foreach (produkty_sklep ItemRow in listProdukty)
                        {
                            // Repeats the filter applied when loading, so only main products go
                            // out.
                            if (ItemRow.psk_Atrybut == 0)
                            {
                                int ObceId = Convert.ToInt32(ItemRow.psk_IdSklepu);

                                productsItem item = new productsItem();
                                // Only code and hidden flag are set; the zero-valued elements the
                                // serialiser writes for other fields are removed below.
                                item.prod_id = ItemRow.psk_Kod;
                                item.prod_symbol = ItemRow.psk_Kod;

                                item.prod_hidden = 1;

                                lista.Add(item);
                            }
                        }

                        product.item = lista.ToArray();

                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(products));

                        string sXML = "";

                        XmlWriterSettings settings = new XmlWriterSettings()
                        {
                            Encoding = Encoding.UTF8
                        };

                        using (MemoryStream xmlStream = new MemoryStream())
                        {
                            using (XmlWriter xmlWriter = XmlWriter.Create(xmlStream))
                            {
                                xmlSerializer.Serialize(xmlWriter, product);
                                sXML = Encoding.UTF8.GetString(xmlStream.ToArray());
                            }
                        }

                        if (sXML.StartsWith(Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble())))
                        {
                            sXML = sXML.Remove(0, Encoding.UTF8.GetString(Encoding.UTF8.GetPreamble()).Length);
                        }

                        sXML = sXML.Replace("<prod_price>0</prod_price>", "").Replace("<prod_tax_id>0</prod_tax_id>", "").Replace("<taxpercent>0</taxpercent>", "").Replace("<prod_buy_price>0</prod_buy_price>", "").Replace("<prod_buy_price_net>0</prod_buy_price_net>", "").Replace("<prod_weight>0</prod_weight>", "").Replace("<prod_views>0</prod_views>", "");

                        List<SkyShopS.Params> ParametryParam = new List<SkyShopS.Params>();

                        ParametryParam.Add(new SkyShopS.Params() { paramName = "xml", paramValue = sXML });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "prodIndex", paramValue = "prod_symbol" });
                        // As in Szybka, the currency is read from Wejscie.Produkt, which must be
                        // set.
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "prodCurrency", paramValue = Wejscie.Produkt.Cena.p_Waluta.ToUpper() });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "function", paramValue = "importProducts" });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "APIkey", paramValue = Wejscie.Login });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "format", paramValue = "xml" });
                        ParametryParam.Add(new SkyShopS.Params() { paramName = "importType", paramValue = "update" });

                        string response = class_SkyShop.DoRequest(Wejscie.Url, ParametryParam);

                        SkyShopAPI result = SkyShopAPI.ParseError(response);

                        if (result.response_code != 200)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Ukrywanie. Błąd podczas aktualizacji masowej produktów: " + result.message,
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                        else
                        {
                            // Posortuj odpowiedź tak aby pobrać to co wysyłamy
                            var responseProduct = ParseProductsResponse(response);

                            // Przeszukiwanie wyników wysłanych produktów 
                            foreach (ProduktOutPut outPut in produktyIdSkylep)
                            {
                                // For each record in produktyIdSkylep the shop id is copied from
                                // the response, a -99 marker is replaced and the record is added
                                // to Wyjscie.
                                try
                                {
                                    int idProduktu = (from productResponse in (responseProduct.stats.products.ToList())
                                                      where productResponse.from_prod_id == outPut.Symbol
                                                      select !string.IsNullOrWhiteSpace(productResponse.prod_id) ? Int32.Parse(productResponse.prod_id) : 0).FirstOrDefault();

                                    if (idProduktu > 0)
                                    {
                                        outPut.IdSklepu = idProduktu;

                                        // Symbol chwilki tymczasowo znajduje się w właściwości idAtrybutu
                                        if (outPut.IdAtrybutu == -99)
                                        {
                                            outPut.IdAtrybutu = idProduktu;
                                        }

                                        Wyjscie.Produkty.Add(outPut);
                                    }
                                    else
                                    {
                                        // A product not found in the response is raised so the
                                        // catch below logs it with a stack trace.
                                        throw new Exception($"Ukrywanie. Produkt o symbolu {outPut.Symbol} nie został znaleziony na sklepie.");
                                    }
                                }
                                catch (Exception stackTrace)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = stackTrace.Message,
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = stackTrace.StackTrace,
                                        Type = EventType.Exception
                                    });
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Ukrywanie. Błąd podczas ukrywania produktu. Opis: {0}", ex.Message),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.Exception
                        });
                    }
                }
                class_SkyShop = null;
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Ukrywanie. Błąd podczas ukrywania produktu. Opis: {0}", e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Exception
                });
            }

            return czy;
        }

        /// <summary>
        /// Always throws NotSupportedException; language versions cannot be sent to this shop.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            throw new NotSupportedException();
        }

        #region Metody pomocnicze
        /// <summary>
        /// Response Parse
        /// </summary>
        /// <param name="_products"></param>
        /// <returns></returns>
        public static List<SkyShopAPIItem> ParseProducts(string _products)
        {
            try
            {
                // Any exception, including one caused by a null item list, makes the method return
                // null, so callers must check for null.
                XmlSerializer serializer = new XmlSerializer(typeof(SkyShopNS.ProductDefinition.SkyShopAPI));

                using (StringReader reader = new StringReader(_products))
                {
                    return ((SkyShopNS.ProductDefinition.SkyShopAPI)serializer.Deserialize(reader)).item.ToList();
                }
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Reads the importProducts answer whose stats.products map from_prod_id to prod_id;
        /// returns null on any error, and callers access stats inside their own try blocks.
        /// </summary>
        private SkyShopNS.ProductNewResponseDefinition.SkyShopAPI ParseProductsResponse(string _productsResponse)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SkyShopNS.ProductNewResponseDefinition.SkyShopAPI));

                using (StringReader reader = new StringReader(_productsResponse))
                {
                    return (SkyShopNS.ProductNewResponseDefinition.SkyShopAPI)serializer.Deserialize(reader);
                }
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Has no try, so an unreadable answer throws to the caller; in PobierzProdukty that ends
        /// the download through the outer catch with an empty DataSet.
        /// </summary>
        public static List<SkyShopAPIList> parseProductAttributes(string _productAttributes)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(SkyShopNS.ProductsAttributesDefinition.SkyShopAPI));

            using (StringReader reader = new StringReader(_productAttributes))
            {
                return ((SkyShopNS.ProductsAttributesDefinition.SkyShopAPI)serializer.Deserialize(reader)).list.ToList();
            }
        }

        #endregion
    }
}
