/*
 * Sends product data from Wejscie to the remote warehouse REST API through a Shops.ERPBOX
 * connection, appends output rows for accepted products to Wyjscie.Produkty, and records problems
 * in evLog. Each public operation builds its own connection from Wejscie and sets the
 * authorization parameters before forcing authorization, so Wejscie must be filled before any
 * call. Dokladna handles the single product in Wejscie.Produkt: GetProduct resolves its shop id by
 * sku (optionally by EAN first), then DokladnaFillProduct builds the payload, which is PUT for an
 * existing product or POSTed for a new one. Szybka handles a batch: it resolves ids, builds
 * partial updates gated by the CzyAktualizowac flags, and PATCHes them in chunks. GetDane loads
 * attributes and their features into CacheObject once and reuses them after that.
 */
using ixraLio.Eksport.Shops;
using ixraLio.ExtensionMethods;
using bralaVik.Helpers.New;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Attribute;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Categories;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductAddEan;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductAddResponse;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductSearchResponse;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsDelete;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsUpdate;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductUpdateResponse;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductUpdateVAT;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Rabaty;
using ixraLio.Eksport.Shops.Definitions.ERPBOX.Warehouse;
using Warehouse = ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductsCreatePayload.Warehouse;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class ERPBOX : IProdukt
    {
        /// <summary>
        /// Dictionary cache returned as-is by UpdateCache and filled by GetDane; callers may
        /// replace it, and GetDane recreates it if it is null.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Collects per-product and per-chunk errors from Szybka; nothing in this class clears it
        /// between calls.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }

        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        /// <summary>
        /// Static, so this price list and the category list below are shared by every ERPBOX
        /// instance.
        /// </summary>
        public static List<Shops.Definitions.ERPBOX.PriceLists.PriceList> xPriceList { get; set; }
        public static List<Category> xCategoryList { get; set; }

        /// <summary>
        /// Holds the response of the last create request made by Dokladna; Dokladna resets it at
        /// the start of each call.
        /// </summary>
        public ProductResponse xResult = new ProductResponse();

        public ERPBOX()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }
        /// <summary>
        /// Returns the current cache without any request.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }
        /// <summary>
        /// Returns a new empty list on every call.
        /// </summary>
        public List<Status.ShopStatus> OtherSKU()
        {
            return new List<Status.ShopStatus>();
        }
        public bool Dokladna()
        {
            var erpConn = new Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            xResult = new ProductResponse();

            Product productExist = new Product();
            var xUpdateProduktList = new List<Root>();

            int idDokladna = 0;

            // isMain is false, so the EAN lookup runs when CzyWymusicSzukanieProduktowPoEAN is on;
            // a product that is not found comes back as an empty Product whose id is null, which
            // leaves idDokladna at 0.
            productExist = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, erpConn, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, false);
            if (productExist != null)
                if (productExist.id != null)
                    if (productExist.id > 0)
                        idDokladna = (int)productExist.id;
            var product = new Root();

            // A positive id means the product already exists: only the fields allowed by the
            // CzyAktualizowac flags are filled, and the id is set here because DokladnaFillProduct
            // never sets it.
            if (idDokladna > 0)
            {
                product = DokladnaFillProduct(false);
                product.id = idDokladna;
            }
            else
                product = DokladnaFillProduct(true);

            // The endpoint takes a list, even for a single product.
            xUpdateProduktList.Add(product);

            bool x = false;

            if (idDokladna > 0)
            {
                // Update path: a 200 with a body counts as success, and so does 304; any other
                // status returns false whether or not ErrMsg is set.
                var xResp = erpConn.DoRequest<Shops.Definitions.ERPBOX.ProductUpdateResponse.Rootobject>("warehouse/product/", SendHelperREST.TypeREST.PUT, xUpdateProduktList);
                if (erpConn.LastStatusCode == 200 && xResp != null)
                {
                    x = true;
                    idDokladna = (int)productExist.id;
                }
                else if (erpConn.LastStatusCode == 304)
                {
                    x = true;
                    idDokladna = (int)productExist.id;
                }
                else if (!string.IsNullOrWhiteSpace(erpConn.ErrMsg))
                {
                    x = false;
                }
            }
            else
            {
                // Create path: success requires a non-null Products collection, and the new shop
                // id is read from its first entry's Value.
                xResult = erpConn.DoRequest<ProductResponse>("warehouse/product/", SendHelperREST.TypeREST.POST, xUpdateProduktList);
                if (xResult != null && xResult.Products != null)
                {
                    x = true;
                    idDokladna = xResult.Products.FirstOrDefault().Value;
                }
                else if (!string.IsNullOrWhiteSpace(erpConn.ErrMsg))
                {
                    x = false;
                }
            }

            // The output row is only written on success, with IdSklepu set to the shop id that was
            // found or created.
            if (x)
            {
                var xProduktOutPut = new ProduktOutPut()
                {
                    Paczka = Wejscie.Opcje.PaczkaSK,
                    Sklep = Wejscie.IdUstawienia,
                    IdSklepu = idDokladna,
                    Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                    DBName = Wejscie.DBName,
                    Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                    Data = DateTime.Now,
                    Status = true,
                    Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                    Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                    IdAtrybutu = 0,
                    Ilosc = (decimal)Wejscie.Produkt.Stan.Ilosc,
                    Produkt = Wejscie.Produkt.Wlasciwosci.Produkt
                };

                Wyjscie.Produkty.Add(xProduktOutPut);

            }
            return x;

        }
        /// <summary>
        /// Price with tax, quantity, tax and sku are always sent, and status is always 1. For a new
        /// product every descriptive field is filled; for an update each field is only filled when
        /// its CzyAktualizowac flag is on. Example: p_VAT "23,0000" becomes "23" and then 23; a
        /// value that fails to parse leaves VAT at 0. A gross price of 123.456 becomes 123.46, and
        /// the stock quantity is cast to int.
        /// </summary>
        Root DokladnaFillProduct(bool isNew)
        {
            Root product = new Root();
            int VAT = 0;
            int.TryParse(Wejscie.Produkt.Cena.p_VAT.Replace(",0000", string.Empty), out VAT);
            product.priceWithTax = Math.Round((decimal)Wejscie.Produkt.Cena.Brutto.p_Cena, 2);
            product.quantity = (int)Wejscie.Produkt.Stan.Ilosc;
            product.tax = VAT;
            product.sku = Wejscie.Produkt.Wlasciwosci.p_PN;
            product.status = 1;

            if (isNew)
            {
                product.originalCode = Wejscie.Produkt.Wlasciwosci.p_PN;
                product.name = Wejscie.Produkt.Opis.p_Nazwa;
                product.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                product.weight = (double)Wejscie.Produkt.Wlasciwosci.p_Waga;
                product.description = Wejscie.Produkt.Opis.p_Opis;
                product.shortDescription = Wejscie.Produkt.Opis.p_Skrot;
                // A category is only set when KategoriaId is non-empty and not "0", and then as a
                // one-element array.
                if (!string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.KategoriaId) && Wejscie.Produkt.Wlasciwosci.KategoriaId != "0")
                    product.categories = new int[] { bralaVik.Helpers.IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId) };
                product.unit = Wejscie.Produkt.Opis.p_JM;
            }
            else
            {
                if (Wejscie.Opcje.CzyAktualizowac.Nazwa)
                {
                    product.originalCode = Wejscie.Produkt.Wlasciwosci.p_PN;
                    product.name = Wejscie.Produkt.Opis.p_Nazwa;
                }
                if (Wejscie.Opcje.CzyAktualizowac.EAN)
                    product.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                if (Wejscie.Opcje.CzyAktualizowac.Wage)
                    product.weight = (double)Wejscie.Produkt.Wlasciwosci.p_Waga;
                if (Wejscie.Opcje.CzyAktualizowac.Opis)
                    product.description = Wejscie.Produkt.Opis.p_Opis;
                // The short description uses the same Opis flag as the long description.
                if (Wejscie.Opcje.CzyAktualizowac.Opis)
                    product.shortDescription = Wejscie.Produkt.Opis.p_Skrot;
                if (Wejscie.Opcje.CzyAktualizowac.Kategoria && !string.IsNullOrEmpty(Wejscie.Produkt.Wlasciwosci.KategoriaId) && Wejscie.Produkt.Wlasciwosci.KategoriaId != "0")
                    product.categories = new int[] { bralaVik.Helpers.IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId) };
                if (Wejscie.Opcje.CzyAktualizowac.JM)
                    product.unit = Wejscie.Produkt.Opis.p_JM;
            }
            return product;
        }
        /// <summary>
        /// Searches in up to two attempts: first with the raw code and EAN, then with both
        /// URL-encoded. It returns the first product whose sku equals _code ignoring case, or an
        /// empty Product when neither attempt finds one. isMain true skips the EAN lookup.
        /// Wejscie.Opcje.EnableUrlEncode is overwritten for each attempt and restored in the
        /// finally block, even when a request throws.
        /// </summary>
        Product GetProduct(string _code, string _ean, Shops.ERPBOX erpConn, bool isSearchEan, bool isMain = false)
        {
            var xcheckProduct = new Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject();

            bool originalEncodeSetting = Wejscie.Opcje.EnableUrlEncode;

            try
            {
                //2 próby: najpierw bez encodowania, jeśli nie znajdzie, z encodowaniem
                for (int attempt = 0; attempt < 2; attempt++)
                {
                    bool useEncoding = attempt == 1;
                    Wejscie.Opcje.EnableUrlEncode = useEncoding;

                    // HttpUtility.UrlEncode turns, for example, "AB 12/3" into "AB+12%2f3" on the
                    // second attempt.
                    string searchCode = Wejscie.Opcje.EnableUrlEncode ? HttpUtility.UrlEncode(_code) : _code;
                    string searchEan = Wejscie.Opcje.EnableUrlEncode ? HttpUtility.UrlEncode(_ean) : _ean;
                    xcheckProduct = null;

                    // The EAN lookup only runs when isMain is false, the EAN option is on and the
                    // EAN is not blank.
                    if (!isMain && isSearchEan && !string.IsNullOrWhiteSpace(_ean))
                        xcheckProduct = erpConn.DoRequest<Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject>("warehouse/product/?ean=" + searchEan, SendHelperREST.TypeREST.GET);

                    // When the EAN lookup gives no product with a matching sku, or no EAN lookup
                    // ran, the search falls back to sku.
                    if (xcheckProduct == null || xcheckProduct.products == null || !xcheckProduct.products.Any(p => !string.IsNullOrEmpty(p.sku) && string.Equals(p.sku, _code, StringComparison.OrdinalIgnoreCase)))
                        xcheckProduct = erpConn.DoRequest<Shops.Definitions.ERPBOX.ProductSearchResponse.Rootobject>("warehouse/product/?sku=" + searchCode, SendHelperREST.TypeREST.GET);


                    // Even results from the EAN lookup must match the sku exactly (ignoring case),
                    // so an EAN hit on a product with a different sku is not returned.
                    if (xcheckProduct != null && xcheckProduct.products != null)
                    {
                        if (xcheckProduct.products.Length > 0)
                        {
                            foreach (var x in xcheckProduct.products)
                            {
                                if (!string.IsNullOrEmpty(x.sku) && string.Equals(x.sku, _code, StringComparison.OrdinalIgnoreCase))
                                    return x;
                            }
                        }
                    }
                    if (attempt == 1)
                        break;
                }
                // An empty Product with a null id signals "not found" to Dokladna and Szybka.
                return new Product();
            }
            finally
            {
                Wejscie.Opcje.EnableUrlEncode = originalEncodeSetting;
            }

        }

        /// <summary>
        /// Fills CacheObject from the warehouse/attribute endpoint, reading the "attributes" list.
        /// Each attribute adds one Attribute entry and each of its features adds one
        /// AttributeFeature entry that points back to it. Example: an attribute with two features
        /// adds three entries. The same list instance is returned.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            var erpConn = new Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            if (CacheObject == null)
                CacheObject = new List<DictionaryShop>();

            // The fetch is skipped when any Attribute entry is already cached; entries of other
            // types do not count.
            if(CacheObject.Where(x => x.Typ == TypDictionary.Attribute).Count() == 0)
            {
                var attributes = erpConn.DoListRequest<AttributeResponse, Shops.Definitions.ERPBOX.Attribute.Attribute>("warehouse/attribute", "attributes", SendHelperREST.TypeREST.GET);
                foreach (var attr in attributes)
                {
                    // Feature entries carry the attribute's Name in ParentSKU and its Id in
                    // ParentId; a null Id stays null.
                    string ParentSKU = attr.Name;

                    CacheObject.Add(new DictionaryShop() { Id = attr.Id != null ? (long)attr.Id : null as long?, Name = attr.Name, Typ = TypDictionary.Attribute, Updated = DateTime.Now, IsUpdated = true });
                    if (attr.AttributeFeatures != null && attr.AttributeFeatures.Count > 0)
                    {
                        foreach (var innerAttr in attr.AttributeFeatures)
                        {
                            CacheObject.Add(new DictionaryShop() { Id = innerAttr.Id != null ? (long)innerAttr.Id : null as long?, Name = innerAttr.Value, ParentSKU = ParentSKU, ParentId = attr.Id != null ? (long)attr.Id : null as long?, Typ = TypDictionary.AttributeFeature, Updated = DateTime.Now, IsUpdated = true });
                        }
                    }
                }
            }

            return CacheObject;
        }

        /// <summary>
        /// Partially updates every non-attribute item in xProdukt. Items without a shop id are
        /// logged and skipped. The rest are PATCHed in chunks, and each successful chunk produces
        /// output rows. The method returns true unless an exception escapes the per-item handling;
        /// failed chunks are only logged.
        /// </summary>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            var erpConn = new Shops.ERPBOX(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            erpConn.SetAuthorizationParams(Wejscie.Client_id, Wejscie.Client_secret, Wejscie.KodAutoryzacji, Wejscie.Login, Wejscie.Pwd, Wejscie.TokenDate);
            erpConn.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);


            try
            {
                var xUpdateProduktList = new List<Shops.Definitions.ERPBOX.ProductsUpdate.Produkt>();
                // en-US with no group separator and two decimals: Brutto1 1234.5 formats as
                // "1234.50", and a VAT of 23 formatted with "N" gives "23.00".
                var xNumberFormatInfo = new CultureInfo("en-US", false).NumberFormat;
                xNumberFormatInfo.NumberGroupSeparator = "";
                xNumberFormatInfo.NumberDecimalDigits = 2;
                // Items flagged CzyJestAtrybut are left out of the update.
                foreach (ERP.item r in xProdukt.Produkty.Cast<ERP.item>().Where(a => !a.CzyJestAtrybut))
                {
                    try
                    {
                        var product = new Shops.Definitions.ERPBOX.ProductsUpdate.Produkt();
                        // A positive SklepId is trusted as the shop id; only otherwise is the
                        // product looked up by Symbol2 and EAN.
                        int sklepId = Convert.ToInt32(r.SklepId);
                        if (sklepId > 0)
                        {
                            product.id = sklepId;
                        }
                        else
                        {
                            Product productExist = GetProduct(r.Symbol2, r.KodKreskowy, erpConn, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN);
                            if (productExist != null)
                                if (productExist.id != null)
                                    if (productExist.id != 0)
                                        product.id = (int)productExist.id;
                        }
                        int ilosc = 0;
                        // decimal.TryParse sets its out value to 0 on failure, so an unparsable
                        // VAT is sent as "0.00" when VAT updating is on, and an unparsable
                        // quantity as 0.
                        decimal xIlosc = 0, xVat = 23;
                        decimal.TryParse(r.Ilosc, out xIlosc);
                        decimal.TryParse(r.VAT, out xVat);
                        // The quantity is truncated, for example 5.9 becomes 5.
                        ilosc = (int)xIlosc;

                        product.originalCode = r.Symbol2;
                        product.sku = r.Symbol2;
                        // Each optional field stays null when its Szybka flag is off, so only the
                        // selected values are set.
                        if (Wejscie.Opcje.CzyAktualizowac.WidokSzybka)
                            product.status = 1;

                        product.priceWithTax = Wejscie.Opcje.CzyAktualizowac.CenaSzybka ? r.Brutto1.ToString("N2", xNumberFormatInfo) : null;
                        product.quantity = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? ilosc : null as int?;
                        product.tax = Wejscie.Opcje.CzyAktualizowac.VATSzybka ? xVat.ToString("N", xNumberFormatInfo) : null;
                        // Products still without a positive id are not sent; they get a log entry
                        // instead, with ErpId parsed from Symbol (0 if Symbol is not numeric).
                        if (product.id > 0)
                            xUpdateProduktList.Add(product);
                        else
                        {
                            int _tmpId = 0;
                            int.TryParse(r.Symbol, out _tmpId);
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Produkt o symbolu: *" + r.Symbol2 + "*. Nie istnieje w bazie sklepu",
                                ShopId = Wejscie.IdUstawienia,
                                SKU = r.Symbol2,
                                Type = EventType.nieokreslony,
                                ErpId = _tmpId
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Produkt o symbolu:*" + r.Symbol2 + "* spowodował wyjątek. Opis: " + ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            SKU = r.Symbol2,
                            StackTrace = ex.StackTrace,
                            Type = EventType.Error
                        });
                    }
                }

                if (xUpdateProduktList.Count > 0)
                {
                    // The list is deduplicated with Distinct, split by ChunkBy(200), and each
                    // chunk is sent as one PATCH request.
                    var xProductListToUpdateList = xUpdateProduktList.Select(x => x).Distinct().ToList().ChunkBy(200);


                    if (xProductListToUpdateList.Count > 0)
                    {
                        foreach (var xSendProducts in xProductListToUpdateList)
                        {
                            // 200 and 304 both count as success; other statuses only add a log
                            // entry when ErrMsg is not blank.
                            bool ibu = false;
                            erpConn.DoRequest<Shops.Definitions.ERPBOX.ProductAddResponse.ProductResponse>("warehouse/product/", SendHelperREST.TypeREST.PATCH, xSendProducts);
                            if (erpConn.LastStatusCode == 200)
                            {
                                ibu = true;
                            }
                            else if (erpConn.LastStatusCode == 304)
                            {
                                ibu = true;
                            }

                            if (ibu)
                            {
                                // Output rows are created for every input item whose Symbol2
                                // matches a sku in this chunk, taking IdSklepu from the first
                                // matching payload entry.
                                foreach (ERP.item r in xProdukt.Produkty.Cast<ERP.item>().Where(a => xSendProducts.Any(b => b.sku == a.Symbol2)))
                                {
                                    var xProduktOutPut = new ProduktOutPut()
                                    {
                                        Paczka = Wejscie.Opcje.PaczkaSK,
                                        Sklep = Wejscie.IdUstawienia,
                                        IdSklepu = xSendProducts.Where(b => b.sku == r.Symbol2).FirstOrDefault().id,
                                        CzyUsunac = xSendProducts.Where(b => b.sku == r.Symbol2).FirstOrDefault().id > 0 ? false : true,
                                        Symbol = r.Symbol2,
                                        Dystrybutor = r.Dystrybutor,
                                        DBName = Wejscie.DBName,
                                        Nazwa = r.Nazwa,
                                        Data = DateTime.Now,
                                        Status = true,
                                        Cena = r.Netto1,
                                        Wirtualny = r.WirtualnyId,
                                        IdAtrybutu = 0,
                                        Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? Convert.ToDecimal(r.Ilosc) : null as decimal?,
                                        Produkt = Convert.ToInt32(r.KluczObcy)
                                    };

                                    Wyjscie.Produkty.Add(xProduktOutPut);
                                }
                            }
                            else if (!string.IsNullOrWhiteSpace(erpConn.ErrMsg))
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = "Błąd podczas aktualizacji met. szybkiej. Opis: " + erpConn.ErrMsg,
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error
                                });
                            }

                        }

                    }


                }
                // Reached even when some chunks failed; those failures appear only in evLog.
                return true;
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas aktualizacji met. szybkiej. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
                // Only failures outside the per-item try, such as a request or ChunkBy error, land
                // here and make the method return false.
                return false;
            }
        }
    }
}
