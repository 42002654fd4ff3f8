/*
 * Builds a product DataSet from the Redcart shop API by posting form-encoded select requests to a
 * single endpoint. Six paged downloads run first and fill in-memory lookup lists: producers,
 * deliverers, product-to-category links, option names, option value names and per-product option
 * prices. The product download runs last because it resolves ids against all of those lists. Each
 * product becomes a row in table 0 and a row in table 2 with its texts, and when attributes are
 * enabled a further request per product adds variant rows to table 1. Request and parse failures
 * are logged to evLog instead of thrown, so the method returns whatever rows were built.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Redcart.Import.Deliverers;
using ixraLio.Eksport.Interface.Redcart.Import.Producers;
using ixraLio.Eksport.Interface.Redcart.Import.Product;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues;
using ixraLio.Eksport.Interface.Redcart.Import.ProductsToCategories;
using ixraLio.ERP.web;
using ixraLio.objekty;
using Product = ixraLio.Eksport.Interface.Redcart.Import.Product.Product;
using ProductsOptions = ixraLio.Eksport.Interface.Redcart.Import.ProductsOptions;
using Producers = ixraLio.Eksport.Interface.Redcart.Import.Producers;
using Deliverers = ixraLio.Eksport.Interface.Redcart.Import.Deliverers;
using ProductsToCategories = ixraLio.Eksport.Interface.Redcart.Import.ProductsToCategories;
using ProductsOptionValues = ixraLio.Eksport.Interface.Redcart.Import.ProductsOptionValues;
using ProductsToOptionsImport = ixraLio.Eksport.Interface.Redcart.Import.ProductsToOptions;
using ProductImport = ixraLio.Eksport.Interface.Redcart.Import.Product;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class Redcart : IProdukt
    {
        /// <summary>
        /// Returns the DataSet from ProduktyPomoc.GetDS filled with products in table 0, variants
        /// in table 1 and descriptions in table 2. Every request goes to the same URL and is
        /// followed by one licznikOperacji.Dodaj call. The search filter comes from szukajNazwa and
        /// szukajCo, and the output choices come from Wejscie.Opcje.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            #region Przygotowanie Dat
            // The code indexes Tables[0], Tables[1] and Tables[2] and writes named columns, so the
            // DataSet from GetDS must already hold these three tables with those columns.
            DataSet daneProd = ProduktyPomoc.GetDS();
            // One client is reused for every POST. Its POST returns the response body as a string,
            // which is then deserialized.
            webserwis serwis = new webserwis();


            // These lists are filled in full before the product loop and are only read there. A
            // list left short by a failed page makes the matching names, categories or prices come
            // out empty or zero rather than stopping the run.
            List<Producer> producenci = new List<Producer>();
            List<Deliverer> dostawcy = new List<Deliverer>();
            List<Products_Options> cechy = new List<Products_Options>();
            List<Products_Options_Values> atrybuty = new List<Products_Options_Values>();
            List<Products_To_Categories> produkty2kategorie = new List<Products_To_Categories>();
            List<ProductsToOptions> produkty2atrybuty = new List<ProductsToOptions>();
            #endregion
            #region pobranie informacji o Producentach
            // Every download block pages the same way. It requests 100 items, raises the offset by
            // 100 after each request, and ends when a response reports count below 100 or cannot
            // be deserialized. For example, with count values 100, 100 and 37, requests go out at
            // offsets 0, 100 and 200, and the third one ends the loop.
            if (true)
            {
                bool dalej = true;
                int offset_1 = 0;
                string new_post_data_1 = String.Empty;
                string post_data_1 = String.Empty;

                while (dalej)
                {
                    // The key parameter is filled from Wejscie.Url, and the module name picks
                    // which kind of record the API returns.
                    new_post_data_1 = string.Format("key={0}&viewType=json&module=producers&method=select&options[offset]={1}&options[limit]=100", Wejscie.Url, offset_1);
                    post_data_1 = serwis.POST("https://api2.redcart.pl", new_post_data_1);
                    licznikOperacji.Dodaj();
                    try
                    {
                        Producers.Rootobject pobiaka = JsonConvert.DeserializeObject<Producers.Rootobject>(post_data_1);
                        // The page is still added after the stop flag is set, so the last short
                        // page is kept.
                        if (pobiaka.count < 100) dalej = false;
                        producenci.AddRange(pobiaka.producers.ToList<Producer>());
                    }
                    catch (Exception ex)
                    {
                        // A failed page ends only this loop. Items gathered from earlier pages
                        // stay in the list, and the later downloads still run.
                        dalej = false;
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.MethodErr,
                        });
                    }
                    offset_1 += 100;
                }
            }
            #endregion
            #region pobranie informacji o Dostawcach
            if (true)
            {
                int offset_1 = 0;
                bool dalej = true;
                string new_post_data_1 = String.Empty;
                string post_data_1 = String.Empty;
                while (dalej)
                {
                    // Same paging as the producer block, here for deliverers, whose name field
                    // later fills the Dostawca column.
                    new_post_data_1 = string.Format("key={0}&viewType=json&module=deliverers&method=select&options[offset]={1}&options[limit]=100", Wejscie.Url, offset_1);
                    post_data_1 = serwis.POST("https://api2.redcart.pl", new_post_data_1);
                    licznikOperacji.Dodaj();
                    try
                    {
                        Deliverers.Rootobject pobiaka = JsonConvert.DeserializeObject<Deliverers.Rootobject>(post_data_1);
                        if (pobiaka.count < 100) dalej = false;
                        dostawcy.AddRange(pobiaka.deliverers.ToList<Deliverer>());
                    }
                    catch (Exception ex)
                    {
                        dalej = false;
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.MethodErr,
                        });
                    }
                    offset_1 += 100;
                }
            }
            #endregion
            #region pobranie informacji o kategoriach produktów
            if (true)
            {
                int offset_1 = 0;
                bool dalej = true;
                string new_post_data_1 = String.Empty;
                string post_data_1 = String.Empty;
                while (dalej)
                {
                    // Same paging, here for product-to-category links. A product may appear in
                    // several links, and the product loop takes the last one.
                    new_post_data_1 = string.Format("key={0}&viewType=json&module=productsToCategories&method=select&options[offset]={1}&options[limit]=100", Wejscie.Url, offset_1);
                    post_data_1 = serwis.POST("https://api2.redcart.pl", new_post_data_1);
                    licznikOperacji.Dodaj();
                    try
                    {
                        ProductsToCategories.Rootobject pobiaka = JsonConvert.DeserializeObject<ProductsToCategories.Rootobject>(post_data_1);
                        if (pobiaka.count < 100) dalej = false;
                        produkty2kategorie.AddRange(pobiaka.products_to_categories.ToList<Products_To_Categories>());
                    }
                    catch (Exception ex)
                    {
                        dalej = false;
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.MethodErr,
                        });
                    }
                    offset_1 += 100;
                }
            }
            #endregion
            #region pobranie informacji o nazwach cech
            if (true)
            {
                int offset_1 = 0;
                bool dalej = true;
                string new_post_data_1 = String.Empty;
                string post_data_1 = String.Empty;
                while (dalej)
                {
                    // Same paging, here for option names. The variant code matches their id
                    // against the keys of each inventory options_array.
                    new_post_data_1 = string.Format("key={0}&viewType=json&module=productsOptions&method=select&options[offset]={1}&options[limit]=100", Wejscie.Url, offset_1);
                    post_data_1 = serwis.POST("https://api2.redcart.pl", new_post_data_1);
                    licznikOperacji.Dodaj();
                    try
                    {
                        ProductsOptions.Rootobject pobiaka = JsonConvert.DeserializeObject<ProductsOptions.Rootobject>(post_data_1);
                        if (pobiaka.count < 100) dalej = false;
                        cechy.AddRange(pobiaka.products_options.ToList<Products_Options>());
                    }
                    catch (Exception ex)
                    {
                        dalej = false;
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.MethodErr,
                        });
                    }
                    offset_1 += 100;
                }
            }
            #endregion
            #region pobranie informacji o nazwach atrybutów
            if (true)
            {
                int offset_1 = 0;
                bool dalej = true;
                string new_post_data_1 = String.Empty;
                string post_data_1 = String.Empty;
                while (dalej)
                {
                    // Same paging, here for option value names. Their id is matched against the
                    // values of each options_array.
                    new_post_data_1 = string.Format("key={0}&viewType=json&module=productsOptionsValues&method=select&options[offset]={1}&options[limit]=100", Wejscie.Url, offset_1);
                    post_data_1 = serwis.POST("https://api2.redcart.pl", new_post_data_1);
                    licznikOperacji.Dodaj();
                    try
                    {
                        ProductsOptionValues.Rootobject pobiaka = JsonConvert.DeserializeObject<ProductsOptionValues.Rootobject>(post_data_1);
                        if (pobiaka.count < 100) dalej = false;
                        atrybuty.AddRange(pobiaka.products_options_values.ToList<Products_Options_Values>());
                    }
                    catch (Exception ex)
                    {
                        dalej = false;
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.MethodErr,
                        });
                    }
                    offset_1 += 100;
                }
            }
            #endregion
            #region pobranie informacji o ceny atrybutów przypisanych do produktów
            if (true)
            {
                int offset_1 = 0;
                bool dalej = true;
                string new_post_data_1 = String.Empty;
                string post_data_1 = String.Empty;
                while (dalej)
                {
                    // Unlike the blocks above, this one converts each item into the local
                    // ProductsToOptions type while it reads the page.
                    new_post_data_1 = string.Format("key={0}&viewType=json&module=productsToOptions&method=select&options[offset]={1}&options[limit]=100", Wejscie.Url, offset_1);
                    post_data_1 = serwis.POST("https://api2.redcart.pl", new_post_data_1);
                    licznikOperacji.Dodaj();
                    try
                    {
                        // The flag is cleared before deserializing, so a body that cannot be read
                        // ends the loop even though this catch does not clear it. Once count has
                        // set the flag, a later parse failure on the same page keeps that value.
                        // Paging then moves to the next offset, and the remaining items of that
                        // page are not added.
                        dalej = false;
                        ProductsToOptionsImport.Rootobject pobiaka = JsonConvert.DeserializeObject<ProductsToOptionsImport.Rootobject>(post_data_1);
                        dalej = pobiaka.count >= 100;
                        // A page with no products_to_options array adds nothing, but count still
                        // decides whether to continue.
                        if (pobiaka.products_to_options != null)
                        {
                            foreach (ProductsToOptionsImport.Products_To_Options item in pobiaka.products_to_options)
                            {
                                // Id holds the povid, which the variant code compares with an
                                // option value id, and Direct keeps the sign of the price change.
                                // Value swaps '.' for ',' before Decimal.Parse, which reads with
                                // the current culture, so "12.30" parses as 12.30 only where the
                                // comma is the decimal separator. A value that fails to parse
                                // throws into the catch below.
                                ProductsToOptions noweP2O = new ProductsToOptions()
                                {
                                    Id = item.povid,
                                    ProductId = item.products_id,
                                    Direct = item.direct,
                                    Value = Decimal.Parse(item.value.Replace('.', ','))
                                };
                                produkty2atrybuty.Add(noweP2O);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.MethodErr,
                        });
                    }
                    offset_1 += 100;
                }
            }
            #endregion
            #region przygotowanie oraz pobranie opcji wyszukiwania produktów
            if (true)
            {
                // The product download pages like the blocks above, but it also adds optional
                // search parameters and builds output rows as it goes.
                int offset = 0;
                bool dalej = true;
                string new_post_data = String.Empty;
                string post_data = string.Empty;
                string nazwaTow = string.Empty;
                while (dalej)
                {
                    // The search string is rebuilt on every page, so each page request carries the
                    // same filter.
                    string szukajString = string.Empty;
                    #region szukaj
                    // With a blank szukajNazwa, no parameters are added and every product is paged
                    // through.
                    if (!String.IsNullOrWhiteSpace(szukajNazwa))
                    {
                        Hashtable h = new Hashtable();
                        // Searching by symbol filters on products_model, and any other szukajCo
                        // value filters on products_name. The Hashtable holds just that one entry,
                        // so it yields a single parameters[0] pair.
                        if (szukajCo == czegoSzukac.symbol)
                        {
                            h.Add("products_model", szukajNazwa);
                        }
                        else
                        {
                            h.Add("products_name", szukajNazwa);
                        }
                        foreach (DictionaryEntry e in h)
                        {

                            // The search value is HTML-encoded and then URL-encoded before it goes into the form data.
                            szukajString += string.Format("&parameters[0][{0}]={1}", e.Key, System.Web.HttpUtility.UrlEncode(System.Web.HttpUtility.HtmlEncode(e.Value)));
                        }
                    }
                    #endregion
                    // Placeholder {2} puts the search parameters between the method name and the
                    // paging options.
                    new_post_data = string.Format("key={0}&viewType=json&module=products&method=select{2}&options[offset]={1}&options[limit]=100", Wejscie.Url, offset, szukajString);
                    post_data = serwis.POST("https://api2.redcart.pl", new_post_data);
                    licznikOperacji.Dodaj();
                    try
                    {
                        ProductImport.Rootobject pobiaka = JsonConvert.DeserializeObject<ProductImport.Rootobject>(post_data);
                        // A count below 100 ends paging, but only after this page's products are
                        // processed.
                        if (pobiaka.count < 100) dalej = false;
                        // Each product is built inside its own try, so a product that throws is
                        // logged and skipped while the rest of the page goes on. If the throw
                        // comes after the product's row is added to table 0, that row stays
                        // without the later parts.
                        foreach (Product produkt in pobiaka.products)
                        {
                            try
                            {
                                // Eksport is set to true and JM to "szt." for every product that
                                // reaches this point.
                                DataRow row = daneProd.Tables[0].NewRow();
                                row["Eksport"] = true;
                                row["JM"] = "szt.";
                                row["Id"] = produkt.products_id;
                                // Symbol comes from products_id when SymbolToId is set, else from
                                // fk_symbol when SymbolFK is set, else from products_model.
                                // Variant symbols are built on top of this value.
                                if (Wejscie.Opcje.SymbolToId)
                                {
                                    row["Symbol"] = produkt.products_id;
                                }
                                else
                                {
                                    if (Wejscie.Opcje.SymbolFK)
                                    {
                                        row["Symbol"] = produkt.fk_symbol;
                                    }
                                    else
                                    {
                                        row["Symbol"] = produkt.products_model;
                                    }
                                }
                                // Symbol_dostawca takes products_symbol unchanged.
                                row["Symbol_dostawca"] = produkt.products_symbol;

                                // The order of the replacements matters. "&amp;quot;" must be
                                // turned into a quote before "&amp;" becomes "&", or it would be
                                // left as "&quot;". Apostrophes are tripled. nazwaTow keeps this
                                // cleaned name for the description table.
                                nazwaTow = produkt.products_name.Replace("&amp;quot;", "\"").Replace("'", "'''").Replace("&amp;", "&").Trim();
                                // Nazwa gets the same cleaned text as nazwaTow.
                                row["Nazwa"] = produkt.products_name.Replace("&amp;quot;", "\"").Replace("'", "'''").Replace("&amp;", "&").Trim();
                                #region producent
                                string producent = String.Empty;
                                // A producer_id of "0" means no producer and gives an empty name.
                                // An id with no match in the downloaded list also gives an empty
                                // name, and a repeated id uses the first match.
                                if (produkt.producer_id != "0")
                                {
                                    Producer producer = producenci.Where(a => a.id == produkt.producer_id).FirstOrDefault();
                                    if (producer != null)
                                    {
                                        producent = producer.pr_name.Trim();
                                    }
                                }
                                else
                                    producent = String.Empty;
                                #endregion
                                #region dostawca
                                string dostawca = string.Empty;
                                // Deliverers follow the same rule: "0" or no match gives an empty
                                // name, otherwise the first match's name is used.
                                if (produkt.deliverer_id != "0")
                                {
                                    Deliverer deliverer = dostawcy.Where(a => a.id == produkt.deliverer_id).FirstOrDefault();
                                    if (deliverer != null)
                                    {
                                        dostawca = deliverer.name;
                                    }
                                }
                                else
                                    dostawca = string.Empty;
                                #endregion
                                // Both names are trimmed, and "&amp;" is turned back into "&"
                                // before they are stored.
                                row["Producent"] = producent.Trim().Replace("&amp;", "&");
                                row["Dostawca"] = dostawca.Trim().Replace("&amp;", "&");
                                row["EAN"] = produkt.ean;
                                #region cena netto
                                decimal cenaNetto;
                                // The dot is swapped for a comma, so "19.99" becomes "19,99".
                                // TryParse then reads it with the current culture, and on failure
                                // cenaNetto stays 0. cenaNetto is reused later as the base of
                                // variant prices.
                                decimal.TryParse(produkt.products_price.Replace(".", ","), out cenaNetto);
                                row["Cena netto"] = cenaNetto;
                                #endregion
                                #region vat
                                decimal vat;
                                // tax_value is read as a multiplier, and cutting off "1." leaves
                                // the percent: "1.23" becomes "23", and "1.08" becomes "08", which
                                // is read as 8. The result also feeds the variant price.
                                decimal.TryParse(produkt.tax_value.Replace("1.", String.Empty), out vat);
                                row["Stawka VAT [%]"] = vat;
                                #endregion
                                decimal masa = 0;
                                // Weight uses the same dot-to-comma swap, and an unreadable value
                                // leaves 0.
                                decimal.TryParse(produkt.weight.Replace(".", ","), out masa);
                                row["Waga"] = masa;
                                row["Opis"] = produkt.products_description;
                                #region kategoria
                                // A product with no category link keeps category "0". With several
                                // links, LastOrDefault picks the one that came last in the
                                // downloaded pages.
                                string kategoria = "0";
                                Products_To_Categories p2c = produkty2kategorie.Where(a => a.products_id == produkt.products_id).LastOrDefault();
                                if (p2c != null)
                                {
                                    kategoria = p2c.categories_id;
                                }
                                #endregion
                                decimal ilosc = 0;
                                decimal cenazakup = 0;
                                // Quantity and purchase price use the same swap and default to 0
                                // when they cannot be read.
                                decimal.TryParse(produkt.quantity.Replace(".", ","), out ilosc);
                                decimal.TryParse(produkt.buy_price.Replace(".", ","), out cenazakup);
                                row["PKWIU"] = string.Empty;
                                row["Kategoria"] = kategoria;

                                row["JM"] = "szt.";
                                // Only the first category is filled. The further category columns
                                // and the wholesale and promo prices are set to zero.
                                row["Kategoria2"] = "0";
                                row["Kategoria3"] = "0";
                                row["Kategoria4"] = "0";
                                row["Kategoria5"] = "0";
                                row["Cena hurt"] = 0;
                                row["Cena promo"] = 0;
                                row["Cena zakup"] = cenazakup;
                                row["Ilość"] = ilosc;
                                daneProd.Tables[0].Rows.Add(row);
                                #region atrybuty
                                // This adds one more counted request per product.
                                if (Wejscie.Opcje.SendAtrybuty)
                                {
                                    // inventoryOptions is filtered by the product id just written
                                    // to the row, and no paging options are sent.
                                    new_post_data = string.Format("key={0}&viewType=json&module=inventoryOptions&method=select&parameters[0][products_id]={1}", Wejscie.Url, row["Id"].ToString());
                                    post_data = serwis.POST("https://api2.redcart.pl", new_post_data);
                                    licznikOperacji.Dodaj();
                                    // The reply is read as a dynamic object through
                                    // DynamicJsonConverter instead of a typed class. Members such
                                    // as count and inventory_options are therefore resolved at run
                                    // time, and a missing one throws into the catch below.
                                    var serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                                    serializer.RegisterConverters(new[] { new DynamicJsonConverter() });
                                    dynamic dobject = null;

                                    try
                                    {
                                        dobject = serializer.Deserialize(post_data, typeof(object));
                                        // An empty separator falls back to "#".
                                        string separator = Wejscie.Opcje.SeparatorAtrybutu;
                                        if (string.IsNullOrEmpty(separator))
                                            separator = "#";
                                        int countAtrybut = 0;
                                        // count sets how many entries of inventory_options are
                                        // read. If it cannot be parsed, it stays 0 and no variants
                                        // are added.
                                        int.TryParse(dobject.count.ToString(), out countAtrybut);
                                        if (countAtrybut > 0)
                                        {

                                            // Each inventory option yields at most one row in
                                            // table 1.
                                            for (int iloscAtrybutowMax = 0; countAtrybut > iloscAtrybutowMax; iloscAtrybutowMax++)
                                            {
                                                int iloscCecha = 0;
                                                decimal iloscWariant = 0;
                                                decimal.TryParse(dobject.inventory_options[iloscAtrybutowMax]["quantity"].ToString(), out iloscWariant);
                                                string nazwaCechy1 = string.Empty;
                                                string nazwaCechy2 = string.Empty;
                                                string nazwaAtrybut1 = string.Empty;
                                                string nazwaAtrybut2 = string.Empty;
                                                // The variant symbol starts from the product's
                                                // Symbol and gets the separator and value id of each
                                                // of the first two options appended. For example,
                                                // "ABC" with values 5 and 12 and separator "#"
                                                // becomes "ABC#5#12".
                                                string symbolNowy = row["Symbol"].ToString();
                                                string product_ean = dobject.inventory_options[iloscAtrybutowMax]["ean"].ToString();
                                                decimal AtrybutNameValue = decimal.Zero;
                                                string AtrybutNameDirect = String.Empty;

                                                // Each options_array entry is cast to a key/value
                                                // pair. The key is the option id, matched against
                                                // cechy, and the value is the option value id,
                                                // matched against atrybuty. Only the first two pairs
                                                // are read, and any further pairs are passed over.
                                                foreach (var t in dobject.inventory_options[iloscAtrybutowMax]["options_array"])
                                                {
                                                    KeyValuePair<string, object> kvp = (KeyValuePair<string, object>)t;
                                                    if (iloscCecha == 0)
                                                    {
                                                        Products_Options cecha1 = cechy.Where(z => z.id.ToString() == kvp.Key.ToString()).FirstOrDefault();
                                                        if (cecha1 != null)
                                                        {
                                                            nazwaCechy1 = cecha1.name;
                                                        }
                                                        Products_Options_Values formattedValue1 = atrybuty.Where(z => z.id.ToString() == kvp.Value.ToString()).FirstOrDefault();
                                                        if (formattedValue1 != null)
                                                        {
                                                            nazwaAtrybut1 = formattedValue1.name;
                                                        }
                                                        symbolNowy += string.Format("{0}{1}", separator, kvp.Value.ToString().Trim());
                                                        // The price change is looked up only for the first
                                                        // option, by product id and by a povid equal to the
                                                        // value id. With no match, the change is 0 with
                                                        // direction "+".
                                                        ProductsToOptions atrybutProduktu = produkty2atrybuty.Any() ? produkty2atrybuty.Where(x => x.ProductId == produkt.products_id && x.Id == kvp.Value.ToString()).FirstOrDefault() : null;
                                                        AtrybutNameValue = atrybutProduktu != null ? atrybutProduktu.Value : Decimal.Zero;
                                                        AtrybutNameDirect = atrybutProduktu != null ? atrybutProduktu.Direct : "+";
                                                    }
                                                    else if (iloscCecha == 1)
                                                    {
                                                        Products_Options cecha2 = cechy.Where(z => z.id.ToString() == kvp.Key.ToString()).FirstOrDefault();
                                                        if (cecha2 != null)
                                                        {
                                                            nazwaCechy2 = cecha2.name;
                                                        }
                                                        Products_Options_Values formattedValue2 = atrybuty.Where(z => z.id.ToString() == kvp.Value.ToString()).FirstOrDefault();

                                                        symbolNowy += string.Format("{0}{1}", separator, kvp.Value.ToString().Trim());
                                                        if (formattedValue2 != null)
                                                        {
                                                            nazwaAtrybut2 = formattedValue2.name;
                                                        }
                                                    }
                                                    iloscCecha++;
                                                }
                                                // A variant row is added only when at least one
                                                // value id resolved to a name. If neither did, that
                                                // inventory option adds nothing.
                                                if ((nazwaAtrybut1 != null && nazwaAtrybut1 != string.Empty) || (nazwaAtrybut2 != null && nazwaAtrybut2 != string.Empty))
                                                {
                                                    DataRow attrRow = daneProd.Tables[1].NewRow();

                                                    attrRow["Produkt"] = produkt.products_id;
                                                    attrRow["Cecha"] = nazwaCechy1;
                                                    attrRow["Cecha2"] = nazwaCechy2;
                                                    attrRow["Wartosc"] = nazwaAtrybut1;
                                                    attrRow["Wartosc2"] = nazwaAtrybut2;
                                                    attrRow["Ilość"] = iloscWariant;
                                                    attrRow["Symbol"] = symbolNowy;
                                                    attrRow["EAN"] = product_ean;
                                                    // The stored change is divided by 1 + vat/100 and
                                                    // then added to or subtracted from the net price,
                                                    // rounded to 2 places. For example, net 100, change
                                                    // 12.30 and vat 23 give 12.30 / 1.23 = 10, so the
                                                    // price is 110.00 for "+" and 90.00 for any other
                                                    // direction. A change of zero stores 0 here, not the
                                                    // product's price.
                                                    attrRow["Cena"] = AtrybutNameValue != Decimal.Zero ? ((AtrybutNameDirect.Equals("+")) ? Math.Round((cenaNetto) + (AtrybutNameValue / (Decimal.One + vat / 100)), 2) : Math.Round((cenaNetto) - (AtrybutNameValue / (Decimal.One + vat / 100)), 2)) : Decimal.Zero;

                                                    daneProd.Tables[1].Rows.Add(attrRow);
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed attribute request or parse is logged here and
                                        // drops only this product's remaining variants; the
                                        // description row below is still added.
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = ex.Message,
                                            ShopId = Wejscie.IdUstawienia,
                                            StackTrace = ex.StackTrace,
                                            Type = EventType.MethodErr,
                                        });

                                    }
                                    finally
                                    {
                                        // The dynamic result is released whether or not reading it
                                        // threw.
                                        dobject = null;
                                    }
                                }
                                #endregion
                                #region opis
                                // Table 2 gets one description row per product that reaches this
                                // point, with Lang set to "pl".
                                DataRow arow = daneProd.Tables[2].NewRow();
                                string bla = row["Id"].ToString();
                                int produktInt = 0;
                                // The id is parsed back into an int for the Produkt column, and a
                                // non-numeric id is stored as 0.
                                int.TryParse(bla, out produktInt);
                                arow["Produkt"] = produktInt;
                                arow["Lang"] = "pl";
                                // Name reuses the cleaned name from above, while Description is
                                // the raw products_description, the same text as Opis.
                                arow["Name"] = nazwaTow;

                                arow["Description"] = produkt.products_description;
                                arow["Short"] = produkt.products_description_short;
                                arow["SEO_Title"] = produkt.meta_title;
                                arow["SEO_Desc"] = produkt.meta_desc;
                                // SEO_Url is left empty for every description row.
                                arow["SEO_Url"] = String.Empty;
                                arow["SEO_Keywords"] = produkt.meta_keywords;
                                daneProd.Tables[2].Rows.Add(arow);

                                #endregion
                            }
                            catch (Exception ex)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = ex.Message,
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = ex.StackTrace,
                                    Type = EventType.MethodErr,
                                });
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // A page that cannot be deserialized, or that has no products array to
                        // loop over, ends up here.
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.MethodErr,
                        });
                        // Because continue skips the increment below and dalej is now false, the
                        // loop exits and the rows built so far are returned.
                        offset -= 100;
                        dalej = false; // jakbyśmy nie przerwali to wyskoczy error
                        continue;
                    }
                    offset += 100;
                }
                // The return comes after the product loop, so the DataSet is handed back whether
                // or not any page failed.
                return daneProd;
            }
            #endregion
        }
    }
}
