/*
 * Pushes ERP products into a WooCommerce shop over its REST API and reads shop products back into
 * an ERP DataSet, as the WooCommerce implementation of IProdukt. The main methods read connection
 * data and the product or package from Wejscie, add result rows to Wyjscie.Produkty, and log
 * problems to evLog instead of throwing. Dokladna sends one full product with its variations and
 * attribute terms, Szybka sends stock, price and visibility for a package through batch calls,
 * Ukryj prepares hide updates, and PobierzProdukty fills product, variation, image, attribute and
 * related tables. Tax rates, attributes and terms sit in static caches that every instance shares.
 */
using bralaVik.CurrentHelpers;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response;
using ixraLio.Eksport.Interface.WooCommerce.Attributes.Response.AddTerm;
using ixraLio.Eksport.Interface.WooCommerce.Attributes.Response.GetTerm;
using ixraLio.Eksport.Interface.WooCommerce.ProductVariations;
using ixraLio.Eksport.Interface.WooCommerce.Taxes.Response;
using ixraLio.Eksport.Interface.WooCommerce.Variants.Request;
using ixraLio.Eksport.Interface.WooCommerce.Variants.Response;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Response.WooCommerce.Batch;
using ixraLio.ExtensionMethods;
using ixraLio.objekty.Allegro;
using Newtonsoft.Json;
using OAuth;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Instance state (Wejscie, Wyjscie, evLog, CacheObject) belongs to one run of the export,
    /// while the static fields lAttributes, lTaxes and _termCache outlive the instance and are
    /// shared by every WooCommerce object in the process. Anything loaded or created for one call
    /// therefore stays in those fields for later calls and later instances.
    /// </summary>
    class WooCommerce : IProdukt
    {
        /// <summary>
        /// Global product attributes as last loaded or created. The list is filled by a GET on
        /// products/attributes only while it is empty, and EnsureAttributeCached appends to it. The
        /// type is written out in full because a bare Attributes inside this class resolves to the
        /// nested Attributes class further down.
        /// </summary>
        public static List<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.Attributes> lAttributes = new List<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.Attributes>();
        /// <summary>
        /// Tax rates read from the taxes endpoint, and only while the list is empty. Dokladna looks
        /// for the entry whose rate equals the product's VAT. Because the field is static and not
        /// refetched once filled, a rate added in the shop later is not seen by this process.
        /// </summary>
        public static List<Tax> lTaxes = new List<Tax>();

        // Kesze atrybutów terminów: attributeId → (nazwa małymi literami → termId). Wspólne dla wszystkich wątków.
        private static readonly object _termLock = new object();
        /// <summary>
        /// Guarded by _termLock. An attribute's inner dictionary is loaded from the shop the first
        /// time that attribute is used and afterwards only grows as EnsureTermCached creates terms.
        /// Since inner keys are lower-cased, values differing only by case share one term id.
        /// </summary>
        private static Dictionary<int, Dictionary<string, int>> _termCache = new Dictionary<int, Dictionary<string, int>>();
        /// <summary>
        /// Clears a product's image gallery by sending a PUT to products/{productId} whose body
        /// holds the id and an empty images list. A 400 reply is read as an Errors body and each
        /// entry is logged as an exception event. Any other status except 200 logs the raw body.
        /// Exceptions, including a 400 body that does not fit the Errors shape, are caught and
        /// logged, so the caller never sees a failure.
        /// </summary>
        private void UsunObrazki(int productId, WooCommerceREST conn)
        {
            try
            {
                var product = new ProductDeleteImage() { id = productId, images = new List<Image>() };
                conn.DoRequest<ResponseProduct>($"products/{productId}", SendHelperREST.TypeREST.PUT, null, product);
                if (SendHelperREST.LastStatusCode == 400)
                {
                    // An Errors body without an errors key leaves the list null, and the foreach
                    // then throws into the catch below.
                    Errors dError = JsonConvert.DeserializeObject<Errors>(SendHelperREST.LastResponseBody);
                    foreach (Error e in dError.errors)
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy metodzie usuń obrazki dla produktu *" + Wejscie.Produkt.Wlasciwosci.p_PN + "* Opis:" + e.message, ShopId = Wejscie.IdUstawienia, StackTrace = e.code, Type = EventType.Exception });
                    }
                }
                else if (SendHelperREST.LastStatusCode != 200)
                {
                    evLog.Add(new EventLogHelper() { ErrMsg = $"Odpowiedź serwera www.Produkt:{Wejscie.Produkt.Wlasciwosci.p_PN} Kod błędu:{SendHelperREST.LastStatusCode}, Opis błędu: {SendHelperREST.LastResponseBody}", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Error });
                }

            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy metodzie usuń obrazki. Opis:" + e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception });
            }
        }

        /// <summary>
        /// Every method writes to evLog and reads Wejscie without null checks, so these four
        /// objects have to exist before any call. The caller fills Wejscie (connection data,
        /// options, product) after construction.
        /// </summary>
        public WooCommerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();

        }

        /// <summary>
        /// Returns a new empty list on every call and makes no request to the shop.
        /// </summary>
        public System.Collections.Generic.List<ixraLio.Eksport.Interface.Status.ShopStatus> OtherSKU()
        {
            return new List<ixraLio.Eksport.Interface.Status.ShopStatus>();
        }

        /// <summary>
        /// Finds a shop product id, or returns null. When seachEan is set and ean is not empty, the
        /// EAN lookup runs first and a hit is returned at once. Otherwise, or when that finds
        /// nothing, the products endpoint is queried by sku. A failure is logged to evLog and the
        /// method returns null.
        /// </summary>
        private int? GetProducts(string sku, string ean, WooCommerceREST conn, bool seachEan)
        {
            int? ret = null;
            try
            {
                if (seachEan)
                {
                    if(!string.IsNullOrEmpty(ean))
                    {
                        ret = GetEAN(ean, conn);
                        if (ret != null)
                            return ret;
                    }
                }
                // The reply is filtered again: only an item whose sku equals the argument exactly
                // (ordinal, case-sensitive) is accepted, and the first such item wins. An empty
                // list leaves ret null. A null list throws inside the try and is logged.
                List<ResponseProduct> lProduct = conn.DoListRequest<ResponseProduct>($"products?sku={sku}", SendHelperREST.TypeREST.GET, null);

                foreach (var a in lProduct)
                {
                    if (a.sku == sku)
                    {
                        ret = a.id;
                        break;
                    }
                }

            }
            catch (Exception e) { evLog.Add(new EventLogHelper() { ErrMsg = e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception }); }
            return ret;
        }

        /// <summary>
        /// Looks a product up through the global_unique_id filter, which is the JSON name that the
        /// nested Product class gives to its ean property. As on the sku path, only an exact match
        /// on the returned ean counts, the first match wins, and a failure is logged and gives
        /// null.
        /// </summary>
        private int? GetEAN(string ean, WooCommerceREST conn)
        {
            int? ret = null;
            try
            {
                List<ResponseProduct> lProduct = conn.DoListRequest<ResponseProduct>($"products?global_unique_id={ean}", SendHelperREST.TypeREST.GET, null);

                foreach (var a in lProduct)
                {
                    if (a.ean == ean)
                    {
                        ret = a.id;
                        break;
                    }
                }

            }
            catch (Exception e) { evLog.Add(new EventLogHelper() { ErrMsg = e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception }); }
            return ret;
        }

        /// <summary>
        /// Sends one full product from Wejscie.Produkt. It loads taxes if needed and finds the tax
        /// whose rate equals p_VAT. It builds the Product body and looks the product up by sku,
        /// trying EAN first if configured. It then POSTs a new product or PUTs an existing one and
        /// records an output row. For products with attributes it syncs the parent's attribute
        /// options and its variations, and at the end it clears images if requested. Returns true
        /// only when the main create or update worked and no variation result came back without an
        /// id.
        /// </summary>
        public bool Dokladna()
        {
            bool blRet = false;
            try
            {
                // Used only to parse the regular_price strings returned by the variations batch.
                // With en-GB, '.' is the decimal point and ',' a group separator, and a leading
                // '£' is accepted, so '1,234.50' parses to 1234.50.
                System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowCurrencySymbol;
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-GB");
                // A new connection is made for each call, and the credentials and base URL are set
                // on it before the first request.
                WooCommerceREST dConn = new WooCommerceREST(Wejscie.ConnStrEmo);
                dConn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                dConn.SetUrl(Wejscie.Url);

                decimal vat;
                // Only the first call in the process that finds the list empty fetches the rates.
                // If the reply is empty, the list stays empty and the next call fetches again.
                if (lTaxes.Count == 0)
                {
                    lTaxes = dConn.DoListRequest<Tax>($"taxes", SendHelperREST.TypeREST.GET);
                }
                vat = 0;
                // A p_VAT that does not parse leaves vat at 0, and the lookup then looks for a
                // zero-rate tax. Parsing uses the current culture: '23' gives 23 everywhere, while
                // '8.5' gives 8.5 only where '.' is the decimal separator. The comparison is
                // decimal equality, so a rate of 23.00 matches a VAT of 23, and a tax with a null
                // rate never matches.
                decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out vat);
                var tax = lTaxes.Where(a => a.rate == vat).FirstOrDefault();
                // iTax later receives the product id returned by the lookup, and this is the value
                // passed to UsunObrazki at the end.
                int iTax = 0;
                if (tax != null)
                {
                    // One body serves both POST and PUT. Stock is always managed, and the decimal
                    // Ilosc is cast to int, which truncates, so 4.7 becomes 4. Prices and weight
                    // use ToString("F2") in the current culture, so 12.5 becomes '12.50' where '.'
                    // is the decimal separator. Without a promotion, sale_price equals
                    // regular_price. tax_class carries the matched tax's id as text, which
                    // PobierzProdukty later parses back. type is 'variable' when the product has
                    // attributes.
                    Product PostNew = new Product()
                    {
                        name = Wejscie.Produkt.Opis.p_Nazwa,
                        description = Wejscie.Produkt.Opis.p_Opis,
                        short_description = Wejscie.Produkt.Opis.p_Skrot,
                        in_stock = Wejscie.Produkt.Stan.p_Dostepny,
                        managing_stock = true,
                        status = "publish",
                        weight = Wejscie.Produkt.Wlasciwosci.p_Waga.ToString("F2"),
                        sku = Wejscie.Produkt.Wlasciwosci.p_PN,
                        backordered = false,
                        backorders_allowed = false,
                        catalog_visibility = Wejscie.Produkt.Stan.p_Widok ? "visible" : "hidden",
                        downloadable = false,
                        purchaseable = Wejscie.Produkt.Stan.p_Widok,
                        sold_individually = false,
                        manage_stock = true,
                        stock_quantity = (int)Wejscie.Produkt.Stan.Ilosc,
                        visible = Wejscie.Produkt.Stan.p_Widok,
                        type = Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty ? "variable" : "simple",
                        tax_class = tax != null ? $"{tax.id}" : "1",
                        taxable = true,
                        regular_price = Wejscie.Produkt.Cena.Brutto.p_Cena.ToString("F2"),
                        sale_price = Wejscie.Produkt.AtrybutyProduktu.p_Promocja ? Wejscie.Produkt.Cena.Brutto.p_CenaPromo.ToString("F2") : Wejscie.Produkt.Cena.Brutto.p_Cena.ToString("F2"),
                        sale_price_dates_from = null,
                        sale_price_dates_to = null,
                        ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy
                    };
                    // A promotion counts only when it is flagged and the promo price is strictly
                    // below the regular price. Its window starts now and ends at p_DataPromocji.
                    // Date text that does not parse leaves DateTime.MinValue as the end.
                    if (Wejscie.Produkt.AtrybutyProduktu.p_Promocja && Wejscie.Produkt.Cena.Brutto.p_CenaPromo < Wejscie.Produkt.Cena.Brutto.p_Cena)
                    {
                        PostNew.sale_price_dates_from = DateTime.Now;
                        DateTime.TryParse(Wejscie.Produkt.Wlasciwosci.p_DataPromocji, out DateTime dtscict);
                        PostNew.sale_price_dates_to = dtscict;
                    }
                    else
                    {
                        // Without a promotion, the sale window lies wholly in the past, from two
                        // days ago to yesterday. Called on day 10 of a month, it runs from day 8
                        // to day 9, so the sale dates sent do not cover the present.
                        PostNew.sale_price_dates_from = DateTime.Now.AddDays(-2);
                        PostNew.sale_price_dates_to = DateTime.Now.AddDays(-1);
                    }
                    // PostNew was just built without an id, so this lookup always runs. It returns
                    // the existing product's id or null.
                    if (PostNew.id == null || PostNew.id == 0)
                        PostNew.id = GetProducts(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, dConn, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN);
                    if (PostNew.id.HasValue) iTax = PostNew.id.Value;

                    // A positive id means the product exists and is updated with PUT. Null or 0
                    // means it is created with POST.
                    bool blAdd = true;
                    if (PostNew.id != null && PostNew.id > 0)
                    {
                        blAdd = false;
                    }
                    if (blAdd)
                    {
                        var dProd = dConn.DoRequest<ResponseProduct>("products/", SendHelperREST.TypeREST.POST, null, PostNew);
                        // Creation is recognised only by status 201 together with a reply id above
                        // 0. The output row then carries the new shop id and IdAtrybutu 0, which
                        // marks the row of a parent product rather than a variation.
                        if (SendHelperREST.LastStatusCode == 201)
                        {
                            if (dProd != null && dProd.id > 0)
                            {
                                PostNew.id = dProd.id;
                                blRet = true;
                                ProduktOutPut pOut = new ProduktOutPut();
                                pOut.Paczka = Wejscie.Opcje.PaczkaSK;
                                pOut.Sklep = Wejscie.IdUstawienia;
                                pOut.IdSklepu = dProd.id;
                                pOut.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                                pOut.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                pOut.DBName = Wejscie.DBName;
                                pOut.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                                pOut.Data = DateTime.Now;
                                pOut.Status = true;
                                pOut.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                                pOut.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                                pOut.IdAtrybutu = 0;
                                pOut.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                                pOut.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                                Wyjscie.Produkty.Add(pOut);
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = "Odpowiedź API nie jest zgodna z oczekiwanym formatem", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                                blRet = false;
                            }
                        }
                        else if (SendHelperREST.LastStatusCode == 400)
                        {

                            // A 400 body is expected in the Errors shape, and each entry is logged
                            // with the SKU. A body of another shape throws here and ends in the
                            // outer catch.
                            Errors dError = JsonConvert.DeserializeObject<Errors>(SendHelperREST.LastResponseBody);
                            foreach (Error e in dError.errors)
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = $"SKU: {Wejscie.Produkt.Wlasciwosci.p_PN}. Kod:{e.code}. Opis: {e.message}. ", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Error });
                            }
                            blRet = false;
                        }
                        else
                        {
                            // Any other status, for example 401 or 500, logs the raw response body
                            // together with the status code.
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Odpowiedź serwera www.Produkt:{Wejscie.Produkt.Wlasciwosci.p_PN} Kod błędu:{SendHelperREST.LastStatusCode}, Opis błędu: {SendHelperREST.LastResponseBody}", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Error });
                            blRet = false;
                        }
                    }
                    else
                    {
                        // The update accepts only status 200. Any other status is read as an
                        // Errors body, so a reply without an errors list throws and is logged by
                        // the outer catch.
                        var dProd = dConn.DoRequest<ResponseProduct>($"products/{PostNew.id}", SendHelperREST.TypeREST.PUT, null, PostNew);
                        if (SendHelperREST.LastStatusCode != 200)
                        {
                            Errors dError = JsonConvert.DeserializeObject<Errors>(SendHelperREST.LastResponseBody);
                            foreach (Error e in dError.errors)
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = $"SKU:{Wejscie.Produkt.Wlasciwosci.p_PN}, Kod:{e.code}. Opis: {e.message}. ", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Error });
                            }
                            blRet = false;
                        }
                        else if (dProd.id > 0)
                        {
                            // A 200 reply is dereferenced here without a null check. A body that
                            // deserialised to null therefore throws and ends in the outer catch. A
                            // reply id of 0 or less logs a format error instead.
                            blRet = true;
                            ProduktOutPut pOut = new ProduktOutPut();
                            pOut.Paczka = Wejscie.Opcje.PaczkaSK;
                            pOut.Sklep = Wejscie.IdUstawienia;
                            pOut.IdSklepu = dProd.id;
                            pOut.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                            pOut.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                            pOut.DBName = Wejscie.DBName;
                            pOut.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                            pOut.Data = DateTime.Now;
                            pOut.Status = true;
                            pOut.Cena = Wejscie.Produkt.Cena.Netto.p_Cena;
                            pOut.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                            pOut.IdAtrybutu = 0;
                            pOut.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                            pOut.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                            Wyjscie.Produkty.Add(pOut);
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = "Odpowiedź API nie jest zgodna z oczekiwanym formatem", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Error });
                            blRet = false;
                        }
                    }

                    // Variation sync runs whenever the product has an id and attributes, even when
                    // the create or update above was logged as failed.
                    if (PostNew.id > 0 && Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                    {
                        dConn.DoRequest<List<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.Attributes>>("products/attributes", SendHelperREST.TypeREST.GET, null);
                        // A single request with per_page=50 reads the existing variations of the
                        // product, and each one is matched to an ERP variant by sku.
                        var assignVariants = dConn.DoListRequest<Variants>($"products/{PostNew.id}/variations?per_page=50", SendHelperREST.TypeREST.GET, null);
                        List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update> lUpdateVariante = new List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update>();
                        List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create> lAddVariante = new List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create>();

                        // ERP variants are keyed by p_PNcecha, which is matched against the shop
                        // variation sku. ToDictionary throws on a duplicate key, and that aborts
                        // the whole method through the outer catch. Matched entries are removed in
                        // the loop below, so whatever remains afterwards is created as new
                        // variations.
                        Dictionary<string, ProduktInput> dDicActive = Wejscie.Produkt.PowiazaneAtrybutyProduktowe.ToDictionary(a => a.Wlasciwosci.p_PNcecha, a => a);

                        // Zebrane w tej iteracji pary (attributeId → termy). Wysyłane jednym PUT przed
                        // create/update wariantów.
                        var assignAllTerms = new Dictionary<int, HashSet<string>>();

                        // The cache is filled only if it is still empty. Any attribute missing
                        // from it is created later by EnsureAttributeCached.
                        if (lAttributes.Count == 0)
                        {
                            lAttributes = dConn.DoListRequest<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.Attributes>($"products/attributes", SendHelperREST.TypeREST.GET);
                        }
                        if (assignVariants != null && assignVariants.Count > 0)
                        {

                            // Each shop variation falls into one of three cases. With an empty sku
                            // it is skipped and left untouched. With a sku found among the ERP
                            // variants it is updated with price, stock, weight, EAN, dimensions
                            // and attributes. With a sku not found there it is kept but set to
                            // stock 0 and outofstock, not deleted.
                            foreach (var item in assignVariants)
                            {
                                if (!string.IsNullOrEmpty(item.sku))
                                {
                                    if (dDicActive.TryGetValue(item.sku, out var activeProd))
                                    {
                                        List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute> activeVariant = new List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute>();
                                        // Attribute pairs are read by reflection. Every property
                                        // of Atrybut whose name starts with 'Nazwa' holds an
                                        // attribute name, and its value sits in the property named
                                        // with 'Nazwa' replaced by 'Wartosc', so NazwaX pairs with
                                        // WartoscX. A missing Wartosc property gives null through
                                        // ?. and the pair is skipped. Pairs with an empty name or
                                        // an empty value are skipped too.
                                        var props = activeProd.Atrybut.GetType().GetProperties()
                                            .Where(a => a.Name.StartsWith("Nazwa")).ToList();

                                        foreach (var prop in props)
                                        {
                                            var name = (string)prop.GetValue(activeProd.Atrybut);
                                            var valueProp = activeProd.Atrybut.GetType().GetProperty(prop.Name.Replace("Nazwa", "Wartosc"));
                                            var value = (string)valueProp?.GetValue(activeProd.Atrybut);

                                            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                                            {
                                                // The attribute and its term are ensured in the shop
                                                // before the variation refers to them. The value is
                                                // also collected into assignAllTerms, so the parent
                                                // product gets the full option list before the batch
                                                // runs. A pair whose attribute cannot be created is
                                                // left out.
                                                var attr = EnsureAttributeCached(name, dConn);
                                                if (attr != null)
                                                {
                                                    EnsureTermCached(attr.id, value, dConn);
                                                    if (!assignAllTerms.ContainsKey(attr.id))
                                                        assignAllTerms[attr.id] = new HashSet<string>();
                                                    assignAllTerms[attr.id].Add(value);

                                                    activeVariant.Add(new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute()
                                                    {
                                                        id = attr.id,
                                                        option = value
                                                    });
                                                }
                                            }
                                        }

                                        // price and regular_price both get the gross price.
                                        // stock_status follows the quantity, so 0 or less gives
                                        // outofstock. When no attribute pair survived, attributes
                                        // is null instead of an empty array.
                                        lUpdateVariante.Add(new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update()
                                        {
                                            id = item.id,
                                            price = activeProd.Cena.Brutto.p_Cena,
                                            regular_price = activeProd.Cena.Brutto.p_Cena,
                                            manage_stock = true,
                                            stock_quantity = (int)activeProd.Stan.Ilosc,
                                            stock_status = activeProd.Stan.Ilosc > 0 ? "instock" : "outofstock",
                                            weight = activeProd.Wlasciwosci.p_Waga,
                                            ean = activeProd.Wlasciwosci.p_kodkreskowy,
                                            attributes = activeVariant.Count > 0 ? activeVariant.ToArray() : null,
                                            dimensions = new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create.Dimensions() {   width = activeProd.Wlasciwosci.p_Szerokosc.ToString("F2"), height = activeProd.Wlasciwosci.p_Wysokosc.ToString("F2"), length = activeProd.Wlasciwosci.p_Glebokosc.ToString("F2"), }
                                        });

                                        // Removing the matched key is what keeps this variant out
                                        // of the create list built below.
                                        dDicActive.Remove(item.sku);
                                    }
                                    else
                                    {
                                        lUpdateVariante.Add(new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update()
                                        {
                                            id = item.id,
                                            stock_quantity = 0,
                                            manage_stock = true,
                                            stock_status = "outofstock"
                                        });
                                    }
                                }
                            }

                        }

                        // ERP variants without a matching shop variation become new variations
                        // with sku p_PNcecha. Here the Wartosc property is read without ?., so an
                        // Atrybut that has a NazwaX property but no WartoscX throws and ends in
                        // the outer catch.
                        foreach (var item in dDicActive.Values)
                        {
                            List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute> activeVariant = new List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute>();

                            var props = item.Atrybut.GetType().GetProperties()
                                .Where(a => a.Name.StartsWith("Nazwa")).ToList();

                            List<Wariant> lVariants = new List<Wariant>();
                            foreach (var prop in props)
                            {
                                string name = (string)prop.GetValue(item.Atrybut);
                                var valuePropName = prop.Name.Replace("Nazwa", "Wartosc");
                                var valueProp = item.Atrybut.GetType().GetProperty(valuePropName);
                                string value = (string)valueProp.GetValue(item.Atrybut);
                                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                                    lVariants.Add(new Wariant() { name = name, values = value });
                            }
                            // Each pair goes through the same ensure-and-collect steps as for
                            // updates. A pair whose attribute cannot be created is dropped, but
                            // the variation is still created with the remaining pairs.
                            foreach (var v in lVariants)
                            {
                                var attr = EnsureAttributeCached(v.name, dConn);
                                if (attr != null)
                                {
                                    EnsureTermCached(attr.id, v.values, dConn);
                                    if (!assignAllTerms.ContainsKey(attr.id))
                                        assignAllTerms[attr.id] = new HashSet<string>();
                                    assignAllTerms[attr.id].Add(v.values);

                                    activeVariant.Add(new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute()
                                    {
                                        id = attr.id,
                                        option = v.values
                                    });
                                }
                            }
                            // Stock is managed for every new variation. The quantity is truncated
                            // to int, and any quantity of 0 or less is sent as outofstock.
                            lAddVariante.Add(new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create()
                            {
                                sku = item.Wlasciwosci.p_PNcecha,
                                price = item.Cena.Brutto.p_Cena,
                                regular_price = item.Cena.Brutto.p_Cena,
                                manage_stock = true,
                                stock_quantity = (int)item.Stan.Ilosc,
                                stock_status = item.Stan.Ilosc > 0 ? "instock" : "outofstock",
                                weight = item.Wlasciwosci.p_Waga,
                                ean = item.Wlasciwosci.p_kodkreskowy,
                                attributes = activeVariant.ToArray(),
                                dimensions = new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create.Dimensions() {   width = item.Wlasciwosci.p_Szerokosc.ToString("F2"), height = item.Wlasciwosci.p_Wysokosc.ToString("F2"), length = item.Wlasciwosci.p_Glebokosc.ToString("F2"), }
                            });
                        }

                        // PUT /products/{id} ustawia pełny zestaw unikalnych wartości atrybutów.
                        if (assignAllTerms.Count > 0)
                        {
                            // Each collected attribute becomes one entry with its distinct values
                            // as options, marked visible and used for variations. The values are
                            // distinct under the default case-sensitive comparer, so 'Red' and
                            // 'red' would both be sent as options. The PUT reply is not read.
                            var anyAssign = assignAllTerms.Select(kv => new
                            {
                                id = kv.Key,
                                visible = true,
                                variation = true,
                                options = kv.Value.ToArray()
                            }).ToArray();
                            dConn.DoRequest<object>($"products/{PostNew.id}", SendHelperREST.TypeREST.PUT, null, new { attributes = anyAssign });
                        }

                        // Updates and creates go together in one variations/batch POST. Nothing is
                        // sent when both lists are empty.
                        if (lUpdateVariante.Count > 0 || lAddVariante.Count > 0)
                        {
                            var bulkVariations = new BulkVariations()
                            {
                                update = lUpdateVariante.ToArray(),
                                create = lAddVariante.ToArray()
                            };
                            var result = dConn.DoRequest<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.BulkUpdate>($"products/{PostNew.id}/variations/batch", SendHelperREST.TypeREST.POST, null, bulkVariations);
                            if (result != null)
                            {

                                // Update and create results are merged and read through dynamic,
                                // because both arrays are handled the same way. Each entry with an
                                // id gives an output row whose IdSklepu is the parent id and whose
                                // IdAtrybutu is the variation id. An entry without an id is logged
                                // and makes the method return false. A null result adds no rows
                                // and leaves blRet unchanged.
                                List<object> oUpdateCreate = new List<object>();
                                if (result.update != null)
                                    oUpdateCreate.AddRange(result.update);
                                if (result.create != null)
                                    oUpdateCreate.AddRange(result.create);


                                foreach (dynamic item in oUpdateCreate)
                                {
                                    if (item.id > 0)
                                    {
                                        decimal nCena = 0;
                                        // regular_price comes back as text and is parsed with the
                                        // en-GB settings above, so '49.90' gives 49.90. Text that
                                        // fails to parse leaves 0.
                                        decimal.TryParse(item.regular_price, style, culture, out nCena);

                                        ProduktOutPut pOut = new ProduktOutPut();
                                        pOut.Paczka = Wejscie.Opcje.PaczkaSK;
                                        pOut.Sklep = Wejscie.IdUstawienia;
                                        pOut.IdSklepu = PostNew.id.Value;
                                        pOut.Symbol = item.sku;
                                        pOut.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                                        pOut.DBName = Wejscie.DBName;
                                        pOut.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                                        pOut.Data = DateTime.Now;
                                        pOut.Status = true;
                                        pOut.Cena = nCena;
                                        pOut.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                                        pOut.IdAtrybutu = item.id;
                                        pOut.Ilosc = item.stock_quantity;
                                        pOut.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                                        Wyjscie.Produkty.Add(pOut);
                                    }
                                    else
                                    {
                                        evLog.Add(new EventLogHelper() { ErrMsg = "Odpowiedź API nie jest zgodna z oczekiwanym formatem", ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, Type = EventType.Error });
                                        blRet = false;
                                    }
                                }
                            }


                        }
                    }


                }
                else
                {
                    {
                        // Without a tax whose rate equals the product's VAT, nothing is sent. The
                        // event is logged as an exception and the method returns false at once,
                        // which also skips the image step.
                        evLog.Add(new EventLogHelper() { ErrMsg = "Brak uzupełnionych stawek podatkowych, eksport produktów nie jest możliwy. Prosimy o ich uzupełnienie", ShopId = Wejscie.IdUstawienia, Type = EventType.Exception });
                        blRet = false;
                        return false;
                    }
                }

                // LastStatusCode holds the status of the last request made in this method. For a
                // product with variations that is the batch or attribute request, not the create
                // or update. A creation answered with 201 does not pass this check.
                if (Wejscie.Opcje.imgUsun && SendHelperREST.LastStatusCode == 200)
                {
                    UsunObrazki(iTax, dConn);
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = "Produkt:" + Wejscie.Produkt.Wlasciwosci.p_PN + ", Opis: " + e.Message, ShopId = Wejscie.IdUstawienia, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, StackTrace = e.StackTrace, Type = EventType.Exception });
                blRet = false;
            }

            return blRet;
        }

        // Pobiera atrybut po nazwie z cache; gdy nie ma — tworzy go na WooCommerce.
        private ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.Attributes EnsureAttributeCached(string name, WooCommerceREST conn)
        {
            // The cached attribute is matched by name, ignoring case (ordinal). On a miss, a new
            // select-type attribute is POSTed, appended to the shared list and returned. A reply
            // without a positive id returns null, and the callers then leave that attribute pair
            // out.
            var cached = lAttributes.FirstOrDefault(a => a.name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (cached != null)
                return cached;

            var newAttr = conn.DoRequest<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.Attributes>(
                "products/attributes",
                SendHelperREST.TypeREST.POST,
                null,
                new { name = name, type = "select", order_by = "menu_order", has_archives = false });
            if (newAttr != null && newAttr.id > 0)
            {
                lAttributes.Add(newAttr);
                return newAttr;
            }
            return null;
        }

        // Cache termów per atrybut; brakujący term jest tworzony na WooCommerce.
        private int EnsureTermCached(int attributeId, string value, WooCommerceREST conn)
        {
            // The lookup key is the value lower-cased with the invariant culture, while a new term
            // is created with the value as given. So 'Red' creates a term named Red, and a later
            // 'RED' maps to the same id.
            var valueKey = value.ToLowerInvariant();
            // One lock covers both the first load and term creation, so two threads adding the
            // same value cannot both create it. The HTTP calls run while the lock is held, so
            // other threads wait for them.
            lock (_termLock)
            {
                if (!_termCache.TryGetValue(attributeId, out var dict))
                {
                    // The first use of an attribute loads its terms with one request using
                    // per_page=100 and builds the map. ToDictionary throws if two returned terms
                    // share a lower-cased name, and that exception reaches the caller. An
                    // attribute's map is never reloaded after this.
                    dict = conn.DoListRequest<Class1>($"products/attributes/{attributeId}/terms?per_page=100", SendHelperREST.TypeREST.GET)
                        .ToDictionary(t => t.name.ToLowerInvariant(), t => t.id);
                    _termCache[attributeId] = dict;
                }
                if (dict.TryGetValue(valueKey, out int termId))
                    return termId;

                // newTerm is used without a null check, so a failed creation throws to the caller.
                // A successful one is cached under the lower-cased key and its id is returned.
                var newTerm = conn.DoRequest<AddTerm>($"products/attributes/{attributeId}/terms", SendHelperREST.TypeREST.POST, null, new { name = value });
                dict[valueKey] = newTerm.id;
                return newTerm.id;
            }
        }



        /// <summary>
        /// Fast update for a whole package. For each parent item it finds the shop id and builds a
        /// partial productSzybko according to the Opcje flags. It syncs that product's variations
        /// at once with a batch call and queues the parent update. After the loop the queued
        /// parents go through products/batch in chunks. blRet is overwritten result by result, so
        /// its final value comes from the last result that set it.
        /// </summary>
        public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            bool blRet = false;
            try
            {
                WooCommerceREST dConn = new WooCommerceREST(Wejscie.ConnStrEmo);
                dConn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                dConn.SetUrl(Wejscie.Url);

                var updateProduct = new List<productSzybko>();
                // Only parent items are iterated. Variant lines, those with CzyJestAtrybut set,
                // are reached through their parent's Symbol2.
                foreach (var _prod in xProdukt.Produkty.Cast<ixraLio.ERP.item>().Where(a => !a.CzyJestAtrybut))
                {
                    int shopId = 0;
                    // SklepId is text. A value that does not parse, or 0, triggers a lookup by
                    // Symbol2 and KodKreskowy.
                    int.TryParse(_prod.SklepId, out shopId);
                    if (shopId == 0)
                    {
                        int? iTemp = GetProducts(_prod.Symbol2, _prod.KodKreskowy, dConn, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN);
                        shopId = iTemp == null ? 0 : iTemp.Value;
                    }
                    if (shopId > 0)
                    {
                        // in_stock, status and catalog_visibility are always sent. Widok is
                        // compared with the exact string 'on', so any other text, 'On' included,
                        // hides the product. Convert.ToDecimal reads Ilosc in the current culture
                        // and throws on text it cannot read, which ends the whole method in the
                        // catch.
                        var prodPost = new productSzybko()
                        {
                            id = shopId,
                            in_stock = Convert.ToDecimal(_prod.Ilosc) > 0 ? true : false,
                            status = "publish",
                            catalog_visibility = _prod.Widok == "on" ? "visible" : "hidden"
                        };

                        // With TylkoStan only the stock is sent, in the else branch. Otherwise
                        // each CzyAktualizowac flag adds its own fields. stock_quantity truncates
                        // toward zero, so 3.9 becomes 3.
                        if (!Wejscie.Opcje.TylkoStan)
                        {
                            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                            {
                                prodPost.stock_quantity = (int)Convert.ToDecimal(_prod.Ilosc);
                                prodPost.manage_stock = true;
                            }
                            if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                            {
                                prodPost.visible = _prod.Widok == "on" ? true : false;
                            }
                            // All three prices start at Brutto1. A running promotion below
                            // replaces sale_price.
                            if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            {
                                prodPost.price = _prod.Brutto1;
                                prodPost.regular_price = _prod.Brutto1;
                                prodPost.sale_price = _prod.Brutto1;
                            }
                            if (!Wejscie.Opcje.bezPromocji)
                            {
                                // on_sale combines the promotion flag of Wejscie.Produkt with this
                                // item's prices, while the sale window below depends on the item's
                                // own Promocja text. A promotion applies only when Brutto1 is
                                // strictly above CenaPromoB. Its end date falls back to
                                // DateTime.MinValue when DataPromocji does not parse. Otherwise
                                // the window runs from two days ago to yesterday.
                                prodPost.on_sale = Wejscie.Produkt.AtrybutyProduktu.p_Promocja && _prod.Brutto1 > _prod.CenaPromoB;
                                if (_prod.Promocja == "on" && _prod.Brutto1 > _prod.CenaPromoB)
                                {
                                    prodPost.sale_price = _prod.CenaPromoB;
                                    prodPost.sale_price_dates_from = DateTime.Now;
                                    DateTime.TryParse(_prod.DataPromocji, out DateTime dtscict);
                                    prodPost.sale_price_dates_to = dtscict;
                                }
                                else
                                {
                                    prodPost.sale_price_dates_from = DateTime.Now.AddDays(-2);
                                    prodPost.sale_price_dates_to = DateTime.Now.AddDays(-1);
                                }
                            }
                        }
                        else
                        {
                            prodPost.stock_quantity = (int)Convert.ToDecimal(_prod.Ilosc);
                            prodPost.manage_stock = true;
                        }
                        // The parent is queued here but sent only after all items, in the chunked
                        // batch below.
                        updateProduct.Add(prodPost);

                        if (_prod.CzyProduktMaAtrybuty)
                        {
                            // The variations are read with one request that has no per_page or
                            // page parameters.
                            var assignVariants = dConn.DoListRequest<Variants>($"products/{shopId}/variations", SendHelperREST.TypeREST.GET, null);
                            List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update> lUpdateVariante = new List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update>();
                            List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create> lAddVariante = new List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create>();
                            // The ERP variant lines of this parent are those with the same Symbol2
                            // and CzyJestAtrybut set. Each is matched to a shop variation whose
                            // sku equals its Symbol3.
                            var activeVariants = xProdukt.Produkty.Cast<ixraLio.ERP.item>().Where(a => a.Symbol2 == _prod.Symbol2 && a.CzyJestAtrybut).ToList();
                            var remove = new List<ixraLio.ERP.item>();
                            if (assignVariants != null && assignVariants.Count > 0)
                            {

                                foreach (var item in assignVariants)
                                {
                                    // When several ERP lines share a Symbol3, the first one is
                                    // used.
                                    var activeProd = activeVariants.Where(a => a.Symbol3 == item.sku).FirstOrDefault();
                                    if (activeProd != null)
                                    {
                                        decimal ilosc = 0;
                                        decimal.TryParse(activeProd.Ilosc, out ilosc);

                                        var data = new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update()
                                        {

                                            id = item.id
                                        };
                                        // Fields are added only under their flags. Price needs
                                        // CenaSzybka and not TylkoStan, stock needs TylkoStan or
                                        // StanSzybka, and stock_status needs WidokSzybka. An Ilosc
                                        // that does not parse counts as 0. With none of these
                                        // flags set, the update holds only the id.
                                        if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                        {
                                            data.price = activeProd.Brutto1;
                                            data.regular_price = activeProd.Brutto1;
                                        }
                                        if (Wejscie.Opcje.TylkoStan || Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                                        {
                                            data.manage_stock = true;
                                            data.stock_quantity = (int)ilosc;
                                        }
                                        if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                                        {
                                            data.stock_status = ilosc > 0 ? "instock" : "outofstock";
                                        }

                                        // remove collects each matched ERP line once. Taking them
                                        // out after the loop leaves only the lines without a shop
                                        // variation in activeVariants, and those are created next.
                                        if (remove.Where(a => a.Symbol3 == item.sku).Count() == 0)
                                            remove.Add(activeProd);
                                        lUpdateVariante.Add(data);
                                    }
                                    else
                                    {
                                        // A shop variation with no ERP line is not deleted. It is
                                        // set to stock 0 and outofstock.
                                        var data = new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Update()
                                        {
                                            stock_quantity = 0,
                                            manage_stock = true,
                                            stock_status = "outofstock",
                                            id = item.id
                                        };
                                        lUpdateVariante.Add(data);
                                    }
                                }
                                foreach (var item in remove)
                                {
                                    activeVariants.Remove(item);
                                }
                            }
                            if (activeVariants.Count > 0)
                            {
                                foreach (var item in activeVariants)
                                {
                                    decimal waga = 0;
                                    // Weight text that fails to parse becomes 0, whereas the
                                    // quantity goes through Convert.ToDecimal and throws on text
                                    // it cannot read.
                                    decimal.TryParse(item.Waga, out waga);
                                    List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute> activeVariant = new List<ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute>();
                                    var data = new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Create()
                                    {
                                        price = item.Brutto1,
                                        regular_price = item.Brutto1,
                                        manage_stock = true,
                                        stock_quantity = (int)Convert.ToDecimal(item.Ilosc),
                                        stock_status = Convert.ToDecimal(item.Ilosc) > 0 ? "instock" : "outofstock",
                                        sku = item.Symbol3,
                                        weight = waga,
                                    };

                                    List<Wariant> lVariants = new List<Wariant>();

                                    // Attribute pairs are found by reflection on the item.
                                    // Properties whose name contains 'CechaNazwa' give names, and
                                    // the matching 'CechaWartosc' property gives values. Unlike in
                                    // Dokladna, no attributes or terms are created here.
                                    var props = item.GetType().GetProperties().Where(a => a.Name.Contains("CechaNazwa")).ToList();
                                    foreach (var prop in props)
                                    {
                                        string name = (string)item.GetType().GetProperty(prop.Name).GetValue(item, null);
                                        var valuePropName = prop.Name.Replace("CechaNazwa", "CechaWartosc");
                                        string value = (string)item.GetType().GetProperty(valuePropName).GetValue(item, null);
                                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(value))
                                            lVariants.Add(new Wariant() { name = name, values = value });
                                    }
                                    if (lAttributes.Count == 0)
                                    {
                                        lAttributes = dConn.DoListRequest<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.Attributes>($"products/attributes", SendHelperREST.TypeREST.GET);
                                    }
                                    foreach (var variant in lVariants)
                                    {
                                        // The name is compared lower-cased and trimmed, so ' Kolor
                                        // ' matches 'kolor'. A name with no attribute in
                                        // lAttributes is left out of the variation.
                                        var attributes = lAttributes.Where(a => a.name.ToLower().Trim() == variant.name.ToLower().Trim()).FirstOrDefault();
                                        if (attributes != null)
                                        {
                                            activeVariant.Add(new ixraLio.Eksport.Interface.WooCommerce.Variants.Request.Attribute()
                                            {
                                                id = attributes.id,
                                                option = variant.values
                                            });
                                        }
                                    }
                                    data.attributes = activeVariant.ToArray();
                                    lAddVariante.Add(data);
                                }
                            }

                            // update and create are set only when they hold entries, so an empty
                            // side stays null in the request.
                            BulkVariations bulkVariations = new BulkVariations();
                            if (lUpdateVariante.Count > 0)
                                bulkVariations.update = lUpdateVariante.ToArray();
                            if (lAddVariante.Count > 0)
                                bulkVariations.create = lAddVariante.ToArray();
                            if (lUpdateVariante.Count > 0 || lAddVariante.Count > 0)
                            {

                                var result = dConn.DoRequest<ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response.BulkUpdate>($"products/{shopId}/variations/batch", SendHelperREST.TypeREST.POST, null, bulkVariations);
                                System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Number | System.Globalization.NumberStyles.AllowCurrencySymbol;
                                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-GB");
                                if (result != null)
                                {
                                    // Each updated variation with an id and an ERP line whose
                                    // Symbol3 equals its sku becomes an output row. The row is
                                    // skipped if a row with that sku is already in
                                    // Wyjscie.Produkty. Cena is the ERP Netto1. An id without an
                                    // ERP line is logged as an error under the parent's Symbol2.
                                    if (result.update != null && result.update.Length > 0)
                                    {
                                        foreach (var item in result.update)
                                        {

                                            if (item.id > 0)
                                            {
                                                var invoceLine = xProdukt.Produkty.Cast<ixraLio.ERP.item>().Where(a => a.Symbol3 == item.sku).FirstOrDefault();
                                                if (invoceLine != null)
                                                {
                                                    decimal cena = 0;
                                                    decimal.TryParse(item.regular_price, style, culture, out cena);

                                                    ProduktOutPut pOut = new ProduktOutPut();
                                                    pOut.Paczka = Wejscie.Opcje.PaczkaSK;
                                                    pOut.Sklep = Wejscie.IdUstawienia;
                                                    pOut.IdSklepu = shopId;
                                                    pOut.Symbol = item.sku;
                                                    pOut.Dystrybutor = invoceLine.Dystrybutor;
                                                    pOut.DBName = Wejscie.DBName;
                                                    pOut.Nazwa = invoceLine.Nazwa;
                                                    pOut.Data = DateTime.Now;
                                                    pOut.Status = true;
                                                    pOut.Cena = invoceLine.Netto1;
                                                    pOut.Wirtualny = invoceLine != null ? invoceLine.WirtualnyId : 0;
                                                    pOut.IdAtrybutu = item.id;
                                                    pOut.Ilosc = item.stock_quantity;
                                                    // Convert.ToInt32 throws on a non-numeric Symbol,
                                                    // which ends the whole method in the catch.
                                                    pOut.Produkt = invoceLine != null ? Convert.ToInt32(invoceLine.Symbol) : 0;
                                                    if (Wyjscie.Produkty.Where(a => a.Symbol == item.sku).Count() == 0)
                                                        Wyjscie.Produkty.Add(pOut);
                                                }
                                                else
                                                {
                                                    evLog.Add(new EventLogHelper() { ErrMsg = $"Produkt {item.sku} nie został znaleziony w ERP, w sklepie został wyzerowany", ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, Type = EventType.Error });
                                                }
                                            }
                                            else
                                            {
                                                evLog.Add(new EventLogHelper() { ErrMsg = $"Odpowiedź API nie jest zgodna z oczekiwanym formatem (masowa aktualizacja wariantów). Produkt: {_prod.Symbol2}", ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, Type = EventType.Error });
                                                blRet = false;
                                            }
                                        }
                                    }
                                    // Created variations are added without the duplicate check
                                    // applied to updates. A result without an id logs the shop's
                                    // error code and message when a message is present, and
                                    // otherwise a format error.
                                    if (result.create != null && result.create.Length > 0)
                                    {
                                        foreach (var item in result.create)
                                        {
                                            if (item.id > 0)
                                            {
                                                var invoceLine = xProdukt.Produkty.Cast<ixraLio.ERP.item>().Where(a => a.Symbol3 == item.sku).FirstOrDefault();
                                                if (invoceLine != null)
                                                {
                                                    decimal cena = 0;
                                                    decimal.TryParse(item.regular_price, style, culture, out cena);

                                                    ProduktOutPut pOut = new ProduktOutPut();
                                                    pOut.Paczka = Wejscie.Opcje.PaczkaSK;
                                                    pOut.Sklep = Wejscie.IdUstawienia;
                                                    pOut.IdSklepu = shopId;
                                                    pOut.Symbol = item.sku;
                                                    pOut.Dystrybutor = invoceLine.Dystrybutor;
                                                    pOut.DBName = Wejscie.DBName;
                                                    pOut.Nazwa = invoceLine.Nazwa;
                                                    pOut.Data = DateTime.Now;
                                                    pOut.Status = true;
                                                    pOut.Cena = invoceLine.Netto1;
                                                    pOut.Wirtualny = invoceLine != null ? invoceLine.WirtualnyId : 0;
                                                    pOut.IdAtrybutu = item.id;
                                                    pOut.Ilosc = item.stock_quantity;
                                                    pOut.Produkt = invoceLine != null ? Convert.ToInt32(invoceLine.Symbol) : 0;
                                                    Wyjscie.Produkty.Add(pOut);
                                                }
                                            }
                                            else
                                            {
                                                if (item.error != null && !string.IsNullOrEmpty(item.error.message))
                                                {
                                                    evLog.Add(new EventLogHelper() { ErrMsg = $"Przy masowym dodawaniu wariantów dla produktu {_prod.Symbol2} zwrócono błąd: {item.error.code}, Opis: {item.error.message} ", ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, Type = EventType.Error });
                                                }
                                                else
                                                {
                                                    evLog.Add(new EventLogHelper() { ErrMsg = $"Odpowiedź API nie jest zgodna z oczekiwanym formatem (masowe dodwania wariatów). Produkt: {_prod.Symbol2}", ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, Type = EventType.Error });
                                                }
                                                blRet = false;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A null batch result logs the connection's ErrMsg, and blRet
                                    // is left as it was.
                                    evLog.Add(new EventLogHelper() { ErrMsg = $"Przy masowej aktualizacji wariantów produktu {_prod.Symbol2}, zwrócono błąd: {dConn.ErrMsg}", ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, Type = EventType.Error });
                                }
                            }
                        }
                    }
                    else if (shopId == 0)
                    {
                        // Items with no shop id and no lookup hit are logged as NotFound. The ERP
                        // id is parsed from Symbol and is 0 when Symbol is not numeric.
                        int iErpId = 0;
                        int.TryParse(_prod.Symbol, out iErpId);
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Produkt o symbolu:" + " *" + _prod.Symbol2 + "*. Nie istnieje w bazie sklepu", ShopId = Wejscie.IdUstawienia, SKU = _prod.Symbol2, Type = EventType.NotFound, ErpId = iErpId });
                    }
                }

                dConn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                dConn.SetUrl(Wejscie.Url);
                // Each chunk from ChunkBy(100) is sent in its own products/batch POST holding only
                // the update list. create stays null and is left out of the JSON.
                foreach (var item in updateProduct.ChunkBy(100).ToList())
                {
                    var onceProducts = new AddProducts() { update = item };
                    ixraLio.Eksport.Shops.Response.WooCommerce.Batch.Products result = dConn.DoRequest<ixraLio.Eksport.Shops.Response.WooCommerce.Batch.Products>("products/batch", SendHelperREST.TypeREST.POST, null, onceProducts);
                    // A 200 reply with a non-empty body is read result by result. An empty body on
                    // a 200 logs nothing. A body that yields no update entries is logged as a
                    // serialisation error.
                    if (SendHelperREST.LastStatusCode == 200)
                    {
                        if (!string.IsNullOrWhiteSpace(SendHelperREST.LastResponseBody))
                        {
                            if (result != null && result.update != null && result.update.Count() > 0)
                            {
                                foreach (ixraLio.Eksport.Shops.Response.WooCommerce.Batch.Update pOut in result.update)
                                {
                                    // Each result is matched back to an ERP parent by Symbol2
                                    // equal to the returned sku. Success needs both a positive id
                                    // and an ERP line, and the row carries IdAtrybutu 0 to mark a
                                    // parent.
                                    var invoceLine = xProdukt.Produkty.Cast<ixraLio.ERP.item>().Where(a => a.Symbol2 == pOut.sku).FirstOrDefault();
                                    if (pOut.id > 0 && invoceLine != null)
                                    {
                                        blRet = true;
                                        ProduktOutPut prod = new ProduktOutPut();
                                        prod.Paczka = Wejscie.Opcje.PaczkaSK;
                                        prod.Sklep = Wejscie.IdUstawienia;
                                        prod.IdSklepu = pOut.id;
                                        prod.Symbol = pOut.sku;
                                        prod.Dystrybutor = invoceLine.Dystrybutor;
                                        prod.DBName = Wejscie.DBName;
                                        prod.Nazwa = invoceLine.Nazwa;
                                        prod.Data = DateTime.Now;
                                        prod.Status = true;
                                        prod.Cena = invoceLine.Netto1;
                                        prod.Wirtualny = (invoceLine != null ? invoceLine.WirtualnyId : 0);
                                        prod.IdAtrybutu = 0;
                                        prod.Ilosc = pOut.stock_quantity;
                                        prod.Produkt = invoceLine != null ? Convert.ToInt32(invoceLine.Symbol) : 0;
                                        Wyjscie.Produkty.Add(prod);
                                    }
                                    else
                                    {
                                        // A rejected entry is logged with the shop's code and
                                        // message only when both are present. Otherwise a format
                                        // error is logged.
                                        if (!string.IsNullOrEmpty(pOut.error?.message) && !string.IsNullOrEmpty(pOut.error?.code))
                                        {
                                            evLog.Add(new EventLogHelper() { ErrMsg = $"Produkt: {pOut.id}. Kod: {pOut.error?.code}. Opis: {pOut.error?.message}", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                                        }
                                        else
                                        {
                                            evLog.Add(new EventLogHelper() { ErrMsg = $"Odpowiedź API nie jest zgodna z oczekiwanym formatem", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });

                                        }
                                        blRet = false;
                                    }
                                }
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd serializacji przy metodzie szybkiej.", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                            }
                        }

                    }
                    else if (SendHelperREST.LastStatusCode == 413)
                    {
                        // One event is logged per error entry, each giving the size of the chunk
                        // that was sent.
                        Errors dError = JsonConvert.DeserializeObject<Errors>(SendHelperREST.LastResponseBody);
                        foreach (Error e in dError.errors)
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Można maksymalnie wysłać 100 produktów. Obecnie wysyłasz :{onceProducts.update.Count}", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                        }
                        blRet = false;
                    }
                    else if (SendHelperREST.LastStatusCode == 400)
                    {
                        Errors dError = JsonConvert.DeserializeObject<Errors>(SendHelperREST.LastResponseBody);
                        foreach (Error e in dError.errors)
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Kod:{e.code}. Opis: {e.message}. ", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                        }
                        blRet = false;
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Odpowiedź serwera www. Kod błędu:{SendHelperREST.LastStatusCode}, Opis błędu: {SendHelperREST.LastResponseBody}", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                        blRet = false;
                    }
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception });
                blRet = false;
            }
            return blRet;
        }

        public bool SetAtrybut()
        {
            return false;
        }

        /// <summary>
        /// Prepares, for every exported parent product of this package (psk_Atrybut 0 and
        /// psk_IdSklepu above 0), an update that hides it: status draft, not visible, hidden in the
        /// catalogue, and out of stock with quantity 0. Rows come from DanezBazy.GetDane and are
        /// handled in chunks from ChunkBy(200). A failure in one chunk is logged and the next chunk
        /// still runs.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            bool blRet = false;
            try
            {
                // The base URL is changed from the /wp-json/wc/v1/ path to the /wc-api/v3/ path,
                // with products/bulk appended. A Url without that segment is kept as it is before
                // the suffix is added.
                string BaseURI = Wejscie.Url.Replace("/wp-json/wc/v1/", "/wc-api/v3/") + "products/bulk";

                foreach (var wgroup in DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog).Where(a => a.psk_Atrybut == 0 && a.psk_IdSklepu > 0).ToList().ChunkBy(200))
                {
                    try
                    {
                        List<productSzybko> lProduct = new List<productSzybko>();

                        foreach (var item in wgroup)
                        {
                            if (item.psk_IdSklepu > 0)
                            {
                                // Every field of the hide state is set explicitly. manage_stock
                                // stays false, so its ShouldSerialize method leaves it out of the
                                // JSON.
                                var onceData = new productSzybko()
                                {
                                    id = item.psk_IdSklepu,
                                    in_stock = false,
                                    status = "draft",
                                    stock_quantity = 0,
                                    visible = false,
                                    catalog_visibility = "hidden"
                                };
                                lProduct.Add(onceData);
                            }
                        }

                        string type = "POST";
                        // OAuth 1.0a request settings using HMAC-SHA1, with the shop key and
                        // secret from Wejscie as consumer key and secret. Realm is the host part
                        // of Url: the regex takes the shortest run of non-space characters between
                        // '//' and the next '/', and Trim('/') strips the slashes.
                        OAuthRequest client = new OAuthRequest
                        {
                            ConsumerKey = Wejscie.Login,
                            ConsumerSecret = Wejscie.Pwd,
                            Method = type,
                            Realm = System.Text.RegularExpressions.Regex.Match(Wejscie.Url, @"//[\S]+?/").Value.Trim('/'),
                            RequestUrl = BaseURI,
                            SignatureMethod = OAuthSignatureMethod.HmacSha1,
                            Version = "1.0a",
                            Type = OAuthRequestType.RequestToken
                        };


                        // The body is the JSON object {"products": [...]}, built by hand around
                        // the serialised list. Null fields of each productSzybko are left out.
                        string postData = "{\"products\": " + JsonConvert.SerializeObject(lProduct) + "}";


                        if (SendHelperREST.LastStatusCode == 400)
                        {
                            Errors dError = JsonConvert.DeserializeObject<Errors>(SendHelperREST.LastResponseBody);
                            foreach (Error e in dError.errors)
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = $"Kod:{e.code}. Opis: {e.message}. ", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                            }
                            blRet = false;
                        }
                        else if (SendHelperREST.LastStatusCode != 200)
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Odpowiedź serwera www. Kod błędu:{SendHelperREST.LastStatusCode}, Opis błędu: {SendHelperREST.LastResponseBody}", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                            blRet = false;
                        }
                    }
                    catch (Exception e)
                    {
                        blRet = false;
                        evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy ukrywaniu produktów. Opis:" + e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception });
                    }

                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception });
            }

            return blRet;
        }

        /// <summary>
        /// Returns a new empty list on every call, whatever withOutProducts is. CacheObject is not
        /// touched.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Reads shop products into the DataSet from ProduktyPomoc.GetDS. Table 0 gets one row per
        /// product, table 1 its variations, table 3 attributes, table 4 related ids and table 5
        /// images. A failure on one product is logged, that product's remaining rows are skipped,
        /// and the loop goes on. The DataSet filled so far is returned in every case.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            // Gross prices become net as gross / (iParity + rate / iStawka), that is gross / (1 +
            // rate/100). A gross price of 123.00 at a rate of 23 gives 123 / 1.23 = 100.00.
            int iParity = 1;
            int iStawka = 100;

            DataSet dsProdukty = ProduktyPomoc.GetDS();
            try
            {
                WooCommerceREST dConn = new WooCommerceREST(Wejscie.ConnStrEmo);
                dConn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                dConn.SetUrl(Wejscie.Url);

                // This local list hides the static lTaxes, so every call reads the rates afresh. A
                // null reply leaves every product without a tax match.
                var lTaxes = dConn.DoListRequest<Tax>($"taxes", SendHelperREST.TypeREST.GET);

                Dictionary<string, string> dDic = new Dictionary<string, string>();

                List<ResponseProduct> lProduct = new List<ResponseProduct>();
                // With Opcje.SKUs given, one request is made per SKU and the replies are appended.
                // Without them, a single request with no parameters fills the list.
                if (Wejscie.Opcje.SKUs.Count > 0)
                {
                    // szukajCo is set to symbol only when SKUs are given. Otherwise it keeps its
                    // previous value.
                    szukajCo = czegoSzukac.symbol;
                    foreach (var sku in Wejscie.Opcje.SKUs)
                    {
                        // A fresh dictionary is made for each SKU, because Add on a reused one
                        // would throw for the second 'sku' key.
                        dDic = new Dictionary<string, string>();
                        dDic.Add("sku", sku);
                        List<ResponseProduct> onceProduct = dConn.DoListRequest<ResponseProduct>($"products", SendHelperREST.TypeREST.GET, dDic);
                        if (onceProduct != null && onceProduct.Count > 0)
                        {
                            lProduct.AddRange(onceProduct);
                        }
                    }
                }
                else
                {
                    lProduct = dConn.DoListRequest<ResponseProduct>($"products", SendHelperREST.TypeREST.GET, dDic);
                }
                if (lProduct != null && lProduct.Count > 0)
                {
                    string tempSymbol = string.Empty;
                    string tempName = string.Empty;
                    foreach (ResponseProduct item in lProduct)
                    {
                        try
                        {
                            DataRow dRow = dsProdukty.Tables[0].NewRow();
                            Tax dTax = null;
                            decimal iTax;
                            iTax = 0;
                            decimal nCena;
                            nCena = 0;
                            decimal iWaga;
                            iWaga = 0;
                            int taxId = 0;
                            // tax_class is parsed as a number and matched to a tax id, the reverse
                            // of Dokladna, which writes the tax id into tax_class. A class name
                            // that is not numeric gives taxId 0 and no match.
                            Int32.TryParse(item.tax_class, out taxId);
                            if (taxId > 0 && lTaxes != null)
                            {
                                dTax = lTaxes.Where(a => a.id == taxId).FirstOrDefault();
                            }
                            dRow["Eksport"] = true;
                            dRow["JM"] = "szt.";
                            dRow["Id"] = item.id;
                            dRow["Symbol_dostawca"] = string.Empty;
                            // Symbol falls back to the shop id when SymbolToId is set or the
                            // product has no sku. So a product with id 57 and an empty sku gets
                            // Symbol 57.
                            if (Wejscie.Opcje.SymbolToId || string.IsNullOrEmpty(item.sku))
                            {
                                dRow["Symbol"] = item.id;
                            }
                            else
                            {
                                dRow["Symbol"] = item.sku;
                            }

                            tempSymbol = dRow["Symbol"].ToString();
                            // An empty or blank name becomes 'Brak nazwy - ' followed by the id.
                            // HTML is then removed from the name.
                            string safeName = string.IsNullOrWhiteSpace(item.name) ? "Brak nazwy - " + item.id : item.name;
                            tempName = NowyOpis.RemoveHTML(safeName);
                            dRow["Nazwa"] = tempName;

                            // Only the first category's id and the first brand's name are kept. A
                            // first brand with a blank name leaves Producent unset.
                            if (item.categories != null && item.categories.Count() > 0)
                            {
                                var dCategory = item.categories.FirstOrDefault();
                                if (dCategory != null){
                                    dRow["Kategoria"] = dCategory.id;
                                }
                            }

                            if (item.brands != null && item.brands.Count() > 0 && !string.IsNullOrWhiteSpace(item.brands.FirstOrDefault().name))
                            {
                                dRow["Producent"] = item.brands.FirstOrDefault().name;
                            }
                            dRow["ProductUrl"] = item.permalink;
                            if (item.dimensions != null)
                            {
                                if (!string.IsNullOrEmpty(item.dimensions.height))
                                {
                                    dRow["Wysokosc"] = item.dimensions.height;
                                }
                                if (!string.IsNullOrEmpty(item.dimensions.width))
                                {
                                    dRow["Szerokosc"] = item.dimensions.width;
                                }
                                if (!string.IsNullOrEmpty(item.dimensions.length))
                                {
                                    dRow["Dlugosc"] = item.dimensions.length;
                                }
                            }

                            if (!string.IsNullOrWhiteSpace(item.price))
                            {
                                // The price is parsed with the invariant culture, so "12.50"
                                // reads as 12.5 whatever the machine culture is.
                                decimal.TryParse(item.price, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out nCena);
                                // A rate above 0 converts the price to net. A rate of 0, or no
                                // matched tax, keeps the price as read. A matched tax whose rate
                                // is null fits none of the three branches and leaves the column
                                // unset.
                                if (dTax != null && dTax.rate > 0)
                                {
                                    dRow["Cena netto"] = nCena / ((decimal)iParity + (dTax.rate / iStawka));
                                }
                                else if (dTax != null && dTax.rate == 0)
                                {
                                    dRow["Cena netto"] = nCena;
                                }
                                else if (dTax == null)
                                {
                                    dRow["Cena netto"] = nCena;
                                }
                            }
                            else
                            {
                                // A blank price string stores 0.
                                dRow["Cena netto"] = 0;
                            }
                            if (!string.IsNullOrWhiteSpace(item.weight))
                            {
                                // Weight is parsed with the invariant culture, like the price. A
                                // blank or unparsable weight stays 0.
                                decimal.TryParse(item.weight, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out iWaga);
                            }

                            // With no matched tax, or a null rate, the VAT column defaults to 23.
                            if (dTax != null && dTax.rate != null)
                            {
                                iTax = dTax.rate.Value;
                            }
                            else
                            {
                                iTax = new Decimal(23);
                            }
                            dRow["Stawka VAT [%]"] = iTax;
                            dRow["Waga"] = iWaga;
                            dRow["Opis"] = item.description;
                            dRow["Krótki opis"] = NowyOpis.RemoveHTML(item.short_description);
                            dRow["JM"] = "szt.";
                            // A null stock quantity is stored as 0.
                            if (item.stock_quantity.HasValue) dRow["Ilość"] = item.stock_quantity.Value; else dRow["Ilość"] = 0;
                            // All image URLs are also joined into one text field, separated by
                            // ';'.
                            if (item.images != null && item.images.Length > 0)
                                dRow["PoleDodatkowe1"] = string.Join(";", item.images.Select(a => a.src));

                            dRow["EAN"] = item.ean;

                            // The product row is added before its variations are read. The later
                            // reset of Ilość still reaches it, since DataRow values can change
                            // after Rows.Add.
                            dsProdukty.Tables[0].Rows.Add(dRow);

                            // dodawanei atrybutów 


                            if (item.variations != null && item.variations.Length > 0 && Wejscie.Opcje.SendAtrybuty)
                            {
                                // A product with variations reports 0 stock itself, and the
                                // quantities are kept on its variation rows.
                                dRow["Ilość"] = 0;
                                List<ixraLio.Eksport.Interface.WooCommerce.ProductVariations.ProductVariations> lAssignVariants = new List<ixraLio.Eksport.Interface.WooCommerce.ProductVariations.ProductVariations>();
                                // Pages of 100 variations of any status are read until an empty or
                                // short page comes back. 250 variations take three requests (100,
                                // 100, 50), and exactly 200 also take three (100, 100, 0).
                                int nPage = 1;
                                while(1 != 0)
                                {
                                    string dUrl = $"products/{item.id}/variations?per_page={100}&page={nPage}&status=any";
                                    List<ixraLio.Eksport.Interface.WooCommerce.ProductVariations.ProductVariations> lPage = dConn.DoRequest<List<ixraLio.Eksport.Interface.WooCommerce.ProductVariations.ProductVariations>>(dUrl, SendHelperREST.TypeREST.GET);
                                    if (lPage == null || lPage.Count == 0) break;
                                    lAssignVariants.AddRange(lPage);
                                    if (lPage.Count < 100) break;
                                    nPage++;
                                }
                                if (lAssignVariants != null && lAssignVariants.Count > 0)
                                {
                                    foreach (var variant in lAssignVariants)
                                    {
                                        DataRow dVariantRow = dsProdukty.Tables[1].NewRow();
                                        decimal varPrice;
                                        varPrice = 0;
                                        decimal varWeight;
                                        varWeight = 0;
                                        if (!string.IsNullOrEmpty(variant.weight))
                                        {
                                            // Replacing '.' with ',' suits a culture whose decimal
                                            // separator is a comma, where '2.5' becomes '2,5' and
                                            // reads as 2.5. Unlike the product price above, these
                                            // parses depend on the current culture.
                                            decimal.TryParse(variant.weight.Replace(".", ","), out varWeight);
                                        }
                                        if (!string.IsNullOrWhiteSpace(variant.price))
                                        {
                                            decimal.TryParse(variant.price.Replace(".", ","), out varPrice);
                                        }
                                        else
                                        {
                                            varPrice = 0;
                                        }

                                        dVariantRow["Id"] = variant.id;
                                        dVariantRow["Produkt"] = item.id;
                                        dVariantRow["Symbol"] = variant.sku;
                                        dVariantRow["Waga"] = varWeight;
                                        // The same net conversion as for the product, using the
                                        // parent's tax, since a variation row carries no tax of
                                        // its own.
                                        if (dTax != null && dTax.rate > 0)
                                        {
                                            dVariantRow["Cena"] = varPrice / ((decimal)iParity + (dTax.rate / iStawka));
                                        }
                                        else if (dTax != null && dTax.rate == 0)
                                        {
                                            dVariantRow["Cena"] = varPrice;
                                        }
                                        else if (dTax == null)
                                        {
                                            dVariantRow["Cena"] = varPrice;
                                        }
                                        dVariantRow["Ilość"] = variant.stock_quantity;
                                        dVariantRow["EAN"] = variant.ean;

                                        if (variant.dimensions != null)
                                        {
                                            if (!string.IsNullOrEmpty(variant.dimensions.height))
                                            {
                                                dVariantRow["Wysokosc"] = variant.dimensions.height;
                                            }
                                            if (!string.IsNullOrEmpty(variant.dimensions.width))
                                            {
                                                dVariantRow["Szerokosc"] = variant.dimensions.width;
                                            }
                                            if (!string.IsNullOrEmpty(variant.dimensions.length))
                                            {
                                                dVariantRow["Dlugosc"] = variant.dimensions.length;
                                            }
                                        }



                                        if (!string.IsNullOrEmpty(variant.permalink))
                                        {
                                            dVariantRow["ProductUrl"] = variant.permalink;
                                        }



                                        // Up to nine attributes fill Cecha/Wartosc, then
                                        // Cecha2/Wartosc2, and so on to Cecha9/Wartosc9, in the
                                        // order given. The switch has no branch beyond 9, so a
                                        // tenth attribute and any later ones are not stored.
                                        int iTempStep = 1;
                                        foreach (var tempVariantValue in variant.attributes)
                                        {
                                            switch (iTempStep)
                                            {
                                                case 1:
                                                    {
                                                        dVariantRow["Cecha"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 2:
                                                    {
                                                        dVariantRow["Cecha2"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc2"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 3:
                                                    {
                                                        dVariantRow["Cecha3"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc3"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 4:
                                                    {
                                                        dVariantRow["Cecha4"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc4"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 5:
                                                    {
                                                        dVariantRow["Cecha5"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc5"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 6:
                                                    {
                                                        dVariantRow["Cecha6"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc6"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 7:
                                                    {
                                                        dVariantRow["Cecha7"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc7"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 8:
                                                    {
                                                        dVariantRow["Cecha8"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc8"] = tempVariantValue.option;
                                                    }
                                                    break;
                                                case 9:
                                                    {
                                                        dVariantRow["Cecha9"] = tempVariantValue.name;
                                                        dVariantRow["Wartosc9"] = tempVariantValue.option;
                                                    }
                                                    break;
                                            }
                                            iTempStep++;
                                        }
                                        dsProdukty.Tables[1].Rows.Add(dVariantRow);
                                        // A variation's image is stored in table 5 under the
                                        // parent id and the variation sku, marked as default and
                                        // with IsAttribute 1.
                                        if (variant.image != null)
                                        {
                                            DataRow dImageRow = dsProdukty.Tables[5].NewRow();
                                            dImageRow["produkt"] = item.id;
                                            dImageRow["symbol"] = variant.sku;
                                            dImageRow["Sciezka"] = variant.image.src;
                                            dImageRow["Domyslne"] = "1";
                                            dImageRow["IsAttribute"] = 1;
                                            dsProdukty.Tables[5].Rows.Add(dImageRow);
                                        }
                                    }
                                }
                            }

                            if (item.images != null && item.images.Length > 0)
                            {
                                // Only the first product image is marked as default ("1"); the
                                // rest get "0". The symbol is taken from the product row, so it
                                // follows the same id fallback.
                                bool blDefault = true;
                                // Written out in full because the nested Image class would
                                // otherwise be chosen by the bare name.
                                foreach (ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products.Image image in item.images)
                                {
                                    DataRow dImageRow = dsProdukty.Tables[5].NewRow();
                                    dImageRow["produkt"] = item.id;
                                    dImageRow["symbol"] = dRow["Symbol"];
                                    dImageRow["Sciezka"] = image.src;
                                    if (blDefault)
                                    {
                                        dImageRow["Domyslne"] = "1";
                                        blDefault = false;
                                    }
                                    else
                                        dImageRow["Domyslne"] = "0";
                                    dsProdukty.Tables[5].Rows.Add(dImageRow);

                                }
                            }

                            if (item.attributes != null && item.attributes.Count() > 0)
                            {

                                foreach (ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products.Attribute attr in item.attributes)
                                {
                                    // One row per attribute, with its options joined by ', ' and
                                    // the fixed language pl-PL.
                                    DataRow dAttrRow = dsProdukty.Tables[3].NewRow();
                                    dAttrRow["Produkt"] = item.id;
                                    dAttrRow["Lang"] = "pl-PL";
                                    dAttrRow["Name"] = attr.name;
                                    dAttrRow["Value"] = string.Join(", ", attr.options);
                                    dsProdukty.Tables["parametry"].Rows.Add(dAttrRow);
                                }
                            }
                            if (item.related_ids != null && item.related_ids.Count() > 0)
                            {
                                foreach (int rel_id in item.related_ids)
                                {
                                    // One row per related product id, stored as text.
                                    DataRow dRelatedRow = dsProdukty.Tables[4].NewRow();
                                    dRelatedRow["Produkt"] = item.id;
                                    dRelatedRow["Powiazany"] = rel_id.ToString();
                                    dsProdukty.Tables[4].Rows.Add(dRelatedRow);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            // The failure is logged with the name and symbol of the product in
                            // progress and the connection's last ErrMsg, not the exception's
                            // message. Both are then cleared for the next product.
                            if (evLog != null)
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = $"Pobieranie produktów do ERP. Błąd przy przetwarzania produktów. Nazwa: *{tempName}* , Symbol: {tempSymbol}. Opis: {dConn.ErrMsg}", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                            }
                            tempSymbol = string.Empty;
                            tempName = string.Empty;
                        }
                    }
                }
                else
                {
                    // An empty or null product list logs the connection's last ErrMsg and returns
                    // the empty DataSet.
                    evLog.Add(new EventLogHelper() { ErrMsg = $"Opis: {dConn.ErrMsg}", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                }
            }
            catch (Newtonsoft.Json.JsonReaderException e)
            {
                // Caught before the general handler because it is the more specific type. It
                // covers a reply that is not valid JSON.
                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd podczas przetwarzania odpowiedzi serwera. Odpowiedź nie jest zgodna z formatem json. Szczegoły: " + e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception });
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Exception });
            }
            return dsProdukty;
        }

        /// <summary>
        /// Returns CacheObject as it stands. Nothing in this class adds to it, so it holds what the
        /// constructor or a caller put there.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Not implemented", ShopId = Wejscie.IdUstawienia, Type = EventType.NotImplemented });
            return false;
        }


        #region Properies
        /// <summary>
        /// Collects the events of every method. The methods append to it and never clear it, so one
        /// instance accumulates events across calls.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Set to symbol by PobierzProdukty when SKUs are requested.
        /// </summary>
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Input of a run: connection string, credentials, shop URL, options and the product being
        /// sent.
        /// </summary>
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        /// <summary>
        /// Output of a run. Each successfully sent product or variation adds one row to Produkty.
        /// </summary>
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }
        public List<DictionaryShop> CacheObject { get; set; }

        #endregion
        #region Classes

        /// <summary>
        /// Wrapper of a products list of id and sku pairs.
        /// </summary>
        public class SearchObject
        {
            public List<productSzukaj> products { get; set; }
        }

        public class productSzukaj
        {
            public int? id { get; set; }
            public string sku { get; set; }
        }

        /// <summary>
        /// Body of products/batch. A null side is left out of the JSON, so Szybka, which sets only
        /// update, sends {"update": [...]}.
        /// </summary>
        public class AddProducts
        {
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public List<productSzybko> update { get; set; }

            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public List<productSzybko> create { get; set; }
        }

        /// <summary>
        /// Partial product body shared by Szybka's batch update and Ukryj's hide list, in which
        /// null fields are left out.
        /// </summary>
        public class productSzybko
        {
            /// <summary>
            /// NullValueHandling affects only null values. manage_stock is serialised only when
            /// true and an unset stock_quantity is left out; the other non-nullable bool fields are
            /// always serialised, so an unset in_stock is sent as false.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public long? id { get; set; }
            /// <summary>
            /// Newtonsoft.Json finds this method through its ShouldSerialize plus property-name
            /// pattern. Renaming manage_stock without renaming the method removes the rule.
            /// </summary>
            public bool ShouldSerializemanage_stock() { return manage_stock; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool manage_stock { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string status { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? price { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? regular_price { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public decimal? sale_price { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? stock_quantity { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool in_stock { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool on_sale { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool visible { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string catalog_visibility { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public DateTime? sale_price_dates_from { get; set; }
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public DateTime? sale_price_dates_to { get; set; }
        }


        /// <summary>
        /// One attribute of a variant: its name and value as the ERP holds them.
        /// </summary>
        public class Wariant
        {
            public string name { get; set; }
            public string values { get; set; }
        }

        /// <summary>
        /// Error entry with code, message and a Data object carrying a numeric status.
        /// </summary>
        public class error
        {
            public string code { get; set; }
            public string message { get; set; }
            public Data data { get; set; }
        }
        /// <summary>
        /// Full product body for Dokladna's POST and PUT. NullValueHandling.Ignore drops only
        /// nulls, so bool and int fields such as featured (false) and stock_quantity are always
        /// sent, while the nullable id is left out until a lookup sets it.
        /// </summary>
        public class Product
        {
            /// <summary>
            /// Pobiera lub ustawia nazwę produktu.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string name { get; set; }
            /// <summary>
            /// Pobiera identyfikator produktu.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int? id { get; set; }

            /// <summary>
            /// Pobiera lub ustawia, czy utrzymywane są informacje o stanie magazynowym dla danego produktu.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool manage_stock { get; set; }

            /// <summary>
            /// Pobiera datę utworzenia produktu.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string created_at { get; set; }

            /// <summary>
            /// Pobiera datę, w której produkt został ostatnio zaktualizowany.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string updated_at { get; set; }

            /// <summary>
            /// Pobiera typ produktu.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string type { get; set; }

            /// <summary>
            /// Pobiera status produktu, tj. czy jest to produkt szkic, w sprzedaży, czy coś innego.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string status { get; set; }

            /// <summary>
            /// Pobiera informację, czy produkt można pobrać z e-sklepu czy nie.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool downloadable { get; set; }

            /// <summary>
            /// Pobiera SKU produktu.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string sku { get; set; }

            /// <summary>
            /// Pobiera regularny produktu, nie podlegający żadnym promocjom lub wyprzedażomi.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string regular_price { get; set; }

            /// <summary>
            /// Pobiera ceny produktu podczas aktualnie trwającej promocji lub wyprzedaży.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string sale_price { get; set; }

            /// <summary>
            /// Pobiera wartość ze znacznikiem HTML ceny.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string price_html { get; set; }

            /// <summary>
            /// Gets whether or not the product is taxable.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool taxable { get; set; }

            /// <summary>
            /// Gets the tax status for this product's line.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string tax_status { get; set; }

            /// <summary>
            /// Gets the tax class used in calculating taxes for this product.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string tax_class { get; set; }

            /// <summary>
            /// Gets whether or not stock levels are managed for this product.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool managing_stock { get; set; }

            /// <summary>
            /// Gets the number of items remaining in stock.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public int stock_quantity { get; set; }

            /// <summary>
            /// Gets whether or not the item is in stock.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool in_stock { get; set; }

            /// <summary>
            /// Gets whether or not this product's backorders are enabled.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool backorders_allowed { get; set; }

            /// <summary>
            /// Gets whether or not this product is on backorder.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool backordered { get; set; }

            /// <summary>
            /// Gets the quantity in which this item may be purchased.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool sold_individually { get; set; }

            /// <summary>
            /// Gets whether or not this product can be purchased. 
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool purchaseable { get; set; }

            /// <summary>
            /// Gets whether or not this product is featured (favored).
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool featured { get; set; }

            /// <summary>
            /// Gets whether or not this product is visible markets.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool visible { get; set; }

            /// <summary>
            /// Gets shopping cart and catalogue product visibility.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string catalog_visibility { get; set; }

            /// <summary>
            /// Product weight.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string weight { get; set; }

            /// <summary>
            /// Gets the description of the item.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string description { get; set; }

            /// <summary>
            /// Pobiera krótki opis produktu. Wbudowany kod HTML jest usuwany.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public string short_description { get; set; }

            /// <summary>
            /// Pobiera tagi HTML produktu w opisie.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool enable_html_short_description { get; set; }

            /// <summary>
            /// Pobiera tagi HTML produktu w opisie.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public bool enable_html_description { get; set; }

            /// <summary>
            /// Gets the date from which the sale price is available.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public DateTime? sale_price_dates_from { get; set; }

            /// <summary>
            /// Gets the date until which the sale price is available.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public DateTime? sale_price_dates_to { get; set; }

            /// <summary>
            /// Pobiera lub ustawia atrybuty produktu.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
            public List<Attributes> attributes { get; set; }

            /// <summary>
            /// Serialised as global_unique_id, the same name GetEAN uses as its query filter.
            /// </summary>
            [JsonProperty("global_unique_id", NullValueHandling = NullValueHandling.Ignore)]
            public string ean { get; set; }
        }

        /// <summary>
        /// Inside this class the bare name Attributes means this type, so Product.attributes is a
        /// list of these name, options and visible entries.
        /// </summary>
        public class Attributes
        {
            public string name { get; set; }
            public string[] options { get; set; }
            public bool visible { get; set; }
        }

        /// <summary>
        /// Body used by UsunObrazki. Image here is the nested Image class, and an empty list is
        /// sent.
        /// </summary>
        public class ProductDeleteImage
        {
            public List<Image> images { get; set; }
            public int? id { get; set; }
        }

        /// <summary>
        /// A product shape with numeric price, sale_price and weight fields and nested Dimensions,
        /// Category, Image and _Links.
        /// </summary>
        public class productV1
        {
            public int? id { get; set; }
            public string name { get; set; }
            public string slug { get; set; }
            public string permalink { get; set; }
            public DateTime? date_created { get; set; }
            public DateTime? date_modified { get; set; }
            public string type { get; set; }
            public string status { get; set; }
            public bool featured { get; set; }
            public string catalog_visibility { get; set; }
            public string description { get; set; }
            public string short_description { get; set; }
            public string sku { get; set; }
            public decimal price { get; set; }
            public decimal regular_price { get; set; }
            public decimal sale_price { get; set; }
            public string date_on_sale_from { get; set; }
            public string date_on_sale_to { get; set; }
            public string price_html { get; set; }
            public bool on_sale { get; set; }
            public bool purchasable { get; set; }
            public int total_sales { get; set; }
            /// <summary>
            /// virtual is a C# keyword, hence the underscore.
            /// </summary>
            public bool _virtual { get; set; }
            public bool downloadable { get; set; }
            public object[] downloads { get; set; }
            public int download_limit { get; set; }
            public int download_expiry { get; set; }
            public string download_type { get; set; }
            public string external_url { get; set; }
            public string button_text { get; set; }
            public string tax_status { get; set; }
            public string tax_class { get; set; }
            public bool manage_stock { get; set; }
            public int stock_quantity { get; set; }
            public bool in_stock { get; set; }
            public string backorders { get; set; }
            public bool backorders_allowed { get; set; }
            public bool backordered { get; set; }
            public bool sold_individually { get; set; }
            public decimal weight { get; set; }
            public Dimensions dimensions { get; set; }
            public bool shipping_required { get; set; }
            public bool shipping_taxable { get; set; }
            public string shipping_class { get; set; }
            public int shipping_class_id { get; set; }
            public bool reviews_allowed { get; set; }
            public string average_rating { get; set; }
            public int rating_count { get; set; }
            public int[] related_ids { get; set; }
            public object[] upsell_ids { get; set; }
            public object[] cross_sell_ids { get; set; }
            public int parent_id { get; set; }
            public string purchase_note { get; set; }
            public Category[] categories { get; set; }
            public object[] tags { get; set; }
            public Image[] images { get; set; }
            public object[] attributes { get; set; }
            public object[] default_attributes { get; set; }
            public object[] variations { get; set; }
            public object[] grouped_products { get; set; }
            public int menu_order { get; set; }
            public _Links _links { get; set; }
        }

        /// <summary>
        /// Sizes are kept as text, as in the product replies read by PobierzProdukty.
        /// </summary>
        public class Dimensions
        {
            public string length { get; set; }
            public string width { get; set; }
            public string height { get; set; }
        }

        public class _Links
        {
            public Self[] self { get; set; }
            public Collection[] collection { get; set; }
        }

        public class Self
        {
            public string href { get; set; }
        }

        public class Collection
        {
            public string href { get; set; }
        }

        public class Category
        {
            public int id { get; set; }
            public string name { get; set; }
            public string slug { get; set; }
        }

        /// <summary>
        /// Nested image shape with id, dates, source URL, name, alt text and position.
        /// </summary>
        public class Image
        {
            public int id { get; set; }
            public DateTime? date_created { get; set; }
            public DateTime? date_modified { get; set; }
            public string src { get; set; }
            public string name { get; set; }
            public string alt { get; set; }
            public int position { get; set; }
        }

        /// <summary>
        /// Numeric status carried inside an error entry.
        /// </summary>
        public class Data
        {
            public int status { get; set; }
        }

        /// <summary>
        /// Shape of an error reply read after 400 and 413 statuses: a list of code and message
        /// pairs. A body without an errors key leaves the list null, and the foreach loops over it
        /// then throw.
        /// </summary>
        public class Errors
        {
            public List<Error> errors { get; set; }
        }

        /// <summary>
        /// Single error entry with its code and message.
        /// </summary>
        public class Error
        {
            public string code { get; set; }
            public string message { get; set; }
        }

        #endregion
    }
}
