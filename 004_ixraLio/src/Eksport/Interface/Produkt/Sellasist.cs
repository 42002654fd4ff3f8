/*
 * Synchronises products with a shop REST API in three ways. Dokladna sends one product with its
 * variants and sets, Szybka pushes price, stock and availability for many products in one bulk
 * call, and PobierzProdukty reads the shop's products into a DataSet. Each public operation opens
 * its own connection from the settings in Wejscie. Each one records sent products in
 * Wyjscie.Produkty and problems in evLog instead of throwing. GetDane fills the instance caches
 * that the other methods read and extend: producers and set lines in CacheObject, and variant
 * groups, variants and values in xGroups, xVariants and xValues. GetProduct and GetProducer are
 * the shared lookups for shop products and producers.
 */
using bralaVik.CurrentHelpers;
using CsvHelper.Configuration;
using ixraLio.Eksport.Interface.Produkt.Response.Sellasist;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.ERP;
using ixraLio.objekty.Allegro;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using ixraLio.Eksport.Interface.Produkt.Response.Sellasist.Sets;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Instances keep their caches between calls. Running GetDane and then several Dokladna or
    /// Szybka calls on the same object lets later calls reuse the producers, set lines, groups and
    /// values that earlier calls loaded or created.
    /// </summary>
    class Sellasist : IProdukt
    {
        /// <summary>
        /// Holds producer entries (Typ Producer: shop id and title) and set-line entries (Typ Sets:
        /// component id, parent product id, set line id in AdditionalInformation). GetDane and
        /// GetSzybkaZestawy fill it, GetProducer adds to it, and Szybka reads it.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Every failure the instance meets is appended here. The public methods report through
        /// this list and their bool result rather than by throwing, apart from connection setup in
        /// Szybka.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Supplies connection data (ConnStrEmo, CzasPostoju, Login, Url, IdUstawienia), the
        /// options in Opcje, and for Dokladna the single product in Produkt.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Produkty receives one ProduktOutPut for every product or variant the shop accepted.
        /// IdAtrybutu is 0 for a main product and the shop variant id for a variant.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Id/name list of variant groups from GetGroups. GetDane replaces it on each call and then
        /// fetches every listed group in full.
        /// </summary>
        List<Response.Sellasist.Collection> xGroups = new List<Response.Sellasist.Collection>();
        /// <summary>
        /// Full group records with their variants arrays. Dokladna finds a group by exact name here
        /// and appends the groups and variants it creates, so later products in the same run can
        /// match them.
        /// </summary>
        List<Response.Sellasist.Group> xVariants = new List<Response.Sellasist.Group>();
        /// <summary>
        /// One entry per variant id with that variant's known values in properties. Dokladna
        /// resolves a value id from the variant id and the exact value name here, and caches the
        /// values it creates.
        /// </summary>
        List<Response.Sellasist.Variants> xValues = new List<Response.Sellasist.Variants>();

        /// <summary>
        /// Starts with empty input, output, log and cache, so the properties can be filled in by
        /// the caller without null checks.
        /// </summary>
        public Sellasist()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// Hands back the live cache list itself, so any change the caller makes also shows in this
        /// instance.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// One attribute pair taken from an Atrybut: the name becomes a variant name and values the
        /// value text. Dokladna sets only name and values.
        /// </summary>
        public class Wariant
        {
            public int valuesID { get; set; }
            public string name { get; set; }
            public string values { get; set; }
        }

        /// <summary>
        /// Looks up a shop product and returns the first match. It searches by EAN only when the
        /// EAN is non-blank and the EAN flag is set, otherwise by symbol. It returns null on no
        /// match and on a 404. Exceptions are passed on to the caller.
        /// </summary>
        public static SearchProdukt GetProduct(string sku, string EAN, bool CzyWymusicSzukanieProduktowPoEAN, bool czyURLEncode, ixraLio.Eksport.Shops.Sellasist conn)
        {
            SearchProdukt productID = null;
            try
            {   
                // The path is relative and is completed by the connection. Only one query
                // parameter is ever added.
                string url = "products?";
                if (!String.IsNullOrWhiteSpace(EAN) && CzyWymusicSzukanieProduktowPoEAN)
                {
                    // The EAN is appended as it is. Only the symbol branch applies URL encoding.
                    url += string.Format("ean={0}", EAN);
                }
                else
                {
                    // With czyURLEncode on, HttpUtility.UrlEncode turns a symbol such as "A B/1"
                    // into "A+B%2f1". With it off, the symbol goes into the query unchanged.
                    url += string.Format("symbol={0}", (czyURLEncode ? HttpUtility.UrlEncode(sku) : sku));
                }
                var result = conn.DoRequest<SearchProdukt[]>(url, SendHelperREST.TypeREST.GET);
                if (result != null && result.Length > 0)
                {
                    // When several products match, only the first one in the order the API
                    // returned them is used.
                    productID = result[0];
                }
                else if (conn.LastStatusCode == 404)
                {
                    productID = null;
                }
            }
            catch { throw; }
            return productID;
        }

        /// <summary>
        /// Finds a producer id by name in CacheObject, trimmed and case-insensitive, so " Foo "
        /// matches a cached "foo". Unless add is true, it returns 0 when the name is not cached.
        /// </summary>
        private int GetProducer(string producerName, ixraLio.Eksport.Shops.Sellasist conn, bool add = false)
        {
            var producerTmp = CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Name.Trim().ToLower() == producerName.Trim().ToLower()).FirstOrDefault();
            // DictionaryShop.Id is nullable, and producer entries are assumed to carry a value
            // here.
            if (producerTmp != null) return (int)producerTmp.Id.Value;

            if (add)
            {
                // A new producer sends the same text as name, title and the title of its single
                // language entry.
                var send = new Request.Sellasist.Manufacturer()
                {
                    name = producerName,
                    title = producerName,
                    languages = new Request.Sellasist.Language[]
                    {
                        new Request.Sellasist.Language()
                        {
                            language_id = 2,
                            title = producerName
                        }
                    }
                };
                var result = conn.DoRequest<Response.Sellasist.Manufacturer>("manufacturers", SendHelperREST.TypeREST.POST, send);
                // Only a positive id is cached. A later lookup in the same run then finds the
                // producer without another POST.
                if (result.id > 0)
                {
                    // The entry is stored under the name as given, untrimmed. The lookup trims
                    // both sides, so it still matches.
                    CacheObject.Add(new DictionaryShop() { Typ = TypDictionary.Producer, Id = result.id, Name = producerName });
                }
                // The id is returned even when it was not cached. A missing id becomes 0, which
                // Dokladna treats as "no producer".
                return result.id ?? 0;
            }

            return 0;
        }

        public bool Dokladna()
        {
            // dni becomes the status of every variant created below.
            int dni = 1;
            bool result = false;
            try
            {
                // Each call builds and authorises its own connection. Requests in this method all
                // share it, so LastStatusCode and LastResponseBody always refer to the latest
                // request.
                var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(Wejscie.Login);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                // With forced EAN search the first lookup uses the EAN, and on no match the second
                // uses the symbol. For example, EAN "590123" is not found, so p_PN is tried. With
                // a blank EAN both lookups search by symbol.
                var prod = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, Wejscie.Opcje.EnableUrlEncode, conn);
                if (prod == null && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                {
                    prod = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, false, Wejscie.Opcje.EnableUrlEncode, conn);
                }
                // From here on, most fields are set only when the product is new (prod null) or
                // its CzyAktualizowac flag is on. An update leaves the other fields unset on the
                // request.
                var cmd = new Request.Sellasist.Product();
                // The producer is looked up, or created, for every product. It is only sent when
                // the product is new or the Producent flag is on.
                var producerID = this.GetProducer(Wejscie.Produkt.Opis.p_Producent, conn, true);
                if (producerID > 0)
                {
                    if (prod == null || Wejscie.Opcje.CzyAktualizowac.Producent)
                    {
                        cmd.manufacturer_id = producerID;
                    }
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.VAT)
                {
                    decimal VATtemp = 0;
                    // The parse uses the current culture. A value that fails to parse sends a VAT
                    // of 0 rather than skipping the field.
                    decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out VATtemp);
                    cmd.vat = VATtemp;
                }
                int catID = 0;
                int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out catID);
                // When the category flag is off for an existing product, no category is sent. An
                // unparseable KategoriaId such as "abc" parses to 0, and then no category is sent.
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.Kategoria)
                {
                    if (catID > 0)
                    {
                        cmd.category_id = catID;
                    }
                    else
                    {
                        cmd.category_id = null;
                    }
                }
                else
                {
                    cmd.category_id = null;
                }
                
                // The symbol is always sent, even on updates with every flag off.
                cmd.symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                // A supplier number is sent only when present, so an empty one never clears the
                // shop's value.
                if (!String.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy)) cmd.catalog = Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy;
                // ifPromo does not change what is sent for the product. It only picks the net
                // promo price for the output record.
                bool ifPromo = false;
                decimal priceprm = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.Cena)
                {
                    cmd.price = Wejscie.Produkt.Cena.Brutto.p_Cena;
                    cmd.price_buy = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;
                    // With price 100, promo price 80 and p_Promocja true, the product counts as
                    // promoted. A promo price of 0, or of 120, does not.
                    if (priceprm > 0.00m && priceprm < Wejscie.Produkt.Cena.Brutto.p_Cena && Wejscie.Produkt.AtrybutyProduktu.p_Promocja)
                    {
                        ifPromo = true;
                    }
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.CzasDostepnosci)
                {
                    int dostepnoscID = 0;
                    // The availability text must be a numeric id. "abc" parses to 0, and 0 is
                    // still sent.
                    int.TryParse(Wejscie.Produkt.Stan.p_CzasDostepnosci, out dostepnoscID);
                    cmd.availability_id = dostepnoscID;
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.Stan)
                {
                    cmd.quantity = Wejscie.Produkt.Stan.Ilosc;
                }
                // The weight is sent only when positive, even for a new product, so a zero weight
                // never overwrites the shop's value.
                if (Wejscie.Produkt.Wlasciwosci.p_Waga > 0.0000m)
                {
                    if (prod == null || Wejscie.Opcje.CzyAktualizowac.Wage)
                    {
                        cmd.weight = Wejscie.Produkt.Wlasciwosci.p_Waga;
                    }
                }
                // The location is sent whenever it is non-blank, with no update flag.
                if (!String.IsNullOrWhiteSpace(Wejscie.Produkt.AtrybutyProduktu.Lokalizacja))
                {
                    cmd.location = Wejscie.Produkt.AtrybutyProduktu.Lokalizacja;
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.EAN)
                {
                    // An empty EAN is never sent, so it cannot clear the shop's EAN.
                    if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                    {
                        cmd.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                    }
                }
                #region opis
                // meta is always attached. Only the fields whose flags allow it are filled.
                cmd.meta = new Request.Sellasist.Meta();
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.Nazwa)
                {
                    cmd.meta.name = Wejscie.Produkt.Opis.p_Nazwa;
                    // The same name feeds both the meta name and the title.
                    cmd.title = Wejscie.Produkt.Opis.p_Nazwa;
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
                {
                    cmd.description_short = (Wejscie.Produkt.Opis.p_Skrot);
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.Opis)
                {
                    cmd.meta.description = Wejscie.Produkt.Opis.p_Opis;
                    cmd.description = Wejscie.Produkt.Opis.p_Opis;
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
                {
                    // Any value other than true, including false, gives status 0.
                    cmd.status = Wejscie.Produkt.Stan.p_Widok == true ? 1 : 0;
                }
                if (prod == null || Wejscie.Opcje.CzyAktualizowac.SEO)
                {
                    cmd.meta.title = Wejscie.Produkt.Opis.MetaTitle;
                }
                #endregion
                // A product is sent as a set exactly when the input lists set components. The
                // components themselves are sent after the product exists.
                cmd.as_set = false;
                #region zestaw
                if (Wejscie.Produkt.Stan.NowyZestaw.Count > 0)
                {
                    cmd.as_set = true;
                }
                #endregion
                int id = 0;                
                #region update/create
                Response.Sellasist.NewProduct _newPrd;
                // An update needs a found product with a positive id. A match without a usable id
                // leads to a POST that creates a new product.
                if (prod != null && prod.id > 0)
                {
                    _newPrd = conn.DoRequest<NewProduct>(string.Format("products/{0}", prod.id), SendHelperREST.TypeREST.PUT, cmd);                    
                }
                else
                {
                    _newPrd = conn.DoRequest<NewProduct>("products", SendHelperREST.TypeREST.POST, cmd);                    
                }
                // The shop id of the product comes from the response. A missing product_id gives
                // 0, and then neither variants nor sets are processed.
                id = _newPrd.product_id ?? 0;
                #endregion
                // result becomes true as soon as the product is accepted. Later variant or set
                // failures only add to evLog and leave it true.
                if (_newPrd != null && id > 0)
                {
                    result = true;

                    #region product
                    // The output record for the main product uses IdAtrybutu 0. Its price is the
                    // net promo price when the gross promo rule above held, otherwise the net
                    // regular price.
                    var productData = new ProduktOutPut();
                    productData.Paczka = Wejscie.Opcje.PaczkaSK;
                    productData.Sklep = Wejscie.IdUstawienia;
                    productData.IdSklepu = id;
                    productData.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                    productData.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    productData.DBName = Wejscie.DBName;
                    productData.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    productData.Data = DateTime.Now;
                    productData.Status = true;
                    productData.Cena = ifPromo ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena;
                    productData.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    productData.IdAtrybutu = 0;
                    productData.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    productData.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                    Wyjscie.Produkty.Add(productData);
                    #endregion

                    #region attribute
                    // The promo state is reset so the main product's promo does not carry over to
                    // its variants.
                    priceprm = new decimal();
                    ifPromo = false;
                    // Existing variants can only be updated when the search result listed
                    // variants. A product that was just created skips straight to variant
                    // creation.
                    if (prod != null && prod.variants != null && prod.variants.Length > 0)
                    {
                        // Inputs that found a live shop variant are collected here and removed
                        // after the loop, because removing from the list while enumerating it
                        // would throw.
                        List<ProduktInput> xatrToDel = new List<ProduktInput>();
                        foreach (var xAtr in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                        {
                            // An input variant is linked to a shop variant when catalog_number
                            // equals its p_PNcecha. The first match is used.
                            var variantData = prod.variants.Where(a => a.catalog_number == xAtr.Wlasciwosci.p_PNcecha).FirstOrDefault();
                            if (variantData != null)
                            {
                                // The full variant record is read, changed field by field below,
                                // and written back whole with PUT.
                                var variantSend = conn.DoRequest<VariantId>(string.Format("products_variants/{0}", variantData.id), SendHelperREST.TypeREST.GET);
                                if (variantSend != null)
                                {
                                    xatrToDel.Add(xAtr);
                                    // With the Dostepnosc flag on, a matched variant is made
                                    // active.
                                    if (Wejscie.Opcje.CzyAktualizowac.Dostepnosc)
                                    {
                                        variantSend.status = 1;
                                    }
                                    if (Wejscie.Opcje.CzyAktualizowac.Cena)
                                    {
                                        variantSend.price = xAtr.Cena.Brutto.p_Cena;
                                        priceprm = xAtr.Cena.Brutto.p_CenaPromo;
                                        // Same promo rule as the main product, per variant. A
                                        // variant without a promo gets promotion 0, so an earlier
                                        // promotion is switched off.
                                        if (priceprm > 0.00m && priceprm < xAtr.Cena.Brutto.p_Cena && xAtr.AtrybutyProduktu.p_Promocja)
                                        {
                                            ifPromo = true;
                                            variantSend.promotion = 1;
                                            variantSend.price_promo = xAtr.Cena.Brutto.p_CenaPromo;
                                        }
                                        else
                                        {
                                            variantSend.promotion = 0;
                                            ifPromo = false;
                                        }
                                    }
                                    if (Wejscie.Opcje.CzyAktualizowac.Stan)
                                    {
                                        variantSend.quantity = xAtr.Stan.Ilosc;
                                    }
                                    // A variant EAN is written only when non-empty and the EAN
                                    // flag is on.
                                    if (!String.IsNullOrEmpty(xAtr.Wlasciwosci.p_kodkreskowy) && Wejscie.Opcje.CzyAktualizowac.EAN)
                                    {
                                        variantSend.ean = xAtr.Wlasciwosci.p_kodkreskowy;
                                    }
                                }
                                else
                                {
                                    if (Wejscie.Opcje.CzyAktualizowac.Dostepnosc)
                                    {
                                        variantSend.status = 0;
                                    }
                                    if (Wejscie.Opcje.CzyAktualizowac.Stan)
                                    {
                                        variantSend.quantity = 0.00m;
                                    }
                                }
                                var resultvar = conn.DoRequest<SetVariantId>(string.Format("products_variants/{0}", variantSend.id), SendHelperREST.TypeREST.PUT, variantSend);
                                if (resultvar != null)
                                {
                                    #region product
                                    productData = new ProduktOutPut();
                                    productData.Paczka = Wejscie.Opcje.PaczkaSK;
                                    productData.Sklep = Wejscie.IdUstawienia;
                                    // IdSklepu stays the parent product id, and IdAtrybutu carries
                                    // the variant id returned by the PUT.
                                    productData.IdSklepu = id;
                                    productData.Symbol = xAtr.Wlasciwosci.p_PNcecha;
                                    productData.Dystrybutor = xAtr.Wlasciwosci.Dystrybutor;
                                    productData.DBName = Wejscie.DBName;
                                    productData.Nazwa = xAtr.Opis.p_Nazwa;
                                    productData.Data = DateTime.Now;
                                    productData.Status = true;
                                    // ifPromo here reflects only this variant's promo check,
                                    // because it is reassigned for each variant when the Cena flag
                                    // is on.
                                    productData.Cena = ifPromo ? xAtr.Cena.Netto.p_CenaPromo : xAtr.Cena.Netto.p_Cena;
                                    productData.Wirtualny = xAtr.Wlasciwosci.p_Wirtualny;
                                    productData.IdAtrybutu = resultvar.product_variant_id;
                                    productData.Ilosc = xAtr.Stan.Ilosc;
                                    productData.Produkt = xAtr.Wlasciwosci.Produkt;
                                    Wyjscie.Produkty.Add(productData);
                                    #endregion
                                }
                                else
                                {
                                    // The log uses the parent-level p_PN of the input variant and
                                    // the body of the failed PUT.
                                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                    {
                                        ErrMsg = string.Format("Błąd przy wariancie: {0} [{1}]. Opis błędu: {2}.", xAtr.Opis.p_Nazwa, xAtr.Wlasciwosci.p_PN, conn.LastResponseBody),
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = xAtr.Wlasciwosci.p_PN,
                                        Type = bralaVik.Helpers.New.EventType.BLAD
                                    });
                                }
                            }
                        }
                        // After the removal, only the input variants with no existing shop variant
                        // remain, and the next region creates those.
                        if (xatrToDel.Count > 0)
                        {
                            foreach (ProduktInput variant in xatrToDel)
                            {
                                Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Remove(variant);
                            }
                        }
                    }
                    #endregion

                    #region NowyWariant
                    // The promo state is reset again before new variants are created.
                    priceprm = new decimal();
                    ifPromo = false;
                    if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count > 0)
                    {
                        foreach (ProduktInput xAtr in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                        {
                            #region nazwy cech do nazw wariantow
                            // Reflection takes every Atrybut property whose name contains "Nazwa".
                            // For each one it reads the property with "Wartosc" put in place of
                            // "Nazwa", so XNazwa pairs with XWartosc. Such a property must exist
                            // and hold a string, otherwise the read throws and the outer catch
                            // ends the whole call.
                            Atrybut atribute = new Atrybut();
                            var allAttributeName = atribute.GetType().GetProperties().Where(a => a.Name.Contains("Nazwa")).ToList();
                            List<Wariant> combi = new List<Wariant>();
                            List<int> excVariants = new List<int>();
                            foreach (var nameAttr in allAttributeName)
                            {
                                string name = (string)xAtr.Atrybut.GetType().GetProperty(nameAttr.Name).GetValue(xAtr.Atrybut, null);
                                string valName = nameAttr.Name.Replace("Nazwa", "Wartosc");
                                string values = (string)xAtr.Atrybut.GetType().GetProperty(valName).GetValue(xAtr.Atrybut, null);
                                // A pair is used only when both its name and its value are
                                // non-empty. Blank attribute slots add nothing to the group name.
                                if (!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(values))
                                {
                                    combi.Add(new Wariant() { name = name, values = values });
                                }
                            }
                            // Names are joined in property order, so Kolor=Czerwony and Rozmiar=L
                            // give the group name "Kolor-Rozmiar". Type.GetProperties does not
                            // promise an order.
                            string groupName = String.Join("-", combi.Select(a => a.name.Trim()));
                            // Group names are compared exactly and case-sensitively against the
                            // cached groups.
                            var groups = xVariants.Where(a => a.name == groupName).ToList();
                            // An unknown group is created together with all of its variants and
                            // one value for each of them.
                            if (groups.Count == 0)
                            {
                                var send = new Request.Sellasist.NewGroup() { name = groupName };
                                var groupResult = conn.DoRequest<Response.Sellasist.Group>("variants_groups", SendHelperREST.TypeREST.POST, send);
                                // Only a 200 reply counts as created. Otherwise groups stays
                                // empty, and the "group not found" entry below is logged.
                                if (conn.LastStatusCode == 200)
                                {
                                    // The new group is cached with no variants, so every
                                    // combination item below creates its variant.
                                    this.xVariants.Add(new Response.Sellasist.Group() { id = groupResult.id, name = groupName, variants = null });
                                    var reloadGroup = xVariants.Where(a => a.name == groupName).FirstOrDefault();
                                    foreach (var item in combi)
                                    {
                                        // Each combination item whose name is not yet a variant
                                        // of the group creates one.
                                        if (reloadGroup.variants == null || !reloadGroup.variants.Any(v => v.name == item.name))
                                        {
                                            var send2 = new Request.Sellasist.NewVariants() { group_id = reloadGroup.id, name = item.name };
                                            var createdVariant = conn.DoRequest<CreateVariant>("variants", SendHelperREST.TypeREST.POST, send2);
                                            if (conn.LastStatusCode == 200 && createdVariant != null)
                                            {
                                                // The new variant is appended to the cached group so
                                                // later products with the same group name can match
                                                // it.
                                                reloadGroup.variants = (reloadGroup.variants ?? new Response.Sellasist.Collection[0]).Concat(new Response.Sellasist.Collection[] { new Response.Sellasist.Collection() { id = createdVariant.id, name = item.name } }).ToArray();
                                                // The new variant starts with this product's value,
                                                // which the matching stage below then finds in
                                                // xValues.
                                                var send3 = new Request.Sellasist.NewValueId() { name = item.values, variant_id = createdVariant.id };
                                                var newValue = conn.DoRequest<SetNewValue>("variants_properties", SendHelperREST.TypeREST.POST, send3);
                                                if (newValue != null && newValue.id > 0)
                                                {
                                                    // The variant is cached with just that one value.
                                                    // Values added later are appended to this entry.
                                                    this.xValues.Add(new Response.Sellasist.Variants() { id = createdVariant.id, name = item.name, properties = new Response.Sellasist.Collection[] { new Response.Sellasist.Collection() { id = newValue.id, name = newValue.name } } });
                                                }
                                            }
                                        }
                                    }
                                    // The group list is read again so the matching stage sees the
                                    // group that was just built.
                                    groups = xVariants.Where(a => a.name == groupName).ToList();
                                }
                            }
                            // For each group, every attribute pair is resolved to a value id,
                            // reusing a cached value or creating a missing one. The ids collected
                            // in excVariants become the new variant's properties.
                            if (groups.Count > 0)
                            {
                                // stop1 records that some group had the right number of variants.
                                // stop2 records that at least one value id was found or created.
                                bool stop1 = false;
                                bool stop2 = false;
                                foreach (var ggroup in groups)
                                {
                                    // A group is used only when its variant count equals the
                                    // number of attribute pairs. For example, a group with 3
                                    // variants is skipped for a product with 2 attributes.
                                    if (ggroup.variants != null && ggroup.variants.Length == combi.Count)
                                    {
                                        foreach (var currentValues in combi)
                                        {
                                            stop1 = true;
                                            // Variant names are matched trimmed and
                                            // case-insensitive, unlike value names, which must
                                            // match exactly.
                                            foreach (var valIDs in ggroup.variants.Where(a => a.name.Trim().ToLower() == currentValues.name.Trim().ToLower()))
                                            {
                                                // A value is matched by its exact name, so a cached
                                                // value "XL" does not match a wanted value "L".
                                                var cvalID = xValues.Where(a => a.id == valIDs.id).SelectMany(a => a.properties).Where(c => c.name == currentValues.values).FirstOrDefault();
                                                if (cvalID != null)
                                                {
                                                    excVariants.Add(cvalID.id);
                                                    stop2 = true;
                                                }
                                                else
                                                {
                                                    // A value that is not yet cached is created under
                                                    // that variant and added to its cached properties.
                                                    // Later products with the same value then reuse its
                                                    // id.
                                                    var send = new Request.Sellasist.NewValueId() { name = currentValues.values, variant_id = valIDs.id };
                                                    var newValue = conn.DoRequest<SetNewValue>("variants_properties", SendHelperREST.TypeREST.POST, send);
                                                    if (newValue != null && newValue.id > 0)
                                                    {
                                                        var tmpVal = this.xValues.Where(a => a.id == valIDs.id).FirstOrDefault();
                                                        var tmpvarprops = tmpVal.properties.ToList();
                                                        tmpvarprops.Add(new Response.Sellasist.Collection() { id = newValue.id, name = newValue.name });
                                                        tmpVal.properties = tmpvarprops.ToArray();
                                                        excVariants.Add(newValue.id);
                                                        stop2 = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // stop1 stays false only when no group of the right size was
                                // found, or when there were no attribute pairs at all.
                                if (stop1 == false)
                                {
                                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                    {
                                        ErrMsg = String.Format("Błąd przy przydzielaniu grupy wariantów. Nie znaleziono grupy *{0}* która ma warianty: {1} ", groupName, String.Join(",", combi.Select(a => a.name.Trim()))),
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = xAtr.Wlasciwosci.p_PNcecha,
                                        StackTrace = string.Empty,
                                        Type = bralaVik.Helpers.New.EventType.BLAD
                                    });
                                }
                                else
                                {
                                    // A variant is created only when at least one value id was
                                    // resolved. Otherwise the names-and-values error below is
                                    // logged.
                                    if (stop2)
                                    {
                                        var send = new Request.Sellasist.NewVariantId();
                                        send.product_id = id;
                                        // New variants always get status dni, whatever the
                                        // availability flags say.
                                        send.status = dni;
                                        // The input's p_PNcecha serves as both catalog and symbol.
                                        // The catalog is what the update region matches on in
                                        // later runs.
                                        send.catalog = xAtr.Wlasciwosci.p_PNcecha;
                                        send.quantity = xAtr.Stan.Ilosc;
                                        send.price = xAtr.Cena.Brutto.p_Cena;
                                        send.ean = xAtr.Wlasciwosci.p_kodkreskowy;
                                        send.weight = xAtr.Wlasciwosci.p_Waga;
                                        send.symbol = xAtr.Wlasciwosci.p_PNcecha;

                                        priceprm = xAtr.Cena.Brutto.p_CenaPromo;
                                        // A new variant gets the same promo rule as an updated
                                        // one, and ifPromo then picks the net price for its output
                                        // record.
                                        if (priceprm > 0.00m && priceprm < xAtr.Cena.Brutto.p_Cena && xAtr.AtrybutyProduktu.p_Promocja)
                                        {
                                            ifPromo = true;
                                            send.promotion = 1;
                                            send.price_promo = xAtr.Cena.Brutto.p_CenaPromo;
                                        }
                                        else
                                        {
                                            send.promotion = 0;
                                            ifPromo = false;
                                        }
                                        // Every collected value id is linked to the variant,
                                        // including ids gathered from more than one matching
                                        // group.
                                        if (combi.Count > 0)
                                        {
                                            List<Variants_Properties> prop = new List<Variants_Properties>();
                                            foreach (int id_ in excVariants)
                                            {
                                                prop.Add(new Variants_Properties() { variants_property_id = id_ });
                                            }
                                            send.variants_properties = prop.ToArray();
                                        }
                                        var productVariant = conn.DoRequest<SetVariantId>("products_variants", SendHelperREST.TypeREST.POST, send);
                                        if (productVariant != null)
                                        {
                                            #region product
                                            productData = new ProduktOutPut();
                                            productData.Paczka = Wejscie.Opcje.PaczkaSK;
                                            productData.Sklep = Wejscie.IdUstawienia;
                                            productData.IdSklepu = id;
                                            productData.Symbol = xAtr.Wlasciwosci.p_PNcecha;
                                            productData.Dystrybutor = xAtr.Wlasciwosci.Dystrybutor;
                                            productData.DBName = Wejscie.DBName;
                                            productData.Nazwa = xAtr.Opis.p_Nazwa;
                                            productData.Data = DateTime.Now;
                                            productData.Status = true;
                                            productData.Cena = ifPromo ? xAtr.Cena.Netto.p_CenaPromo : xAtr.Cena.Netto.p_Cena;
                                            productData.Wirtualny = xAtr.Wlasciwosci.p_Wirtualny;
                                            // IdAtrybutu holds the id of the newly created shop
                                            // variant.
                                            productData.IdAtrybutu = productVariant.product_variant_id;
                                            productData.Ilosc = xAtr.Stan.Ilosc;
                                            productData.Produkt = xAtr.Wlasciwosci.Produkt;
                                            Wyjscie.Produkty.Add(productData);
                                            #endregion
                                        }
                                        else
                                        {
                                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                            {
                                                ErrMsg = string.Format("Błąd przy wariancie: {0} [{1}]. Opis błędu: {2}.", xAtr.Opis.p_Nazwa, xAtr.Wlasciwosci.p_PN, conn.LastResponseBody),
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = xAtr.Wlasciwosci.p_PN,
                                                Type = bralaVik.Helpers.New.EventType.BLAD
                                            });
                                        }
                                    }
                                    else
                                    {
                                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                        {
                                            ErrMsg = String.Format("Błąd przy przydzielaniu grupy wariantów. Nie znaleziono grupy *{0}* która ma warianty: {1} oraz wartoścu: {2} ", groupName, String.Join(",", combi.Select(a => a.name.Trim())), String.Join(",", combi.Select(a => a.values.Trim()))),
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = xAtr.Wlasciwosci.p_PNcecha,
                                            StackTrace = string.Empty,
                                            Type = bralaVik.Helpers.New.EventType.BLAD
                                        });
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the group is unknown and could not be created, for
                                // example after a non-200 reply to the group POST.
                                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = String.Format("Błąd przy przydzielaniu grupy wariantów. Nie znaleziono grupy *{0}*", groupName),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = xAtr.Wlasciwosci.p_PNcecha,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.BLAD
                                });
                            }
                            #endregion
                        }
                    }
                    #endregion
                }
                #region zestaw
                #region create new set
                // Set lines are sent only when the product itself has a shop id.
                if (id > 0)
                {                    
                    if (Wejscie.Produkt.Stan.NowyZestaw.Count > 0)
                    {
                        // A missing component price is sent as 0.00.
                        List<Request.Sellasist.Sets.ProductSet> send = new List<Request.Sellasist.Sets.ProductSet>();
                        int i = 1;
                        foreach (var set in Wejscie.Produkt.Stan.NowyZestaw)
                        {
                            send.Add(new Request.Sellasist.Sets.ProductSet()
                            {
                                product_id = set.ShopId,
                                price = set.Price ?? 0.00m,
                                quantity = set.Qty
                            });
                            i++;
                        }

                        // A 404 on the product's set means no set exists yet, so it is created
                        // with POST. Any other reply leads to a PUT that replaces the lines.
                        var resultSets = conn.DoRequest<Response.Sellasist.Sets.ProductSet[]>(string.Format("sets/{0}", id), SendHelperREST.TypeREST.GET);
                        if (conn.LastStatusCode == 404)
                        {
                            var sended = conn.DoRequest<Root>(string.Format("sets/{0}", id), SendHelperREST.TypeREST.POST, send);
                            if (conn.LastStatusCode != 200)
                            {
                                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd przy produkcie (dotyczy zestawów): {0} [{1}]. Opis błędu: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, conn.LastResponseBody),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                    Type = bralaVik.Helpers.New.EventType.BLAD
                                });
                            }
                        }
                        else
                        {

                            if (resultSets.Length > 0)
                            {
                                foreach (var item in send)
                                {
                                    var find = resultSets.Where(a => a.product_id == item.product_id && a.isUsed == null).FirstOrDefault();
                                    if (find != null)
                                    {
                                        if (!item.id.HasValue)
                                        {
                                            item.id = find.id;
                                            find.isUsed = true;
                                        }
                                    }
                                }
                            }
                        

                            // The whole list is sent. Lines carrying an id refer to existing set
                            // lines and the others have none.
                            var sended = conn.DoRequest<Root>(string.Format("sets/{0}", id), SendHelperREST.TypeREST.PUT, send);
                            if (conn.LastStatusCode != 200)
                            {
                                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd przy produkcie (dotyczy zestawów): {0} [{1}]. Opis błędu: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, conn.LastResponseBody),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                    Type = bralaVik.Helpers.New.EventType.BLAD
                                });
                            }
                        }
                    }                    
                }                
                #endregion
                #endregion            
            }
            catch (Exception ex)
            {
                // Any exception ends the call with false. Output records and shop changes made
                // before the exception stay in place.
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy produkcie: {0} [{1}]. Opis błędu: {2}.", Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Type = bralaVik.Helpers.New.EventType.BLAD
                });
                result = false;
            }
            return result;
        }

        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            // The connection is built outside the try, so a failure while authorising reaches the
            // caller.
            var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            try
            {
                // The first call reads producers from offset 0. Later calls start at the number of
                // cached producers, so with 250 cached the request uses offset 250 and only
                // appends producers beyond those. Producers added by GetProducer also count toward
                // that offset.
                var cnt = CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count();
                if (cnt == 0)
                {
                   var producents = conn.DoListRequest<Response.Sellasist.Manufacturer>("manufacturers", SendHelperREST.TypeREST.GET, 100, 0);
                    if (producents != null && producents.Count > 0)
                    {
                        foreach (var item in producents)
                        {
                            // The cached name is the producer's title, which GetProducer compares
                            // against.
                            CacheObject.Add(new DictionaryShop() { Typ = TypDictionary.Producer, Id = item.id, Name = item.title });
                        }
                    }
                }
                else if(cnt > 0)
                {
                    int offset = cnt;
                    var producents = conn.DoListRequest<Response.Sellasist.Manufacturer>("manufacturers", SendHelperREST.TypeREST.GET, 100, offset);
                    if (producents != null && producents.Count > 0)
                    {
                        foreach (var item in producents)
                        {
                            CacheObject.Add(new DictionaryShop() {Typ = TypDictionary.Producer, Id = item.id, Name = item.title });
                        }
                    }
                }
                // xGroups is replaced on each call, while xVariants and xValues below are appended
                // to.
                xGroups = GetGroups(conn);
                #region update set
                // Set lines are loaded only when none are cached yet. GetSzybkaZestawy refreshes
                // them without that condition.
                cnt = CacheObject.Where(a => a.Typ == TypDictionary.Sets).Count();
                if (cnt == 0)
                {
                    var bulkRequest = conn.DoListRequest<Response.Sellasist.Sets.ProductSet>("sets_bulk", SendHelperREST.TypeREST.GET, 100, 0);
                    foreach (var item in bulkRequest)
                    {
                        try
                        {
                            // A set line is identified by its component id together with its
                            // parent product id. A known pair updates the existing entry instead
                            // of adding a duplicate.
                            var existElement = CacheObject.Where(a => a.Typ == TypDictionary.Sets && a.Id == item.product_id && a.ParentId == item.main_product_id).FirstOrDefault();
                            if (existElement == null)
                            {
                                // Lines without a component id are not cached.
                                if (item.product_id != null)
                                {
                                    CacheObject.Add(new DictionaryShop()
                                    {
                                        Typ = TypDictionary.Sets,
                                        Id = item.product_id,
                                        SKU = item.product_symbol,
                                        ParentId = item.main_product_id,
                                        AdditionalInformation = item.id.ToString()
                                    });
                                }
                            }
                            else
                            {
                                existElement.Updated = DateTime.Now;
                                existElement.IsUpdated = true;
                                // AdditionalInformation is assigned twice, and the second
                                // assignment wins. It ends up holding the set line id, which
                                // Szybka parses back to update that line.
                                existElement.AdditionalInformation = item.product_id.ToString();
                                existElement.SKU = item.product_symbol;
                                existElement.ParentId = item.main_product_id;
                                existElement.AdditionalInformation = item.id.ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            if (this.evLog != null)
                            {
                                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = "Błąd w metodzie GetDane. Opis: " + ex.Message,
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = ex.StackTrace,
                                    Type = bralaVik.Helpers.New.EventType.EXCEPTION
                                });
                            }
                        }
                    }
                }
                #endregion

                // Every listed group is read in full, and then each of its variants is read for
                // its values. That is one request per group plus one per variant.
                foreach (var group in xGroups)
                {
                    var productData = conn.DoRequest<Response.Sellasist.Group>(string.Format("variants_groups/{0}", group.id), SendHelperREST.TypeREST.GET);
                    if (productData != null && productData.variants != null)
                    {
                        foreach (var value in productData.variants)
                        {
                            var valueData = conn.DoRequest<Response.Sellasist.Variants>(string.Format("variants/{0}", value.id), SendHelperREST.TypeREST.GET);
                            if (valueData != null)
                            {
                                // Variants are appended even if an earlier call already added
                                // them.
                                this.xValues.Add(valueData);
                            }
                        }
                        this.xVariants.Add(productData);
                    }
                }
            }
            catch(Exception ex)
            {
                if (this.evLog != null)
                {
                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                    {
                        ErrMsg = "Błąd w metodzie GetDane. Opis: " + ex.Message,
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = bralaVik.Helpers.New.EventType.EXCEPTION
                    });
                }
            }
            return this.CacheObject;
        }

        public List<ShopStatus> OtherSKU()
        {
            // No other SKUs are reported. The list is always empty.
            return new List<ixraLio.Eksport.Interface.Status.ShopStatus>();
        }

        /// <summary>
        /// Collects every variant value in pages of 100. With 230 values the requests use offsets
        /// 0, 100 and 200, and the third page of 30 ends the loop. With exactly 200, a third
        /// request returns nothing and the loop ends. Errors are swallowed, and the values read so
        /// far are returned.
        /// </summary>
        List<Response.Sellasist.Collection> GetValues(ixraLio.Eksport.Shops.Sellasist conn)
        {
            List<Response.Sellasist.Collection> variants = new List<Response.Sellasist.Collection>();
            try
            {
                int currentCount = 0;
                int size = 100;
                int offset = 0;
                do
                {
                    currentCount = 0;
                    string url = string.Format("variants_properties?limit={0}&offset={1}", size, offset);
                    var result = conn.DoRequest<Response.Sellasist.Collection[]>(url, SendHelperREST.TypeREST.GET);
                    if (result != null)
                    {
                        currentCount = result.Length;
                        variants.AddRange(result);
                    }
                    // The step must equal size, so that pages neither overlap nor skip entries.
                    offset += 100;
                } while (size == currentCount);
            }
            catch (Exception)
            {
            }
            return variants;
        }

        /// <summary>
        /// Same paging as GetValues, over variant groups. A failed request also ends the loop,
        /// because it leaves currentCount at 0.
        /// </summary>
        List<Response.Sellasist.Collection> GetGroups(ixraLio.Eksport.Shops.Sellasist conn)
        {
            List<Response.Sellasist.Collection> variants = new List<Response.Sellasist.Collection>();
            try
            {
                int currentCount = 0;
                int size = 100;
                int offset = 0;
                do
                {
                    currentCount = 0;
                    string url = string.Format("variants_groups?limit={0}&offset={1}", size, offset);
                    var result = conn.DoRequest<Response.Sellasist.Collection[]>(url, SendHelperREST.TypeREST.GET);
                    if (result != null)
                    {
                        currentCount = result.Length;
                        variants.AddRange(result);
                    }
                    offset += 100;
                } while (size == currentCount);
            }
            catch (Exception)
            {
            }
            return variants;
        }


        /// <summary>
        /// Builds the DataSet from the first table (products) and the sixth (photos) of the schema
        /// returned by GetDS. Each listed product is read in detail, and a failure on one product
        /// skips only that product.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet Produkty = ProduktyPomoc.GetDS();
            try
            {
                var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                conn.SetAuthorizationParams(Wejscie.Login);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
                // Producers are fetched once and matched in memory for every product.
                var producents = conn.DoListRequest<Response.Sellasist.Manufacturer>("manufacturers", SendHelperREST.TypeREST.GET, 100, 00);
                var products = conn.DoListRequest<SearchProdukt>("products", SendHelperREST.TypeREST.GET, 1000, 0);
  
                int i = 0;
                foreach (var id in products)
                {
                    try
                    {
                        var productData = conn.DoRequest<Response.Sellasist.GET.Product>(string.Format("products/{0}", id.id), SendHelperREST.TypeREST.GET);
                        // A row is added only when the detail read returns data with status 200.
                        if (productData != null && conn.LastStatusCode == 200)
                        {
                            DataRow product = Produkty.Tables[0].NewRow();
                            product["Eksport"] = true;
                            product["JM"] = "szt.";
                            product["Id"] = productData.id;
                            product["Symbol_dostawca"] = string.Empty;
                            if (Wejscie.Opcje.SymbolToId)
                            {
                                // With SymbolToId on, the shop id becomes the symbol, and photos
                                // are linked by it too.
                                product["Symbol"] = (productData.id).ToString();
                            }
                            else
                            {
                                // The EAN stands in for the symbol only when the symbol is null or
                                // empty and the EAN is not. Symbol "" with EAN "590123" gives
                                // "590123", and symbol "AB1" always wins.
                                product["Symbol"] = (!String.IsNullOrEmpty(productData.ean) && String.IsNullOrEmpty(productData.symbol)) ? productData.ean : productData.symbol;
                            }

                            #region opis
                            string content = string.Empty;
                            // The description is the content of the entry with datacell_id 13. If
                            // several entries carry it, the last one wins, and with none the
                            // column is empty.
                            foreach (var desc in productData.description)
                            {
                                if (desc.datacell_id == 13)
                                {
                                    content = desc.content;
                                }
                            }
                            product["Opis"] = content;
                            #endregion

                            product["EAN"] = productData.ean;
                            // HTML is removed from the title before it is stored as the name.
                            product["Nazwa"] = (NowyOpis.RemoveHTML(productData.title));

                            // When no producer matches manufacturer_id, the Producent column is
                            // left unset.
                            var producent = producents.Where(a => a.id == productData.manufacturer_id).FirstOrDefault();
                            if (producent != null)
                            {
                                product["Producent"] = producent.title;
                            }

                            product["Stawka VAT [%]"] = productData.vat ?? 0;
                            //cena netto
                            decimal nettoPrice = (productData.price ?? 0.0m) / (1.00m + (productData.vat ?? 0.0m) / new decimal(100));
                            product["Cena netto"] = Math.Round(nettoPrice, 2);
                            // Wholesale and promo prices are not read from the shop and are always
                            // 0.
                            product["Cena hurt"] = 0;
                            product["Cena promo"] = 0;
                            product["Cena zakup"] = productData.price_buy ?? 0.0m;
                            product["Ilość"] = productData.quantity ?? 0;
                            product["Waga"] = productData.weight ?? 0.0m;
                            product["Kategoria"] = productData.category_id ?? 0;
                            Produkty.Tables[0].Rows.Add(product);
                            bool visible = true;
                            if (productData.images != null && productData.images.Length > 0)
                            {
                                // Photos are ordered by key. The first one is flagged as default
                                // "1" and the rest "0".
                                foreach (var image in productData.images.OrderBy(a => a.key))
                                {
                                    DataRow photo_ = Produkty.Tables[5].NewRow();
                                    // Photos are linked by the same symbol as the product row.
                                    photo_["symbol"] = product["Symbol"];
                                    photo_["Sciezka"] = image.original;
                                    photo_["Domyslne"] = visible ? "1" : "0";
                                    photo_["IsAttribute"] = 0;
                                    visible = false;
                                    Produkty.Tables[5].Rows.Add(photo_);
                                }
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        // The error entry names the product by its id and symbol from the list and
                        // sets no Type.
                        if (this.evLog != null)
                        {
                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas pobierania produktu *{2}* [id:{0}] z API Sellasist. Opis: {1}", id.id, ex.Message, id.symbol),
                                ShopId = Wejscie.IdUstawienia,
                                SKU = id.symbol,
                                StackTrace = ex.StackTrace
                            });
                        }
                    }
                    i++;
                }
            }
            catch (Exception ex)
            {
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd podczas pobierania produktów. Opis: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = ex.StackTrace
                });
            }
            return Produkty;
        }

        /// <summary>
        /// Reports success without contacting the shop.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }

        public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            // Connection setup is outside the try, so an authorisation failure reaches the caller.
            var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            try
            {
                
                // All products go out in one bulk request, built from one line per product or
                // variant.
                List<Request.Sellasist.ProductsBulk> bulkRequest = new List<Request.Sellasist.ProductsBulk>();
                
                // Every element of Produkty must be an item. Any other element throws on Cast, and
                // the outer catch returns false.
                List<item> products = xProdukt.Produkty.Cast<item>().ToList();
                var sets = new List<Request.Sellasist.Sets.ProductSet>();
                // Output records wait in prSend until the bulk reply confirms them. Only lines the
                // shop reports as successful reach Wyjscie.
                var prSend = new List<ProduktOutPut>();
                foreach (var xBulk in products)
                {
                    try
                    {
                        bool ifPromo = false;
                        // A null SklepId converts to 0 and triggers a lookup. Non-numeric text
                        // throws, and only this item is logged and skipped.
                        int _productID = Convert.ToInt32(xBulk.SklepId);
                        int _variantID = 0;
                        // A variant id is used only when the shop product id was already known. A
                        // product found by lookup is always sent as a product line.
                        if (_productID > 0 && xBulk.AtrybutId > 0)
                        {
                            _variantID = (int)xBulk.AtrybutId;
                        }
                        if (_productID == 0)
                        {
                            if (_productID == 0)
                            {
                                // The lookup uses Symbol2 and KodKreskowy with the same EAN and
                                // encoding options as Dokladna, but with no symbol fallback after
                                // an EAN miss.
                                var productID = GetProduct(xBulk.Symbol2, xBulk.KodKreskowy, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, Wejscie.Opcje.EnableUrlEncode, conn);
                                if (productID != null)
                                {
                                    if (productID.id > 0)
                                    {
                                        _productID = productID.id ?? 0;
                                    }
                                }
                            }
                            // The id found, or "0", is written back to the input item so the
                            // caller sees it.
                            xBulk.SklepId = _productID.ToString();
                        }                        
                        if (_productID > 0)
                        {
                            #region Create bulk request
                            Request.Sellasist.ProductsBulk tmp = new Request.Sellasist.ProductsBulk();
                            tmp.product_id = _productID;
                            // A variant line carries only variant_id. Its product_id is cleared.
                            if (_variantID > 0)
                            {
                                tmp.variant_id = _variantID;
                                tmp.product_id = null;
                            }
                            // TylkoStan turns off availability and price updates, whatever the
                            // individual flags say.
                            if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                            {
                                int dostepnoscID = 0;
                                int.TryParse(xBulk.CzasDostepnosci, out dostepnoscID);
                                tmp.availability_id = dostepnoscID;
                            }
                            if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            {
                                // A price update always resets the promotion first. It is set only
                                // when Promocja is "on" or "tak" in any letter case and the promo
                                // price lies strictly between 0 and Brutto1. Brutto1 50,
                                // CenaPromoB 40 and Promocja "TAK" give promotion 1 at 40, while
                                // CenaPromoB 55 leaves promotion 0.
                                tmp.price = xBulk.Brutto1;
                                tmp.promotion = 0;
                                tmp.price_promo = 0.00m;
                                tmp.promotion_end = null;
                                if (xBulk.Promocja.ToLower() == "on" || xBulk.Promocja.ToLower() == "tak")
                                {
                                    if (xBulk.CenaPromoB > 0.00m && xBulk.CenaPromoB < xBulk.Brutto1)
                                    {
                                        DateTime datap;
                                        // An unparseable promotion date sends no end date.
                                        tmp.promotion_end = DateTime.TryParse(xBulk.DataPromocji, out datap) ? datap : (DateTime?)null;
                                        tmp.promotion = 1;
                                        tmp.price_promo = xBulk.CenaPromoB;
                                    }
                                }
                            }

                            decimal stan = 0.0000m;
                            decimal waga = 0.0000m;
                            // Ilosc is parsed with the current culture, and a failure sends 0 when
                            // stock updates are on.
                            decimal.TryParse(xBulk.Ilosc, out stan);
                            decimal.TryParse(xBulk.Waga.ToString().Replace(".", ","), out waga);
                            // With StanSzybka off, quantity stays null and stock is not part of
                            // the line.
                            tmp.quantity = (Wejscie.Opcje.CzyAktualizowac.StanSzybka) ? (decimal?)stan : null;

                            bulkRequest.Add(tmp);
                            #endregion

                            #region create product data
                            decimal cena = 0.0000m;
                            decimal cen = xBulk.Netto1;
                            // Netto1 is round-tripped through text into cena. A failed parse
                            // leaves 0.
                            decimal.TryParse(cen.ToString(), out cena);
                            var productData = new ProduktOutPut();
                            productData.Paczka = Wejscie.Opcje.PaczkaSK;
                            productData.Sklep = Wejscie.IdUstawienia;
                            productData.IdSklepu = _productID;
                            productData.Symbol = xBulk.Symbol2;
                            productData.Dystrybutor = xBulk.Dystrybutor;
                            productData.DBName = Wejscie.DBName;
                            productData.Nazwa = xBulk.Nazwa;
                            productData.Data = DateTime.Now;
                            productData.Status = true;
                            // ifPromo is never set to true in this method, so Cena is the net
                            // price from Netto1.
                            productData.Cena = ifPromo ? xBulk.CenaPromo : cena;
                            productData.Wirtualny = xBulk.WirtualnyId;
                            productData.IdAtrybutu = _variantID;
                            // Convert.ToDecimal parses Ilosc again here, with the current culture.
                            // Text it cannot parse throws and skips this item.
                            productData.Ilosc = (Wejscie.Opcje.CzyAktualizowac.StanSzybka) ? (decimal?)Convert.ToDecimal(xBulk.Ilosc) : null;
                            productData.Produkt = Convert.ToInt32(xBulk.KluczObcy);
                            prSend.Add(productData);
                            #endregion

                            #region zestaw
                            if (xBulk.NowyZestaw != null)
                            {
                                if (xBulk.NowyZestaw.Count > 0)
                                {
                                    try
                                    {
                                        foreach (Zestaw set in xBulk.NowyZestaw)
                                        {
                                            long error = 0;
                                            // Cached set entries link a component to its parent
                                            // product. Their AdditionalInformation, written by
                                            // GetDane or GetSzybkaZestawy, holds the existing set
                                            // line id, so that line is updated.
                                            var reg = this.CacheObject.Where(a => a.Typ == TypDictionary.Sets && a.ParentId == _productID && a.Id == set.ShopId).FirstOrDefault();
                                            if (reg != null)
                                            {
                                                long.TryParse(reg.AdditionalInformation, out error);
                                            }
                                            sets.Add(new Request.Sellasist.Sets.ProductSet()
                                            {
                                                id = error > 0 ? error : (long?)null,
                                                main_product_id = _productID,
                                                product_id = set.ShopId,
                                                price = set.Price.Value,
                                                quantity = set.Qty
                                            });
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                        {
                                            ErrMsg = "Produkt o symbolu: *" + xBulk.Symbol2 + "*. Błąd podczas tworzenia zestawów do wysyłki. Opis  " + ex.Message,
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = xBulk.Symbol2,
                                            Type = bralaVik.Helpers.New.EventType.EXCEPTION
                                        });
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            int erpid = 0;
                            // ErpId is Symbol parsed as a number, or 0 when it is not numeric.
                            int.TryParse(xBulk.Symbol, out erpid);
                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                            {
                                ErrMsg = "Produkt o symbolu: *" + xBulk.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                ShopId = Wejscie.IdUstawienia,
                                SKU = xBulk.Symbol2,
                                Type = bralaVik.Helpers.New.EventType.NOT_EXIST_IN_SK,
                                ErpId = erpid
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                            ErrMsg = "Produkt o symbolu:*" + xBulk.Symbol2 + "* spowodował wyjątek. Opis: " + ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            SKU = xBulk.Symbol2,
                            StackTrace = ex.StackTrace,
                            Type = bralaVik.Helpers.New.EventType.EXCEPTION
                        });
                    }
                }
                if (bulkRequest.Count > 0)
                {
                    // One PUT carries every product and variant line.
                    var result = conn.DoRequest<Response.Sellasist.ProductsBulk>("products_bulk", SendHelperREST.TypeREST.PUT, bulkRequest.ToArray());
                    if (result != null)
                    {
                        foreach (var bulkResult in result.lines)
                        {
                            int productID = bulkResult.product_id ?? 0;
                            int variantID = bulkResult.variant_id ?? 0;
                            ProduktOutPut itemResult = null;
                            // Result lines are matched back by variant id or by product id. When
                            // two items share an id, each of those lines matches the first of
                            // them.
                            if (bulkResult.variant_id != null)
                            {
                                itemResult = prSend.Where(a => a.IdAtrybutu == variantID).FirstOrDefault();
                            }
                            else
                            {
                                itemResult = prSend.Where(a => a.IdSklepu == productID).FirstOrDefault();
                            }
                            if (itemResult != null)
                            {
                                // Only a status of "success", in any case and ignoring spaces,
                                // adds the record to the output. Any other status is logged with
                                // the symbol, and result lines with no matching record are
                                // ignored.
                                if (bulkResult.status.ToLower().Trim() == "success")
                                {
                                    Wyjscie.Produkty.Add(itemResult);
                                }
                                else
                                {
                                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                    {
                                        ErrMsg = "Błąd podczas aktualizacji produktu. Symbol: " + itemResult.Symbol,
                                        SKU = itemResult.Symbol,
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = bralaVik.Helpers.New.EventType.BLAD
                                    });
                                }
                            }
                        }
                    }

                    // Set lines are sent only after the product bulk call. Their reply does not
                    // affect the result.
                    if (sets.Count > 0)
                    {
                        var resultSet = conn.DoRequest<Response.Sellasist.ProductsBulk>("sets_bulk", SendHelperREST.TypeREST.PUT, sets.ToArray());
                        int code = conn.LastStatusCode;
                    }
                    // true means the bulk request was sent, even if some of its lines failed.
                    return true;
                }
                else
                {
                    // No line could be built, for example because no product was found in the
                    // shop.
                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                    {
                        ErrMsg = "Nie ma produktów do wysłania.",
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.EXCEPTION
                    });
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.EXCEPTION
                });
                return false;
            }
        }

        /// <summary>
        /// Refreshes the set-line entries in CacheObject over its own connection, whatever is
        /// cached already, using the same add-or-update rule as GetDane. Nothing here catches a
        /// failed request, so it reaches the caller.
        /// </summary>
        private void GetSzybkaZestawy()
        {
            var conn = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            conn.SetAuthorizationParams(Wejscie.Login);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            var result = conn.DoListRequest<Response.Sellasist.Sets.ProductSet>("sets_bulk", SendHelperREST.TypeREST.GET, 100, 0);
            foreach (var item in result)
            {
                try
                {
                    // A component id together with its parent id identifies an entry. A match is
                    // updated rather than added again.
                    var existElement = this.CacheObject.Where(a => a.Typ == TypDictionary.Sets && a.Id == item.product_id && a.ParentId == item.main_product_id).FirstOrDefault();
                    if (existElement == null)
                    {
                        if (item.product_id != null)
                        {
                            this.CacheObject.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.Sets,
                                Id = item.product_id,
                                SKU = item.product_symbol,
                                ParentId = item.main_product_id,
                                AdditionalInformation = item.id.ToString()
                            });
                        }
                    }
                    else
                    {
                        existElement.Updated = DateTime.Now;
                        existElement.IsUpdated = true;
                        existElement.AdditionalInformation = item.product_id.ToString();
                        existElement.SKU = item.product_symbol;
                        existElement.ParentId = item.main_product_id;
                        // As in GetDane, this later assignment leaves the set line id in
                        // AdditionalInformation.
                        existElement.AdditionalInformation = item.id.ToString();
                    }
                }
                catch (Exception ex)
                {
                    if (this.evLog != null)
                    {
                        this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                        {
                            ErrMsg = "Błąd w metodzie GetDane. Opis: " + ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = bralaVik.Helpers.New.EventType.EXCEPTION
                        });
                    }
                }
            }
        }

        public bool Ukryj(DateTime _data)
        {
            // Reports success without contacting the shop or using the date.
            return true;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            // Reports success without sending anything for the language, symbol or name.
            return true;
        }
    }
}
