/*
 * Pushes products from local ERP data into a BaseLinker inventory through calls made by
 * Shops.Baselinker.Send, and reads that inventory back. Dokladna adds or updates one product in
 * full, SetAtrybut adds or updates one variant, Szybka sends mass stock and price updates for a
 * whole package, Ukryj zeroes stock, and GetDane and PobierzProdukty download products into a
 * lookup cache or a DataSet. Every request takes its shop id, API key, connection string and
 * timeout from Wejscie, which must be filled first, and most failures are added to evLog and
 * reported through a false return rather than thrown. The static lists and price-level ids are
 * shared by all instances and are keyed or reset by shop id. SetStock must run before any code
 * that reads the default warehouse and price group from lSettings.
 */
using bralaVik.CurrentHelpers;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.ExtensionMethods;
using ixraLio.objekty;
using ixraLio.objekty.Allegro;
using static ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using EventLogHelper = bralaVik.Helpers.New.EventLogHelper;
using EventType = bralaVik.Helpers.New.EventType;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt for the BaseLinker shop identified by Wejscie.IdUstawienia. Each
    /// successful export appends a ProduktOutPut row to Wyjscie.Produkty holding the shop product
    /// and variant ids. The id pairs kept in CacheObject let the quick update link items without an
    /// API search.
    /// </summary>
    internal class BaseLinker2 : IProdukt
    {
        /// <summary>
        /// Static manufacturer cache, with each entry tagged by the shop id it came from.
        /// GetManufacturer and GetManufacturerName download the list on the first lookup for a shop
        /// that has no entries here. GetManufacturer also appends each manufacturer it creates, so
        /// later products of the same shop reuse that id without another request.
        /// </summary>
        public static List<Producer> lProducer = new List<Producer>();

        /// <summary>
        /// Static price-group cache. SetPrice fills it with getInventoryPriceGroups when there is
        /// no entry for the current shop id, and the assignment replaces the whole list.
        /// </summary>
        public static List<PriceGroup> lPrieces = new List<PriceGroup>();

        /// <summary>
        /// Static per-shop defaults written by SetStock: the warehouse key used in stock and
        /// location maps, and the default price group id used as the base price key. Most methods
        /// call SetStock and then take this shop's entry with FirstOrDefault. Any reader must
        /// therefore follow a SetStock call for the same shop id.
        /// </summary>
        public static List<DefaultSettings> lSettings = new List<DefaultSettings>();

        /// <summary>
        /// Lookup list built by GetDane. TypDictionary.Product entries carry a product id, SKU and
        /// EAN, and TypDictionary.Stock entries carry a variant id whose ParentId points at its
        /// product. GatherAllProductInfo searches it by EAN or SKU to fill missing shop ids before
        /// any API search is made.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }

        /// <summary>
        /// Collects error, warning and info entries for the caller. Most failures in this class end
        /// up here together with a false return, instead of an exception.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        #region SzybkaMetoda
        /// <summary>
        /// These static fields cache the shop price-group id for each wholesale level. 0 means not
        /// yet resolved, and a level is only sent once it is above 0. Being static, they are shared
        /// by all instances in the process, and are cleared when a different shop id uses them.
        /// </summary>
        public static int HurtPoziom = 0;
        public static int Poziom3 = 0;
        public static int Poziom4 = 0;
        public static int Poziom5 = 0;
        public static int Poziom6 = 0;
        public static int Poziom7 = 0;
        public static int Poziom8 = 0;
        public static int Poziom9 = 0;

        /// <summary>
        /// Shop id for which the static level ids were last reset. It starts at 0, and
        /// ResetPoziomyDlaSklepu records the new shop id after clearing the levels.
        /// </summary>
        private static int PoziomSklepId = 0;

        /// <summary>
        /// This clears the cached price-level ids when they were resolved for another shop id.
        /// </summary>
        private void ResetPoziomyDlaSklepu()
        {
            if (PoziomSklepId != this.Wejscie.IdUstawienia)
            {
                HurtPoziom = 0;
                Poziom3 = 0;
                Poziom4 = 0;
                Poziom5 = 0;
                Poziom6 = 0;
                Poziom7 = 0;
                Poziom8 = 0;
                Poziom9 = 0;
                PoziomSklepId = this.Wejscie.IdUstawienia;
            }
        }

        /// <summary>
        /// Returns the shop price-group id for one price level, or 0. It downloads all price groups
        /// and looks for the one named by getNamePrice(poziom). A missing group is created in the
        /// given currency. An existing group is accepted only when its currency matches
        /// case-insensitively. For example, level "Poziom-3" in "eur" with an existing group in
        /// "EUR" gives that group's id, while the same group in "PLN" gives 0. Callers keep a 0 as
        /// unresolved, so the lookup repeats for the next product that has a price at that level.
        /// </summary>
        int GetPoziom(string waluta, string poziom)
        {
            // A null or empty currency is treated as PLN, both when creating a group and when
            // comparing with an existing one.
            if (string.IsNullOrEmpty(waluta))
            {
                waluta = "PLN";
            }
            var id = 0;

            var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();
            var BaseLinkerResponse = baseLinkerShop
                .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryPriceGroups>(new Shops.Baselinker.Input()
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryPriceGroups",
                    null);
            // A response without price_groups, for example a failed call, yields 0 without any
            // attempt to create the group.
            if (BaseLinkerResponse.price_groups != null)
            {
                // Matching is by exact name, so a group renamed in the shop is not found and a new
                // one with the expected name is created.
                var poziomLink = BaseLinkerResponse.price_groups.Where(a => a.name == getNamePrice(poziom)).FirstOrDefault();
                if (poziomLink == null)
                {
                    // The new group uses the same text for name and description and is created in
                    // the requested currency, so a later call with that currency finds and accepts
                    // it.
                    var supplierGroup = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddInventoryPriceGroup();
                    supplierGroup.currency = waluta;
                    supplierGroup.description = getNamePrice(poziom);
                    supplierGroup.name = getNamePrice(poziom);
                    var supResp = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddInventoryPriceGroup>(new Shops.Baselinker.Input
                    {
                        Ustawienia = this.Wejscie.IdUstawienia,
                        ApiKey = this.Wejscie.Url,
                        ConnStr = this.Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    },
                                "addInventoryPriceGroup", supplierGroup);


                    // A non-positive id from the create call leaves 0, so this level is skipped
                    // for the current product and tried again later.
                    if (supResp.price_group_id > 0)
                    {
                        id = supResp.price_group_id;
                    }
                }
                else if (poziomLink.currency.ToLower() == waluta.ToLower())
                {
                    // A group with the same name but another currency yields 0, and no second
                    // group is created for the other currency.
                    id = poziomLink.price_group_id;
                }
            }
            return id;
        }



        /// <summary>
        /// Per-shop defaults cached in lSettings. Warehouse is warehouse_type and warehouse_id
        /// joined by an underscore, so type T with id 5 gives "T_5", and it serves as the key of
        /// stock and location maps. PriceGroup is the inventory's default price group id as a
        /// string and is the key of the base price.
        /// </summary>
        public class DefaultSettings
        {
            public int SklepId { get; set; }

            public string Warehouse { get; set; }

            public string PriceGroup { get; set; }
        }

        /// <summary>
        /// Manufacturer returned by getInventoryManufacturers, tagged with the shop id so one
        /// static list can hold entries for several shops.
        /// </summary>
        public class Producer
        {
            public int SklepId { get; set; }

            public Shops.Definitions.Baselinker.Output.GetInventoryManufacturers.Manufacturer Man { get; set; }
        }

        /// <summary>
        /// Price group tagged with the shop id, so the static lPrieces list can tell shops apart.
        /// </summary>
        public class PriceGroup
        {
            public int SklepId { get; set; }

            public Shops.Definitions.Baselinker.Output.GetInventoryPriceGroups.Price_Groups Group { get; set; }
        }

        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Input for the current operation: connection data, inventory ids, options and the product
        /// being exported. Every request built in this class copies IdUstawienia, Url, ConnStrEmo
        /// and CzasPostoju from it.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Receives one ProduktOutPut row for each successful export, through the AddProduktOutPut
        /// overloads.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Per-instance cache of parent product data fetched by AddVariant. It is searched by
        /// product_id, so several variants of one parent need only one getInventoryProductsData
        /// call per instance.
        /// </summary>
        private List<Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product> productsData = new List<Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product>();

        /// <summary>
        /// Builds the name GetPoziom uses to find or create a level's group: a fixed prefix
        /// followed by the level name, such as "Hurt" or "Poziom-5".
        /// </summary>
        private string getNamePrice(string priceGroup)
        {
            return string.Format("e-mo.pl-{0}", priceGroup);
        }

        #endregion

        #region Status
        [System.Reflection.Obfuscation()]
        public static string GetSearchError(SearchStatus status)
        {
            switch (status)
            {
                case SearchStatus.OK:
                    return "OK.";
                  
                case SearchStatus.SKU_DUPLICATION:
                    return "W magazynie BaseLinkera istnieje więcej niż jeden produkt o tym samym symbolu.";

                case SearchStatus.SEARCH_ERROR:
                    return "Błąd podczas wyszukiwania produktu.";
                case SearchStatus.SKU_DOES_NOT_EXISTS:
                    return "Produkt nie istnieje w bazie sklepu.";
                default:
                    return "Nie znaleziono błędu.";
            }
        }
        /// <summary>
        /// Lists the inventory's extra fields for selection. On success the list starts with a
        /// fixed entry named "Brak" with SKU "0", followed by one entry per field. Each field entry
        /// carries extra_field_id as Id and SKU, and its Dictionary holds the field's options, or
        /// an empty list when it has none. When the response status is not success, the result is
        /// empty, without even the fixed entry.
        /// </summary>
        public List<Status.ShopStatus> OtherSKU()
        {
            var lst = new List<Status.ShopStatus>();
            var hurtPrices = new Shops.Baselinker();

            var inventoryExtraFields = hurtPrices.Send<Shops.Definitions.Baselinker.Output.GetInventoryExtraFields>(new Shops.Baselinker.Input()
            {
                Ustawienia = this.Wejscie.IdUstawienia,
                ApiKey = this.Wejscie.Url,
                ConnStr = this.Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            },
                                  "getInventoryExtraFields", new Shops.Definitions.Baselinker.Input.getInventoryExtraFields());

            if (inventoryExtraFields.status.ToLower() == "success")
            {
                // The fixed entry is added before the fields, so after a successful call it is
                // always at index 0.
                lst.Add(new Status.ShopStatus { Name = "Brak", SKU = "0" });
                // Each option becomes a child entry with Id 0, with the option text used as both
                // Name and SKU.
                var lFields = inventoryExtraFields.extra_fields.Select(a => new Status.ShopStatus
                {

                    Dictionary = a.options == null || a.options.Length == 0 ? new List<Status.ShopStatus>() : a.options.Select(b => new Status.ShopStatus
                    {
                        Dictionary = new List<Status.ShopStatus>(),
                        Id = 0,
                        Name = b.ToString(),
                        SKU = b.ToString()
                    }).ToList(),
                    Id = a.extra_field_id,
                    Name = a.name,
                    TypeField = a.editor_type,
                    SKU = a.extra_field_id.ToString()
                }).ToList();
                if (lFields != null && lFields.Count > 0)
                {
                    lst.AddRange(lFields);
                }


            }

            return lst;
        }
        #endregion
        /// <summary>
        /// Result of SearchProduct. Id stays 0 unless a product was found. SKU and EAN start as the
        /// searched values, and the found product's shop values replace them.
        /// </summary>
        [System.Reflection.Obfuscation()]
        public class ProductIdInfo
        {
            public int Id { get; set; }

            public string ProductName { get; set; }

            public SearchStatus Status { get; set; }

            public string SKU { get; set; }

            public string EAN { get; set; }

            public string SearchErrorDetails { get; set; }
        }

        /// <summary>
        /// Stock-only view of an item in the quick update. PrepareAllProductsInfo fills the
        /// SzybkaProductInfo type instead.
        /// </summary>
        private class MassQuantityProductInfo : IMassQuantityProductInfo
        {
            public int BaseLinkerProductId { get; set; }

            public int BaseLinkerVariantId { get; set; }

            public string Message { get; set; }

            public int? Quantity { get; set; }
        }

        /// <summary>
        /// Working state of one package item during Szybka. The variant id is the mass-request key
        /// when it is above 0, otherwise the product id is. An empty Message keeps the item in the
        /// requests, and any text excludes it and is logged later. A null Quantity keeps the item
        /// out of the stock request. The numbered prices and currencies belong to price levels 2 to
        /// 9, whose group ids come from GetPoziom.
        /// </summary>
        private class SzybkaProductInfo : IMassQuantityProductInfo, IMassPriceProductInfo
        {
            public int BaseLinkerProductId { get; set; }

            public int BaseLinkerVariantId { get; set; }

            /// <summary>
            /// Set by FindProductIdBySymbol when no shop id is found, and by JoinWarningsToProducts
            /// from API warnings. AddOutPutsAndWriteErrors uses it to choose between an output row
            /// and a log entry.
            /// </summary>
            public string Message { get; set; }

            public int? Quantity { get; set; }

            public decimal GrossPrice { get; set; }

            public decimal GrossPriceWholesale { get; set; }

            public decimal GrossPriceWholesale3 { get; set; }

            public decimal GrossPriceWholesale4 { get; set; }

            public decimal GrossPriceWholesale5 { get; set; }

            public decimal GrossPriceWholesale6 { get; set; }

            public decimal GrossPriceWholesale7 { get; set; }

            public decimal GrossPriceWholesale8 { get; set; }

            public decimal GrossPriceWholesale9 { get; set; }

            public decimal NetPrice { get; set; }

            public decimal NetPriceWholesale { get; set; }

            public decimal NetPriceWholesale3 { get; set; }

            public decimal NetPriceWholesale4 { get; set; }

            public decimal NetPriceWholesale5 { get; set; }

            public decimal NetPriceWholesale6 { get; set; }

            public decimal NetPriceWholesale7 { get; set; }

            public decimal NetPriceWholesale8 { get; set; }

            public decimal NetPriceWholesale9 { get; set; }

            public int Vat { get; set; }

            public string Currency { get; set; }
            public string Currency2 { get; set; }
            public string Currency3 { get; set; }
            public string Currency4 { get; set; }
            public string Currency5 { get; set; }
            public string Currency6 { get; set; }
            public string Currency7 { get; set; }
            public string Currency8 { get; set; }
            public string Currency9 { get; set; }

            /// <summary>
            /// The source package item, kept for its symbols, name and prices when writing output
            /// rows and log entries.
            /// </summary>
            public ERP.item EmoProductData { get; set; }
        }

        /// <summary>
        /// Outcome of SearchProduct. The values start at 1, so an uninitialised 0 matches no case
        /// in GetSearchError.
        /// </summary>
        [System.Reflection.Obfuscation()]
        public enum SearchStatus
        {
            OK = 1,
            SKU_DUPLICATION = 2,
            SKU_DOES_NOT_EXISTS = 3,
            SEARCH_ERROR = 4
        }

        /// <summary>
        /// Creates empty input, output, log and cache objects, so methods can append to them
        /// without null checks. Wejscie still has to be filled with connection data and the product
        /// before any export method runs.
        /// </summary>
        public BaseLinker2()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            this.CacheObject = new List<DictionaryShop>();
        }

        interface IMassQuantityProductInfo
        {
            int BaseLinkerProductId { get; }
            int BaseLinkerVariantId { get; }
            string Message { get; }
            int? Quantity { get; }
        }

        interface IMassPriceProductInfo
        {
            int BaseLinkerProductId { get; }
            int BaseLinkerVariantId { get; }
            string Message { get; }
            decimal GrossPrice { get; }
            decimal GrossPriceWholesale { get; }
            int Vat { get; }
        }

        /// <summary>
        /// SKU and EAN pair searched for one unlinked item in GetUnlinkedProductsIds.
        /// </summary>
        public class searchProduct
        {
            public string SKU { get; set; }
            public string EAN { get; set; }
        }

        /// <summary>
        /// Finds a product in inventory Magazyn. When serachByEAN is set and an EAN is given, an
        /// EAN filter is tried first, and its first product is returned as OK. Otherwise, or when
        /// that search finds nothing, the SKU filter is used. No match gives SKU_DOES_NOT_EXISTS,
        /// one match gives OK, and several give SKU_DUPLICATION while still returning the first
        /// product's id. A failed call gives SEARCH_ERROR with the API message. With
        /// removeDuplicate set, each product after the first in a duplicated SKU result is deleted
        /// from the inventory.
        /// </summary>
        public static ProductIdInfo SearchProduct(Shops.Baselinker.Input input, int Magazyn, string SKU, string EAN, bool serachByEAN, bool removeDuplicate)
        {
            // Starting from SKU_DOES_NOT_EXISTS and Id 0 means any path that does not overwrite
            // the result reports not found.
            var defaultReturn = new ProductIdInfo { Id = 0, ProductName = string.Empty, SearchErrorDetails = string.Empty, SKU = SKU, EAN = EAN, Status = SearchStatus.SKU_DOES_NOT_EXISTS };
            var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();
            if (serachByEAN && !string.IsNullOrWhiteSpace(EAN))
            {
                var productListWarehouseEAN = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetProductsListWarehouse();
                productListWarehouseEAN.filter_ean = EAN;
                productListWarehouseEAN.inventory_id = Magazyn;
                productListWarehouseEAN.page = 0;

                ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsListWarehouse BaseLinkerResponseEAN = baseLinkerShop
                    .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsListWarehouse>(input, "getInventoryProductsList",
                      productListWarehouseEAN);
                // An EAN search with an empty or failed result falls through to the SKU search
                // instead of returning an error.
                if (BaseLinkerResponseEAN != null && BaseLinkerResponseEAN.status.ToLower() == "success" && BaseLinkerResponseEAN.products.Count > 0)
                {
                    // The loop returns on its first pass. With several products sharing the EAN,
                    // only the first in the response is used and no duplication is reported.
                    foreach (var item in BaseLinkerResponseEAN.products)
                    {
                        defaultReturn.Id = item.Key;
                        defaultReturn.ProductName = item.Value.name;
                        defaultReturn.SKU = item.Value.sku;
                        defaultReturn.EAN = item.Value.ean;
                        defaultReturn.Status = SearchStatus.OK;
                        return defaultReturn;
                    }
                }
            }

            // The SKU search runs unless the EAN search has already returned, and reads page 0 of
            // the filtered list.
            var productListWarehouse = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetProductsListWarehouse();
            productListWarehouse.filter_sku = SKU;
            productListWarehouse.inventory_id = Magazyn;
            productListWarehouse.page = 0;

            var BaseLinkerResponse = baseLinkerShop
                .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsListWarehouse>(input, "getInventoryProductsList",
                  productListWarehouse);
            if (BaseLinkerResponse != null && BaseLinkerResponse.status.ToLower() == "success")
            {
                if (BaseLinkerResponse.products.Count > 0)
                {

                    // A duplicated SKU is reported but not rejected: the caller still gets the
                    // first product's Id and decides what the status means.
                    if (BaseLinkerResponse.products.Count > 1)
                    {
                        defaultReturn.Status = SearchStatus.SKU_DUPLICATION;
                    }
                    else
                    {
                        defaultReturn.Status = SearchStatus.OK;
                    }
                    bool first = true;
                    foreach (var item in BaseLinkerResponse.products)
                    {
                        if (first)
                        {
                            defaultReturn.Id = item.Key;
                            defaultReturn.ProductName = item.Value.name;
                            defaultReturn.SKU = item.Value.sku;
                            first = false;
                        }
                        else if (!first & removeDuplicate)
                        {
                            var productd = new DeleteInventoryProduct();

                            productd.product_id = item.Key;


                            var BaseLinkerResponsed = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status>(input, "deleteInventoryProduct", productd);
                        }
                    }
                }
                else
                {
                    defaultReturn.Status = SearchStatus.SKU_DOES_NOT_EXISTS;
                }
            }
            else
            {
                // Covers both a null response and a non-success status. When the response is null,
                // the details are null too.
                defaultReturn.Status = SearchStatus.SEARCH_ERROR;
                defaultReturn.SearchErrorDetails = BaseLinkerResponse?.error_message;
            }

            return defaultReturn;
        }

        /// <summary>
        /// Adds or updates one product in full from Wejscie.Produkt and returns whether it was
        /// saved. The product is searched by p_PN, and also by barcode when that search is forced.
        /// Then price-level ids are resolved, bundle components are checked, one
        /// DokladnaFillProduct overload builds the payload, and addInventoryProduct sends it. A
        /// product that is not found is created. A search error or duplicated SKU is logged and
        /// nothing is sent, though the level ids are still resolved. On success an output row is
        /// added and, if imgUsun is set, the product's images are removed.
        /// </summary>
        public bool Dokladna()
        {


            bool readyReturn = true;
            var Id = 0;
            // Duplicates are not removed here (last argument false), so a duplicated SKU stops
            // this export instead of being cleaned up.
            var search = SearchProduct(new Shops.Baselinker.Input
            {
                Ustawienia = this.Wejscie.IdUstawienia,
                ApiKey = this.Wejscie.Url,
                ConnStr = this.Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, (int)Wejscie.MagazynId, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, false);
            // SKU_DOES_NOT_EXISTS is not treated as an error here: Id stays 0 and the product is
            // created further down.
            if (search.Status == SearchStatus.SEARCH_ERROR || search.Status == SearchStatus.SKU_DUPLICATION)
            {
                readyReturn = false;
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = GetSearchError(search.Status),
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    ShopId = this.Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }
            else
            {
                Id = search.Id;
            }
            // Must run before the level checks; otherwise ids resolved for another shop id would
            // be reused for this one.
            ResetPoziomyDlaSklepu();
            // Both branches resolve the same levels. A level is looked up only when its cached id
            // is still 0 and the product has a positive gross price at that level. Each level uses
            // its own currency field, for example p_Waluta3 for level 3.
            if (Id > 0 && Wejscie.Opcje.CzyAktualizowac.Cena)
            {
                if (HurtPoziom == 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
                {
                    HurtPoziom = GetPoziom(Wejscie.Produkt.Cena.p_Waluta2, "Hurt");
                }

                if (Poziom3 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom3 > 0)
                {
                    Poziom3 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta3, "Poziom-3");
                }
                if (Poziom4 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom4 > 0)
                {
                    Poziom4 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta4, "Poziom-4");
                }
                if (Poziom5 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom5 > 0)
                {
                    Poziom5 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta5, "Poziom-5");
                }
                if (Poziom6 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom6 > 0)
                {
                    Poziom6 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta6, "Poziom-6");
                }
                if (Poziom7 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom7 > 0)
                {
                    Poziom7 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta7, "Poziom-7");
                }
                if (Poziom8 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom8 > 0)
                {
                    Poziom8 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta8, "Poziom-8");
                }
                if (Poziom9 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom9 > 0)
                {
                    Poziom9 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta9, "Poziom-9");
                }
            }
            else
            {
                if (HurtPoziom == 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
                {
                    HurtPoziom = GetPoziom(Wejscie.Produkt.Cena.p_Waluta2, "Hurt");
                }

                if (Poziom3 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom3 > 0)
                {
                    Poziom3 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta3, "Poziom-3");
                }
                if (Poziom4 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom4 > 0)
                {
                    Poziom4 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta4, "Poziom-4");
                }
                if (Poziom5 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom5 > 0)
                {
                    Poziom5 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta5, "Poziom-5");
                }
                if (Poziom6 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom6 > 0)
                {
                    Poziom6 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta6, "Poziom-6");
                }
                if (Poziom7 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom7 > 0)
                {
                    Poziom7 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta7, "Poziom-7");
                }
                if (Poziom8 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom8 > 0)
                {
                    Poziom8 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta8, "Poziom-8");
                }
                if (Poziom9 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom9 > 0)
                {
                    Poziom9 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta9, "Poziom-9");
                }
            }
            // Maps each component's shop product id to its quantity, the shape bundle_products
            // expects. A non-empty map also switches on the bundle handling below.
            Dictionary<long, int> bundle = new Dictionary<long, int>();

            if (Wejscie.Produkt.Stan.NowyZestaw.Count > 0)
            {
                foreach (var item in Wejscie.Produkt.Stan.NowyZestaw)
                {
                    // A component with ShopId 0 has no shop product to point at, so the whole
                    // export stops with false before anything is sent. The check runs even when
                    // the search above already failed.
                    if (item.ShopId == 0)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Nie można wyeksportować zestawu *{0}* jeżeli składnik *{1}* nie istnieje w sklepie", this.Wejscie.Produkt.Wlasciwosci.p_PN, item.SKU),
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                        return false;
                    }

                    // Dictionary.Add throws ArgumentException if two components carry the same
                    // ShopId.
                    bundle.Add(item.ShopId, item.Qty);

                }
            }

            if (readyReturn)
            {
                string source;
                // Besides returning a one-entry stock map, SetStock fills lSettings, which
                // SetPrice and the payload builders read, and it returns the warehouse key in
                // source for the location map.
                var stocks = SetStock(out source);
                if (bundle.Count > 0)
                {
                    stocks = null; //sklep liczy sam stan dla produktu - zestawu
                }
                var product = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddProductWarehouse();
                // For an existing product, the three-argument overload sends only the fields whose
                // CzyAktualizowac flags are set. A new product gets every field from the
                // two-argument overload.
                if (Id > 0)
                {
                    product = DokladnaFillProduct(bundle, stocks, true);
                }
                else
                {
                    product = DokladnaFillProduct(bundle, stocks);
                }
                if (Id > 0)
                {
                    // Carrying the found id makes addInventoryProduct update that product instead
                    // of creating another one with the same SKU.
                    product.product_id = Id;
                }
                // The location is keyed by the same warehouse key as the stock. It is sent only
                // when both the location and that key are non-empty.
                if (!string.IsNullOrWhiteSpace(this.Wejscie.Produkt.AtrybutyProduktu.Lokalizacja) && !string.IsNullOrEmpty(source))
                {
                    product.locations = new Dictionary<string, string>();
                    product.locations.Add(source, this.Wejscie.Produkt.AtrybutyProduktu.Lokalizacja);
                }
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();
                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "addInventoryProduct",
                  product);
                if (BaseLinkerResponse != null && BaseLinkerResponse.status.ToLower() == "success")
                {
                    // Variant id 0 marks the row as a whole product, and the symbol defaults to
                    // p_PN.
                    AddProduktOutPut(BaseLinkerResponse.product_id.Value, 0, Wejscie);

                    readyReturn = true;
                    // Image removal runs only after a successful save and uses the id from the
                    // response, which for a new product is the newly created one.
                    if (Wejscie.Opcje.imgUsun)
                    {
                        UsunIMG(BaseLinkerResponse.product_id.Value);
                    }
                }
                else
                {
                    // Null-conditional access lets SetError build the log entry even when no
                    // response came back.
                    this.evLog.Add(baseLinkerShop.SetError(BaseLinkerResponse?.error_code, BaseLinkerResponse?.error_message, product.sku));
                    readyReturn = false;
                }
            }

            return readyReturn;
        }

        /// <summary>
        /// Removes the product's images by sending addInventoryProduct with an empty value for each
        /// image position from 0 to 15. Any problem is logged and never thrown. A null response is
        /// reported with SetError's text; otherwise warnings joined with " , " take precedence over
        /// error_message. Dokladna's return value does not depend on this call.
        /// </summary>
        private void UsunIMG(int idProdukt)
        {
            try
            {
                var product = new DeleteProductImages
                {
                    inventory_id = Wejscie.MagazynId.ToString(),
                    product_id = idProdukt,
                    images = new Dictionary<string, string>
                {
                    {"0","" },{"1","" },   {"2","" },   {"3","" },{"4","" },   {"5","" },
                    {"6","" },   {"7","" },{"8","" },   {"9","" },{"10","" },   {"11","" },
                    {"12","" },   {"13","" },{"14","" },   {"15","" }

                }
                };
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();
                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "addInventoryProduct",
                  product);
                string errorMessage = string.Empty;
                // SetError is called with a null code and message only to obtain its text for a
                // missing response.
                if (BaseLinkerResponse == null)
                {
                    var ev = baseLinkerShop.SetError(BaseLinkerResponse?.error_code, BaseLinkerResponse?.error_message, null);
                    errorMessage = "Błąd podczas usuwania zdjęć. " + ev.ErrMsg;
                }
                else if (BaseLinkerResponse != null && BaseLinkerResponse.warnings != null && BaseLinkerResponse.warnings.Count() > 0)
                {
                    var warnings = BaseLinkerResponse.warnings.ToList();
                    // All warnings are kept in one message, in the order the response lists them.
                    errorMessage = String.Join(" , ", warnings);
                }
                else if (BaseLinkerResponse != null && !string.IsNullOrWhiteSpace(BaseLinkerResponse.error_message))
                {
                    errorMessage = BaseLinkerResponse.error_message;
                }

                if (!string.IsNullOrWhiteSpace(errorMessage))
                {
                    if (this.evLog != null)
                    {
                        this.evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd podczas odpowiedzi usuwania zdjęć do produktu o symbolu: {0}. Opis: {1}.", Wejscie.Produkt.Wlasciwosci.p_PN, errorMessage),
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.evLog != null)
                {
                    this.evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Błąd podczas usuwania zdjęćdo produktu o symbolu: {0}. Opis: aktualizacji stanów.", Wejscie.Produkt.Wlasciwosci.p_PN, ex.Message),
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
            }
        }

        /// <summary>
        /// Returns the manufacturer name for an id, or an empty string when the id is unknown. When
        /// the static cache has no entries for this shop, the list is downloaded. It replaces
        /// lProducer only if the response holds at least one manufacturer, so a shop with none is
        /// asked again on every call.
        /// </summary>
        private string GetManufacturerName(int Id)
        {
            var retVal = string.Empty;
            if (lProducer.Where(a => a.SklepId == this.Wejscie.IdUstawienia).Count() == 0)
            {
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();

                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryManufacturers>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryManufacturers",
                   null);
                if (BaseLinkerResponse != null && BaseLinkerResponse.manufacturers != null && BaseLinkerResponse.manufacturers.Length > 0)
                {
                    lProducer = BaseLinkerResponse.manufacturers.Select(a => new Producer
                    {
                        SklepId = this.Wejscie.IdUstawienia,
                        Man = a
                    }).ToList();
                }
            }

            var mList = lProducer.Where(a => a.SklepId == this.Wejscie.IdUstawienia && a.Man.manufacturer_id == Id).FirstOrDefault();
            if (mList != null)
            {
                retVal = mList.Man.name;
            }


            return retVal;
        }
        /// <summary>
        /// Returns the shop manufacturer id for a name, creating the manufacturer when none
        /// matches. The cache is loaded as in GetManufacturerName. Names are compared trimmed and
        /// lower-cased, so " Brand " matches "brand". A created manufacturer is appended to
        /// lProducer with the shop id, so the next product with that name finds it without a
        /// request.
        /// </summary>
        private int GetManufacturer(string name)
        {
            var retVal = 0;
            if (lProducer.Where(a => a.SklepId == this.Wejscie.IdUstawienia).Count() == 0)
            {
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();

                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryManufacturers>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryManufacturers",
                   null);
                if (BaseLinkerResponse != null && BaseLinkerResponse.manufacturers != null)
                {
                    lProducer = BaseLinkerResponse.manufacturers.Select(a => new Producer
                    {
                        SklepId = this.Wejscie.IdUstawienia,
                        Man = a
                    }).ToList();
                }
            }
            var m = lProducer.Where(a => a.SklepId == this.Wejscie.IdUstawienia && a.Man.name.Trim().ToLower() == name.Trim().ToLower()).FirstOrDefault();
            if (m == null)
            {
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();

                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddInventoryManufacturer>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "addInventoryManufacturer",
                   new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddInventoryManufacturer { name = name });
                if (BaseLinkerResponse != null)
                {
                    retVal = BaseLinkerResponse.manufacturer_id;
                    lProducer.Add(new Producer { Man = new Shops.Definitions.Baselinker.Output.GetInventoryManufacturers.Manufacturer { manufacturer_id = BaseLinkerResponse.manufacturer_id, name = name }, SklepId = this.Wejscie.IdUstawienia });
                }
            }
            else
            {
                retVal = m.Man.manufacturer_id;
            }
            return retVal;
        }

        /// <summary>
        /// Builds the price map for the inventory, keyed by price group id as a string. The shop's
        /// default price group from lSettings comes first. Then each level 2 to 9 is added when its
        /// static id is above 0 and its gross price is positive. A level whose id equals a key
        /// already present is skipped. If level 3 resolved to the default group's id, say "7", only
        /// the base price is sent under "7".
        /// </summary>
        private Dictionary<string, decimal> SetPrice()
        {
            Dictionary<string, decimal> Prices = new Dictionary<string, decimal>();
           

                // Price groups are downloaded once per shop id into lPrieces. The map below is
                // built from lSettings and the static level ids, not from this list.
                if (lPrieces.Where(a => a.SklepId == this.Wejscie.IdUstawienia).Count() == 0)
            {
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();

                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryPriceGroups>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryPriceGroups",
                    null);

                    lPrieces = BaseLinkerResponse.price_groups.Select(a => new PriceGroup
                    {
                        SklepId = this.Wejscie.IdUstawienia,
                        Group = a
                    }).ToList();
            }
            // Without a lSettings entry for this shop, no base price is added and only level
            // prices go out. In Dokladna, SetStock has already run for this shop before the
            // payload is built.
            var setting = lSettings.Where(a => a.SklepId == this.Wejscie.IdUstawienia).FirstOrDefault();
            if (setting != null)
            {

                if (Wejscie.Opcje.CzyCenaBrutto)
                {
                    Prices.Add(setting.PriceGroup, Wejscie.Produkt.Cena.Netto.p_Cena);
                }
                else
                {
                    Prices.Add(setting.PriceGroup, Wejscie.Produkt.Cena.Brutto.p_Cena);
                }


            }
            // Both conditions are needed. A positive price whose level id is still 0 is dropped,
            // and a resolved id is not used for a product with no price at that level.
            if (HurtPoziom > 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > 0)
            {
                if (Prices.Where(a => a.Key == HurtPoziom.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(HurtPoziom.ToString(), Wejscie.Produkt.Cena.Netto.p_Hurt);
                    }
                    else
                    {
                        Prices.Add(HurtPoziom.ToString(), Wejscie.Produkt.Cena.Brutto.p_Hurt);
                    }
                }
            }
            if (Poziom3 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom3 > 0)
            {
                if (Prices.Where(a => a.Key == Poziom3.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(Poziom3.ToString(), Wejscie.Produkt.Cena.Netto.Poziom3);
                    }
                    else
                    {
                        Prices.Add(Poziom3.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom3);
                    }
                }
            }
            if (Poziom4 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom4 > 0)
            {
                if (Prices.Where(a => a.Key == Poziom4.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(Poziom4.ToString(), Wejscie.Produkt.Cena.Netto.Poziom4);
                    }
                    else
                    {
                        Prices.Add(Poziom4.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom4);
                    }
                }
            }
            if (Poziom5 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom5 > 0)
            {
                if (Prices.Where(a => a.Key == Poziom5.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(Poziom5.ToString(), Wejscie.Produkt.Cena.Netto.Poziom5);
                    }
                    else
                    {
                        Prices.Add(Poziom5.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom5);
                    }
                }
            }
            if (Poziom6 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom6 > 0)
            {
                if (Prices.Where(a => a.Key == Poziom6.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(Poziom6.ToString(), Wejscie.Produkt.Cena.Netto.Poziom6);
                    }
                    else
                    {
                        Prices.Add(Poziom6.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom6);
                    }
                }
            }
            if (Poziom7 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom7 > 0)
            {
                if (Prices.Where(a => a.Key == Poziom7.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(Poziom7.ToString(), Wejscie.Produkt.Cena.Netto.Poziom7);
                    }
                    else
                    {
                        Prices.Add(Poziom7.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom7);
                    }
                }
            }
            if (Poziom8 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom8 > 0)
            {
                if (Prices.Where(a => a.Key == Poziom8.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(Poziom8.ToString(), Wejscie.Produkt.Cena.Netto.Poziom8);
                    }
                    else
                    {
                        Prices.Add(Poziom8.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom8);
                    }
                }
            }
            if (Poziom9 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom9 > 0)
            {
                if (Prices.Where(a => a.Key == Poziom9.ToString()).Count() == 0)
                {
                    if (Wejscie.Opcje.CzyCenaBrutto)
                    {
                        Prices.Add(Poziom9.ToString(), Wejscie.Produkt.Cena.Netto.Poziom9);
                    }
                    else
                    {
                        Prices.Add(Poziom9.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom9);
                    }
                }
            }

            return Prices;
        }
        /// <summary>
        /// Returns a one-entry map from the warehouse key to the product quantity, and outputs that
        /// key. If lSettings has an entry for the shop, it is reused. Otherwise warehouses and
        /// inventories are downloaded, Magazyn2 is picked when above 0 and the inventory's default
        /// warehouse when not, and the key is built as type_id. The quantity is cast to int, so 2.7
        /// becomes 2. Without an inventories response, both the map and the key are empty.
        /// </summary>
        private Dictionary<string, int> SetStock(out string Warehouse)
        {
            Dictionary<string, int> Stocks = new Dictionary<string, int>();
            var setting = lSettings.Where(a => a.SklepId == this.Wejscie.IdUstawienia).FirstOrDefault();
            Warehouse = string.Empty;
            if (setting == null)
            {
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();
                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryWarehouses>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryWarehouses",
                    null);

                var BaseLinkerResponsed = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetStoragesList>(new ixraLio.Eksport.Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventories", null);
                if (BaseLinkerResponsed != null)
                {
                    // The inventory entry matched by MagazynId supplies both the default warehouse
                    // and the default price group.
                    var xSetting = BaseLinkerResponsed.inventories.Where(a => a.inventory_id == Wejscie.MagazynId).FirstOrDefault();

                    // An explicit Magazyn2 overrides the inventory's default warehouse for both
                    // stock and location.
                    if (Wejscie.Magazyn2 > 0)
                    {
                        var x = BaseLinkerResponse.warehouses.Where(X => X.warehouse_id == Wejscie.Magazyn2).FirstOrDefault();
                        Warehouse = string.Format("{0}_{1}", x.warehouse_type, x.warehouse_id);
                    }
                    else
                    {
                        var x = BaseLinkerResponse.warehouses.Where(X => X.warehouse_id.ToString() == xSetting.default_warehouse).FirstOrDefault();
                        
                        Warehouse = string.Format("{0}_{1}", x.warehouse_type, x.warehouse_id);
                    }
                        Stocks.Add(Warehouse, (int)(Wejscie.Produkt.Stan.Ilosc));
                   
                    // Defaults are cached only when the inventory was found. The key computed
                    // here, including a Magazyn2 choice, is then reused for this shop id by every
                    // later call in the process.
                    if (xSetting != null)
                    {
                        lSettings.Add(new DefaultSettings
                        {
                            PriceGroup = xSetting.default_price_group.ToString(),
                            SklepId = this.Wejscie.IdUstawienia,
                            Warehouse = Warehouse
                        });
                    }
                    
                }


            }
            else
            {
                Warehouse = setting.Warehouse;
                Stocks.Add(setting.Warehouse, (int)(Wejscie.Produkt.Stan.Ilosc));

            }

            return Stocks;
        }

        /// <summary>
        /// Builds the full payload for a new product. The text fields hold name, description and
        /// each custom field from Opis.Fields under its own name. Optionally they also hold the
        /// full name as description_extra1 and the short text as description_extra2. A custom field
        /// named like one already added makes Dictionary.Add throw. Stock is left null when
        /// czyProduktMaAtrybuty is set. tax_rate is parsed and then truncated by decimal.ToInt32,
        /// so a parsed 8.5 gives 8.
        /// </summary>
        private Shops.Definitions.Baselinker.Input.AddProductWarehouse DokladnaFillProduct(Dictionary<long, int> bundle, Dictionary<string, int> stocks)
        {

            Dictionary<string, string> description = new Dictionary<string, string>();
            description.Add("name", Wejscie.Produkt.Opis.p_Nazwa);
            description.Add("description", Wejscie.Produkt.Opis.p_Opis);
            if (Wejscie.Produkt.Opis.Fields.Count > 0)
            {
                foreach (var item in Wejscie.Produkt.Opis.Fields)
                {
                    description.Add(item.Name, item.Value);
                }
            }
            if (Wejscie.Opcje.AddNameToAddDescription1)
            {
                description.Add("description_extra1", Wejscie.Produkt.Opis.FullName);
            }
            if (Wejscie.Opcje.SendShortDescriptioBaseLinker)
            {
                description.Add("description_extra2", Wejscie.Produkt.Opis.p_Skrot);
            }






            // average_cost is included only when price updates are enabled, while every other
            // field is filled unconditionally for a new product.
            return new Shops.Definitions.Baselinker.Input.AddProductWarehouse
            {
                average_cost = !Wejscie.Opcje.CzyAktualizowac.Cena ? default(decimal?) : Wejscie.Produkt.Cena.Brutto.p_CenaZakupu,
                inventory_id = Wejscie.MagazynId.ToString(),
                is_bundle = bundle.Count > 0,
                bundle_products = bundle.Count > 0 ? bundle : null,
                category_id = IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId),
                text_fields = description,
                ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy,
                manufacturer_id = GetManufacturer(Wejscie.Produkt.Opis.p_Producent),
                prices = SetPrice(),
                stock = Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty ? null : stocks,
                sku = Wejscie.Produkt.Wlasciwosci.p_PN,
                tax_rate = decimal.ToInt32(DecimalHelper.ParseString(Wejscie.Produkt.Cena.p_VAT)),
                weight = Wejscie.Produkt.Wlasciwosci.p_Waga,
                height = Wejscie.Produkt.Wlasciwosci.p_Wysokosc,
                width = Wejscie.Produkt.Wlasciwosci.p_Szerokosc,
                length = Wejscie.Produkt.Wlasciwosci.p_Glebokosc
            };
        }

        /// <summary>
        /// Builds the payload for updating an existing product. Each group of fields is filled only
        /// when its CzyAktualizowac flag is set, and is null otherwise. Custom text fields,
        /// description_extra1 and description_extra2 follow the same options as for a new product,
        /// with no update flag. Stock needs both the Stan flag and a product without attributes.
        /// </summary>
        private Shops.Definitions.Baselinker.Input.AddProductWarehouse DokladnaFillProduct(Dictionary<long, int> bundle, Dictionary<string, int> stocks, bool isNew)
        {
            Dictionary<string, string> description = new Dictionary<string, string>();
            if (Wejscie.Opcje.CzyAktualizowac.Nazwa)
            {
                description.Add("name", Wejscie.Produkt.Opis.p_Nazwa);
            }
            if (Wejscie.Opcje.CzyAktualizowac.Opis)
            {
                description.Add("description", Wejscie.Produkt.Opis.p_Opis);
            }
            if (Wejscie.Opcje.AddNameToAddDescription1)
            {
                description.Add("description_extra1", Wejscie.Produkt.Opis.FullName);
            }
            if (Wejscie.Produkt.Opis.Fields.Count > 0)
            {
                foreach (var item in Wejscie.Produkt.Opis.Fields)
                {
                    description.Add(item.Name, item.Value);
                }
            }
            if (Wejscie.Opcje.SendShortDescriptioBaseLinker)
            {
                description.Add("description_extra2", Wejscie.Produkt.Opis.p_Skrot);
            }


            return new Shops.Definitions.Baselinker.Input.AddProductWarehouse
            {
                average_cost = !Wejscie.Opcje.CzyAktualizowac.Cena ? default(decimal?) : Wejscie.Produkt.Cena.Brutto.p_CenaZakupu,
                inventory_id = Wejscie.MagazynId.ToString(),
                is_bundle = bundle.Count > 0,
                bundle_products = bundle.Count > 0 ? bundle : null,
                category_id = !Wejscie.Opcje.CzyAktualizowac.Kategoria ? default(int?) : IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId),
                text_fields = description,
                ean = Wejscie.Opcje.CzyAktualizowac.EAN ? Wejscie.Produkt.Wlasciwosci.p_kodkreskowy : null,
                manufacturer_id = !Wejscie.Opcje.CzyAktualizowac.Producent ? default(int?) : GetManufacturer(Wejscie.Produkt.Opis.p_Producent),
                prices = Wejscie.Opcje.CzyAktualizowac.Cena ? SetPrice() : null,
                stock = Wejscie.Opcje.CzyAktualizowac.Stan ? (Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty ? null : stocks) : null,
                sku = Wejscie.Produkt.Wlasciwosci.p_PN,
                tax_rate = !Wejscie.Opcje.CzyAktualizowac.VAT ? default(decimal?) : decimal.ToInt32(DecimalHelper.ParseString(Wejscie.Produkt.Cena.p_VAT)),
                weight = !Wejscie.Opcje.CzyAktualizowac.Wage ? default(decimal?) : Wejscie.Produkt.Wlasciwosci.p_Waga,
                height = !Wejscie.Opcje.CzyAktualizowac.Wymiary ? default(decimal?) : Wejscie.Produkt.Wlasciwosci.p_Wysokosc,
                width = !Wejscie.Opcje.CzyAktualizowac.Wymiary ? default(decimal?) : Wejscie.Produkt.Wlasciwosci.p_Szerokosc,
                length = !Wejscie.Opcje.CzyAktualizowac.Wymiary ? default(decimal?) : Wejscie.Produkt.Wlasciwosci.p_Glebokosc
            };
        }

        /// <summary>
        /// Records a successful full or variant export. The optional sku replaces p_PN as the
        /// symbol; SetAtrybut uses it to store the variant's own symbol. Unlike the ERP.item
        /// overload, it adds a row even when one with the same ids already exists.
        /// </summary>
        private void AddProduktOutPut(int productId, int variantId, input wejscie, object sku = null)
        {
            var ret = new ProduktOutPut();
            ret.Paczka = wejscie.Opcje.PaczkaSK;
            ret.Sklep = wejscie.IdUstawienia;
            ret.IdSklepu = productId;
            ret.Symbol = sku != null ? sku.ToString() : wejscie.Produkt.Wlasciwosci.p_PN;
            ret.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
            ret.DBName = wejscie.DBName;
            ret.Nazwa = wejscie.Produkt.Opis.p_Nazwa;
            ret.Data = DateTime.Now;
            ret.Status = true;
            ret.Cena = (decimal)wejscie.Produkt.Cena.Netto.p_Cena;
            ret.Wirtualny = wejscie.Produkt.Wlasciwosci.p_Wirtualny;
            ret.IdAtrybutu = variantId;
            ret.Ilosc = (decimal)wejscie.Produkt.Stan.Ilosc;
            ret.Produkt = wejscie.Produkt.Wlasciwosci.Produkt;
            Wyjscie.Produkty.Add(ret);
        }

        /// <summary>
        /// Records a quick-update result for one package item, at most once per product and variant
        /// id pair. Szybka can call AddOutPutsAndWriteErrors after both the stock and the price
        /// request, and this check keeps the second pass from adding duplicate rows.
        /// </summary>
        private void AddProduktOutPut(int productId, int variantId, ERP.item product, bool remove = false)
        {
            if (Wyjscie.Produkty.Where(a => a.IdSklepu == productId && a.IdAtrybutu == variantId).Count() == 0)
            {
                var ret = new ProduktOutPut();
                ret.Paczka = this.Wejscie.Opcje.PaczkaSK;
                ret.Sklep = this.Wejscie.IdUstawienia;
                ret.IdSklepu = productId;
                ret.CzyUsunac = remove;
                // Attribute items are stored under Symbol3 and plain items under Symbol2, the same
                // symbols used to search CacheObject.
                ret.Symbol = product.CzyJestAtrybut ? product.Symbol3 : product.Symbol2;
                // The distributor from Wejscie is used when positive; otherwise the item's own is
                // used when positive, and 0 when neither is.
                ret.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor > 0 ? Wejscie.Produkt.Wlasciwosci.Dystrybutor : (product.Dystrybutor > 0 ? product.Dystrybutor : 0);

                ret.DBName = this.Wejscie.DBName;
                ret.Nazwa = product.Nazwa;
                ret.Data = DateTime.Now;
                // Status is true only when Widok is exactly "on".
                ret.Status = product.Widok == "on" ? true : false;
                ret.Cena = DecimalHelper.ParseString(product.Cena);
                ret.Wirtualny = product.WirtualnyId;
                ret.IdAtrybutu = variantId;
                ret.Ilosc = DecimalHelper.ParseString(product.Ilosc);
                ret.Produkt = IntHelper.ParseString(product.KluczObcy);
                Wyjscie.Produkty.Add(ret);
            }
        }

        /// <summary>
        /// Quick update of a whole package. Items are first linked to shop ids, from CacheObject
        /// and then by API searches, and missing variants are created. A stock request is sent when
        /// TylkoStan or StanSzybka is set. A price request is sent when TylkoStan is off and
        /// CenaSzybka is on. Only items without a Message take part. After each request, warnings
        /// are attached to the items and the results are written to output or evLog. Any exception
        /// is logged with its stack trace and makes the method return false.
        /// </summary>
        public bool Szybka(ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            var readyReturn = true;
            try
            {
                // pobranie informacji dotyczacych produktow (pelne symbole produktu z atrybutem, id w sklpeie dla produktu i atrybutu)
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();

                // Runs first because it may search for and create shop records, and every later
                // step works on the returned list.
                List<SzybkaProductInfo> allProductsInfo = GatherAllProductInfo(xProdukt.Produkty.Cast<ERP.item>());

                

                string source;

                // Called for its side effect of filling lSettings. The returned map and key are
                // not used, because the warehouse key is read from the setting below.
                var sourceTmp = SetStock(out source);

                
                var setting = lSettings.Where(a => a.SklepId == this.Wejscie.IdUstawienia).FirstOrDefault();

                // massive stock update
                if (Wejscie.Opcje.TylkoStan || Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                {
                    var massQuantityUpdate = new UpdateProductsQuantityWarehouse();
                    massQuantityUpdate.inventory_id = (int)Wejscie.MagazynId;
                    massQuantityUpdate.products = new Dictionary<int, Dictionary<string, int>>();
                    bool anyProductToProcess = false;
                    // Items with a Message, such as those not found in the shop, are left out of
                    // the request.
                    foreach (var info in allProductsInfo.Where(a => string.IsNullOrWhiteSpace(a.Message)))
                    {
                        // Quantity is null for items with attributes, and for items of type 4
                        // unless quantity is forced; stock is not sent for them.
                        if (info.Quantity.HasValue)
                        {
                            anyProductToProcess = true;
                            var newStock = new Dictionary<string, int>();
                            newStock.Add(setting.Warehouse, info.Quantity.GetValueOrDefault());
                            // A variant is keyed by its own id and a plain product by its product
                            // id. When two items map to the same id, the first one wins.
                            if (info.BaseLinkerVariantId > 0)
                            {
                                if (!massQuantityUpdate.products.ContainsKey(info.BaseLinkerVariantId))
                                {
                                    massQuantityUpdate.products.Add(info.BaseLinkerVariantId, newStock);
                                }
                            }
                            else
                            {
                                if (!massQuantityUpdate.products.ContainsKey(info.BaseLinkerProductId))
                                {
                                    massQuantityUpdate.products.Add(info.BaseLinkerProductId, newStock);
                                }
                            }
                        }
                    }

                    if (anyProductToProcess)
                    {
                        // One request carries every eligible item of the package.
                        var message = baseLinkerShop.Send<Shops.Definitions.Baselinker.Output.MassUpdateResponse>(new Shops.Baselinker.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "updateInventoryProductsStock",
                                massQuantityUpdate);
                        // Only a null response counts as failure. A response with warnings counts
                        // as done, and its warnings are attached to the items.
                        if (message == null)
                        {
                            readyReturn = false;
                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + message?.error_message,
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.Error
                            });
                        }
                        else
                        {
                            // Wrapped in a list because JoinWarningsToProducts accepts several
                            // responses.
                            var massResponses = new List<Shops.Definitions.Baselinker.Output.MassUpdateResponse>() { message };
                            JoinWarningsToProducts(allProductsInfo, massResponses);
                            AddOutPutsAndWriteErrors(allProductsInfo);
                        }
                    }
                }


                // massive price update
                if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                {

                    // Must run before the level ids are read below, as in Dokladna.
                    ResetPoziomyDlaSklepu();
                    var massPriceUpdate = new UpdateInventoryProductsPrices();
                    massPriceUpdate.inventory_id = (int)Wejscie.MagazynId;
                    massPriceUpdate.products = new Dictionary<int, Dictionary<string, decimal>>();
                    bool anyProductToProcess = false;
                    foreach (var info in allProductsInfo.Where(a => string.IsNullOrWhiteSpace(a.Message)))
                    {
                        // Every item without a Message gets at least its base price under the
                        // default group, so the request is sent whenever such an item exists.
                        anyProductToProcess = true;
                        var newStock = new Dictionary<string, decimal>();

                        // Despite its name, this map holds prices keyed by price group id.
                        newStock.Add(setting.PriceGroup, Wejscie.Opcje.CzyCenaBrutto ? info.NetPrice : info.GrossPrice);
                        // Price group ids are resolved lazily from the first item that has a price
                        // at that level. They are static, so once resolved they are reused by
                        // later items, later batches and other instances for the same shop id.
                        if (HurtPoziom == 0 && info.GrossPriceWholesale > 0)
                        {
                            HurtPoziom = GetPoziom(info.Currency2, "Hurt");
                        }

                        if (Poziom3 == 0 && info.GrossPriceWholesale3 > 0)
                        {
                            Poziom3 = GetPoziom(info.Currency3, "Poziom-3");
                        }
                        if (Poziom4 == 0 && info.GrossPriceWholesale4 > 0)
                        {
                            Poziom4 = GetPoziom(info.Currency4, "Poziom-4");
                        }
                        if (Poziom5 == 0 && info.GrossPriceWholesale5 > 0)
                        {
                            Poziom5 = GetPoziom(info.Currency5, "Poziom-5");
                        }
                        if (Poziom6 == 0 && info.GrossPriceWholesale6 > 0)
                        {
                            Poziom6 = GetPoziom(info.Currency6, "Poziom-6");
                        }
                        if (Poziom7 == 0 && info.GrossPriceWholesale7 > 0)
                        {
                            Poziom7 = GetPoziom(info.Currency7, "Poziom-7");
                        }
                        if (Poziom8 == 0 && info.GrossPriceWholesale8 > 0)
                        {
                            Poziom8 = GetPoziom(info.Currency8, "Poziom-8");
                        }
                        if (Poziom9 == 0 && info.GrossPriceWholesale9 > 0)
                        {
                            Poziom9 = GetPoziom(info.Currency9, "Poziom-9");
                        }

                        // A level is added only for an item with a positive gross price at that
                        // level and a resolved id. A level whose id is already a key is skipped.
                        if (HurtPoziom > 0 && info.GrossPriceWholesale > 0)
                        {
                            if (newStock.Where(a => a.Key == HurtPoziom.ToString()).Count() == 0)
                            {
                                newStock.Add(HurtPoziom.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale : info.GrossPriceWholesale);
                            }
                        }
                        if (Poziom3 > 0 && info.GrossPriceWholesale3 > 0)
                        {
                            if (newStock.Where(a => a.Key == Poziom3.ToString()).Count() == 0)
                            {
                                newStock.Add(Poziom3.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale3 : info.GrossPriceWholesale3);
                            }
                        }
                        if (Poziom4 > 0 && info.GrossPriceWholesale4 > 0)
                        {
                            if (newStock.Where(a => a.Key == Poziom4.ToString()).Count() == 0)
                            {
                                newStock.Add(Poziom4.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale4 : info.GrossPriceWholesale4);
                            }
                        }
                        if (Poziom5 > 0 && info.GrossPriceWholesale5 > 0)
                        {
                            if (newStock.Where(a => a.Key == Poziom5.ToString()).Count() == 0)
                            {
                                newStock.Add(Poziom5.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale5 : info.GrossPriceWholesale5);
                            }
                        }
                        if (Poziom6 > 0 && info.GrossPriceWholesale6 > 0)
                        {
                            if (newStock.Where(a => a.Key == Poziom6.ToString()).Count() == 0)
                            {
                                newStock.Add(Poziom6.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale6 : info.GrossPriceWholesale6);
                            }
                        }
                        if (Poziom7 > 0 && info.GrossPriceWholesale7 > 0)
                        {
                            if (newStock.Where(a => a.Key == Poziom7.ToString()).Count() == 0)
                            {
                                newStock.Add(Poziom7.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale7 : info.GrossPriceWholesale7);
                            }
                        }
                        if (Poziom8 > 0 && info.GrossPriceWholesale8 > 0)
                        {
                            if (newStock.Where(a => a.Key == Poziom8.ToString()).Count() == 0)
                            {
                                newStock.Add(Poziom8.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale8 : info.GrossPriceWholesale8);
                            }
                        }
                        if (Poziom9 > 0 && info.GrossPriceWholesale9 > 0)
                        {
                            if (newStock.Where(a => a.Key == Poziom9.ToString()).Count() == 0)
                            {
                                newStock.Add(Poziom9.ToString(), Wejscie.Opcje.CzyCenaBrutto ? info.NetPriceWholesale9 : info.GrossPriceWholesale9);
                            }
                        }

                        // Keyed the same way as in the stock request, with the first item winning
                        // for a repeated id.
                        if (info.BaseLinkerVariantId > 0)
                        {
                            if (!massPriceUpdate.products.ContainsKey(info.BaseLinkerVariantId))
                            {
                                massPriceUpdate.products.Add(info.BaseLinkerVariantId, newStock);
                            }
                        }
                        else
                        {
                            if (!massPriceUpdate.products.ContainsKey(info.BaseLinkerProductId))
                            {
                                massPriceUpdate.products.Add(info.BaseLinkerProductId, newStock);
                            }
                        }
                    }

                    if (anyProductToProcess)
                    {
                        var message = baseLinkerShop.Send<Shops.Definitions.Baselinker.Output.MassUpdateResponse>(new Shops.Baselinker.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "updateInventoryProductsPrices",
                                massPriceUpdate);
                        if (message == null)
                        {
                            readyReturn = false;
                            this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + message?.error_message,
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.Error
                            });
                        }
                        else
                        {
                            var massResponses = new List<Shops.Definitions.Baselinker.Output.MassUpdateResponse>() { message };
                            JoinWarningsToProducts(allProductsInfo, massResponses);
                            AddOutPutsAndWriteErrors(allProductsInfo);
                        }
                    }
                }
                return readyReturn;
            }
            catch (Exception ex)
            {
                readyReturn = false;
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = " Błąd ww metodzie szybkiej. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Exception
                });

                return false;
            }
        }

        /// <summary>
        /// Turns API warnings into per-item messages. Warnings from all responses are grouped by
        /// key, duplicates are dropped, and each item's group is looked up by its
        /// BaseLinkerProductId. An attribute item keeps only warnings whose text contains its
        /// variant id. A plain item keeps only those not containing "wariant". The kept texts
        /// become the item's Message, one per line. Items that already have a Message are left
        /// unchanged.
        /// </summary>
        void JoinWarningsToProducts(List<SzybkaProductInfo> allProductsInfo, IEnumerable<Shops.Definitions.Baselinker.Output.MassUpdateResponse> responses)
        {
            //zlaczenie dwoch map lub nie operacja joinfirstordefault w masowej mapie dala tylko pierwsze wystapienia a potrzeba wszystkie childy dla produktu
            var allProductsWarnings = responses
                .SelectMany(response => response.warnings,
                    (response, warning) => new { response, warning })
                .GroupBy(a => a.warning.Key)
                .Select(productWarnings => new
                {
                    ProductId = productWarnings.Key,
                    Warnings = productWarnings.Select(w => w.warning.Value).Distinct()
                })
                .ToDictionary(v => v.ProductId, v => v.Warnings);
            foreach (var product in allProductsInfo.Where(prod => string.IsNullOrWhiteSpace(prod.Message)))
            {
                if (allProductsWarnings.TryGetValue(product.BaseLinkerProductId, out var warnings))
                {
                    IEnumerable<string> productWarnings;
                    // The variant test is a substring match on the warning text. For variant 55,
                    // the warnings "...55..." and "...56..." leave only the first.
                    if (product.EmoProductData.CzyJestAtrybut)
                    {
                        productWarnings = warnings.Where(war => war.Contains(product.BaseLinkerVariantId.ToString()));
                    }
                    else
                    {
                        // For a plain product, warnings that mention "wariant" belong to its
                        // variants and are dropped.
                        productWarnings = warnings.Where(war => !war.Contains("wariant"));
                    }

                    // An item with no remaining warnings keeps an empty Message and is later
                    // recorded as exported.
                    if (productWarnings.Count() > 0)
                    {
                        product.Message = string.Join(Environment.NewLine, productWarnings);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the outcome of each item. An empty Message adds an output row. A Message
        /// containing the fixed not-found phrase is logged at Info level, and any other Message at
        /// Error level, both under Symbol2. Every item is visited, so items rejected before the
        /// request are logged here as well.
        /// </summary>
        void AddOutPutsAndWriteErrors(List<SzybkaProductInfo> allProductsInfo)
        {
            foreach (SzybkaProductInfo product in allProductsInfo)
            {
                if (string.IsNullOrWhiteSpace(product.Message))
                {
                    AddProduktOutPut(product.BaseLinkerProductId, product.BaseLinkerVariantId, product.EmoProductData);
                }
                else if (product.Message.Contains("We wskazanym katalogu nie znaleziono produktu o ID"))
                {
                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = "Błąd podczas aktualizacji szybkiej produktu o symbolu " + product.EmoProductData.Symbol2 + Environment.NewLine + product.Message,
                        SKU = product.EmoProductData.Symbol2,
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.Info
                    });
                }
                else
                {
                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = "Błąd podczas aktualizacji szybkiej produktu o symbolu " + product.EmoProductData.Symbol2 + Environment.NewLine + product.Message,
                        SKU = product.EmoProductData.Symbol2,
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
            }
        }

        List<SzybkaProductInfo> GatherAllProductInfo(IEnumerable<ERP.item> products)
        {
            //szybka aktualizacja wymusza obsluge atrybutow niezaleznie od ich obecnosci w paczce aktualizowanej
            bool mustCheckAllVariants = Wejscie.Opcje.SendAtrybuty || (products.Where(a => a.CzyJestAtrybut).Count() > 0);
            // The filter is evaluated per item during iteration, and the loop only writes ids onto
            // items, so each unlinked item is visited once.
            foreach (var item in products.Where(a => IntHelper.ParseString(a.SklepId) == 0 || (a.CzyJestAtrybut && a.AtrybutId == 0)))
            {
                if (item.CzyJestAtrybut)
                {
                    // spr¢bwaµ wymusic szukanie po EAN?
                    DictionaryShop cachedObject = null;
                    if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrEmpty(item.KodKreskowy))
                    {
                        cachedObject = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.AdditionalInformation == item.KodKreskowy).FirstOrDefault();
                    }
                    if (cachedObject == null)
                    {
                        cachedObject = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == item.Symbol3).FirstOrDefault();
                    }
                    if (cachedObject != null)
                    {
                        // An attribute item takes the variant id from the cached Stock entry, and
                        // its parent's product id as SklepId.
                        item.AtrybutId = (int)cachedObject.Id.Value;
                        item.SklepId = cachedObject.ParentId.Value.ToString();
                    }
                }
                else
                {
                    DictionaryShop cachedObject = null;
                    // spr¢bwaµ wymusic szukanie po EAN?
                    if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrEmpty(item.KodKreskowy))
                    {
                        cachedObject = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == item.KodKreskowy).FirstOrDefault();

                    }
                    if (cachedObject == null)
                    {
                        cachedObject = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == item.Symbol2).FirstOrDefault();
                    }
                    if (cachedObject != null)
                    {
                        // A plain item matched to a Product entry gets that product id, and its
                        // AtrybutId is left as it was.
                        item.SklepId = cachedObject.Id.Value.ToString();
                    }

                    // jezeli paczka nie bedzie zawierac atrybutow , a w sklepie produkt posiada wariant (my nic o nim nie wiemy) to nastepuje proba powiazania wariantu sklepowego do produktu 
                    if (cachedObject == null && !mustCheckAllVariants)
                    {
                        DictionaryShop variantObject = null;
                        if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrEmpty(item.KodKreskowy))
                        {
                            variantObject = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.AdditionalInformation == item.KodKreskowy).FirstOrDefault();
                        }
                        if (variantObject == null)
                        {
                            variantObject = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == item.Symbol2).FirstOrDefault();
                        }
                        // A plain item matching a shop variant by barcode or Symbol2 then behaves
                        // like a variant: its stock and price are sent under the variant id.
                        if (variantObject != null)
                        {
                            item.AtrybutId = (int)variantObject.Id.Value;
                            item.SklepId = variantObject.ParentId.Value.ToString();
                        }
                    }
                }

            }

            // Applies the unlinked filter again after the cache pass, so only items the cache
            // could not link cost an API search.
            var unlinkedProductsIds = GetUnlinkedProductsIds(products, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, Wejscie.Opcje.RemoveDuplicteProduct);
            return PrepareAllProductsInfo(products, unlinkedProductsIds, Wejscie.Opcje.BaselinkerForceQty);
        }

        /// <summary>
        /// Builds one SzybkaProductInfo per item, in package order. Items still without a product
        /// id are linked through FindProductIdBySymbol, which may set a Message instead. Attribute
        /// items whose parent is linked but whose variant is not get a variant through AddVariant.
        /// Quantity and VAT are parsed from text with decimal.TryParse and cast to int, and an
        /// unparsable quantity becomes 0.
        /// </summary>
        List<SzybkaProductInfo> PrepareAllProductsInfo(IEnumerable<ERP.item> products, List<ProductIdInfo> unlinkedProductsIds, bool forceQty)
        {
            var sourceMapsList = new List<SzybkaProductInfo>(products.Count());
            foreach (var item in products)
            {
                var newElement = new SzybkaProductInfo();
                newElement.BaseLinkerProductId = IntHelper.ParseString(item.SklepId);
                newElement.BaseLinkerVariantId = (int)item.AtrybutId;
                newElement.EmoProductData = item;
                newElement.Message = string.Empty;
                decimal qty = 0;
                decimal vat = 23;
                decimal.TryParse(item.Ilosc, out qty);
                decimal.TryParse(item.VAT, out vat);

                if (newElement.BaseLinkerProductId == 0)
                {
                    // Attribute items are looked up by SymbolRodzica and plain items by Symbol2,
                    // the same keys GetUnlinkedProductsIds searched with.
                    FindProductIdBySymbol(item.CzyJestAtrybut ? item.SymbolRodzica : item.Symbol2, unlinkedProductsIds, newElement, item.KodKreskowy);
                }
                // jezeli produkt istniej a id nie przypisane to nalezy go utworzyc
                if (item.CzyJestAtrybut && newElement.BaseLinkerProductId != 0 && newElement.BaseLinkerVariantId == 0 && newElement.BaseLinkerVariantId == 0)
                {
                    // The variant name is the first feature name and value, plus the second pair
                    // when both of its parts are present, for example "Color Red, Size M".
                    var cecha = string.Format("{0} {1}", item.CechaNazwa, item.CechaWartosc);
                    if (!string.IsNullOrEmpty(item.CechaNazwa2) && !string.IsNullOrEmpty(item.CechaWartosc2))
                    {
                        cecha += string.Format(", {0} {1}", item.CechaNazwa2, item.CechaWartosc2);
                    }
                    // AddVariant returns an existing variant with the same SKU or EAN when there
                    // is one. A 0 result leaves the item keyed by its parent product id in the
                    // mass requests.
                    newElement.BaseLinkerVariantId = AddVariant(newElement.BaseLinkerProductId, newElement.EmoProductData.Symbol3, newElement.EmoProductData.KodKreskowy, cecha, DecimalHelper.ParseString(item.Cena), IntHelper.ParseString(item.Ilosc));
                }

                // dostepnosc tylko dla produktu bez wariantow
                if (item.Typ == 4 && !forceQty)
                {
                    // A null quantity keeps the item out of the stock request only; its prices are
                    // still sent.
                    newElement.Quantity = null;
                }
                else
                {
                    if (item.CzyProduktMaAtrybuty)
                    {
                        newElement.Quantity = null;
                    }
                    else
                    {
                        // The cast truncates the parsed quantity, so "4.9" becomes 4.
                        newElement.Quantity = (int)qty;
                    }
                }
                newElement.GrossPrice = item.Brutto1;
                newElement.GrossPriceWholesale = item.Brutto2;
                newElement.GrossPriceWholesale3 = item.Brutto3;
                newElement.GrossPriceWholesale4 = item.Brutto4;
                newElement.GrossPriceWholesale5 = item.Brutto5;
                newElement.GrossPriceWholesale6 = item.Brutto6;
                newElement.GrossPriceWholesale7 = item.Brutto7;
                newElement.GrossPriceWholesale8 = item.Brutto8;
                newElement.GrossPriceWholesale9 = item.Brutto9;
                newElement.NetPrice = item.Netto1;
                newElement.NetPriceWholesale = item.Netto2;
                newElement.NetPriceWholesale3 = item.Netto3;
                newElement.NetPriceWholesale4 = item.Netto4;
                newElement.NetPriceWholesale5 = item.Netto5;
                newElement.NetPriceWholesale6 = item.Netto6;
                newElement.NetPriceWholesale7 = item.Netto7;
                newElement.NetPriceWholesale8 = item.Netto8;
                newElement.NetPriceWholesale9 = item.Netto9;
                newElement.Vat = (int)vat;
                newElement.Currency = item.Waluta;
                newElement.Currency2 = item.Waluta2;
                newElement.Currency3 = item.Waluta3;
                newElement.Currency4 = item.Waluta4;
                newElement.Currency5 = item.Waluta5;
                newElement.Currency6 = item.Waluta6;
                newElement.Currency7 = item.Waluta7;
                newElement.Currency8 = item.Waluta8;
                newElement.Currency9 = item.Waluta9;
                sourceMapsList.Add(newElement);
            }

            return sourceMapsList;
        }

        /// <summary>
        /// Returns the id of productId's variant with the given SKU, creating the variant if
        /// needed. The parent's data comes from productsData, or is downloaded once with
        /// getInventoryProductsData. An existing variant matching the SKU, or a non-empty EAN, is
        /// reused without a request. Otherwise addInventoryProduct with parent_id creates the
        /// variant with the name, the base price in the default group and the quantity in the
        /// default warehouse. A failure is logged and 0 is returned.
        /// </summary>
        int AddVariant(int productId, string variantSku, string variantEan, string name, decimal price, int quantity)
        {
            int variantId = 0;
            string source = string.Empty;
            // Makes sure lSettings has this shop's defaults, which supply the price and stock keys
            // below.
            SetStock(out source);
            var setting = lSettings.Where(a => a.SklepId == this.Wejscie.IdUstawienia).FirstOrDefault();

            var textFields = new Dictionary<string, string>();
            textFields.Add("name", name);
            var message = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddProductWarehouse
            {
                parent_id = productId,
                inventory_id = Wejscie.MagazynId.ToString(),
                prices = new Dictionary<string, decimal>(),
                stock = new Dictionary<string, int>(),
                text_fields = textFields,
                sku = variantSku
            };
            message.prices.Add(setting.PriceGroup, price);
            message.stock.Add(setting.Warehouse, quantity);
            if (!string.IsNullOrWhiteSpace(variantEan))
            {
                message.ean = variantEan;
            }

            var company = new Eksport.Shops.Baselinker();

            var currentProductData = productsData.Where(a => a.product_id == productId).FirstOrDefault();
            if (currentProductData == null)
            {

                var products = new int[] { productId };
                var productInfo = company
                       .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse>(new Shops.Baselinker.Input()
                       {
                           Ustawienia = this.Wejscie.IdUstawienia,
                           ApiKey = this.Wejscie.Url,
                           ConnStr = this.Wejscie.ConnStrEmo,
                           TimeOut = Wejscie.CzasPostoju
                       }, "getInventoryProductsData", new Shops.Definitions.Baselinker.Input.GetProductsDataWarehouse { products = products, inventory_id = (int)Wejscie.MagazynId });

                if (productInfo != null && productInfo.products != null && productInfo.products.Count > 0)
                {
                    foreach (var item in productInfo.products)
                    {
                        // product_id is set on each returned item so the productsData lookup by
                        // product_id can find it; the response key is not stored.
                        item.Value.product_id = productId;
                        productsData.Add(item.Value);
                        if (item.Key == productId.ToString())
                        {
                            if (item.Value.variants != null && item.Value.variants.Count > 0)
                            {
                                foreach (var variant in item.Value.variants)
                                {
                                    // A variant matches on an identical SKU, or on equal EANs when
                                    // both are non-empty, and the first match ends the search.
                                    if (variant.Value.sku == variantSku || (!string.IsNullOrEmpty(variant.Value.ean) && !string.IsNullOrEmpty(variantEan) && variant.Value.ean == variantEan))
                                    {
                                        variantId = variant.Key;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (currentProductData.variants != null && currentProductData.variants.Count > 0)
                {
                    foreach (var variant in currentProductData.variants)
                    {
                        if (variant.Value.sku == variantSku || (!string.IsNullOrEmpty(variant.Value.ean) && !string.IsNullOrEmpty(variantEan) && variant.Value.ean == variantEan))
                        {
                            variantId = variant.Key;
                            break;
                        }
                    }
                }
            }
            // Reached with 0 only when no variant matched, so an existing variant is not posted
            // again.
            if (variantId == 0)
            {
                var BaseLinkerResponse = company
                        .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Shops.Baselinker.Input()
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "addInventoryProduct",
                                message);
                if (BaseLinkerResponse != null && BaseLinkerResponse.status.ToLower() == "success")
                {
                    // For a request with parent_id, the id in the response is the new variant's
                    // id.
                    variantId = BaseLinkerResponse.product_id.Value;

                }
                else
                {
                    this.evLog.Add(company.SetError(BaseLinkerResponse?.error_code, BaseLinkerResponse?.error_message, message.sku));

                }
            }


            return variantId;
        }

        /// <summary>
        /// Downloads data for the given product ids and returns it keyed by SKU. A null response is
        /// logged and yields an empty map.
        /// </summary>
        Dictionary<string, Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product> GetProductsData(IEnumerable<int> idsCollection)
        {
            var retVal = new Dictionary<string, Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product>();

            var company = new Eksport.Shops.Baselinker();
            var BaseLinkerResponse = company
                .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse>(new Shops.Baselinker.Input()
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryProductsData",
                        new Shops.Definitions.Baselinker.Input.GetProductsDataWarehouse { products = idsCollection, inventory_id = (int)Wejscie.MagazynId });

            if (BaseLinkerResponse == null)
            {
                this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = "Błąd podczas wyszukiwania produktów. " + BaseLinkerResponse?.error_message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.Error
                });

                return retVal;
            }

            foreach (var item in BaseLinkerResponse.products)
            {
                retVal.Add(item.Value.sku, item.Value);
            }
            return retVal;
        }

        /// <summary>
        /// Runs one SearchProduct call per entry built from the unlinked items, passing the EAN and
        /// duplicate-removal options through. The search key is SymbolRodzica for attribute items
        /// and Symbol2 for plain ones, the same key FindProductIdBySymbol compares against.
        /// </summary>
        List<ProductIdInfo> GetUnlinkedProductsIds(IEnumerable<ERP.item> products, bool findEAN, bool removeDuplicateProduct = false)
        {
            IEnumerable<searchProduct> xproducts = (from prod in products where ((IntHelper.ParseString(prod.SklepId) == 0) || ((prod.CzyJestAtrybut) && (prod.AtrybutId == 0))) select new searchProduct { SKU = ((prod.CzyJestAtrybut) ? (prod.SymbolRodzica) : (prod.Symbol2)), EAN = prod.KodKreskowy }).Distinct();
            List<ProductIdInfo> retValue = new List<ProductIdInfo>();
            foreach (searchProduct product in xproducts)
            {
                retValue.Add(BaseLinker2.SearchProduct(new Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, (int)Wejscie.MagazynId, product.SKU, product.EAN, findEAN, removeDuplicateProduct));
            }
            return retValue;
        }

        /// <summary>
        /// Sets the item's product id from the search results, or leaves it 0 with a Message. With
        /// forced EAN search, a result with that barcode and a positive id wins. Otherwise the
        /// result whose SKU equals the symbol is used. A found result with Id 0 gives its status
        /// text, and no result at all gives a fixed fallback text. A SKU_DUPLICATION result still
        /// carries the first product's id, so the item is linked to that product.
        /// </summary>
        void FindProductIdBySymbol(string symbol, List<ProductIdInfo> unlinkedProductsIds, SzybkaProductInfo szybkaProductInfo,string kodKreskowy)
        {
            // Reset first, so a stale id cannot survive a failed lookup.
            szybkaProductInfo.BaseLinkerProductId = 0;
            var searchedProduct = unlinkedProductsIds.Where(a => a.SKU == symbol).FirstOrDefault();

            // spr¢bwaµ wymusic szukanie po EAN?
            if (Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && !string.IsNullOrWhiteSpace(kodKreskowy))
            {
                var productInfo = unlinkedProductsIds.Where(a => a.EAN == kodKreskowy).FirstOrDefault();
                if (productInfo != null && productInfo.Id > 0)
                {
                    szybkaProductInfo.BaseLinkerProductId = productInfo.Id;
                }
            }

            if (szybkaProductInfo.BaseLinkerProductId == 0)
            {
                if (searchedProduct != null && searchedProduct.Id > 0)
                {
                    szybkaProductInfo.BaseLinkerProductId = searchedProduct.Id;
                }
                else if (searchedProduct != null)
                {
                    szybkaProductInfo.Message = GetSearchError(searchedProduct.Status);
                }
                else
                {
                    szybkaProductInfo.Message = "Brak obsługi komunikatu";
                }
            }



        }

        #region PobierzProdukty

        #region Atrybut

        /// <summary>
        /// Adds or updates one variant from Wejscie.Produkt and returns whether it was saved. The
        /// parent id comes from SklepId, or from a SKU search by symbolRodzica; without it, the
        /// status is logged and false is returned. When the variant id is unknown, the parent's
        /// data is downloaded and FindVariant looks for the variant by p_PNcecha and then by the
        /// joined feature values. The variant is then sent with addInventoryProduct under
        /// parent_id, with stock and base price in the shop's default warehouse and price group.
        /// </summary>
        public bool SetAtrybut()
        {
            var writeDB = true;
            var SklepId = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
            var AtrybutId = (int)Wejscie.Produkt.Wlasciwosci.p_AtrybutId;

            #region GetSklepId
            if (SklepId == 0)
            {
                var search = SearchProduct(new Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, (int)Wejscie.MagazynId, Wejscie.Produkt.Wlasciwosci.symbolRodzica, string.Empty, false, false);
                // The log uses the enum name of the status, not GetSearchError's text.
                if (search.Id == 0)
                {
                    this.evLog.Add(new EventLogHelper
                    {
                        ErrMsg = search.Status.ToString(),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                    writeDB = false;
                }
                SklepId = search.Id;
            }
            #endregion
            if (SklepId != 0)
            {
                var feature = GatherFeatureValues(Wejscie.Produkt.Atrybut);
                // Non-blank feature values joined by single spaces, so "Red" and "XL" give "Red
                // XL". This string is both the variant's name and FindVariant's fallback key.
                var stringFeature = String.Join(" ", feature);
                #region Feature
                if (AtrybutId == 0)
                {
                    var varProduct = GetProductsData(new int[] { SklepId });
                    // The product data is indexed by the parent's p_PN. When that key is missing,
                    // the single product returned for SklepId is used, and with none the export stops.
                    Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product parentProduct;
                    if (!varProduct.TryGetValue(Wejscie.Produkt.Wlasciwosci.p_PN, out parentProduct))
                    {
                        parentProduct = varProduct.Count == 1 ? varProduct.Values.First() : null;
                    }
                    if (parentProduct == null)
                    {
                        this.evLog.Add(new EventLogHelper
                        {
                            ErrMsg = GetSearchError(SearchStatus.SEARCH_ERROR),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                        return false;
                    }
                    // FindVariant returns -1 for an ambiguous match. Only a value above 0 sets
                    // product_id below, so both 0 and -1 lead to a request without a variant id.
                    AtrybutId = FindVariant(parentProduct, Wejscie.Produkt.Wlasciwosci.p_PNcecha, stringFeature);

                }
                var description = new Dictionary<string, string>();
                description.Add("name", stringFeature);

                string source;
                SetStock(out source);
                var setting = lSettings.Where(a => a.SklepId == this.Wejscie.IdUstawienia).FirstOrDefault();
            
                var prod = new Shops.Definitions.Baselinker.Input.AddProductWarehouse();
                if (AtrybutId > 0)
                {
                    prod.product_id = AtrybutId;
                }
                prod.inventory_id = Wejscie.MagazynId.ToString();
                prod.parent_id = SklepId;
                prod.text_fields = description;
                prod.category_id = IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId);
                prod.stock = new Dictionary<string, int>();
                // setting comes from the SetStock call just above, and the quantity is truncated
                // to int.
                prod.stock.Add(setting.Warehouse, (int)(Wejscie.Produkt.Stan.Ilosc));
                prod.prices = new Dictionary<string, decimal>();
                prod.prices.Add(setting.PriceGroup, Wejscie.Produkt.Cena.Brutto.p_Cena);
                prod.sku = Wejscie.Produkt.Wlasciwosci.p_PNcecha;


                if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                {
                    prod.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                }

                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();
                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "addInventoryProduct",
                    prod);
                if (BaseLinkerResponse != null && BaseLinkerResponse.status.ToLower() == "success")
                {
                    // The output row uses the parent id as the product and the returned id as the
                    // variant, under the variant's own symbol.
                    AddProduktOutPut(SklepId, BaseLinkerResponse.product_id.Value, Wejscie, Wejscie.Produkt.Wlasciwosci.p_PNcecha);
                    writeDB = true;
                   
                }
                else
                {
                    this.evLog.Add(baseLinkerShop.SetError(BaseLinkerResponse?.error_code, BaseLinkerResponse?.error_message,prod.sku));
                    writeDB = false;
                }

                #endregion
            }
            return writeDB;
        }

        /// <summary>
        /// Returns the id of the parent's variant with the given SKU, otherwise the one whose name
        /// equals features, otherwise 0. A -1 from the SKU step also skips the name step. For
        /// example, two variants with SKU "A-1" give -1 even when a name would match.
        /// </summary>
        private int FindVariant(Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product product, string variantSku, string features)
        {
            int productId = 0;
            try
            {
                if (product.variants != null)
                {
                    // DefaultIfEmpty(0) turns no match into 0, so SingleOrDefault throws
                    // InvalidOperationException only for two or more matches; that exception is
                    // logged and becomes -1.
                    productId = product.variants.Where(x => x.Value.sku == variantSku).Select(x => x.Key).DefaultIfEmpty(0).SingleOrDefault();
                }
            }
            catch (InvalidOperationException e)
            {
                productId = -1;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Produkt o id {0} posiada więcej niż jeden wariant o symbolu {1}", product.product_id, variantSku),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    SKU = variantSku,
                    Type = bralaVik.Helpers.New.EventType.Exception
                });
            }

            if (productId == 0 && product.variants != null)
            {
                try
                {
                    productId = product.variants.Where(x => x.Value.name == features).Select(x => x.Key).DefaultIfEmpty(0).SingleOrDefault();
                }
                catch (InvalidOperationException e)
                {
                    productId = -1;
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Produkt o id {0} posiada więcej niż jeden wariant o cechach {1}", product.product_id, features),
                        ShopId = this.Wejscie.IdUstawienia,
                        StackTrace = e.StackTrace,
                        SKU = variantSku,
                        Type = bralaVik.Helpers.New.EventType.Exception
                    });
                }
            }
            return productId;
        }

        /// <summary>
        /// Collects the non-blank attribute values Wartosc to Wartosc5 in that order, so "Red", "
        /// ", "XL" give ["Red", "XL"].
        /// </summary>
        private List<string> GatherFeatureValues(Atrybut attributeData)
        {
            List<string> features = new List<string>();
            AddFeatureValue(attributeData.Wartosc, features);
            AddFeatureValue(attributeData.Wartosc2, features);
            AddFeatureValue(attributeData.Wartosc3, features);
            AddFeatureValue(attributeData.Wartosc4, features);
            AddFeatureValue(attributeData.Wartosc5, features);
            return features;
        }

        private void AddFeatureValue(string featureValue, List<string> featureValueCollection)
        {
            if (!string.IsNullOrWhiteSpace(featureValue))
            {
                featureValueCollection.Add(featureValue);
            }
        }

        #endregion

        #region Hide

        /// <summary>
        /// Sets stock to 0 in the shop's default warehouse for each product id that
        /// DanezBazy.GetDane returns for this shop and package with a positive psk_IdSklepu. The
        /// ids are deduplicated in one map and sent with updateInventoryProductsStock in the groups
        /// produced by ChunkBy(200). A null response for a group is logged and makes the result
        /// false, but the remaining groups are still sent.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();
            string source;
            SetStock(out source);
            var setting = lSettings.Where(a => a.SklepId == this.Wejscie.IdUstawienia).FirstOrDefault();
            bool ret = true;
            var products = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse();
            products.inventory_id = (int)Wejscie.MagazynId;
            products.products = new Dictionary<int, Dictionary<string, int>>();
            var hidee = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.UpdateProductsQuantityWarehouse();
            hidee.inventory_id = (int)Wejscie.MagazynId;
            hidee.products = new Dictionary<int, Dictionary<string, int>>();
            // The product list comes from the local database for this shop and package, not from
            // the shop.
            var produkty = DanezBazy.GetDane(this.Wejscie.IdUstawienia, this.Wejscie.Opcje.PaczkaSK, this.Wejscie.ConnStrEmo, this.evLog);
            var nv = new Dictionary<string, int>();
            // One shared map serves as the stock value for every product id, and it is not
            // modified after this line.
            nv.Add(setting.Warehouse, 0);
            foreach (var item in produkty.Where(a => a.psk_IdSklepu > 0))
            {
                if (!products.products.ContainsKey((int)item.psk_IdSklepu))
                {
                    products.products.Add((int)item.psk_IdSklepu, nv);
                }
            }
            var dataSource = products.products.Select(x => x.Key).Distinct().ToList().ChunkBy(200);
            foreach (var item in dataSource)
            {
                // A new map for each group, so each request carries only that group's ids.
                hidee.products = new Dictionary<int, Dictionary<string, int>>();
                foreach (var data in item)
                {
                    hidee.products.Add(data, nv);

                }
                var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.MassUpdateResponse>(new Shops.Baselinker.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "updateInventoryProductsStock",
                        hidee);
                if (BaseLinkerResponse == null)
                {
                    ret = false;
                    this.evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + BaseLinkerResponse?.error_message,
                        ShopId = this.Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
            }
            return ret;
        }

        #endregion

        /// <summary>
        /// Returns the shop lookup list, downloading products only when the current cache has no
        /// Product entries. Existing entries are copied into a thread-safe collection. Products are
        /// then processed in parallel, each getting a Product entry and its variants getting Stock
        /// entries with ParentId and ParentSKU. The result replaces CacheObject. With
        /// withOutProducts set, a copy of the current cache is returned without a download.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            var lCache = new BlockingCollection<DictionaryShop>();
            if (CacheObject == null)
            {
                CacheObject = new List<DictionaryShop>();
            }

            // recreate list to check , and pass same object as ref to new thread
            if (CacheObject != null)
            {
                lCache = new BlockingCollection<DictionaryShop>(new ConcurrentQueue<DictionaryShop>(CacheObject));
            }

            if (!withOutProducts)
            {
                // populate products
                if (lCache.Where(a => a.Typ == TypDictionary.Product).Count() == 0) // new object
                {
                    // DownloadBaseLinkerProducts runs to completion first; only the conversion
                    // into cache entries runs in parallel.
                    var products = new BlockingCollection<Product>(new ConcurrentQueue<Product>(DownloadBaseLinkerProducts()));
                    Parallel.ForEach(products, p =>
                    {
                        // product
                        var cachedObject = lCache.Where(a => a.Id == p.product_id && a.Typ == TypDictionary.Product).FirstOrDefault();
                        if (cachedObject == null)
                        {
                            lCache.Add(new DictionaryShop
                            {
                                Id = p.product_id,
                                Name = p.name,
                                Typ = TypDictionary.Product,
                                SKU = p.sku,
                                AdditionalInformation = p.ean
                            });
                        }
                        else
                        {
                            cachedObject.Name = p.name;
                            cachedObject.SKU = p.sku;
                            cachedObject.AdditionalInformation = p.ean;
                            cachedObject.IsUpdated = true;
                            cachedObject.Updated = DateTime.Now;
                        }

                        // variants
                        if (p.variants != null)
                        {
                            foreach (var v in p.variants)
                            {
                                var cachedVariant = lCache.Where(a => a.Id == v.variant_id && a.Typ == TypDictionary.Variant).FirstOrDefault();

                                if (cachedVariant == null)
                                {
                                    lCache.Add(new DictionaryShop
                                    {
                                        Id = v.variant_id,
                                        Name = v.name,
                                        Typ = TypDictionary.Stock,
                                        SKU = v.sku,
                                        AdditionalInformation = v.ean,
                                        ParentId = p.product_id,
                                        ParentSKU = p.sku
                                    });
                                }
                                else
                                {
                                    cachedVariant.Name = p.name;
                                    cachedVariant.SKU = p.sku;
                                    cachedVariant.AdditionalInformation = p.ean;
                                    cachedVariant.IsUpdated = true;
                                    cachedVariant.Updated = DateTime.Now;
                                }

                            }
                        }


                    });
                }

            }
            // CacheObject and the returned list are two separate lists holding the same entries.
            CacheObject = lCache.ToList();
            return lCache.ToList();
        }

        /// <summary>
        /// Converts the downloaded products into the DataSet shape from ProduktyPomoc.GetDS. Table
        /// 0 gets one row per product, table 1 one row per variant, table 6 one row per bundle
        /// component and table 5 one row per image. Prices, stock and location come from the
        /// default price group and warehouse chosen in DownloadBaseLinkerProducts.
        /// </summary>
        public System.Data.DataSet PobierzProdukty()
        {
            DataSet dsShops = ProduktyPomoc.GetDS();
            var products = DownloadBaseLinkerProducts();

            foreach (Product item in products)
            {
                System.Data.DataRow row2 = dsShops.Tables[0].NewRow();
                // Fixed values: each imported row is marked for export with unit "szt.", an empty
                // supplier symbol and a promo price of 0.
                row2["Eksport"] = true;
                row2["JM"] = "szt.";
                row2["IsBundle"] = item.is_bundle ? true : false;
                row2["Id"] = item.product_id;
                row2["Symbol_dostawca"] = string.Empty;
                // With SymbolToId, the shop id becomes the symbol. Otherwise the SKU is used, or
                // the EAN when the SKU is empty and an EAN exists. The image rows below use the
                // same rule, so both tables agree on the symbol.
                if (this.Wejscie.Opcje.SymbolToId)
                {
                    row2["Symbol"] = item.product_id.ToString();
                }
                else
                {
                    row2["Symbol"] = (!string.IsNullOrEmpty(item.ean) && string.IsNullOrEmpty(item.sku)) ? item.ean : item.sku;
                }
                // The description is joined with the two extra description fields by "<br />"
                // separators, and below each "[o_param|name]" placeholder is replaced by its
                // feature value.
                var opis = item.description + "<br />" + item.description_extra1 + "<br />" + item.description_extra2;
                row2["EAN"] = item.ean;
                row2["Nazwa"] = NowyOpis.RemoveHTML(item.name);
                row2["Producent"] = item.man_name;
                row2["Stawka VAT [%]"] = item.tax_rate;
                row2["Cena netto"] = item.price_netto;
                if (item.features != null && item.features.Length > 0)
                {
                    foreach (var f in item.features)
                    {
                        // Each feature is a pair: f[0] is the placeholder name and f[1] the
                        // replacement text.
                        opis = opis.Replace(string.Format("[o_param|{0}]", f[0]), f[1]);
                    }
                }
                row2["Lokalizacja"] = item.location;
                row2["Opis"] = opis;
                row2["Cena hurt"] = item.price_wholesale_netto;
                row2["Cena promo"] = 0;
                row2["Cena zakup"] = item.average_cost;
                row2["Ilość"] = item.quantity;
                row2["Waga"] = item.weight;
                row2["Kategoria"] = item.category_id;
                dsShops.Tables[0].Rows.Add(row2);

                if (item.variants != null)
                {
                    foreach (var v in item.variants)
                    {
                        var row3 = dsShops.Tables[1].NewRow();
                        row3["Produkt"] = item.product_id;
                        row3["Cecha"] = "Wariant";
                        row3["Wartosc"] = v.name;
                        row3["Symbol"] = v.sku;
                        row3["EAN"] = v.ean;
                        row3["Ilość"] = v.quantity;
                        row3["Cena"] = v.price;
                        row3["Id"] = v.variant_id;
                        dsShops.Tables[1].Rows.Add(row3);
                    }
                }
                if (item.bundle_products != null && item.bundle_products.Count > 0)
                {
                    foreach (var bundle in item.bundle_products)
                    {
                        var drp = dsShops.Tables[6].NewRow();
                        drp["product_id"] = item.product_id;
                        drp["component_id"] = bundle.product_id;
                        drp["qty"] = bundle.qty;
                        drp["product_sku"] = item.sku;
                        // The component's SKU is looked up among the products of this same
                        // download, so it stays unset when the component is not part of it.
                        var prod = products.Where(a => a.product_id == bundle.product_id).FirstOrDefault();
                        if (prod != null)
                        {
                            drp["component_sku"] = prod.sku;
                        }
                        dsShops.Tables[6].Rows.Add(drp);
                    }

                }
                // Marks only the first image of each product as default ("1"); the rest get "0".
                bool td = true;
                if (item.images != null)
                {
                    foreach (var i in item.images)
                    {

                        var row4 = dsShops.Tables[5].NewRow();
                        var sym = string.Empty;
                        if (this.Wejscie.Opcje.SymbolToId)
                        {
                            sym = item.product_id.ToString();
                        }
                        else
                        {
                            sym = (!string.IsNullOrEmpty(item.ean) && string.IsNullOrEmpty(item.sku)) ? item.ean : item.sku;
                        }
                        row4["symbol"] = sym;
                        row4["Sciezka"] = i;
                        row4["Domyslne"] = td ? "1" : "0";
                        row4["IsAttribute"] = 0;
                        td = false;
                        dsShops.Tables[5].Rows.Add(row4);
                    }
                }

            }
            return dsShops;
        }

        /// <summary>
        /// Downloads full product data for the ids listed by GetProductsList, calling
        /// getInventoryProductsData for each group produced by ChunkBy(50). Stock, location and
        /// price are read for the default warehouse and price group from lSettings, and variants
        /// are read the same way. The gross price is turned into a net price with the product's tax
        /// rate. A failing product is logged and skipped; a failing group is logged and the next
        /// group still runs.
        /// </summary>
        private IEnumerable<Product> DownloadBaseLinkerProducts()
        {
            IEnumerable<Product> aa;
            List<Product> productsList = new List<Product>();
            List<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow> list = GetProductsList();
            string source;
            // Fills lSettings, whose warehouse key and price group id select the values read from
            // each product.
            SetStock(out source);
            var setting = lSettings.Where(a => a.SklepId == this.Wejscie.IdUstawienia).FirstOrDefault();
            if (list.Count() > 0)
            {
                // Duplicate ids are removed from the list before it is split into groups.
                var result = list.Select(x => x.product_id).Distinct().ToList().ChunkBy(50);
                var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();

                foreach (var item in result)
                {
                    try
                    {
                        var dataSource = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetProductsDataWarehouse();
                        dataSource.inventory_id = (int)Wejscie.MagazynId;
                        dataSource.products = item;
                        dataSource.include_erp_units = true;
                        var BaseLinkerResponse = baseLinkerShop.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse>(new Shops.Baselinker.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "getInventoryProductsData",
                            dataSource);
                        if (BaseLinkerResponse == null)
                        {
                            this.evLog.Add(new EventLogHelper
                            {
                                SKU = string.Empty,
                                ErrMsg = "Błąd podczas pobierania szczegółów produktów. " + BaseLinkerResponse?.error_message,
                                ShopId = this.Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                        else
                        {
                            foreach (var itemw in BaseLinkerResponse.products)
                            {
                                try
                                {
                                    int qty = 0;
                                    decimal pg = default(decimal);
                                    string location = string.Empty;

                                    if (itemw.Value.stock != null)
                                    {
                                        // TryGetValue writes the default on a miss, so a product
                                        // with no stock in this warehouse gets 0.
                                        itemw.Value.stock.TryGetValue(setting.Warehouse, out qty);
                                    }
                                    if (itemw.Value.locations != null)
                                    {
                                        // A missing location key leaves location null, not the
                                        // empty string set above.
                                        itemw.Value.locations.TryGetValue(setting.Warehouse, out location);
                                    }
                                    if (itemw.Value.prices != null)
                                    {
                                        itemw.Value.prices.TryGetValue(setting.PriceGroup, out pg);
                                    }
                                    int product_id = 0;
                                    int category_id = 0;
                                    // A non-numeric key or category id leaves 0.
                                    Int32.TryParse(itemw.Key, out product_id);
                                    Int32.TryParse(itemw.Value.category_id, out category_id);

                                    var tmpProduct = new ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData.Product();
                                    tmpProduct.product_id = product_id;
                                    tmpProduct.is_bundle = itemw.Value.is_bundle;
                                    if (itemw.Value.bundle_products != null)
                                    {
                                        foreach (var bundle in itemw.Value.bundle_products)
                                        {
                                            // Each bundle component keeps its product id and
                                            // quantity from the response map.
                                            tmpProduct.bundle_products.Add(new ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsData.Bundle { product_id = bundle.Key, qty = bundle.Value });
                                        }
                                    }
                                    tmpProduct.category_id = category_id;
                                    if (itemw.Value.variants != null)
                                    {
                                        tmpProduct.variants = new List<Product.Variant>();
                                        foreach (var variant in itemw.Value.variants)
                                        {
                                            decimal price = default(decimal);

                                            int varqty = 0;
                                            if (variant.Value.prices != null)
                                            {
                                                variant.Value.prices.TryGetValue(setting.PriceGroup, out price);
                                            }
                                            if (variant.Value.stock != null)
                                            {
                                                variant.Value.stock.TryGetValue(setting.Warehouse, out varqty);
                                            }
                                            // Variant price and quantity come from the same
                                            // default group and warehouse as the product's, and a
                                            // missing key gives 0.
                                            var varItem = new Product.Variant { ean = variant.Value.ean, name = variant.Value.name, price = price, quantity = varqty, sku = variant.Value.sku, variant_id = variant.Key };
                                            tmpProduct.variants.Add(varItem);
                                        }
                                    }
                                    var description = string.Empty;
                                    var name = string.Empty;
                                    #region Pobieranie opisów
                                    if (itemw.Value.text_fields != null)
                                    {
                                        foreach (KeyValuePair<string, object> t in itemw.Value.text_fields)
                                        {
                                            // Only name and description are read from text_fields;
                                            // any other key is ignored.
                                            switch (t.Key)
                                            {
                                                case "name":
                                                    name = t.Value.ToString();
                                                    break;

                                                case "description":
                                                    description = t.Value.ToString();
                                                    break;


                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    tmpProduct.description = description;

                                    #endregion
                                    tmpProduct.name = name;
                                    tmpProduct.quantity = qty;
                                    tmpProduct.sku = itemw.Value.sku;
                                    tmpProduct.ean = itemw.Value.ean;
                                    tmpProduct.images = itemw.Value.images;
                                    tmpProduct.tax_rate = itemw.Value.tax_rate;
                                    // Only positive manufacturer ids are looked up, through the
                                    // static manufacturer cache.
                                    if (itemw.Value.manufacturer_id > 0)
                                    {
                                        tmpProduct.man_name = GetManufacturerName(itemw.Value.manufacturer_id);
                                    }
                                    else
                                    {
                                        tmpProduct.man_name = string.Empty;
                                    }
                                    // Net price = gross / (1 + tax_rate / 100), rounded to two
                                    // decimals with Math.Round's default midpoint-to-even rule.
                                    tmpProduct.price_netto = Math.Round((pg / (1 + itemw.Value.tax_rate / 100)), 2);
                                    // The wholesale net price is not read from the shop here and
                                    // is always zero.
                                    tmpProduct.price_wholesale_netto = decimal.Zero;
                                    tmpProduct.average_cost = itemw.Value.average_cost;
                                    tmpProduct.location = location;
                                    tmpProduct.variants = tmpProduct.variants;
                                    productsList.Add(tmpProduct);
                                }
                                catch (Exception ee)
                                {
                                    this.evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = string.Format("Błąd przy pobieraniu produktu: {1} [{2}]. Opis: ", ee.Message, itemw.Key, itemw.Value.sku),
                                        ShopId = this.Wejscie.IdUstawienia,
                                        StackTrace = ee.StackTrace,
                                        Type = EventType.Exception
                                    });
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        this.evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd przy pobieraniu paczki. Opis :" + ex.Message,
                            ShopId = this.Wejscie.IdUstawienia,
                            StackTrace = ex.StackTrace,
                            Type = EventType.Exception
                        });
                    }
                }
                aa = productsList;
            }
            else
            {
                aa = new List<Product>();
            }
            return aa;
        }

        /// <summary>
        /// Lists product ids, names, SKUs and EANs in the inventory. When ProductIDs is given, one
        /// filtered request is made per id. Otherwise pages are read from 1 until a page returns
        /// fewer than 1000 rows. For example, 2300 products take pages 1, 2 and 3, while exactly
        /// 2000 take a third page that returns 0. A null response is logged and, in paging mode,
        /// ends the loop.
        /// </summary>
        private List<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow> GetProductsList()
        {
            List<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow> retVal;
            int pageCount = 1;

            int responseListCount = 0;
            retVal = new List<ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow>();
            var baseLinkerShop = new ixraLio.Eksport.Shops.Baselinker();


            if (Wejscie.Opcje.ProductIDs.Count > 0)
            {
                foreach (var item in Wejscie.Opcje.ProductIDs)
                {

                    var productListWarehouse = new GetProductsListWarehouse();

                    productListWarehouse.inventory_id = (int)Wejscie.MagazynId;
                    productListWarehouse.filter_id = item.ToString();

                    // Each filtered request asks for page 1 only.
                    productListWarehouse.page = pageCount;

                    var Response = baseLinkerShop
                        .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsListWarehouse>(new Shops.Baselinker.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "getInventoryProductsList",
                          productListWarehouse);

                    if (Response == null)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas pobierania listy produktów. " + Response?.error_message,
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                    }
                    else
                    {


                        responseListCount = Response.products.Count;
                        retVal.AddRange(
                            Response.products.Select(
                                a => new ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow { product_id = a.Key, ean = a.Value.ean, name = a.Value.name, price_brutto = decimal.Zero, quantity = 0, sku = a.Value.sku }
                                ));

                    }
                }

            }
            else
            {
                do
                {
                    // Reset on each pass, so a null response leaves 0 and stops the loop instead
                    // of repeating the last count.
                    responseListCount = 0;
                    var productListWarehouse = new GetProductsListWarehouse();

                    productListWarehouse.inventory_id = (int)Wejscie.MagazynId;

                    productListWarehouse.page = pageCount;

                    var Response = baseLinkerShop
                        .Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetProductsListWarehouse>(new Shops.Baselinker.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "getInventoryProductsList",
                          productListWarehouse);

                    if (Response == null)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas pobierania listy produktów. " + Response?.error_message,
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                    }
                    else
                    {


                        responseListCount = Response.products.Count;
                        retVal.AddRange(
                            Response.products.Select(
                                a => new ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetProductsList.DataRow { product_id = a.Key, ean = a.Value.ean, name = a.Value.name, price_brutto = decimal.Zero, quantity = 0, sku = a.Value.sku }
                                ));

                    }
                    pageCount++;
                } while (responseListCount == 1000);
            }

            return retVal;
        }

        /// <summary>
        /// Returns the CacheObject list itself, not a copy.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return this.CacheObject;
        }

        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            this.evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }
        #endregion
    }
}
