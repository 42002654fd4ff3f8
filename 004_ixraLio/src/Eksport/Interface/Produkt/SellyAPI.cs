/*
 * Sends ERP product data to a shop's REST API and reads products back from it, working on the
 * shared input object Wejscie and reporting through Wyjscie, evLog and CacheObject. Dokladna
 * creates or updates one product in full: its fields, its warehouse stock, its photos and its
 * variants. Szybka pushes prices, stock and availability for a whole packet through bulk
 * endpoints. GetDane fills CacheObject with producers, tax rates, shops, warehouses, attribute
 * groups, attribute values and optionally products and variants. Dokladna and Szybka depend on
 * those entries, so GetDane should run first. PobierzProdukty copies shop products into a DataSet,
 * and Ukryj hides products listed in the local database. Each public method opens and authorizes
 * its own connection before it sends any request.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.ERP;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AttributesGroup;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Filtering.Products;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Product;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdatePrices;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductVariantResponse;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductVariant;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantResponse;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.GetProductImages;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVatRates;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdateFastResponse;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantUpdatePricesAndQuantities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Data;
using ixraLio.Helpers;
using System.Text.RegularExpressions;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddCustomer;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductWarehouses;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductWarehouse;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProducer;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.AddAttributesGroup;
using ixraLio.ExtensionMethods;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Warehouses;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.AddAttributeValue;
using System.Net.Http;
using lormeVan;
using System.Web.Services.Description;
using ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.GetProductVariant;
using Telerik.WinControls.Data;

namespace ixraLio.Eksport.Interface.Produkt;

/// <summary>
/// Keeps its state across calls in four properties. Wejscie holds settings and the current product,
/// Wyjscie.Produkty collects one ProduktOutPut per product or variant the shop accepted, evLog
/// collects error entries, and CacheObject holds shop dictionaries told apart by their
/// TypDictionary value.
/// </summary>
internal class SellyAPI : IProdukt
{
    /// <summary>
    /// Shared dictionary of shop objects. GetDane, GetProducer and PobierzProdukty fill it.
    /// Dokladna adds attribute groups, values and new variants to it, and Szybka flags product
    /// entries with Remove. Lookups filter by Typ first, so one list holds producers, taxes,
    /// warehouses, products, variants (Typ Stock) and units side by side.
    /// </summary>
    public List<DictionaryShop> CacheObject { get; set; }
    /// <summary>
    /// Error entries accumulate here over the object's lifetime. The constructor sets it to an
    /// empty list, yet several paths still check it for null before adding.
    /// </summary>
    public List<EventLogHelper>? evLog { get; set; }
    /// <summary>
    /// Read only by PobierzProdukty: the updatedDays value limits the download to recently
    /// modified, enabled products.
    /// </summary>
    public czegoSzukac szukajCo { get; set; }
    public string? szukajNazwa { get; set; }
    /// <summary>
    /// Settings and payload for the current call: credentials, shop settings id, warehouse id, the
    /// CzyAktualizowac flags and, for Dokladna, the product with its variants.
    /// </summary>
    public input Wejscie { get; set; }
    /// <summary>
    /// Its Produkty list receives an entry only after the shop confirmed the matching create or
    /// update, so failed items never appear in it.
    /// </summary>
    public output Wyjscie { get; set; }

    /// <summary>
    /// Creates every collection up front, so callers can add to them or read them without null
    /// checks.
    /// </summary>
    public SellyAPI()
    {
        Wejscie = new input();
        Wyjscie = new output();
        evLog = new List<EventLogHelper>();
        CacheObject = new List<DictionaryShop>();
    }

    /// <summary>
    /// Returns the current cache as it stands; nothing is reloaded from the shop.
    /// </summary>
    public List<DictionaryShop> UpdateCache()
    {
        return CacheObject;
    }

    /// <summary>
    /// Sends the single product in Wejscie.Produkt. Fields are built into a Product payload,
    /// GetProduct decides between update (PUT) and create (POST), the warehouse quantity is written
    /// next, then photos may be cleared and each related variant is updated or created. Returns
    /// whether the product and, when flagged, its stock were saved; variant results only go to
    /// Wyjscie and evLog.
    /// </summary>
    public bool Dokladna()
    {
        // Fixed step used as both the quantity increment and the minimum order quantity of the
        // product.
        int sb = 1;

        // Authorization parameters must be set before ForceAuthorizationIfNecessary, and both must
        // run before the first request made on this connection.
        var conn = new ixraLio.Eksport.Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
        conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
        conn.ForceAuthorizationIfNecessary(Wejscie.Url);

        var produkt = new ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product();
        // A producer of "0" or empty means none (id 0). Otherwise GetProducer runs with add=true,
        // so an unknown name creates a new producer in the shop.
        var producerId = Wejscie.Produkt.Opis.p_Producent == "0" || Wejscie.Produkt.Opis.p_Producent == string.Empty ? 0 : GetProducer(Wejscie.Produkt.Opis.p_Producent, conn, true);
        // Shop id of the product. While it stays 0 the product counts as new: every field below is
        // sent regardless of the CzyAktualizowac flags, and the save is a POST.
        var dostawcaId = 0;

        // Searches the shop by EAN or symbol. With RemoveDuplicteProduct set, this lookup can also
        // delete extra shop products that share the symbol.
        ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product xProductId = GetProduct(Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, conn);
        if (xProductId != null)
        {
            if (xProductId.product_id != null && xProductId.product_id > 0)
            {
                dostawcaId = xProductId.product_id.Value;
            }
        }
        // Symbol and code are always sent, on updates as well as inserts, both taken from the ERP
        // part number.
        produkt.product_symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
        produkt.product_code = Wejscie.Produkt.Wlasciwosci.p_PN;

        // From here on each group of fields follows one rule: it is sent for a new product, or for
        // an existing one only when its CzyAktualizowac flag is set. Otherwise the payload
        // property keeps its default value.
        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Nazwa) //uwaga na nie null znaki
            produkt.name = Wejscie.Produkt.Opis.p_Nazwa;

        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Opis)
        {
            produkt.html_description = Wejscie.Produkt.Opis.p_Opis;

            produkt.content_html = Wejscie.Produkt.Opis.p_Opis;
        }

        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.KrotkiOpis)
        {
            produkt.content_html_short = Wejscie.Produkt.Opis.p_Skrot;
        }

        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.SEO)
        {
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.MetaDescription))
            {
                produkt.html_title = Wejscie.Produkt.Opis.MetaTitle;
            }

            // Keywords are sent only when they contain text, so a blank ERP value does not replace
            // keywords already in the shop.
            if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Opis.MetaKeywords))
            {
                produkt.html_keywords = Wejscie.Produkt.Opis.MetaKeywords;
            }
        }

        // A producer id of 0 (none or not resolved) never touches producer_id, even for a new
        // product.
        if (producerId > 0)
        {
            if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Producent)
                produkt.producer_id = producerId;
        }

        // A missing or non-numeric category leaves katId at 0, and the code below then sends
        // category_id as null.
        int katId = 0;
        int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out katId);

        // The else belongs to the inner if. When the category flag is off for an existing product,
        // category_id is left unset; when it is on, a positive id is sent and anything else
        // becomes null.
        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Kategoria)
            if (katId > 0)
                produkt.category_id = katId;
            else
                produkt.category_id = null;

        // The VAT rate is matched as a whole number against the rate text cached by GetDane, for
        // example p_VAT "23" is formatted as "23". Without Taxes entries in the cache, taxId stays
        // 0.
        decimal vatRate;
        decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out vatRate);
        var taxes = CacheObject.Where(a => a.Typ == TypDictionary.Taxes && a.AdditionalInformation == vatRate.ToString("N0")).ToList();
        int taxId = 0;
        // With exactly one tax matching the rate, its id is used. When several taxes share the
        // rate, the one whose Name equals p_VATSymbol wins. With no match, taxId stays 0. The same
        // taxId is later given to new variants.
        if (taxes.Count > 0)
            if (taxes.Count == 1)
            {
                taxId = (int)taxes.FirstOrDefault().Id.Value;
            }
            else
            {
                var taxById = CacheObject.Where(a => a.Typ == TypDictionary.Taxes && a.Name == Wejscie.Produkt.Cena.p_VATSymbol).FirstOrDefault();
                if (taxById != null)
                    taxId = (int)taxById.Id.Value;
            }

        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.VAT)
            produkt.vat_rate = taxId;

        // Promotion rule: price and previous_price both start at the regular gross price. If
        // promotions are allowed and 0 < promo < regular, the promo becomes the price and
        // previous_price keeps the regular one. Otherwise previous_price is 0. Example: regular
        // 100 and promo 80 send 100 as previous_price and 80 as price; promo 0 sends 100 and 0.
        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Cena)
        {
            produkt.price = Wejscie.Produkt.Cena.Brutto.p_Cena;
            produkt.previous_price = Wejscie.Produkt.Cena.Brutto.p_Cena;
            if (!Wejscie.Opcje.bezPromocji && Wejscie.Produkt.Cena.Brutto.p_CenaPromo > 0 && Wejscie.Produkt.Cena.Brutto.p_Cena > Wejscie.Produkt.Cena.Brutto.p_CenaPromo)
            {
                produkt.price = Wejscie.Produkt.Cena.Brutto.p_CenaPromo;
            }
            else
            {
                produkt.previous_price = 0m;
            }
            // Discount levels map as p_Hurt to level 1, Poziom3 to level 2 and Poziom4 to level 3.
            // Each is sent only when positive, so zero does not clear a level in the shop.
            produkt.price_purchase = Wejscie.Produkt.Cena.Brutto.p_CenaZakupu;
            if (Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
            {
                produkt.discount_price_level_1 = Wejscie.Produkt.Cena.Brutto.p_Hurt;
            }
            if (Wejscie.Produkt.Cena.Brutto.Poziom3 > 0)
            {
                produkt.discount_price_level_2 = Wejscie.Produkt.Cena.Brutto.Poziom3;
            }
            if (Wejscie.Produkt.Cena.Brutto.Poziom4 > 0)
            {
                produkt.discount_price_level_3 = Wejscie.Produkt.Cena.Brutto.Poziom4;
            }
        }

        // The stock flag only sets quantity step, minimum and precision here. The quantity itself
        // is written later through the product's warehouse record.
        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Stan)
        {
            produkt.quantity_increase = sb;
            produkt.quantity_minimum = sb;
            produkt.quantity_precision = 0;
        }


        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Wage)
            produkt.weight = Wejscie.Produkt.Wlasciwosci.p_Waga;

        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.EAN)
            produkt.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;

        // The comparison with true turns p_Widok into a plain bool, so any value other than true
        // hides the product.
        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
            produkt.visible = Wejscie.Produkt.Stan.p_Widok == true ? true : false;

        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.Dostepnosc)
        {
            // HourQty becomes whole days by dividing by 24 and rounding down. 72 hours sends "3";
            // 20 hours gives 0 and sends an empty availability. Without HourQty, availability is
            // left unset.
            if (Wejscie.Produkt.Stan.HourQty.HasValue)
            {
                var x = (int)Math.Floor((decimal)(Wejscie.Produkt.Stan.HourQty.Value / 24));

                if (x > 0)
                {
                    produkt.availability = x.ToString();
                }
                else
                {
                    produkt.availability = string.Empty;
                }
            }
            produkt.availability_id = Wejscie.Produkt.Stan.p_CzasDostepnosci;
        }

        if (dostawcaId <= 0 || Wejscie.Opcje.CzyAktualizowac.CzasDostepnosci)
            produkt.delivery = Wejscie.Produkt.Stan.p_StatusDostepnosci;

        bool status = false;
        // An existing product is updated with PUT, and both 200 and 204 count as success. On
        // failure the body is read for message_detail, and conn.ErrMsg is logged when the body has
        // none.
        if (dostawcaId > 0)
        {
            conn.DoRequest<bool>($"products/{dostawcaId}", SendHelperREST.TypeREST.PUT, produkt, "application/json");
            if (conn.LastStatusCode == 204 || conn.LastStatusCode == 200)
            {
                status = true;
            }
            else
            {
                var err = Newtonsoft.Json.JsonConvert.DeserializeObject<AddCustomerResponseError>(conn.LastResponseBody);
                if (err != null && !string.IsNullOrEmpty(err.message_detail))
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas aktualizacji produktu: *{Wejscie.Produkt.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {err.message_detail}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = string.Empty,
                        Type = EventType.Product_Update
                    });
                }
                else
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas aktualizacji produktu: *{Wejscie.Produkt.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {conn.ErrMsg}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = string.Empty,
                        Type = EventType.Product_Update
                    });
                }
                status = false;
            }
        }
        else
        {
            // A new product is created with POST. Success needs status 200 and a positive
            // product_id in the response; that id replaces dostawcaId so the stock, photo and
            // variant steps target the new product. A 200 without a usable id leaves status false
            // and adds no log entry.
            var xProdukt = conn.DoRequest<AddProduct>("products", SendHelperREST.TypeREST.POST, produkt, "application/json");

            if (conn.LastStatusCode == 200 && xProdukt != null && xProdukt.data != null)
            {
                if (xProdukt.data.product_id > 0)
                {
                    dostawcaId = xProdukt.data.product_id.Value;
                    status = true;
                }
            }
            else
            {
                var err = Newtonsoft.Json.JsonConvert.DeserializeObject<AddCustomerResponseError>(conn.LastResponseBody);
                if (err != null && !string.IsNullOrEmpty(err.message_detail))
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas dodawania produktu: *{Wejscie.Produkt.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {err.message_detail}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = string.Empty,
                        Type = EventType.Product_Update
                    });
                }
                else
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas dodawania produktu: *{Wejscie.Produkt.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {conn.ErrMsg}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                        StackTrace = string.Empty,
                        Type = EventType.Product_Update
                    });
                }
                status = false;
            }
        }

        // The stock step runs only after a successful save and only with the stock flag.
        // ResolveSellyQuantity derives the sent quantity from the physical stock, the virtual
        // stock, the ERP quantity and the SellyStanDostawcyJakoNull setting.
        if (status && dostawcaId > 0 && Wejscie.Opcje.CzyAktualizowac.Stan)
        {
            var xWarehouse2 = new AddProductWarehouse()
            {
                warehouse_id = (int?)Wejscie.MagazynId,
                quantity = StockDecision.ResolveSellyQuantity(Wejscie.Produkt.Stan.StanFizyczny, Wejscie.Produkt.Stan.StanWirtualny, Wejscie.Produkt.Stan.Ilosc, Wejscie.SellyStanDostawcyJakoNull)
            };

            // Lists the product's warehouse records so the code can decide between creating the
            // record for MagazynId and updating it.
            var xResultWarehouse2 = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductWarehouses.Rootobject>($"products/{dostawcaId.ToString()}/warehouses", SendHelperREST.TypeREST.GET, null, "application/json");
            // With no record in the configured warehouse yet, one is created (POST). Otherwise
            // that record is updated (PUT).
            if (xResultWarehouse2 == null || xResultWarehouse2.data == null || !xResultWarehouse2.data.Any(a => a.warehouse_id == (int?)Wejscie.MagazynId))
            {
                // Creating the record needs status 200 and a parsed response body. The result
                // replaces status, so a failed stock write makes the whole call return false.
                var xResultWarehouse = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductWarehouses.Rootobject>($"products/{dostawcaId.ToString()}/warehouses", SendHelperREST.TypeREST.POST, xWarehouse2, "application/json");
                if (xResultWarehouse != null && conn.LastStatusCode == 200)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
            else if (xResultWarehouse2 != null && xResultWarehouse2.data.Count() > 0)
            {
                // xWarehouse is the same object as xWarehouse2, so clearing warehouse_id also
                // clears it in the body sent below. The warehouse is named in the URL instead.
                var xWarehouse = xWarehouse2;
                xWarehouse.warehouse_id = null;
                conn.DoRequest<bool>($"products/{dostawcaId.ToString()}/warehouses/{(int?)Wejscie.MagazynId}", SendHelperREST.TypeREST.PUT, xWarehouse2, "application/json");
                if (conn.LastStatusCode == 204 || conn.LastStatusCode == 200)
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
        }

        // One output row is recorded for the main product, with IdAtrybutu 0 and the net price,
        // although gross prices were sent to the shop.
        if (status)
        {
            ProduktOutPut xout = new ProduktOutPut
            {
                Paczka = Wejscie.Opcje.PaczkaSK,
                Sklep = Wejscie.IdUstawienia,
                IdSklepu = dostawcaId,
                Symbol = Wejscie.Produkt.Wlasciwosci.p_PN,
                Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor,
                DBName = Wejscie.DBName,
                Nazwa = Wejscie.Produkt.Opis.p_Nazwa,
                Data = DateTime.Now,
                Status = true,
                Cena = Wejscie.Produkt.Cena.Netto.p_Cena,
                Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny,
                IdAtrybutu = 0,
                Ilosc = Wejscie.Produkt.Stan.Ilosc,
                Produkt = Wejscie.Produkt.Wlasciwosci.Produkt
            };
            Wyjscie.Produkty.Add(xout);

            // With imgUsun set, all shop photos of the product are deleted after it is saved.
            if (Wejscie.Opcje.imgUsun)
                UsunObrazki(dostawcaId, Wejscie.Produkt.Opis.p_Nazwa, Wejscie.Produkt.Wlasciwosci.p_PN, conn);

            #region Wersje produktu
            // Each related variant is first resolved to a shop variant id. The order is its stored
            // p_AtrybutId, then a cached Stock entry with the same p_PNcecha, then a
            // variants_search by code, then by EAN. A resolved variant gets a PUT with its flagged
            // fields. An unresolved one is created with its attribute values, adding missing
            // groups and values first.
            if (dostawcaId > 0 && Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count() > 0)
            {
                var produktyAtrybutyzow = new List<ProduktInput>();

                foreach (ProduktInput xAtr in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                {
                    int xSklepId = 0;
                    xSklepId = (int)xAtr.Wlasciwosci.p_AtrybutId;

                    // The cache is consulted only if it contains Stock entries at all; GetDane
                    // loads them only with CacheProduct and CacheVariantProduct set.
                    if (xSklepId == 0)
                    {
                        if (CacheObject.Where(a => a.Typ == TypDictionary.Stock).Count() > 0)
                        {
                            var productShop = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == xAtr.Wlasciwosci.p_PNcecha).FirstOrDefault();
                            if (productShop != null)
                                xSklepId = (int)productShop.Id.Value;
                        }
                    }

                    ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.GetProductVariant.Datum xRootAtr;
                    if (xSklepId == 0)
                    {
                        // With EnableUrlEncode the code is URL-encoded before it goes into the
                        // query string, so characters such as spaces or ampersands do not break
                        // the query.
                        var symbol = Wejscie.Opcje.EnableUrlEncode ? HttpUtility.UrlEncode(xAtr.Wlasciwosci.p_PNcecha) : xAtr.Wlasciwosci.p_PNcecha;
                        var resAtrybut = conn.DoRequest<GetProductVariant>($"products/helper/variants_search?variant_code={symbol}", SendHelperREST.TypeREST.GET, null, "application/json");
                        if (resAtrybut != null && resAtrybut.data != null && resAtrybut.data.Count() > 0)
                        {
                            xRootAtr = resAtrybut.data.FirstOrDefault();
                            if (xRootAtr.variant_id > 0)
                            {
                                xSklepId = xRootAtr.variant_id;
                            }
                        }
                        else if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrWhiteSpace(xAtr.Wlasciwosci.p_kodkreskowy))
                        {
                            // The EAN search runs only when the code search found nothing, the
                            // force-EAN option is on and the variant has an EAN.
                            var resAtrybutEan = conn.DoRequest<GetProductVariant>($"products/helper/variants_search?ean={xAtr.Wlasciwosci.p_kodkreskowy}", SendHelperREST.TypeREST.GET, null, "application/json");
                            if (resAtrybutEan != null && resAtrybutEan.data != null && resAtrybutEan.data.Count() > 0)
                            {
                                xRootAtr = resAtrybutEan.data.FirstOrDefault();
                                if (xRootAtr.variant_id > 0)
                                {
                                    xSklepId = xRootAtr.variant_id;
                                }
                            }
                        }
                    }

                    if (xSklepId > 0)
                    {
                        // Only the flagged fields are filled. Variant discount groups 1 to 3 take
                        // Poziom3, Poziom4 and Poziom5, which differs from the main product
                        // mapping above.
                        var prodAtr = new ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantUpdate.ProductVariantUpdate();

                        if (Wejscie.Opcje.CzyAktualizowac.EAN)
                            prodAtr.ean = xAtr.Wlasciwosci.p_kodkreskowy;

                        if (Wejscie.Opcje.CzyAktualizowac.Stan)
                            prodAtr.quantity = StockDecision.ResolveSellyQuantity(xAtr.Stan.StanFizyczny, xAtr.Stan.StanWirtualny, xAtr.Stan.Ilosc, Wejscie.SellyStanDostawcyJakoNull);

                        if (Wejscie.Opcje.CzyAktualizowac.Cena)
                        {
                            prodAtr.price = xAtr.Cena.Brutto.p_Cena;
                            if (xAtr.Cena.Brutto.Poziom3 > 0)
                            {
                                prodAtr.price_discount_group_1 = xAtr.Cena.Brutto.Poziom3;
                            }
                            if (xAtr.Cena.Brutto.Poziom4 > 0)
                            {
                                prodAtr.price_discount_group_2 = xAtr.Cena.Brutto.Poziom4;
                            }
                            if (xAtr.Cena.Brutto.Poziom5 > 0)
                            {
                                prodAtr.price_discount_group_3 = xAtr.Cena.Brutto.Poziom5;
                            }
                        }

                        if (Wejscie.Opcje.CzyAktualizowac.CzasDostepnosci)
                            prodAtr.delivery_time = xAtr.Stan.p_CzasDostepnosci;

                        // ErrMsg is cleared so the check after the PUT sees only this request's
                        // error.
                        conn.ErrMsg = string.Empty;

                        conn.DoRequest<int>($"products/variants/{xSklepId}", SendHelperREST.TypeREST.PUT, prodAtr, "application/json");
                        // Success needs an empty ErrMsg and status 200 or 204. The output row
                        // carries the parent product id in IdSklepu and the variant id in
                        // IdAtrybutu.
                        if (string.IsNullOrWhiteSpace(conn.ErrMsg) && (conn.LastStatusCode == 204 || conn.LastStatusCode == 200))
                        {
                            xout = new ProduktOutPut
                            {
                                Paczka = Wejscie.Opcje.PaczkaSK,
                                Sklep = Wejscie.IdUstawienia,
                                IdSklepu = dostawcaId,
                                Symbol = xAtr.Wlasciwosci.p_PNcecha,
                                Dystrybutor = xAtr.Wlasciwosci.Dystrybutor,
                                DBName = Wejscie.DBName,
                                Nazwa = xAtr.Opis.p_Nazwa,
                                Data = DateTime.Now,
                                Status = true,
                                Cena = xAtr.Cena.Netto.p_Cena,
                                Wirtualny = xAtr.Wlasciwosci.p_Wirtualny,
                                IdAtrybutu = xSklepId,
                                Ilosc = xAtr.Stan.Ilosc,
                                Produkt = xAtr.Wlasciwosci.Produkt
                            };
                            Wyjscie.Produkty.Add(xout);
                        }
                        else
                        {
                            // A failed update is logged only when the connection reported an error
                            // text; otherwise it is dropped silently.
                            if (!string.IsNullOrWhiteSpace(conn.ErrMsg) && evLog != null)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = $"Błąd podczas aktualizacji wariantu: *{xAtr.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {conn.ErrMsg}",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = xAtr.Wlasciwosci.p_PNcecha,
                                    StackTrace = string.Empty,
                                    Type = EventType.Variant_Update
                                });
                            }
                        }
                        produktyAtrybutyzow.Add(xAtr);
                    }
                    else
                    {
                        // Reached with xSklepId 0 in the normal case. A negative stored id ends up
                        // in neither branch and the variant is skipped.
                        if (xSklepId == 0)
                        {
                            //Tworze atrybut to produktu
                            Atrybut xAtrybutProduktu = new Atrybut();

                            // Pairs are found by reflection. Every Atrybut property whose name
                            // contains "Nazwa" supplies a feature name, and the property with
                            // "Nazwa" replaced by "Wartosc" supplies its value, so a name such as
                            // Nazwa2 reads Wartosc2. Only pairs with both parts non-empty become
                            // Wariant entries.
                            List<PropertyInfo> xProps = xAtrybutProduktu.GetType().GetProperties().Where(a => a.Name.Contains("Nazwa")).ToList();
                            List<Wariant> wariants = new List<Wariant>();
                            List<int> attributes = new List<int>();

                            foreach (PropertyInfo x in xProps)
                            {
                                string nazwaCechy = (string)xAtr.Atrybut.GetType().GetProperty(x.Name).GetValue(xAtr.Atrybut, null);
                                var xDuzaWartosc = x.Name.Replace("Nazwa", "Wartosc");
                                string wartoscCechy = (string)xAtr.Atrybut.GetType().GetProperty(xDuzaWartosc).GetValue(xAtr.Atrybut, null);
                                if (!string.IsNullOrEmpty(nazwaCechy) && !string.IsNullOrEmpty(wartoscCechy))
                                {
                                    wariants.Add(new Wariant()
                                    {
                                        name = nazwaCechy,
                                        values = wartoscCechy
                                    });
                                }
                            }


                            // Without at least one named value nothing is created, because a
                            // variant is only posted with attributes.
                            if (wariants.Count > 0)
                            {
                                foreach (var xWarr in wariants)
                                {
                                    // Groups are matched by exact name. Values inside a group are
                                    // matched trimmed and case-insensitively, by ParentId equal to
                                    // the group's id.
                                    IEnumerable<DictionaryShop> xWariantGrupa = CacheObject.Where(x => x.Typ == TypDictionary.VariantGroup && x.Name == xWarr.name);

                                    if (xWariantGrupa != null && xWariantGrupa.Count() > 0)
                                    {
                                        var xWariant = CacheObject.Where(x => x.Typ == TypDictionary.Variant && x.ParentId == xWariantGrupa.FirstOrDefault().Id && x.Name.Trim().ToLower() == xWarr.values.Trim().ToLower()).FirstOrDefault();
                                        if (xWariant != null)
                                        {
                                            attributes.Add((int)xWariant.Id.Value);
                                        }
                                        else if (xWariant == null)
                                        {
                                            // A missing value is created under the group's first
                                            // cached match via attributes/{id}/items.
                                            var parentId = (int)xWariantGrupa.FirstOrDefault().Id.Value;

                                            var postAtr = new ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes.Attribute();
                                            postAtr.name = xWarr.values.Trim();

                                            var resAttr = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.AddAttributeValue.Attributes>($"attributes/{parentId}/items", SendHelperREST.TypeREST.POST, postAtr, "application/json");
                                            if (conn.LastStatusCode == 200 && resAttr.data != null)
                                            {
                                                if (resAttr.data.attribute_id > 0)
                                                {
                                                    // Adding the new value to the cache lets later
                                                    // variants in the same run reuse it instead of
                                                    // creating it again.
                                                    CacheObject.Add(new DictionaryShop()
                                                    {
                                                        Typ = TypDictionary.Variant,
                                                        Id = resAttr.data.attribute_id,
                                                        ParentId = parentId,
                                                        Name = postAtr.name,
                                                        AdditionalInformation = resAttr.data.postion.ToString()
                                                    });

                                                    attributes.Add(resAttr.data.attribute_id.Value);
                                                }
                                            }
                                        }
                                    }
                                    else if (xWariantGrupa == null || xWariantGrupa.Count() == 0)
                                    {
                                        // A missing group is created first, cached, and then given
                                        // its first value in the same way. If creating the group
                                        // fails, this name/value pair contributes no attribute id.
                                        var xPostAtrGroup = new ixraLio.Eksport.Shops.Definitions.SellyAPI.AttributesGroup.AttributeGroup();
                                        xPostAtrGroup.name = xWarr.name;
                                        var xResAttrGroup = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.AddAttributesGroup.AddAttributesGroup>("attributes", SendHelperREST.TypeREST.POST, xPostAtrGroup, "application/json");

                                        if (conn.LastStatusCode == 200 && xResAttrGroup != null && xResAttrGroup.data != null && xResAttrGroup.data.attribute_id > 0)
                                        {
                                            CacheObject.Add(new DictionaryShop()
                                            {
                                                Id = xResAttrGroup.data.attribute_id,
                                                Name = xPostAtrGroup.name,
                                                AdditionalInformation = xResAttrGroup.data.position.ToString(),
                                                Typ = TypDictionary.VariantGroup
                                            });

                                            var parentId = xResAttrGroup.data.attribute_id;

                                            var xPostAtr = new ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes.Attribute();
                                            xPostAtr.name = xWarr.values.Trim();
                                            var xResAttr = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.AddAttributeValue.Attributes>($"attributes/{parentId}/items", SendHelperREST.TypeREST.POST, xPostAtr, "application/json");
                                            if (conn.LastStatusCode == 200 && xResAttr != null)
                                            {
                                                //to updatu do cachu
                                                if (xResAttr.data.attribute_id > 0)
                                                {
                                                    CacheObject.Add(new DictionaryShop()
                                                    {
                                                        Typ = TypDictionary.Variant,
                                                        Id = xResAttr.data.attribute_id,
                                                        ParentId = parentId,
                                                        Name = xPostAtr.name,
                                                        AdditionalInformation = xResAttr.data.postion.ToString()
                                                    });

                                                    attributes.Add(xResAttr.data.attribute_id.Value);
                                                }
                                            }
                                        }
                                    }
                                }

                                // Builds the new variant from the ids gathered above. Pairs whose
                                // creation failed are missing from the array, so the variant is
                                // posted with fewer attributes. It reuses the main product's taxId
                                // as its VAT.
                                var xPostProduct = new ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductVariant.ProductVariant();
                                xPostProduct.attributes = attributes.ToArray();
                                xPostProduct.code = xAtr.Wlasciwosci.p_PNcecha;
                                xPostProduct.ean = xAtr.Wlasciwosci.p_kodkreskowy;
                                xPostProduct.price = xAtr.Cena.Brutto.p_Cena;
                                xPostProduct.quantity = StockDecision.ResolveSellyQuantity(xAtr.Stan.StanFizyczny, xAtr.Stan.StanWirtualny, xAtr.Stan.Ilosc, Wejscie.SellyStanDostawcyJakoNull);
                                xPostProduct.delivery_time = xAtr.Stan.p_CzasDostepnosci;
                                xPostProduct.vat = (int)taxId;
                                // The warehouse location is sent as an empty string when the ERP
                                // value is blank.
                                xPostProduct.warehouse_localisation = (!string.IsNullOrWhiteSpace(xAtr.AtrybutyProduktu.Lokalizacja) ? xAtr.AtrybutyProduktu.Lokalizacja : string.Empty);
                                if (xAtr.Cena.Brutto.Poziom3 > 0)
                                {
                                    xPostProduct.price_discount_group_1 = xAtr.Cena.Brutto.Poziom3;
                                }
                                if (xAtr.Cena.Brutto.Poziom4 > 0)
                                {
                                    xPostProduct.price_discount_group_2 = xAtr.Cena.Brutto.Poziom4;
                                }
                                if (xAtr.Cena.Brutto.Poziom5 > 0)
                                {
                                    xPostProduct.price_discount_group_3 = xAtr.Cena.Brutto.Poziom5;
                                }

                                // A created variant is cached as a Stock entry with its parent id
                                // and parent symbol, so later lookups by this symbol in Dokladna
                                // or Szybka find it without searching the shop.
                                var xPostProductResult = conn.DoRequest<AddProductVariantResponse>($"products/{dostawcaId}/variants", SendHelperREST.TypeREST.POST, xPostProduct, "application/json");
                                if (conn.LastStatusCode == 200 && xPostProductResult != null)
                                {
                                    CacheObject.Add(new DictionaryShop()
                                    {
                                        Id = xPostProductResult.data.variant_id,
                                        Name = xAtr.Wlasciwosci.p_PNcecha,
                                        Typ = TypDictionary.Stock,
                                        SKU = xAtr.Wlasciwosci.p_PNcecha,
                                        AdditionalInformation = xAtr.Wlasciwosci.p_kodkreskowy,
                                        ParentId = dostawcaId,
                                        ParentSKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                        IsUpdated = true,
                                        Updated = DateTime.Now
                                    });

                                    xout = new ProduktOutPut
                                    {
                                        Paczka = Wejscie.Opcje.PaczkaSK,
                                        Sklep = Wejscie.IdUstawienia,
                                        IdSklepu = dostawcaId,
                                        Symbol = xAtr.Wlasciwosci.p_PNcecha,
                                        Dystrybutor = xAtr.Wlasciwosci.Dystrybutor,
                                        DBName = Wejscie.DBName,
                                        Nazwa = xAtr.Opis.p_Nazwa,
                                        Data = DateTime.Now,
                                        Status = true,
                                        Cena = xAtr.Cena.Netto.p_Cena,
                                        Wirtualny = xAtr.Wlasciwosci.p_Wirtualny,
                                        IdAtrybutu = xPostProductResult.data.variant_id,
                                        Ilosc = xAtr.Stan.Ilosc,
                                        Produkt = xAtr.Wlasciwosci.Produkt
                                    };
                                    Wyjscie.Produkty.Add(xout);
                                }
                                else
                                {
                                    // Failures are logged only when an error text exists and the
                                    // status was not 200.
                                    if (!string.IsNullOrWhiteSpace(conn.ErrMsg) && conn.LastStatusCode != 200 && evLog != null)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = $"Błąd podczas dodawania wariantu: *{xAtr.Wlasciwosci.p_PN}* dla met. dokładnej. Opis: {conn.ErrMsg}",
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = xAtr.Wlasciwosci.p_PNcecha,
                                            StackTrace = string.Empty,
                                            Type = EventType.Variant_Update
                                        });
                                    }
                                }
                            }

                        }
                    }
                }
            }
            #endregion
        }
        // Reflects only the main product and its stock step; variant failures are reported solely
        // through evLog.
        return status;

    }

    /// <summary>
    /// Fills CacheObject with shop dictionaries, each type loaded only when the cache holds no
    /// entry of that type. Attribute groups must load before attribute values, because values are
    /// fetched per cached group. Products are loaded in full the first time and afterwards only as
    /// changes since the newest cached Updated time. Any exception is logged and the cache is
    /// returned as far as it got.
    /// </summary>
    public List<DictionaryShop> GetDane(bool withOutProducts)
    {
        #region Producer
        var conn = new ixraLio.Eksport.Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
        conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
        conn.ForceAuthorizationIfNecessary(Wejscie.Url);

        try
        {
            if (CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() == 0)
            {
                var producers = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Producer>("producers", SendHelperREST.TypeREST.GET, null, false);
                if (conn.LastStatusCode == 200 && producers != null && producers.Count() > 0)
                {
                    foreach (var item in producers)
                    {
                        CacheObject.Add(new DictionaryShop()
                        {
                            Typ = TypDictionary.Producer,
                            Id = item.producer_id,
                            Name = item.name,
                            IsUpdated = true,
                            Updated = DateTime.Now
                        });
                    }
                }
            }

            #region Taxes
            // Cached tax rates keep the rate as text in AdditionalInformation; Dokladna matches
            // VAT against that text.
            if (CacheObject.Where(a => a.Typ == TypDictionary.Taxes).Count() == 0)
            {
                var dQTaxesDostawcy = conn.DoRequest<VatRates>("vat_rates", SendHelperREST.TypeREST.GET, null, "application/json");
                if (conn.LastStatusCode == 200 && dQTaxesDostawcy != null && dQTaxesDostawcy.data != null && dQTaxesDostawcy.data.Count() > 0)
                {
                    foreach (var item in dQTaxesDostawcy.data)
                    {
                        CacheObject.Add(new DictionaryShop()
                        {
                            Name = item.name,
                            AdditionalInformation = item.rate.ToString(),
                            Id = item.id,
                            Typ = TypDictionary.Taxes,
                            IsUpdated = true,
                            Updated = DateTime.Now
                        });
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd podczas pobierania listy stawek VAT. Opis: {conn.ErrMsg}",
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Product_GetDane
                        });
                }
                // Reset after every dictionary so the error check of the next request does not see
                // an earlier message.
                conn.ErrMsg = string.Empty;
            }
            #endregion

            // The shop list is cached only as id and name pairs under TypDictionary.Shop.
            if (CacheObject.Where(a => a.Typ == TypDictionary.Shop).Count() == 0)
            {
                var shops = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Shops.Shops>("shops", SendHelperREST.TypeREST.GET, null, "application/json");
                if (conn.LastStatusCode == 200 && shops != null && shops.data != null && shops.data.Count() > 0)
                {
                    foreach (var item in shops.data)
                    {
                        CacheObject.Add(new DictionaryShop()
                        {
                            Id = item.id,
                            Name = item.name,
                            Typ = TypDictionary.Shop,
                            IsUpdated = true,
                            Updated = DateTime.Now
                        });
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd podczas pobierania listy sklepów. Opis: {conn.ErrMsg}",
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Product_GetDane
                        });
                }
                conn.ErrMsg = string.Empty;
            }

            #region Stocks
            // Warehouses are cached the same way, keyed by warehouse_id.
            if (CacheObject.Where(a => a.Typ == TypDictionary.Warehouse).Count() == 0)
            {
                var stocks = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Warehouses.Warehouses>("warehouses", SendHelperREST.TypeREST.GET, null, "application/json");
                if (conn.LastStatusCode == 200 && stocks != null && stocks.data != null && stocks.data.Count() > 0)
                {
                    foreach (var item in stocks.data)
                    {
                        CacheObject.Add(new DictionaryShop()
                        {
                            Id = item.warehouse_id,
                            Name = item.name,
                            Typ = TypDictionary.Warehouse,
                            IsUpdated = true,
                            Updated = DateTime.Now
                        });
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd podczas pobierania listy magazynów. Opis: {conn.ErrMsg}",
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Product_GetDane
                        });
                }

                conn.ErrMsg = string.Empty;
            }
            #endregion

            #region Atrybuty
            if (CacheObject.Where(a => a.Typ == TypDictionary.VariantGroup).Count() == 0)
            {
                var dqAtributeGroups = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.AttributesGroup.AttributesGroup>("attributes", SendHelperREST.TypeREST.GET, null, "application/json");
                if (conn.LastStatusCode == 200 && dqAtributeGroups != null && dqAtributeGroups.data != null && dqAtributeGroups.data.Count() > 0)
                {
                    foreach (var item in dqAtributeGroups.data)
                    {
                        CacheObject.Add(new DictionaryShop()
                        {
                            Typ = TypDictionary.VariantGroup,
                            Id = item.attribute_id,
                            Name = item.name,
                            AdditionalInformation = item.description,
                            IsUpdated = true,
                            Updated = DateTime.Now
                        });
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd podczas pobierania listy grup atrybutów. Opis: {conn.ErrMsg}",
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Product_GetDane
                        });
                }

                conn.ErrMsg = string.Empty;
            }
            #endregion

            #region Variants / wariant / attributes
            // Values are requested one group at a time from attributes/{groupId}/items and linked
            // to their group through ParentId. A failed group is logged and the loop moves on to
            // the next group.
            if (CacheObject.Where(a => a.Typ == TypDictionary.Variant).Count() == 0)
            {
                var atrGrups = CacheObject.Where(a => a.Typ == TypDictionary.VariantGroup).ToList();
                foreach (var atr in atrGrups)
                {
                    var dqAtributes = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes.Attributes>($"attributes/{atr.Id}/items", SendHelperREST.TypeREST.GET, null, "application/json");
                    if (conn.LastStatusCode == 200 && dqAtributes != null && dqAtributes.data != null && dqAtributes.data.Count() > 0)
                    {
                        foreach (var item in dqAtributes.data)
                        {
                            CacheObject.Add(new DictionaryShop()
                            {
                                Id = item.attribute_id,
                                Name = item.name,
                                ParentId = item.group_id,
                                AdditionalInformation = item.postion == null ? string.Empty : item.postion.ToString(),
                                Typ = TypDictionary.Variant,
                                IsUpdated = true,
                                Updated = DateTime.Now
                            });
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrWhiteSpace(conn.ErrMsg))
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = $"Błąd podczas pobierania listy atrybutów. Opis: {conn.ErrMsg}",
                                ShopId = Wejscie.IdUstawienia,
                                Type = EventType.Product_GetDane
                            });
                    }
                    conn.ErrMsg = string.Empty;
                }
            }
            #endregion

            // Products are cached only when the caller does not exclude them and the CacheProduct
            // option is on.
            if (!withOutProducts && Wejscie.Opcje.CacheProduct)
            {
                #region Products
                if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() == 0)
                {
                    // An empty filter requests every product.
                    var filters = new Filters();
                    var products = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>("products", SendHelperREST.TypeREST.GET, filters, Wejscie.Opcje.EnableUrlEncode);
                    if (products.Count > 0)
                    {
                        foreach (var item in products)
                        {
                            CacheObject.Add(new DictionaryShop()
                            {
                                Id = item.product_id,
                                Name = item.name,
                                Typ = TypDictionary.Product,
                                SKU = item.product_code,
                                AdditionalInformation = item.ean,
                                IsUpdated = true,
                                Updated = DateTime.Now
                            });

                            // Variants are fetched with one extra request per product, and only
                            // for products that report features.
                            if (Wejscie.Opcje.CacheVariantProduct)
                            {
                                if (item.features != null && item.features.Count > 0)
                                {
                                    var features = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantResponse.ProductVariantResponse>($"products/{item.product_id}/variants", SendHelperREST.TypeREST.GET, null, "application/json");
                                    if (features != null && features.data != null && features.data.Count() > 0)
                                    {
                                        foreach (var feature in features.data)
                                        {
                                            CacheObject.Add(new DictionaryShop()
                                            {
                                                Id = feature.variant_id,
                                                Name = feature.code,
                                                Typ = TypDictionary.Stock,
                                                SKU = feature.code,
                                                AdditionalInformation = feature.ean,
                                                ParentId = item.product_id,
                                                ParentSKU = item.product_code,
                                                IsUpdated = true,
                                                Updated = DateTime.Now
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() > 0)
                {
                    // Because Updated is set to the local time of caching, this incremental fetch
                    // asks for products modified since the last cache refresh, sent in the
                    // yyyy-MM-dd HH:mm:ss format.
                    var lastDate = CacheObject.Where(a => a.Typ == TypDictionary.Product).Max(a => a.Updated);
                    if (lastDate != null && lastDate.HasValue)
                    {
                        var xFilter = new Filters();
                        xFilter.modified_from = lastDate.Value.ToString("yyyy-MM-dd HH:mm:ss");

                        var xNewProducts = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>("products", SendHelperREST.TypeREST.GET, xFilter, Wejscie.Opcje.EnableUrlEncode);
                        if (xNewProducts.Count > 0)
                        {
                            foreach (var product in xNewProducts)
                            {
                                // Known products are refreshed in place, matched by shop id, and
                                // unknown ones are added.
                                var fromCache = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.Id == product.product_id).FirstOrDefault();
                                if (fromCache != null)
                                {
                                    fromCache.SKU = product.product_code;
                                    fromCache.AdditionalInformation = product.ean;
                                    fromCache.Name = product.name;
                                    fromCache.Updated = DateTime.Now;
                                    fromCache.IsUpdated = true;
                                }
                                else
                                {
                                    CacheObject.Add(new DictionaryShop()
                                    {
                                        Id = product.product_id,
                                        Name = product.name,
                                        Typ = TypDictionary.Product,
                                        SKU = product.product_code,
                                        AdditionalInformation = product.ean,
                                        Updated = DateTime.Now
                                    });
                                }

                                if (Wejscie.Opcje.CacheVariantProduct)
                                {
                                    if (product.features != null && product.features.Count > 0)
                                    {
                                        var features = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantResponse.ProductVariantResponse>($"products/{product.product_id}/variants", SendHelperREST.TypeREST.GET, null, "application/json");
                                        if (features != null && features.data != null && features.data.Count() > 0)
                                        {
                                            foreach (var feature in features.data)
                                            {
                                                // Variants are matched by variant id the same way.
                                                var fromCacheVariants = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.Id == feature.variant_id).FirstOrDefault();
                                                if (fromCacheVariants != null)
                                                {
                                                    fromCacheVariants.SKU = feature.code;
                                                    fromCacheVariants.AdditionalInformation = feature.ean;
                                                    fromCacheVariants.Name = feature.code;
                                                    fromCacheVariants.IsUpdated = true;
                                                }
                                                else
                                                {
                                                    CacheObject.Add(new DictionaryShop()
                                                    {
                                                        Id = feature.variant_id,
                                                        Name = feature.code,
                                                        Typ = TypDictionary.Stock,
                                                        SKU = feature.code,
                                                        AdditionalInformation = feature.ean,
                                                        ParentId = product.product_id,
                                                        Updated = DateTime.Now
                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }
        catch (Exception ex)
        {
            // Whatever was cached before the exception stays in CacheObject and is returned.
            if (evLog != null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd w metodzie GetDane. Opis: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = EventType.Product_Update
                });
            }
        }

        #endregion
        return CacheObject;
    }

    /// <summary>
    /// Returns an empty list; nothing is read from the shop.
    /// </summary>
    public List<ShopStatus> OtherSKU()
    {
        return new List<ShopStatus>();
    }

    /// <summary>
    /// Downloads shop products into the DataSet from ProduktyPomoc.GetDS. Table 0 gets product
    /// rows, table 1 variant rows and table 5 photo rows. Producers and tax rates are fetched once
    /// so names and net prices can be worked out per product, while photos and variants cost extra
    /// requests per product.
    /// </summary>
    public DataSet PobierzProdukty()
    {
        var conn = new ixraLio.Eksport.Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
        conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
        conn.ForceAuthorizationIfNecessary(Wejscie.Url);

        var DS = ProduktyPomoc.GetDS();

        // Made negative so AddDays goes back in time: a setting of 7 asks for products modified in
        // the last 7 days.
        int xLastModified = -1 * Wejscie.Opcje.PobierzProduktyNieaktualizowaneSprzedDni;

        Filters xFilters = new Filters();
        if (szukajCo == czegoSzukac.updatedDays)
        {
            xFilters = new Filters();
            xFilters.modified_from = DateTime.Now.AddDays(xLastModified).ToString("yyyy-MM-dd HH:mm:ss");
            // This filter also asks only for enabled products; without updatedDays the filter is
            // empty and every product is read.
            xFilters.enable = 1;
        }

        var xProducers = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Producer>("producers", SendHelperREST.TypeREST.GET, null, false);
        var xTaxes = conn.DoRequest<VatRates>("vat_rates", SendHelperREST.TypeREST.GET, null, "application/json");
        var xProducts = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>("products", SendHelperREST.TypeREST.GET, xFilters, Wejscie.Opcje.EnableUrlEncode);

        // Distinct unit id and name pairs; each name not yet cached is added as a Unit entry.
        var xunits = xProducts.Count > 0 ? xProducts.Select(a => new { a.unit_of_measure, a.unit_of_measure_name }).Distinct().ToList() : null;

        if (xunits != null && xunits.Count() > 0)
        {
            foreach (var x in xunits)
            {
                if (CacheObject.Where(a => a.Typ == TypDictionary.Unit && a.Name == x.unit_of_measure_name).FirstOrDefault() == null)
                    CacheObject.Add(new DictionaryShop()
                    {
                        Id = x.unit_of_measure,
                        Name = x.unit_of_measure_name,
                        Typ = TypDictionary.Unit
                    });
            }
        }
        if (xProducts != null && xProducts.Count() > 0)
        {
            foreach (var x in xProducts)
            {
                // xVat stays 0 when the product's vat_rate id has no match among the shop's tax
                // rates, and then every net price below equals the gross price.
                decimal xVat = 0;
                decimal xKCN = 0;
                bool showVat = true;
                if (xTaxes != null && xTaxes.data != null && xTaxes.data.Count() > 0)
                {
                    var xPobraneVATY = xTaxes.data.Where(a => (decimal)a.id == x.vat_rate).FirstOrDefault();
                    if (xPobraneVATY != null)
                    {
                        xVat = xPobraneVATY.rate.Value;
                        showVat = true;
                    }

                    if (!showVat)
                    {
                        xVat = x.vat_rate.Value;
                    }
                }

                if (x.discount_price_level_1 != null)
                {
                    if (x.discount_price_level_1.Value > 0)
                    {
                        // Net wholesale price = gross / (1 + VAT/100). For example 123 gross at
                        // 23% gives 100.
                        xKCN = x.discount_price_level_1.Value / (1 + (xVat / 100));
                    }
                }

                var producer = string.Empty;
                if (xProducers != null && xProducers.Count() > 0)
                {
                    var xproducer = xProducers.Where(a => a.producer_id == x.producer_id).FirstOrDefault();
                    if (xproducer != null)
                        producer = xproducer.name;
                }

                DataRow firstOrDefault = DS.Tables[0].NewRow();

                firstOrDefault["Eksport"] = true;
                firstOrDefault["Id"] = x.product_id;
                firstOrDefault["JM"] = x.unit_of_measure_name;
                firstOrDefault["Symbol_dostawca"] = string.Empty;

                // With SymbolToId the Symbol column holds the shop id instead of the product code;
                // photo rows copy whichever value was chosen.
                if (Wejscie.Opcje.SymbolToId)
                {
                    firstOrDefault["Symbol"] = x.product_id;
                }
                else
                {
                    firstOrDefault["Symbol"] = x.product_code;
                }

                firstOrDefault["Nazwa"] = x.name;
                firstOrDefault["Opis"] = x.content_html;
                firstOrDefault["Krótki opis"] = x.content_html_short;
                firstOrDefault["Producent"] = producer;

                // Net price uses the same formula; promotional price and purchase price are not
                // converted.
                firstOrDefault["Cena netto"] = x.price / (1 + (xVat / 100));
                firstOrDefault["Cena hurt"] = xKCN;
                firstOrDefault["Cena hurt brutto"] = x.discount_price_level_1 ?? 0;
                firstOrDefault["Cena promo"] = 0;
                firstOrDefault["Cena zakup"] = x.price_purchase ?? 0;
                firstOrDefault["Stawka VAT [%]"] = xVat;

                firstOrDefault["Waga"] = x.weight ?? 0;
                firstOrDefault["Ilość"] = x.quantity ?? 0;

                firstOrDefault["EAN"] = x.ean;
                firstOrDefault["Aktywny"] = x.visible == true ? 1 : 0;
                firstOrDefault["StanDostepnosci"] = x.availability;
                firstOrDefault["ProductUrl"] = x.uri;
                firstOrDefault["Kategoria"] = x.category_id ?? 0;
                // Up to five extra categories are written to Kategoria, Kategoria2 … Kategoria5.
                // The first one overwrites the category_id written just above. With three
                // categories the columns Kategoria, Kategoria2 and Kategoria3 are filled.
                int xI = 1;
                if (x.multi_cat != null && x.multi_cat.Count() > 0)
                {
                    foreach (var multiCat in x.multi_cat)
                    {
                        if (xI > 5) break;
                        var xColumnName = "Kategoria";
                        if (xI > 1)
                            xColumnName += xI;
                        firstOrDefault[xColumnName] = multiCat.id;
                        xI++;
                    }
                }
                DS.Tables[0].Rows.Add(firstOrDefault);

                #region Atrybut
                // The main photo gets Domyslne "1". Photos from the photos endpoint follow as "0",
                // one request per product.
                if (!string.IsNullOrWhiteSpace(x.main_photo))
                {
                    var firstOrDefault3 = DS.Tables[5].NewRow();
                    firstOrDefault3["produkt"] = x.product_id;
                    firstOrDefault3["symbol"] = firstOrDefault["Symbol"];
                    firstOrDefault3["Sciezka"] = x.main_photo;
                    firstOrDefault3["Domyslne"] = "1";
                    DS.Tables[5].Rows.Add(firstOrDefault3);
                }

                // Obrazki
                var xProImage = conn.DoRequest<GetProductImages>($"products/{x.product_id}/photos", SendHelperREST.TypeREST.GET, null, "application/json");
                if (xProImage != null && xProImage.data != null && xProImage.data.Count() > 0)
                {
                    foreach (var img in xProImage.data)
                    {
                        if (!string.IsNullOrWhiteSpace(img.image_url))
                        {
                            var firstOrDefault3 = DS.Tables[5].NewRow();
                            firstOrDefault3["produkt"] = x.product_id;
                            firstOrDefault3["symbol"] = firstOrDefault["Symbol"];
                            firstOrDefault3["Sciezka"] = img.image_url;
                            firstOrDefault3["Domyslne"] = "0";
                            DS.Tables[5].Rows.Add(firstOrDefault3);
                        }
                    }
                }
                #endregion

                #region Cechy produktu // Attribtes


                // has_variants arrives as text, and only the exact value "true" loads variants.
                if (!string.IsNullOrWhiteSpace(x.has_variants) && x.has_variants == "true")
                {
                    var xProductVariants = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantResponse.ProductVariantResponse>($"products/{x.product_id}/variants", SendHelperREST.TypeREST.GET, null, "application/json");
                    if (xProductVariants != null && xProductVariants.data != null && xProductVariants.data.Count() > 0)
                    {
                        foreach (var variants in xProductVariants.data)
                        {
                            if (variants.features != null)
                            {
                                if (variants.features.Count() > 0)
                                {
                                    string cecha = string.Empty;
                                    string wartosc = string.Empty;
                                    string cecha2 = string.Empty;
                                    string wartosc2 = string.Empty;
                                    var zmieniam = false;
                                    // Only the first two features are used. With two or more, both
                                    // name/value pairs must be non-blank; with one, that pair must
                                    // be. In any other case the variant row is not added.
                                    if (variants.features.Count() > 1)
                                    {
                                        if (!string.IsNullOrWhiteSpace(variants.features[0].name) && !string.IsNullOrWhiteSpace(variants.features[0].value) && !string.IsNullOrWhiteSpace(variants.features[1].name) && !string.IsNullOrWhiteSpace(variants.features[1].value))
                                        {
                                            cecha = variants.features[0].name;
                                            wartosc = variants.features[0].value;
                                            cecha2 = variants.features[1].name;
                                            wartosc2 = variants.features[1].value;
                                            zmieniam = true;
                                        }
                                    }
                                    else if (variants.features.Count() == 1)
                                    {
                                        if (!string.IsNullOrWhiteSpace(variants.features[0].name) && !string.IsNullOrWhiteSpace(variants.features[0].value))
                                        {
                                            cecha = variants.features[0].name;
                                            wartosc = variants.features[0].value;
                                            zmieniam = true;
                                        }
                                    }
                                    DataRow dd = DS.Tables[1].NewRow();
                                    dd["Produkt"] = x.product_id;
                                    // The variant's net price uses the parent product's VAT rate.
                                    dd["Cena"] = variants.price / (1 + (xVat / 100));
                                    dd["Symbol"] = variants.code;
                                    dd["EAN"] = variants.ean;
                                    dd["Ilość"] = variants.quantity ?? 0;
                                    dd["Id"] = variants.variant_id;
                                    dd["Cecha"] = cecha;
                                    dd["Wartosc"] = wartosc;
                                    dd["Cecha2"] = cecha2;
                                    dd["Wartosc2"] = wartosc2;
                                    dd["Waga"] = 0;
                                    dd["Szerokosc"] = 0;
                                    dd["Wysokosc"] = 0;
                                    dd["Dlugosc"] = 0;
                                    if (zmieniam)
                                    {
                                        DS.Tables[1].Rows.Add(dd);

                                        // A variant photo row is tied to the variant code and
                                        // marked IsAttribute.
                                        if (!string.IsNullOrWhiteSpace(variants.photo))
                                        {
                                            var firstOrDefault3 = DS.Tables[5].NewRow();
                                            firstOrDefault3["produkt"] = x.product_id;
                                            firstOrDefault3["symbol"] = variants.code;
                                            firstOrDefault3["Sciezka"] = variants.photo;
                                            firstOrDefault3["Domyslne"] = "1";
                                            firstOrDefault3["IsAttribute"] = 1;
                                            DS.Tables[5].Rows.Add(firstOrDefault3);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
        }

        return DS;
    }

    /// <summary>
    /// Returns true without doing anything.
    /// </summary>
    public bool SetAtrybut()
    {
        return true;
    }

    /// <summary>
    /// Fast update of a packet. Items not flagged as attributes are resolved to shop ids and sorted
    /// into three bulk bodies: pVariants for variants, pProduct for prices and meta data, and q for
    /// warehouse quantities. Each non-empty body is sent with one PUT. Items flagged as attributes
    /// follow through their own variants_update. _status ends up reflecting the last bulk request
    /// actually sent.
    /// </summary>
    public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
    {
        var conn = new ixraLio.Eksport.Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
        conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
        conn.ForceAuthorizationIfNecessary(Wejscie.Url);

        bool _status = false;
        try
        {
            // Records of products queued in the bulk bodies; after success they become output rows
            // matched by Symbol2.
            List<ProductUpdateFastResponse?> xProductUpdateList = new();

            // Same role for attribute items, matched by Symbol3.
            List<ProductUpdateFastResponse> xProductVariantUpdateListResponse = new();

            var pProduct = new ProductUpdatePrices() { products = new List<ProductUpdatePrice>() };
            var pVariants = new ProductUpdateVariants() { variants = new List<ProductUpdateVariant>() };
            var q = new ProductUpdateQuantities() { products = new List<ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdateQuantities.ProductUpdateQuantity>() };

            foreach (var x in xProdukt.Produkty.Cast<item>().Where(a => !a.CzyJestAtrybut))
            {
                try
                {
                    // Convert.ToInt32 throws on non-numeric text; the per-item catch logs such an
                    // item and moves on to the next.
                    var SklepId = Convert.ToInt32(x.SklepId);
                    var AtrybutId = Convert.ToInt32(x.AtrybutId);

                    // Resolution order when no shop id is stored: cached product by Symbol2, then
                    // cached variant (sets both ids), then a live GetProduct search. Ids found are
                    // written back to the item so the output step can match them later.
                    if (SklepId == 0)
                    {
                        if (Wejscie.Opcje.CacheProduct)
                        {
                            var prodShop = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == x.Symbol2).FirstOrDefault();
                            if (prodShop != null)
                            {
                                SklepId = (int)prodShop.Id.Value;
                            }
                        }

                        if (SklepId == 0)
                        {
                            if (Wejscie.Opcje.CacheVariantProduct)
                            {
                                var prodVariantShop = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == x.Symbol2).FirstOrDefault();
                                if (prodVariantShop != null)
                                {
                                    AtrybutId = (int)prodVariantShop.Id.Value;
                                    SklepId = (int)prodVariantShop.ParentId.Value;
                                    // The written-back AtrybutId is what the output loop after the
                                    // variant bulk uses to find this item.
                                    x.AtrybutId = AtrybutId;
                                    x.SklepId = SklepId.ToString();
                                }
                            }
                            if (SklepId == 0)
                            {
                                ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product xProduct = GetProduct(x.Symbol2, x.KodKreskowy, conn);
                                if (xProduct != null)
                                {
                                    if (!(xProduct.product_id == 0))
                                    {
                                        SklepId = (int)xProduct.product_id;
                                        x.SklepId = xProduct.product_id.ToString();
                                    }
                                }
                            }
                        }
                    }

                    decimal ilosc = 0;
                    // Non-numeric quantity text leaves ilosc at 0.
                    Decimal.TryParse(x.Ilosc, out ilosc);

                    // Still unresolved: logged as ERR_SYMBOL with the ERP id parsed from Symbol (0
                    // when it is not a number), and nothing is sent for it.
                    if (SklepId == 0)
                    {
                        int productId = 0;
                        int.TryParse(x.Symbol, out productId);
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Produkt o symbolu: *{x.Symbol2}*. Nie istnieje w bazie sklepu",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = x.Symbol2,
                            Type = EventType.ERR_SYMBOL,
                            ErpId = productId
                        });
                        continue;
                    }
                    else if (SklepId > 0 && AtrybutId > 0)
                    {
                        var k = new ProductUpdateVariant() { variant_id = AtrybutId };
                        // A variant's price is sent only when the price flag is on and the fast
                        // stock flag is off; its quantity is sent with TylkoStan or the stock
                        // flag.
                        if (!Wejscie.Opcje.CzyAktualizowac.StanSzybka && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            k.price = x.Brutto1;

                        if (Wejscie.Opcje.TylkoStan || Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                        {
                            k.quantity = StockDecision.ResolveSellyQuantity(x.StanFizyczny, x.StanWirtualny, ilosc, Wejscie.SellyStanDostawcyJakoNull);
                        }

                        pVariants.variants.Add(k);
                        continue;
                    }
                    else
                    {
                        // A product with no variant id is handled here. q2 carries prices and meta
                        // data, q3 the warehouse quantity, and dodajQ2 marks that q2 must be sent
                        // even without a price update.
                        var q2 = new ProductUpdatePrice();
                        var q3 = new ProductUpdateQuantity();
                        bool dodajQ2 = false;
                        q2.product_id = SklepId;
                        q2.variant_id = 0;
                        if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                        {
                            q2.price = x.Brutto1;
                            q2.previous_price = x.Brutto1;
                            // Same promotion rule as Dokladna, but it also needs Promocja "on":
                            // Brutto1 100 and CenaPromoB 80 send price 80 with previous_price 100.
                            // Otherwise previous_price is 0.
                            if (x.Brutto1 > x.CenaPromoB && x.CenaPromoB > 0 && x.Promocja.ToLower() == "on")
                            {
                                q2.price = x.CenaPromoB;
                            }
                            else
                            {
                                q2.previous_price = 0m;
                            }
                            // Brutto2, Brutto3 and Brutto4 fill discount levels 1, 2 and 3, each
                            // only when positive.
                            if (x.Brutto2 > 0)
                            {
                                q2.discount_price_level_1 = x.Brutto2;
                            }
                            if (x.Brutto3 > 0)
                            {
                                q2.discount_price_level_2 = x.Brutto3;
                            }
                            if (x.Brutto4 > 0)
                            {
                                q2.discount_price_level_3 = x.Brutto4;
                            }

                            pProduct.products.Add(q2);
                        }
                        // q2 is also added to the bulk list when delivery, promotion or
                        // availability is set here, even without price updating.
                        if (x.StatusDostepnosci != "0" && !string.IsNullOrWhiteSpace(x.StatusDostepnosci) && Wejscie.Opcje.CzyAktualizowac.StatusSzybka)
                        {
                            q2.delivery_time = x.StatusDostepnosci;
                            dodajQ2 = true;
                        }
                        // A set VirtualHit always queues q2: true sends the promotion marker and
                        // false clears it.
                        if (x.VirtualHit != null)
                        {
                            dodajQ2 = true;
                            if (x.VirtualHit.Value)
                            {
                                q2.promotion = "promocja_cena";
                            }
                            else
                            {
                                q2.promotion = string.Empty;
                            }
                        }
                        if (x.CzasDostepnosci != "0" && !string.IsNullOrWhiteSpace(x.CzasDostepnosci) && Wejscie.Opcje.CzyAktualizowac.CzasSzybka)
                        {
                            q2.availability_id = x.CzasDostepnosci;
                            dodajQ2 = true;
                            if (x.HourQty.HasValue)
                            {
                                // Same hours-to-days rule as Dokladna: 48 hours sends "2", under
                                // 24 sends an empty value.
                                var h = (int)Math.Floor((decimal)(x.HourQty.Value / 24));
                                if (h > 0)
                                {
                                    q2.availability = h.ToString();
                                }
                                else
                                {
                                    q2.availability = string.Empty;
                                }
                            }
                        }
                        // The Contains check keeps q2 from being queued twice when the price
                        // branch already added it.
                        if (dodajQ2 && !pProduct.products.Contains(q2))
                            pProduct.products.Add(q2);
                        // A product that is the parent (SymbolRodzica) of any item in this packet
                        // gets no product-level quantity, since its variants carry their own
                        // quantities.
                        bool hasVariants = xProdukt.Produkty.Cast<item>().Where(a => a.SymbolRodzica == x.Symbol2).Count() > 0;
                        if (Wejscie.Opcje.TylkoStan || Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                        {
                            if (!hasVariants)
                            {
                                q3.quantity = StockDecision.ResolveSellyQuantity(x.StanFizyczny, x.StanWirtualny, ilosc, Wejscie.SellyStanDostawcyJakoNull);
                                q3.product_id = SklepId;
                                q3.warehouse_id = (int)Wejscie.MagazynId;
                                q.products.Add(q3);
                            }
                        }

                        // Recorded even when nothing was queued for this item, so it still gets an
                        // output row if the final status is true.
                        xProductUpdateList.Add(new ProductUpdateFastResponse()
                        {
                            price = x.Brutto1,
                            quantity = ilosc,
                            sku = x.Symbol2,
                            product_id = SklepId,
                            variant_id = 0
                        });
                    }
                }
                catch (Exception exceptions)
                {
                    // An exception affects only this item; it is logged with its stack trace and
                    // the loop continues.
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Produkt o symbolu:*{x.Symbol2}* spowodował wyjątek. Opis: {exceptions.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = x.Symbol2,
                        StackTrace = exceptions.StackTrace,
                        Type = EventType.FastUpd
                    });
                }
            }
            // All collected variant changes go out in one PUT. Success needs status 200 or 204 and
            // no ErrMsg, and then each variant gets an output row built from the packet item with
            // the same AtrybutId.
            if (pVariants != null && pVariants.variants.Count() > 0)
            {
                conn.DoRequest<ProductUpdatePrices>($"products/helper/variants_update", SendHelperREST.TypeREST.PUT, pVariants, "application/json");
                if ((conn.LastStatusCode == 204 || conn.LastStatusCode == 200) && string.IsNullOrWhiteSpace(conn.ErrMsg))
                {
                    _status = true;
                    foreach (var v in pVariants.variants)
                    {
                        var r = xProdukt.Produkty.Cast<item>().Where(a => a.AtrybutId == v.variant_id).FirstOrDefault();
                        if (r != null)
                        {
                            var x = new ProduktOutPut();
                            long Id = 0;
                            long.TryParse(r.SklepId, out Id);
                            x.Paczka = Wejscie.Opcje.PaczkaSK;
                            x.Sklep = Wejscie.IdUstawienia;
                            x.IdSklepu = Id;
                            x.CzyUsunac = false;
                            x.Symbol = r.Symbol2;
                            x.Dystrybutor = r.Dystrybutor;
                            x.DBName = Wejscie.DBName;
                            x.Nazwa = r.Nazwa;
                            x.Data = DateTime.Now;
                            x.Status = true;
                            x.Cena = r.Netto1;
                            x.Wirtualny = r.WirtualnyId;
                            x.IdAtrybutu = v.variant_id;
                            // Quantity is reported only when fast stock updating is on; otherwise
                            // it stays null.
                            x.Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? (decimal?)Convert.ToDecimal(r.Ilosc) : null;

                            x.Produkt = Convert.ToInt32(r.KluczObcy);
                            Wyjscie.Produkty.Add(x);
                        }
                    }
                }
                else
                {
                    var xERR = Newtonsoft.Json.JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes.Error>(conn.LastRequestResponse);
                    if (xERR != null && !string.IsNullOrEmpty(xERR.message_detail))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd podczas masowej aktualizacji cen dla met. szybkiej. Opis: " + xERR.message_detail,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.FastUpd
                        });
                    }
                    else if (evLog != null && !string.IsNullOrWhiteSpace(conn.ErrMsg))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd podczas masowej aktualizacji cen dla met. szybkiej. Opis: " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.FastUpd
                        });
                    }
                    _status = false;
                }
            }

            if (pProduct != null && pProduct.products.Count() > 0)
            {
                // Each bulk call resets _status first, so a success from an earlier call is
                // overwritten by this call's result.
                _status = false;
                conn.DoRequest<ProductUpdatePrices>($"products/helper/bulk_update", SendHelperREST.TypeREST.PUT, pProduct, "application/json");
                if ((conn.LastStatusCode == 204 || conn.LastStatusCode == 200) && string.IsNullOrWhiteSpace(conn.ErrMsg))
                {
                    _status = true;
                }
                else
                {
                    var xERR = Newtonsoft.Json.JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes.Error>(conn.LastRequestResponse);
                    if (xERR != null && !string.IsNullOrEmpty(xERR.message_detail))
                    {

                        #region Obsługa usunięcia produktu sklepu bo nie jest spotykany // tylko jeżeli zmieni ilość // dokładna lub szybka
                        // The error detail is searched for "id" followed by digits, for example "…
                        // id 123" gives 123. The packet item with that shop id is logged as
                        // ERR_SYMBOL, and the cached product is flagged Remove and IsUpdated
                        // before the general error entry is added.
                        Regex pattern = new Regex(@"id (\d+)");
                        Match match = pattern.Match(xERR.message_detail);
                        if (match.Success)
                        {
                            int id = 0;
                            if (int.TryParse(match.Groups[1].Value, out id))
                            {
                                var itemProd = xProdukt.Produkty.Cast<item>().Where(a => a.SklepId == id.ToString()).FirstOrDefault();
                                if (itemProd != null)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = "Błąd podczas masowej aktualizacji cen dla met. szybkiej. Opis: " + xERR.message_detail,
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        SKU = itemProd.Symbol2,
                                        Type = EventType.ERR_SYMBOL
                                    });
                                }
                                var cache = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.Id == id).FirstOrDefault();
                                if (cache != null)
                                {
                                    cache.Remove = true;
                                    cache.IsUpdated = true;
                                }
                            }
                        }
                        #endregion

                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd podczas masowej aktualizacji cen dla met. szybkiej. Opis: " + xERR.message_detail,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.FastUpd
                        });
                    }
                    else if (evLog != null && !string.IsNullOrWhiteSpace(conn.ErrMsg))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd podczas masowej aktualizacji cen dla met. szybkiej. Opis: " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.FastUpd
                        });
                    }
                    _status = false;
                }
            }

            // Warehouse quantities go out as one PUT; on failure the body's message_detail is
            // preferred, then ErrMsg, then a generic text.
            if (q != null && q.products.Count() > 0)
            {
                _status = false;
                conn.DoRequest<ProductUpdateQuantities>($"products/helper/warehouse_quantity", SendHelperREST.TypeREST.PUT, q, "application/json");
                if ((conn.LastStatusCode == 204 || conn.LastStatusCode == 200) && string.IsNullOrWhiteSpace(conn.ErrMsg))
                {
                    _status = true;
                }
                else
                {
                    string errorMessage = string.Empty;

                    var xERR = Newtonsoft.Json.JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes.Error>(conn.LastResponseBody);
                    if (xERR != null && !string.IsNullOrWhiteSpace(xERR.message_detail))
                    {
                        errorMessage = xERR.message_detail;

                        if (xERR.message_detail.Contains("Nie znaleziono produktu id"))
                        {
                            #region Obsługa usunięcia produktu sklepu bo nie jest spotykany // tylko jeżeli zmieni ilość // dokładna lub szybka

                            var id = new int?();
                            // Case-insensitive, with an optional ":" or "=" after "id", so "id
                            // 45", "ID: 45" and "id=45" all give 45.
                            Match match = Regex.Match(xERR.message_detail, @"(?i)\bid\s*[:=]?\s*(\d+)\b");
                            id = match.Success ? int.Parse(match.Groups[1].Value) : (int?)null;
                            if (id > 0)
                            {
                                // The cache is searched by id alone, across every entry type, and
                                // the first entry with that id names the SKU in the log.
                                var cache = CacheObject.Where(a => a.Id == id).FirstOrDefault();
                                if (cache != null)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = $"Produkt o symbolu: *{cache.SKU}*. Nie istnieje w bazie sklepu",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = cache.SKU,
                                        Type = EventType.ERR_SYMBOL,
                                        ErpId = 0
                                    });
                                }
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        errorMessage = !string.IsNullOrWhiteSpace(conn.ErrMsg) ? conn.ErrMsg : "Nieznany błąd";
                    }

                    if (evLog != null && !string.IsNullOrWhiteSpace(errorMessage))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Błąd podczas masowej aktualizacji stanów dla met. szybkiej. Opis: " + errorMessage,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.FastUpd
                        });
                    }
                    _status = false;
                }
            }

            #region Pozostałe produkty
            // Output rows for products are written only when the last bulk request succeeded. Each
            // item queued in xProductUpdateList gets one, priced net with the promotion applied:
            // Netto1 100 with CenaPromo 80 and Promocja "on" reports 80.
            if (_status)
            {
                foreach (var r in xProdukt.Produkty.Cast<item>().Where(a => !a.CzyJestAtrybut && xProductUpdateList.Any(b => b.sku == a.Symbol2)))
                {
                    ProduktOutPut x = new ProduktOutPut
                    {
                        Paczka = Wejscie.Opcje.PaczkaSK,
                        Sklep = Wejscie.IdUstawienia,
                        IdSklepu = xProductUpdateList.Where(a => a.sku == r.Symbol2).FirstOrDefault().product_id,
                        CzyUsunac = xProductUpdateList.Where(a => a.sku == r.Symbol2).FirstOrDefault().product_id <= 0,
                        Symbol = r.Symbol2,
                        Dystrybutor = r.Dystrybutor,
                        DBName = Wejscie.DBName,
                        Nazwa = r.Nazwa,
                        Data = DateTime.Now,
                        Status = true,
                        Cena = r.Promocja.ToLower() == "on" && r.CenaPromo > 0 && r.CenaPromo < r.Netto1 ? r.CenaPromo : r.Netto1,
                        Wirtualny = r.WirtualnyId,
                        IdAtrybutu = 0,
                        Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? Convert.ToDecimal(r.Ilosc) : null,
                        Produkt = Convert.ToInt32(r.KluczObcy)
                    };
                    Wyjscie.Produkty.Add(x);
                }
            }
            #endregion

            #region atrybuty produktu

            // Attribute items are handled separately, sorted by parent symbol, and only they go
            // through this variants_update body.
            if (xProdukt.Produkty.Cast<item>().Where(a => a.CzyJestAtrybut).Count() > 0)
            {
                var prodVariants = new ProductVariantUpdatePricesAndQuantities()
                {
                    variants = new List<ProductVariantUpdatePriceAndQuantity>()
                };

                foreach (var x in xProdukt.Produkty.Cast<item>().Where(a => a.CzyJestAtrybut).OrderBy(a => a.SymbolRodzica))
                {
                    try
                    {
                        int AtrybutId = Convert.ToInt32(x.AtrybutId);
                        int SklepId = Convert.ToInt32(x.SklepId);

                        ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.GetProductVariant.Datum xFeature = new ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.GetProductVariant.Datum();

                        // A missing variant id is searched by Symbol3, then by EAN when forced.
                        // The search result also supplies the parent product id.
                        if (AtrybutId == 0)
                        {
                            string symbol = Wejscie.Opcje.EnableUrlEncode ? HttpUtility.UrlEncode(x.Symbol3) : x.Symbol3;
                            var prodVariant = conn.DoRequest<GetProductVariant>($"products/helper/variants_search?variant_code=" + symbol, SendHelperREST.TypeREST.GET, null, "application/json");
                            if (prodVariant != null && prodVariant.data != null && prodVariant.data.Count() > 0)
                            {
                                xFeature = prodVariant.data.FirstOrDefault();
                                if (xFeature.variant_id > 0)
                                {
                                    AtrybutId = xFeature.variant_id;
                                    SklepId = xFeature.product_id;
                                }
                            }
                            else if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrWhiteSpace(x.KodKreskowy))
                            {
                                var prodVariantEan = conn.DoRequest<GetProductVariant>($"products/helper/variants_search?ean=" + x.KodKreskowy, SendHelperREST.TypeREST.GET, null, "application/json");
                                if (prodVariantEan != null && prodVariantEan.data != null && prodVariantEan.data.Count() > 0)
                                {
                                    xFeature = prodVariantEan.data.FirstOrDefault();
                                    if (xFeature.variant_id > 0)
                                    {
                                        AtrybutId = xFeature.variant_id;
                                        SklepId = xFeature.product_id;
                                    }
                                }
                            }
                            // Still not found: logged as ERR_SYMBOL and skipped.
                            if (AtrybutId == 0)
                            {
                                int productId = 0;
                                int.TryParse(x.Symbol, out productId);
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = $"Produkt o symbolu: *{x.Symbol3}*. Nie istnieje w bazie sklepu",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = x.Symbol3,
                                    Type = EventType.ERR_SYMBOL,
                                    ErpId = productId
                                });
                                continue;
                            }
                        }
                        if (AtrybutId > 0)
                        {

                            ProductVariantUpdatePriceAndQuantity itemUpdate = new ProductVariantUpdatePriceAndQuantity();
                            bool cAdd = false;
                            int i = 0;
                            decimal _i;
                            Decimal.TryParse(x.Ilosc, out _i);
                            // The quantity is truncated to a whole number before stock is
                            // resolved, so "5.7" becomes 5.
                            i = (int)_i;

                            itemUpdate.variant_id = AtrybutId;

                            if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                            {
                                itemUpdate.price = x.Brutto1;
                                cAdd = true;
                            }

                            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                            {
                                itemUpdate.quantity = StockDecision.ResolveSellyQuantity(
                                    x.StanFizyczny,
                                    x.StanWirtualny,
                                    i,
                                    Wejscie.SellyStanDostawcyJakoNull);
                                cAdd = true;
                            }

                            // Only variants that carry a price or a quantity change are queued and
                            // recorded for output.
                            if (cAdd)
                            {
                                prodVariants.variants.Add(itemUpdate);

                                xProductVariantUpdateListResponse.Add(new ProductUpdateFastResponse()
                                {
                                    sku = x.Symbol3,
                                    product_id = SklepId,
                                    variant_id = AtrybutId
                                });
                            }
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
                // On success every attribute item with a recorded Symbol3 gets an output row
                // carrying its parent and variant ids. On failure only ErrMsg is logged.
                if (prodVariants != null && prodVariants.variants != null && prodVariants.variants.Count() > 0)
                {
                    _status = false;
                    conn.DoRequest<ProductVariantUpdatePricesAndQuantities>($"products/helper/variants_update", SendHelperREST.TypeREST.PUT, prodVariants, "application/json");
                    if ((conn.LastStatusCode == 204 || conn.LastStatusCode == 200) && string.IsNullOrWhiteSpace(conn.ErrMsg))
                    {
                        foreach (var r in xProdukt.Produkty.Cast<item>().Where(a => xProductVariantUpdateListResponse.Any(b => b.sku == a.Symbol3)))
                        {
                            ProduktOutPut x = new ProduktOutPut
                            {
                                Paczka = Wejscie.Opcje.PaczkaSK,
                                Sklep = Wejscie.IdUstawienia,
                                IdSklepu = xProductVariantUpdateListResponse.Where(a => a.sku == r.Symbol3).FirstOrDefault().product_id,
                                CzyUsunac = xProductVariantUpdateListResponse.Where(a => a.sku == r.Symbol3).FirstOrDefault().product_id <= 0,
                                Symbol = r.Symbol3,
                                Dystrybutor = r.Dystrybutor,
                                DBName = Wejscie.DBName,
                                Nazwa = r.Nazwa,
                                Data = DateTime.Now,
                                Status = true,
                                Cena = r.Promocja.ToLower() == "on" && r.CenaPromo > 0 && r.CenaPromo < r.Netto1 ? r.CenaPromo : r.Netto1,
                                Wirtualny = r.WirtualnyId,
                                IdAtrybutu = xProductVariantUpdateListResponse.Where(a => a.sku == r.Symbol3).FirstOrDefault().variant_id,
                                Ilosc = Wejscie.Opcje.CzyAktualizowac.StanSzybka ? Convert.ToDecimal(r.Ilosc) : null,
                                Produkt = Convert.ToInt32(r.KluczObcy)
                            };
                            Wyjscie.Produkty.Add(x);
                        }
                        _status = true;
                    }
                    else
                    {
                        if (evLog != null && !string.IsNullOrWhiteSpace(conn.ErrMsg))
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Błąd podczas masowej aktualizacji cen i stanów wariantów dla met. szybkiej. Opis: " + conn.ErrMsg,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.FastUpd
                            });
                        }
                        _status = false;
                    }
                }
            }
            #endregion

            return _status;
        }
        catch (Exception exception)
        {
            // Logs the exception with its stack trace; the method then returns _status as it stood
            // when the exception was thrown.
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Błąd w metodzie szybkiej. Opis: " + exception.Message,
                ShopId = Wejscie.IdUstawienia,
                StackTrace = exception.StackTrace,
                Type = EventType.FastUpd
            });
        }

        return _status;
    }

    /// <summary>
    /// Hides shop products selected from the local database for this shop and date by sending
    /// visible=false to each one. A 404 removes the stored shop id locally through
    /// DanezBazy.RemoveID, and other failures are logged. Always returns true.
    /// </summary>
    public bool Ukryj(DateTime _data)
    {
        var conn = new ixraLio.Eksport.Shops.SellyAPI(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
        conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
        conn.ForceAuthorizationIfNecessary(Wejscie.Url);

        List<produkty_sklep> xProducts = DanezBazy.GetDane(Wejscie.IdUstawienia, _data, Wejscie.ConnStrEmo, evLog);
        GetProducts(_data, conn);

        foreach (produkty_sklep x in xProducts)
        {
            ProductHide product = new ProductHide()
            {
                visible = false
            };

            // One PUT per product; 200 and 204 count as success.
            conn.DoRequest<bool>($"products/{x.psk_IdSklepu.ToString()}", SendHelperREST.TypeREST.PUT, product, "application/json");
            if (conn.LastStatusCode != 204 && conn.LastStatusCode != 200)
            {
                if (conn.LastStatusCode == 404)
                {
                    DanezBazy.RemoveID(Wejscie.IdUstawienia, x.psk_IdSklepu.Value, Wejscie.ConnStrEmo, evLog);
                }
                else
                {
                    var err = Newtonsoft.Json.JsonConvert.DeserializeObject<AddCustomerResponseError>(conn.LastResponseBody);
                    if (err != null && !string.IsNullOrEmpty(err.message_detail))
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd podczas aktualizacji produktu: *{x.psk_Kod}* dla met. dokładnej. Opis: {err.message_detail}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            StackTrace = string.Empty,
                            Type = EventType.Product_Update
                        });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd podczas ukrywania produktu: *{x.psk_Kod}* dla met. dokładnej. Opis: {conn.ErrMsg}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            StackTrace = string.Empty,
                            Type = EventType.Product_Update
                        });
                    }
                }
            }
        }
        return true;
    }

    public bool WyslijWersje(string _lang, string _symbol, string _name)
    {
        return true;
    }

    #region Prywatnie

    #region Products
    /// <summary>
    /// Returns enabled products modified since dt, or an empty list when the shop returns none.
    /// </summary>
    private List<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product> GetProducts(DateTime dt, ixraLio.Eksport.Shops.SellyAPI conn)
    {
        var filter = new Filters();
        filter.modified_from = dt.ToString("yyyy-MM-dd HH:mm:ss");
        filter.enable = 1;

        var xProducts = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>("products", SendHelperREST.TypeREST.GET, filter, Wejscie.Opcje.EnableUrlEncode);

        if (xProducts.Count > 0)
            return xProducts;

        return new List<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>();
    }

    /// <summary>
    /// Looks up one product by shop id through the product_ids filter, always URL-encoded. Returns
    /// null when nothing is found.
    /// </summary>
    public static ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product GetProductId(int id, ixraLio.Eksport.Shops.SellyAPI conn)
    {
        var filter = new Filters();
        filter.product_ids = id.ToString();

        var xProducts = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>("products", SendHelperREST.TypeREST.GET, filter, true);
        if (xProducts.Count > 0)
            return xProducts.FirstOrDefault();
        return null;
    }

    /// <summary>
    /// Metoda zwraca obiekt product pobrany ze sklepu na podstawie kodu i kodu ean
    /// </summary>
    /// <param name="_code">Kod product_code => Symbol</param>
    /// <param name="_ean">Kod ean</param>
    /// <param name="conn">Połączenie do sklepu</param>
    /// <returns></returns>
    private ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product GetProduct(string _code, string _ean, ixraLio.Eksport.Shops.SellyAPI conn)
    {
        // Searches by EAN only when an EAN is given and the force-EAN option is on; otherwise it
        // searches by symbol.
        var filter = new Filters();
        if (!string.IsNullOrWhiteSpace(_ean) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
        {
            filter.ean = _ean;
        }
        else
        {
            filter.sku = _code;
        }

        List<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product> xProducts = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>("products", SendHelperREST.TypeREST.GET, filter, Wejscie.Opcje.EnableUrlEncode);

        // An EAN search that found nothing is repeated by symbol, and its results are appended.
        if (!string.IsNullOrWhiteSpace(_ean) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && xProducts.Count == 0)
        {
            filter = new Filters();
            filter.sku = _code;

            var productsList = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.List, ixraLio.Eksport.Shops.Definitions.SellyAPI.Product.Product>("products", SendHelperREST.TypeREST.GET, filter, Wejscie.Opcje.EnableUrlEncode);
            if (productsList != null && productsList.Count() > 0)
                xProducts.AddRange(productsList);
        }

        if (xProducts.Count > 0)
        {
            // With RemoveDuplicteProduct, every result whose id differs from the first is deleted
            // from the shop. The first result is kept and returned.
            if (Wejscie.Opcje.RemoveDuplicteProduct && xProducts.Count > 1)
            {
                var pierwszy = xProducts.FirstOrDefault();
                foreach (var p in xProducts)
                {
                    if (p.product_id != pierwszy.product_id)
                    {
                        conn.DoRequest<bool>($"products/{p.product_id.ToString()}", SendHelperREST.TypeREST.DELETE, null, "application/json");
                    }
                }
            }
            return xProducts.FirstOrDefault();
        }
        return null;
    }
    #endregion

    #region Producer
    /// <summary>
    /// Resolves a producer name to its shop id by a trimmed, case-insensitive match. The cache is
    /// loaded if it has no producers, the shop list is fetched again on a miss, and with add=true a
    /// new producer is created. Returns 0 when nothing is found or created.
    /// </summary>
    private int GetProducer(string producerName, ixraLio.Eksport.Shops.SellyAPI conn, bool add = false)
    {
        if (CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() == 0) // Pobieram listę gdy nie ma w cachu
        {
            var producers = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Producer>("producers", SendHelperREST.TypeREST.GET, null, false);
            if (conn.LastStatusCode == 200 && producers != null && producers.Count() > 0)
            {
                foreach (var item in producers)
                {
                    if (CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Id == item.producer_id).FirstOrDefault() == null)
                        CacheObject.Add(new DictionaryShop() { Id = item.producer_id, Name = item.name, Typ = TypDictionary.Producer });
                }
            }
        }
        var producer = CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Name.Trim().ToLower() == producerName.Trim().ToLower()).FirstOrDefault();
        if (producer != null)
        {
            return (int)producer.Id.Value;
        }
        else
        {
            // A cache miss refreshes the list from the shop and adds only ids not yet cached
            // before matching again.
            var producers = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Producer>("producers", SendHelperREST.TypeREST.GET, null, false);
            if (conn.LastStatusCode == 200 && producers != null && producers.Count() > 0)
            {
                foreach (var item in producers)
                {
                    if (CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Id == item.producer_id).FirstOrDefault() == null)
                        CacheObject.Add(new DictionaryShop() { Id = item.producer_id, Name = item.name, Typ = TypDictionary.Producer });
                }
                producer = CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Name.Trim().ToLower() == producerName.Trim().ToLower()).FirstOrDefault();
                if (producer != null)
                {
                    return (int)producer.Id.Value;
                }
            }

            if (producer == null & add)
            {
                // New producer built from the name alone: SEO fields repeat the name, the URL slug
                // comes from GenerateSlug, and numeric options are 0.
                var newProducer = new ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProducer.Producer()
                {
                    file_id = string.Empty,
                    name = producerName,
                    show_on_home = 0,
                    url_rewrite = producerName.GenerateSlug(),
                    html_title = producerName,
                    html_title_add_shop_name = string.Empty,
                    html_description = producerName,
                    html_h1 = producerName,
                    html_keywords = producerName,
                    page_products_description = string.Empty,
                    show_description_type = 0,
                    promotion_text = string.Empty,
                    free_delivery_from = 0,
                    commission_1 = string.Empty,
                    commission_2 = string.Empty,
                    commission_3 = string.Empty,
                    commission_4 = string.Empty,
                    commission_5 = string.Empty,
                    delivery_time_for_available_product = 0,
                    delivery_time_for_unavailable_product = 0
                };

                // A created producer is cached at once so later calls find it without another
                // request.
                var resAdd = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProducerResponse.AddProducerResponse>("producers", SendHelperREST.TypeREST.POST, newProducer, "application/json");
                if (conn.LastStatusCode == 200 && resAdd != null && resAdd.data != null && resAdd.data.producer_id > 0)
                {
                    CacheObject.Add(new DictionaryShop()
                    {
                        Id = resAdd.data.producer_id,
                        Name = producerName,
                        Typ = TypDictionary.Producer
                    });
                    return resAdd.data.producer_id;
                }
                else if (conn.LastStatusCode == 404)
                {
                    // A 404 on create leads to re-reading the list; cache entries are refreshed or
                    // added, and the id of a matching name is returned.
                    var producers2 = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Rootobject, ixraLio.Eksport.Shops.Definitions.SellyAPI.Producers.Producer>("producers", SendHelperREST.TypeREST.GET, null, false);
                    if (conn.LastStatusCode == 200 && producers2 != null && producers2.Count() > 0)
                    {
                        int producerId = 0;
                        foreach (var item in producers2)
                        {
                            // The loop does not stop at a match, so with duplicate names the last
                            // match wins.
                            if (producerName.ToLower().Trim() == item.name.ToLower().Trim())
                            {
                                producerId = item.producer_id;
                            }

                            var dictUpdated = CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Id == item.producer_id).FirstOrDefault();
                            if (dictUpdated != null)
                            {
                                dictUpdated.IsUpdated = true;
                                dictUpdated.Updated = DateTime.Now;
                                dictUpdated.Name = item.name;
                            }
                            else
                            {
                                CacheObject.Add(new DictionaryShop()
                                {
                                    Typ = TypDictionary.Producer,
                                    Id = item.producer_id,
                                    Name = item.name,
                                    IsUpdated = true,
                                    Updated = DateTime.Now
                                });
                            }
                        }

                        return producerId;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    // Any other outcome returns the id in the response if one was parsed,
                    // otherwise 0.
                    return resAdd != null && resAdd.data != null ? resAdd.data.producer_id : 0;
                }
            }
            return 0;
        }
    }

    #endregion

    /// <summary>
    /// Deletes all photos of a shop product with one request. Any status other than 204 is logged
    /// with the response body, and exceptions are logged instead of thrown.
    /// </summary>
    private void UsunObrazki(int productId, string nazwaProduktu, string symbolProduktu, ixraLio.Eksport.Shops.SellyAPI conn)
    {
        try
        {
            conn.DoRequest<bool>($"products/{productId}/photos/all", SendHelperREST.TypeREST.DELETE, null, "application/json");
            if (conn.LastStatusCode != 204 && evLog != null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd podczas usuwania wszystkich zdjęć do produktu: {nazwaProduktu} o symbolu: {symbolProduktu} . Opis: {conn.LastResponseBody}",
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = string.Empty,
                    Type = EventType.FastUpd
                });
            }
        }
        catch (Exception ex)
        {
            if (evLog != null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd przy metodzie usuń obrazki. Opis:" + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.FastUpd
                });
            }
        }
    }

    #endregion

    /// <summary>
    /// Name/value pair read from an ERP attribute; Dokladna turns each pair into an attribute group
    /// and value in the shop.
    /// </summary>
    public class Wariant
    {
        public int valuesID { get; set; }
        public string name { get; set; }
        public string values { get; set; }
    }
}
