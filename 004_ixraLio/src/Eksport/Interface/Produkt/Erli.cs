/*
 * Publishes ERP products to the Erli marketplace through REST calls made by Shops.Erli, as one
 * implementation of IProdukt. Callers fill Wejscie first; each method reads it, writes a
 * ProduktOutPut to Wyjscie.Produkty for every item the shop accepted, and adds warnings and errors
 * to evLog instead of throwing. Dokladna sends one full product: it builds a Product payload,
 * searches Erli by SKU, then PATCHes the found product or POSTs a new one. Szybka updates only
 * prices and stock for a batch of items. The remaining interface members return empty or fixed
 * results.
 */
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Obrazki.HTTP;
using ixraLio.Eksport.Interface.ProKat;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Request.Erli;
using ixraLio.Eksport.Shops.Response.Erli;
using ixraLio.objekty.AB;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Category = ixraLio.Eksport.Shops.Response.Erli.Category;
using Item = ixraLio.Eksport.Shops.Request.Erli.Item;


namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Every Erli call is made through a Shops.Erli client built from Wejscie's login, sandbox
    /// flag, connection string and settings id. So Wejscie must be set before Dokladna or Szybka
    /// runs.
    /// </summary>
    class Erli : IProdukt
    {
        public List<DictionaryShop> CacheObject { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        /// <summary>
        /// Holds the delivery price list ids fetched from Erli. The field is static, so all
        /// instances share it, but each constructor sets it back to null. The list is therefore
        /// reused only by later Dokladna calls on the same instance, until another Erli is created.
        /// </summary>
        private static string[] deliveryPriceList;
        /// <summary>
        /// Starts with empty input, output, log and cache objects and clears the shared delivery
        /// price list, so the next Dokladna fetches it again.
        /// </summary>
        public Erli()
        {
            deliveryPriceList = null;
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// Maps a VAT rate and symbol to an Erli tax code. The symbols NP and ZW win over any rate.
        /// Rates 0, 5, 8 and 23 map to their own codes, and any other rate falls back to TAX_23;
        /// for example, rate 7 with symbol "A" gives TAX_23.
        /// </summary>
        public string GetVat(decimal taxRate, string symbol)
        {
            if (symbol == "NP")
                return "TAX_NP";

            if (symbol == "ZW")
                return "TAX_ZW";
            switch (taxRate)
            {

                case 0:
                    return "TAX_0";
                case 5:
                    return "TAX_5";
                case 8:
                    return "TAX_8";
                case 23:
                    return "TAX_23";
                default:
                    return "TAX_23";



            }


        }
        /// <summary>
        /// Creates or updates the single product in Wejscie.Produkt. It returns true only when Erli
        /// answers 200 or 202, and then adds one output record. Every other outcome logs to evLog
        /// and returns false, including an exception thrown anywhere in the method.
        /// </summary>
        public bool Dokladna()
        {

            try
            {
                bool cenaPromo = false;
                Shops.Erli erli = new Shops.Erli(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                // Asks Erli for the price lists only while none are cached, so repeated Dokladna
                // calls on one instance make this request once.
                if (deliveryPriceList == null)
                {
                    deliveryPriceList = erli.DoRequest<string[]>("delivery/priceLists", SendHelperREST.TypeREST.GET, null);
                }
                var pushProduct = new Product();
                // Only the first price list is used. With a null or empty answer,
                // deliveryPriceList stays unset on the payload.
                if (deliveryPriceList != null && deliveryPriceList.Length > 0)
                {
                    pushProduct.deliveryPriceList = deliveryPriceList.FirstOrDefault();
                }
                pushProduct.name = Wejscie.Produkt.Opis.p_Nazwa;
                pushProduct.description = new Shops.Request.Erli.Description()
                {
                    sections = new[]
                {
                        new Section()
                        {
                            items = new Item[]
                            {
                                new Item()
                                {
                                    content = Wejscie.Produkt.Opis.p_Opis,
                                    type ="TEXT"
                                }
                            }
                        }
                    }
                };
                pushProduct.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                // Erli prices are integers in hundredths of the currency unit, and the cast
                // truncates. For example, 19.999 becomes 1999 and 12.50 becomes 1250.
                pushProduct.price = (int)(Wejscie.Produkt.Cena.Brutto.p_Cena * 100);
                pushProduct.mobilePrice = pushProduct.price;
                pushProduct.sku = Wejscie.Produkt.Wlasciwosci.p_PN;
                // The catalogue price shows the SRP only when it is above the selling price. For
                // example, price 100 with SRP 120 gives 12000, while SRP 90 or 100 gives 10000,
                // the same as price.
                if (Wejscie.Produkt.Cena.Brutto.p_SRP > Wejscie.Produkt.Cena.Brutto.p_Cena)
                {
                    pushProduct.cataloguePrice = (int)(Wejscie.Produkt.Cena.Brutto.p_SRP * 100);
                }
                else
                {
                    pushProduct.cataloguePrice = pushProduct.price;
                }
                // Weight is converted to thousandths and truncated. For example, p_Waga 1.25 gives
                // 1250.
                pushProduct.weight = (int)(Wejscie.Produkt.Wlasciwosci.p_Waga * 1000);
                // A fractional quantity is truncated toward zero, so 3.7 becomes 3.
                pushProduct.stock = (int)Wejscie.Produkt.Stan.Ilosc;
                pushProduct.status = Wejscie.Produkt.Stan.p_Widok ? "active" : "inactive";
                pushProduct.invoiceType = "vatInvoice";
                int vat = 0;
                // The VAT text is parsed with Polish number formatting. If parsing fails, vat
                // stays 0, which maps to TAX_0 unless the symbol is NP or ZW.
                int.TryParse(Wejscie.Produkt.Cena.p_VAT, System.Globalization.NumberStyles.Number, CultureInfo.GetCultureInfo("pl-PL"), out vat);
                pushProduct.taxRate = GetVat(vat, Wejscie.Produkt.Cena.p_VATSymbol);
                // Dispatch time depends only on stock: 2 when any quantity is available, otherwise
                // 14, including for negative stock.
                pushProduct.dispatchTime = new Dispatchtime() { period = (Wejscie.Produkt.Stan.Ilosc > 0) ? Convert.ToInt32(2) : Convert.ToInt32(14) };
                // External categories come from a local JSON map of Erli categories, keyed by the
                // ERP category id.
                if (Wejscie.Produkt.ProduktyWKategorii.Count > 0)
                {
                    var categories = new List<Category>();
                    // Without the map file, categories stays empty, so every category of the
                    // product logs a missing-mapping warning and no external categories are sent.
                    if (System.IO.File.Exists(@"C:\ProgramData\vendor.example\CategoriersErli.json"))
                    {
                        categories = JsonConvert.DeserializeObject<List<Category>>(File.ReadAllText(@"C:\ProgramData\vendor.example\CategoriersErli.json"));
                    }
                    var element = new List<Externalcategory>();

                    foreach (var kat in Wejscie.Produkt.ProduktyWKategorii)
                    {
                        // The match is on the category id from the ERP category link. Only entries
                        // in ProduktyWKategorii that match the map add an external category.
                        var U = categories.Where(a => a.id == kat.Kategoria).FirstOrDefault();
                        if (U != null)
                        {
                            var eld = new Externalcategory();
                            eld.breadcrumb = U.breadcrumb;
                            eld.source = "shop";
                            element.Add(eld);
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Brak mapowania kategorii {kat.Kategoria} w pliku kategorii Erli.", SKU = Wejscie.Produkt.Wlasciwosci.p_PN, ShopId = Wejscie.IdUstawienia, Type = EventType.Warning, StackTrace = string.Empty });
                        }
                    }
                    // externalCategories is set only when at least one category matched, so a
                    // product with no matches is sent without the field.
                    if (element.Count > 0)
                    {
                        pushProduct.externalCategories = element.ToArray();
                    }
                }
                // Each product photo is uploaded to an image service first, and the URL it returns
                // is what Erli receives. Every photo is uploaded again on each call.
                if (Wejscie.Produkt.ProduktyZdjecia.Count > 0)
                {
                    var obrazki = new List<Image>();
                    foreach (zdjecie item in Wejscie.Produkt.ProduktyZdjecia)
                    {
                        // The stored file name is the photo's foreign key followed by ".jpg"; the
                        // format string uses only the first argument.
                        var filename = string.Format("{0}.jpg", item.po_KluczObcy, plik.HashString(Wejscie.Url));
                        var Images = objekty.licencje.SetImages("ImagesAll", "YOUR-IMAGES-SERVICE-KEY", Convert.ToBase64String(item.imgByte), item.po_MIME, filename);
                        obrazki.Add(new Image() { url = Images.Url });
                    }
                    pushProduct.images = obrazki.ToArray();
                }

                // The lookup is by SKU with a page size of 200. Only the first hit is used, even
                // when several products share the SKU.
                var search = new ProductSearch() { pagination = new Pagination() { sortField = "created", after = "0", limit = 200 } };
                search.filter = new FilterProd() { field = "sku", _operator = "=", _valueString = pushProduct.sku };

                var seachProduct = erli.DoRequest<List<Shops.Response.Erli.Seach.Product>>("products/_search", SendHelperREST.TypeREST.POST, search);



                // A match means the product already exists, so it is patched at its externalId
                // rather than created again.
                if (seachProduct.Count > 0)
                {
                    var id = seachProduct.FirstOrDefault().externalId;
                    erli.DoRequest<string>(string.Format("products/{0}", id), SendHelperREST.TypeREST.PATCH, pushProduct);
                    // 200 and 202 count as success. A 429 is excluded here so it reaches its own
                    // rate-limit message below; any other status logs Erli's error body.
                    if (erli.LastStatusCode != 200 && erli.LastStatusCode != 202 && erli.LastStatusCode != 429)
                    {
                        // If the body does not deserialize to an Error, nothing is logged, but the
                        // method still returns false.
                        var error = JsonConvert.DeserializeObject<Shops.Response.Erli.Error>(erli.LastResponseBody);
                        if (error != null)
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy dodawaniu produktu w metodzie dokładnej. TraceId: {error.traceId}. Opis: {error.message} ", SKU = Wejscie.Produkt.Wlasciwosci.p_PN, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = string.Empty });
                        }

                        return false;
                    }
                    if (erli.LastStatusCode == 429)
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy dodawaniu produktu w metodzie dokładnej. Przekroczono liczbę zapytań", SKU = Wejscie.Produkt.Wlasciwosci.p_PN, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = string.Empty });
                        return false;
                    }
                    // The output record ties the ERP product to the shop and settings id. Both
                    // IdSklepu and Produkt take the ERP product id, not the Erli externalId.
                    var itemCheck = new ProduktOutPut();
                    itemCheck.Paczka = Wejscie.Opcje.PaczkaSK;
                    itemCheck.Sklep = Wejscie.IdUstawienia;
                    itemCheck.IdSklepu = Wejscie.Produkt.Wlasciwosci.Produkt;
                    itemCheck.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                    itemCheck.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    itemCheck.DBName = Wejscie.DBName;
                    itemCheck.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    itemCheck.Data = DateTime.Now;
                    itemCheck.Status = true;
                    // cenaPromo is false as set above, so this takes the net p_Cena.
                    itemCheck.Cena = cenaPromo ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena;
                    itemCheck.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    itemCheck.IdAtrybutu = 0;
                    itemCheck.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    itemCheck.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;

                    Wyjscie.Produkty.Add(itemCheck);
                    return true;
                }
                else
                {
                    // A new product is created at a path built from the ERP product id. The same
                    // id is later recorded as IdSklepu, so Szybka can address the product by it.
                    erli.DoRequest<string>(string.Format("products/{0}", Wejscie.Produkt.Wlasciwosci.Produkt), SendHelperREST.TypeREST.POST, pushProduct);
                    if (erli.LastStatusCode != 200 && erli.LastStatusCode != 202 && erli.LastStatusCode != 429)
                    {
                        var error = JsonConvert.DeserializeObject<Shops.Response.Erli.Error>(erli.LastResponseBody);
                        if (error != null)
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy dodawaniu produktu w metodzie dokładnej. TraceId: {error.traceId}. Opis: {error.message} ", SKU = Wejscie.Produkt.Wlasciwosci.p_PN, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = string.Empty });
                        }

                        return false;
                    }
                    if (erli.LastStatusCode == 429)
                    {
                        evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy dodawaniu produktu w metodzie dokładnej. Przekroczono liczbę zapytań.", SKU = Wejscie.Produkt.Wlasciwosci.p_PN, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = string.Empty });
                        return false;
                    }
                    var ituem = new ProduktOutPut();
                    ituem.Paczka = Wejscie.Opcje.PaczkaSK;
                    ituem.Sklep = Wejscie.IdUstawienia;
                    ituem.IdSklepu = Wejscie.Produkt.Wlasciwosci.Produkt;
                    ituem.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                    ituem.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    ituem.DBName = Wejscie.DBName;
                    ituem.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    ituem.Data = DateTime.Now;
                    ituem.Status = true;
                    ituem.Cena = cenaPromo ? Wejscie.Produkt.Cena.Netto.p_CenaPromo : Wejscie.Produkt.Cena.Netto.p_Cena;
                    ituem.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    ituem.IdAtrybutu = 0;
                    ituem.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    ituem.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                    Wyjscie.Produkty.Add(ituem);
                    return true;
                }


            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy dodawaniu produktu w metodzie dokładnej. Opis: " + e.Message, SKU = Wejscie.Produkt.Wlasciwosci.p_PN, ShopId = Wejscie.IdUstawienia, Type = EventType.Critical, StackTrace = e.StackTrace });
                return false;
            }
        }
        /// <summary>
        /// Returns an empty list; nothing is read from the shop.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }
        /// <summary>
        /// Returns an empty list; no SKUs are reported.
        /// </summary>
        public List<ShopStatus> OtherSKU()
        {
            return new List<ShopStatus>();
        }
        /// <summary>
        /// Returns the empty DataSet built by ProduktyPomoc.GetDS and logs an error entry.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet ds = ProduktyPomoc.GetDS();
            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  ukryj nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
            return ds;
        }
        /// <summary>
        /// Does nothing and reports success.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }
        /// <summary>
        /// Updates price and stock for each item in the batch, one PATCH per item. When an item
        /// fails, it is logged and skipped, and the loop goes on. The method returns false only if
        /// an exception escapes, which ends the rest of the batch too.
        /// </summary>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            try
            {

                bool cenaPromo = false;
                Shops.Erli erli = new Shops.Erli(Wejscie.Login, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                foreach (ERP.item item in xProdukt.Produkty)
                {
                    int produktId = 0;
                    // A SklepId of "0" means the shop id is not known yet, so it is looked up by
                    // SKU (Symbol2). Any other value is parsed directly.
                    if (item.SklepId == "0")
                    {
                        var search = new ProductSearch() { pagination = new Pagination() { sortField = "created", after = "0", limit = 200 } };
                        search.filter = new FilterProd() { field = "sku", _operator = "=", _valueString = item.Symbol2 };
                        var product = erli.DoRequest<List<Shops.Response.Erli.Seach.Product>>("products/_search", SendHelperREST.TypeREST.POST, search);
                        if (product.Count > 0)
                        {
                            string p = product.FirstOrDefault()?.externalId;
                            if (p != null)
                            {
                                // An externalId that is not an integer leaves produktId at 0, and
                                // the item is reported as missing from the shop.
                                int.TryParse(p, out produktId);
                            }

                        }
                    }
                    else
                    {
                        int.TryParse(item.SklepId, out produktId);
                    }
                    // Only a positive id is patched. Zero or a failed parse goes to the warning
                    // branch below.
                    if (produktId > 0)
                    {
                        var pushProduct = new Product();
                        // With TylkoStan set, the payload carries only stock, and the price fields
                        // stay unset.
                        if (!Wejscie.Opcje.TylkoStan)
                        {
                            pushProduct.price = (int)(item.Brutto1 * 100);
                            pushProduct.mobilePrice = (int)(item.Brutto1 * 100);
                            pushProduct.cataloguePrice = (int)(item.Brutto1 * 100);
                            if (item.CenaSRPBrutto > item.Brutto1)
                            {
                                pushProduct.cataloguePrice = (int)(item.CenaSRPBrutto * 100);
                            }
                            else
                            {
                                pushProduct.cataloguePrice = pushProduct.price;
                            }
                        }

                        decimal stan = 0;
                        // Parsing uses the current culture. A quantity that fails to parse sends a
                        // stock of 0.
                        decimal.TryParse(item.Ilosc, out stan);
                        pushProduct.stock = (int)stan;
                        erli.DoRequest<string>(string.Format("products/{0}", produktId), SendHelperREST.TypeREST.PATCH, pushProduct);
                        // A failed PATCH is logged only when Erli's error body can be read, and
                        // the item gets no output record.
                        if (erli.LastStatusCode != 200 && erli.LastStatusCode != 202 && erli.LastStatusCode != 429)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Response.Erli.Error>(erli.LastResponseBody);
                            if (error != null)
                            {
                                evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy aktualizacji produktu w metodzie szybkiej. TraceId: {error.traceId}. Opis: {error.message} ", SKU = item.Symbol2, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = string.Empty });
                            }


                        }
                        else if (erli.LastStatusCode == 429)
                        {
                            evLog.Add(new EventLogHelper() { ErrMsg = $"Błąd przy aktualizacji produktu w metodzie szybkiej. Przekroczono liczbę zapytań", SKU = item.Symbol2, ShopId = Wejscie.IdUstawienia, Type = EventType.Error, StackTrace = string.Empty });
                        }
                        else
                        {
                            // Only a successful item gets an output record. Its IdSklepu is the
                            // Erli id actually used in the PATCH.
                            var itemCheck = new ProduktOutPut();
                            itemCheck.Paczka = Wejscie.Opcje.PaczkaSK;
                            itemCheck.Sklep = Wejscie.IdUstawienia;
                            itemCheck.IdSklepu = produktId;
                            itemCheck.Symbol = item.Symbol2;
                            itemCheck.Dystrybutor = item.Dystrybutor;
                            itemCheck.DBName = Wejscie.DBName;
                            itemCheck.Nazwa = item.Nazwa;
                            itemCheck.Data = DateTime.Now;
                            itemCheck.Status = true;
                            itemCheck.Cena = cenaPromo ? item.CenaPromo : item.Brutto1;
                            itemCheck.Wirtualny = item.WirtualnyId;
                            itemCheck.IdAtrybutu = 0;
                            // The quantity is recorded only when StanSzybka is set. Here
                            // Convert.ToDecimal throws on text it can't parse, which ends the
                            // whole batch in the catch.
                            itemCheck.Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? Convert.ToDecimal(item.Ilosc) : default(decimal?);
                            // A KluczObcy that can't be converted to an int also throws and ends
                            // the batch.
                            itemCheck.Produkt = Convert.ToInt32(item.KluczObcy);
                            itemCheck.SK = Wejscie.Opcje.PaczkaSK;

                            Wyjscie.Produkty.Add(itemCheck);

                        }
                    }
                    else
                    {
                        // The warning carries the ERP id parsed from Symbol, or 0 when Symbol is
                        // not numeric.
                        int erpId = 0;
                        int.TryParse(item.Symbol, out erpId);
                        evLog.Add(new EventLogHelper() { ErrMsg = "Produkt o symbolu: *" + item.Symbol2 + "*. Nie istnieje w bazie sklepu", ShopId = Wejscie.IdUstawienia, SKU = item.Symbol2, Type = EventType.Warning, ErpId = erpId });
                    }

                }
                // The result is true even when individual items failed. Per-item results are in
                // evLog and Wyjscie.Produkty.
                return true;
            }
            catch (Exception ex)
            {

                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd w metodzie szybiej. Opis: " + ex.Message, ShopId = Wejscie.IdUstawienia, Type = EventType.Critical, StackTrace = ex.StackTrace });
                return false;
            }
        }
        /// <summary>
        /// Hiding is not done for Erli: the call logs an error and returns false.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = " Metoda  ukryj nie jest zaimplementowana", ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
            return false;
        }
        /// <summary>
        /// Returns an empty list without contacting the shop.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return new List<DictionaryShop>();
        }
        /// <summary>
        /// Does nothing and reports success for any language, symbol or name.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }
    }
}
