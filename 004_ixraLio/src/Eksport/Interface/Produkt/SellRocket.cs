/*
 * Exports ERP product data to the BaseLinker inventory API through Shops.SellRocket.Send, and
 * reads the inventory back into a DataSet. Every remote call is built from the same Wejscie values
 * (shop id, key, URL, connection string, timeout) and names an API method such as
 * addInventoryProduct or getInventoryProductsList. Full exports of a product or a variant, bulk
 * stock and price updates for a package, zeroing of recorded stocks, and the download all go
 * through this same call pattern. Static lists cache manufacturers, price groups, per-shop default
 * warehouse and price group, and price-level group ids, and SetStock must run before anything
 * reads the cached defaults. Results go into Wyjscie.Produkty and problems into evLog as events.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using lormeVan;
using ixraLio.DataNew;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using ixraLio.ERP;
using ixraLio.ExtensionMethods;
using BaselinkerInput = ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using BaselinkerOutput = ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using BaseLinkerResponses = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get;
namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt for one shop connection described by Wejscie. Instance state is the
    /// input, output, event log and parent-product cache, while lookups shared across instances
    /// live in the static fields at the end.
    /// </summary>
    class SellRocket : IProdukt
    {
        /// <summary>
        /// Returned unchanged by UpdateCache; this class only initialises it to an empty list.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Collects errors and notices for the caller; API failures are appended here as events
        /// instead of being thrown.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Returns the id of the shop price group for one extra price level, creating the group
        /// when none has the expected name. The name is getNamePrice(poziom), so "Hurt" and
        /// "Poziom-3" map to different groups. An existing group is accepted only when its currency
        /// matches waluta ignoring case. A mismatch, a null price_groups list or a failed add all
        /// give 0, which callers treat as "level not available" and skip that price.
        /// </summary>
        private int GetPoziom(string waluta, string poziom)
        {
            // An empty or null currency falls back to PLN, both for matching an existing group and
            // for creating a new one.
            if (string.IsNullOrEmpty(waluta))
            {
                waluta = "PLN";
            }

            int priceGroupId = 0;
            Shops.SellRocket service = new Shops.SellRocket();

            // The group list is fetched on every call; callers avoid repeat calls by caching the
            // returned id in the static level fields.
            var prices = service.Send<GetInventoryPriceGroups>(new Shops.SellRocket.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju,
            }, "getInventoryPriceGroups", null);

            if (prices.price_groups != null)
            {
                // Names are compared exactly and case-sensitively, and the first match wins if
                // several groups share the name.
                var GetPriceGroups = prices.price_groups.Where((a) => a.name == getNamePrice(poziom)).FirstOrDefault();
                if (GetPriceGroups == null)
                {
                    // The new group uses the prefixed name as both its name and its description.
                    BaselinkerInput.AddInventoryPriceGroup addPriceGroups = new BaselinkerInput.AddInventoryPriceGroup();
                    addPriceGroups.currency = waluta;
                    addPriceGroups.description = getNamePrice(poziom);
                    addPriceGroups.name = getNamePrice(poziom);
                    var PriceGroup = service.Send<BaselinkerOutput.AddInventoryPriceGroup>(new Shops.SellRocket.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju,

                    }, "addInventoryPriceGroup", addPriceGroups);
                    // Only a positive id is kept; otherwise priceGroupId stays 0.
                    if (PriceGroup.price_group_id > 0)
                    {
                        priceGroupId = PriceGroup.price_group_id;
                    }
                }
                else if (GetPriceGroups.currency.ToLower() == waluta.ToLower())
                {
                    // Reached only when the currencies match. A group with the right name but
                    // another currency yields 0, and no new group is created for it.
                    priceGroupId = GetPriceGroups.price_group_id;
                }
            }
            return priceGroupId;
        }

        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }
        /// <summary>
        /// Settings and product data read by every method; its shop id, login, URL, connection
        /// string and timeout are copied into each Shops.SellRocket.Input.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Wyjscie.Produkty receives one ProduktOutPut row per product or variant that was sent
        /// successfully.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Per-instance cache of getInventoryProductsData results. Only AddVariant fills and reads
        /// it, so a parent product is fetched once even when several of its variants are added.
        /// </summary>
        List<BaselinkerOutput.GetProductsDataWarehouse.Product> productsData = new List<BaselinkerOutput.GetProductsDataWarehouse.Product>();

        /// <summary>
        /// Creates empty input, output, log and cache objects so these properties are non-null
        /// before the caller fills Wejscie.
        /// </summary>
        public SellRocket()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }

        /// <summary>
        /// Always returns an empty list; no other-SKU status is collected for this shop.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Status.ShopStatus> OtherSKU()
        {
            return new List<ixraLio.Eksport.Interface.Status.ShopStatus>();
        }

        /// <summary>
        /// Builds the price-group name from a fixed prefix and the level label. GetPoziom uses the
        /// same string both to find and to create a group, so both uses stay consistent through
        /// this one method.
        /// </summary>
        private string getNamePrice(string priceGroup)
        {
            return string.Format("e-mo.pl-{0}", priceGroup);
        }

        /// <summary>
        /// Maps a SearchStatus to the Polish message written to evLog and to
        /// SzybkaProductInfo.Message. OK gives "OK.". Any value outside the four named members,
        /// such as default(SearchStatus) which is 0, falls to the last branch.
        /// </summary>
        [System.Reflection.Obfuscation]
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
        /// Looks a product up in inventory Magazyn, first by EAN when serachByEAN is set and EAN is
        /// not blank, then by SKU. The result starts as SKU_DOES_NOT_EXISTS with Id 0 and the
        /// requested SKU. With removeDuplicate, every SKU match after the first one enumerated is
        /// deleted in the shop, yet the returned status still reports SKU_DUPLICATION. Static, so
        /// it uses only the passed input and creates its own service instance.
        /// </summary>
        public static ProductIdInfo SearchProduct(Shops.SellRocket.Input input, int Magazyn, string SKU, string EAN,
            bool serachByEAN, bool removeDuplicate)
        {
            ProductIdInfo result = new ProductIdInfo { Id = 0, ProductName = string.Empty, SearchErrorDetails = string.Empty, SKU = SKU, Status = SearchStatus.SKU_DOES_NOT_EXISTS };
            Shops.SellRocket service = new Shops.SellRocket();

            BaselinkerOutput.GetProductsListWarehouse lastResponse;
            BaselinkerInput.GetProductsListWarehouse productsListInput;

            // The EAN search is a shortcut: if it finds nothing or fails, execution falls through
            // to the SKU search.
            if (serachByEAN && string.IsNullOrWhiteSpace(EAN) == false)
            {
                productsListInput = new BaselinkerInput.GetProductsListWarehouse
                {
                    filter_ean = EAN,
                    inventory_id = Magazyn,
                    page = 0,
                };

                lastResponse = service.Send<BaselinkerOutput.GetProductsListWarehouse>(input, "getInventoryProductsList", productsListInput);

                // The first enumerated EAN hit is returned at once. Status is not changed here, so
                // it stays SKU_DOES_NOT_EXISTS while Id is positive, and callers must test Id to
                // know whether a product was found. SKU becomes the shop's sku of that hit.
                if (lastResponse != null && lastResponse.status.ToLower() == "success" && lastResponse.products.Count > 0)
                {
                    foreach (var key in lastResponse.products)
                    {
                        result.Id = key.Key;
                        result.ProductName = key.Value.name;
                        result.SKU = key.Value.sku;
                        return result;
                    }
                }
            }

            // Only page 0 is requested, so matches are taken from that single response.
            productsListInput = new BaselinkerInput.GetProductsListWarehouse
            {
                filter_sku = SKU,
                inventory_id = Magazyn,
                page = 0,
            };

            lastResponse = service.Send<BaselinkerOutput.GetProductsListWarehouse>(input, "getInventoryProductsList", productsListInput);
            if (lastResponse != null && lastResponse.status.ToLower() == "success")
            {
                // Example: two entries for the SKU give SKU_DUPLICATION with the Id of the first
                // enumerated entry; one entry gives OK; none gives SKU_DOES_NOT_EXISTS.
                if (lastResponse.products.Count > 0)
                {
                    if (lastResponse.products.Count > 1)
                    {
                        result.Status = SearchStatus.SKU_DUPLICATION;
                    }
                    else
                    {
                        result.Status = SearchStatus.OK;
                    }

                    // The first enumerated entry supplies Id, name and SKU; later entries are only
                    // considered for deletion.
                    bool isFirstFound = true;
                    foreach (var key in lastResponse.products)
                    {
                        if (isFirstFound)
                        {
                            result.Id = key.Key;
                            result.ProductName = key.Value.name;
                            result.SKU = key.Value.sku;
                            isFirstFound = false;
                        }
                        else if (!isFirstFound && removeDuplicate)
                        {
                            DeleteInventoryProduct deleteProduct = new DeleteInventoryProduct
                            {
                                product_id = key.Key,
                            };
                            // The delete response is not inspected, so the outcome of each delete
                            // is not reflected in the result or the log.
                            service.Send<BaselinkerOutput.Status>(input, "deleteInventoryProduct", deleteProduct);
                        }
                    }
                }
                else
                {
                    result.Status = SearchStatus.SKU_DOES_NOT_EXISTS;
                }
            }
            else
            {
                // A null response or a non-success status yields SEARCH_ERROR. The details hold
                // the API error message, or null when there was no response.
                result.Status = SearchStatus.SEARCH_ERROR;
                result.SearchErrorDetails = lastResponse?.error_message;
            }

            return result;
        }

        /// <summary>
        /// Sends one product with all its data. It searches for an existing shop product by SKU
        /// (and EAN if forced), resolves the price-level group ids, checks the bundle components,
        /// builds the payload and calls addInventoryProduct. That call updates when product_id is
        /// set and creates a product otherwise. Duplicates are never removed here. On success one
        /// output row with variant id 0 is added.
        /// </summary>
        public bool Dokladna()
        {
            bool result = true;
            int productId = 0;

            ProductIdInfo productInfo = SearchProduct(new Shops.SellRocket.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju,

            }, (int)Wejscie.MagazynId, Wejscie.Produkt.Wlasciwosci.p_PN, Wejscie.Produkt.Wlasciwosci.p_kodkreskowy, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, false);

            // Only these two statuses stop the send, but price levels and bundle checks still run
            // afterwards. SKU_DOES_NOT_EXISTS leaves productId at 0, so a new product is created,
            // unless an EAN hit supplied an Id under that same status.
            if (productInfo.Status == SearchStatus.SEARCH_ERROR || productInfo.Status == SearchStatus.SKU_DUPLICATION)
            {
                result = false;
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = GetSearchError(productInfo.Status),
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                });
            }
            else
            {
                productId = productInfo.Id;
            }

            // Must run before the level checks: static ids resolved for another shop id are
            // cleared here, otherwise that shop's group ids would be sent.
            ResetPoziomyDlaSklepu();
            // Each level is looked up once per shop id, and only when the product has a positive
            // gross price for it. An id still 0 after GetPoziom makes SetPrice skip that level.
            // Example: p_Hurt 80 with no cached id calls GetPoziom with p_Waluta2 and "Hurt".
            if (HurtPoziom == 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > decimal.Zero)
            {
                HurtPoziom = GetPoziom(Wejscie.Produkt.Cena.p_Waluta2, "Hurt");
            }
            if (Poziom3 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom3 > decimal.Zero)
            {
                Poziom3 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta3, "Poziom-3");
            }
            if (Poziom4 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom4 > decimal.Zero)
            {
                Poziom4 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta4, "Poziom-4");
            }
            if (Poziom5 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom5 > decimal.Zero)
            {
                Poziom5 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta5, "Poziom-5");
            }
            if (Poziom6 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom6 > decimal.Zero)
            {
                Poziom6 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta6, "Poziom-6");
            }
            if (Poziom7 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom7 > decimal.Zero)
            {
                Poziom7 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta7, "Poziom-7");
            }
            if (Poziom8 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom8 > decimal.Zero)
            {
                Poziom8 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta8, "Poziom-8");
            }
            if (Poziom9 == 0 && Wejscie.Produkt.Cena.Brutto.Poziom9 > decimal.Zero)
            {
                Poziom9 = GetPoziom(Wejscie.Produkt.Cena.p_Waluta9, "Poziom-9");
            }

            // Maps each component's shop product id to its quantity; sent as bundle_products.
            Dictionary<long, int> bundle = new Dictionary<long, int>();
            if (Wejscie.Produkt.Stan.NowyZestaw.Count > 0)
            {
                foreach (Zestaw item in Wejscie.Produkt.Stan.NowyZestaw)
                {
                    // A component without a shop id aborts the whole export with false at once,
                    // before any stock lookup or send.
                    if (item.ShopId == 0)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Nie można wyeksportować zestawu *{0}* jeżeli składnik *{1}* nie istnieje w sklepie", Wejscie.Produkt.Wlasciwosci.p_PN, item.SKU),
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ShopId = Wejscie.IdUstawienia,
                            Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                        });
                        return false;
                    }
                    // Dictionary.Add throws ArgumentException if two components carry the same
                    // ShopId.
                    bundle.Add(item.ShopId, item.Qty);
                }
            }

            if (result)
            {
                string Warehouse = string.Empty;
                // SetStock also stores this shop's DefaultSettings in lSettings.
                // DokladnaFillProduct relies on that entry through SetPrice for the default price
                // group, so this call has to come first.
                Dictionary<string, int> stocks = SetStock(out Warehouse);
                // A bundle is sent without stock, so the warehouse quantity is dropped here.
                if (bundle.Count > 0)
                {
                    stocks = null;
                }

                BaselinkerInput.AddProductWarehouse product = DokladnaFillProduct(bundle, stocks);
                // With a found id the call updates that product. With 0, product_id stays unset
                // and a new product is created.
                if (productId > 0)
                {
                    product.product_id = productId;
                }

                // The location is sent only when both the product's location text and the
                // warehouse key are non-empty. It is keyed by the same type_id warehouse string
                // used for stock.
                if (!string.IsNullOrEmpty(Wejscie.Produkt.AtrybutyProduktu.Lokalizacja) && !string.IsNullOrEmpty(Warehouse))
                {
                    Dictionary<string, string> lokalizacja = new Dictionary<string, string>();
                    lokalizacja.Add(Warehouse, Wejscie.Produkt.AtrybutyProduktu.Lokalizacja);
                    product.locations = lokalizacja;
                }

                Shops.SellRocket service = new Shops.SellRocket();
                var response = service.Send<BaselinkerOutput.AddProductWarehouse>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "addInventoryProduct", product);

                // On success the returned shop id is recorded with variant id 0. On failure
                // SetError builds the log entry from the API error code and message, or from nulls
                // when there was no response.
                if (response != null && response.status.ToLower() == "success")
                {
                    AddProduktOutPut(response.product_id.Value, 0, Wejscie);
                    result = true;
                }
                else
                {
                    evLog.Add(service.SetError(response?.error_code, response?.error_message, product.sku));
                    result = false;
                }

                service = null;
            }

            return result;
        }

        /// <summary>
        /// Returns the name of manufacturer Id for the current shop, or an empty string if it is
        /// unknown. The manufacturer list is fetched only while the static lProducer has no entries
        /// for this shop id. Assigning the fetched list replaces lProducer as a whole, so entries
        /// cached for other shop ids are dropped at that point.
        /// </summary>
        private string GetManufacturerName(int Id)
        {
            string name = string.Empty;
            if (lProducer.Where((a) => a.SklepId == Wejscie.IdUstawienia).Count() == 0)
            {
                Shops.SellRocket service = new Shops.SellRocket();
                var response = service.Send<GetInventoryManufacturers>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "getInventoryManufacturers", null);

                if (response != null && response.manufacturers != null)
                {
                    lProducer = response.manufacturers.Select((a) => new Producer { SklepId = Wejscie.IdUstawienia, Man = a }).ToList();
                }
            }
            var Man = lProducer.Where((a) => a.SklepId == Wejscie.IdUstawienia && a.Man.manufacturer_id == Id).FirstOrDefault();
            if (Man != null)
            {
                name = Man.Man.name;
            }
            return name;
        }

        /// <summary>
        /// Returns the shop manufacturer id for a name, adding the manufacturer when no cached
        /// entry matches. Matching trims both sides and ignores case, so " ABC " and "abc" count as
        /// one manufacturer; a new entry is created with the name exactly as given. The new id is
        /// appended to lProducer so later products with the same name reuse it. A null add response
        /// gives 0.
        /// </summary>
        private int GetManufacturer(string name)
        {
            int result = 0;
            // Uses the same one-time, per-shop fetch as GetManufacturerName; both methods share
            // lProducer.
            if (lProducer.Where((a) => a.SklepId == Wejscie.IdUstawienia).Count() == 0)
            {
                Shops.SellRocket service = new Shops.SellRocket();
                var response = service.Send<GetInventoryManufacturers>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "getInventoryManufacturers", null);

                if (response != null && response.manufacturers != null)
                {
                    lProducer = response.manufacturers.Select((a) => new Producer { SklepId = Wejscie.IdUstawienia, Man = a }).ToList();
                }
            }

            var Man = lProducer.Where((a) => a.SklepId == Wejscie.IdUstawienia && a.Man.name.Trim().ToLower() == name.Trim().ToLower()).FirstOrDefault();

            if (Man == null)
            {
                Shops.SellRocket service = new Shops.SellRocket();
                BaselinkerInput.AddInventoryManufacturer addMan = new BaselinkerInput.AddInventoryManufacturer();
                addMan.name = name;
                var response = service.Send<BaselinkerOutput.AddInventoryManufacturer>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "addInventoryManufacturer", addMan);
                if (response != null)
                {
                    result = response.manufacturer_id;
                    lProducer.Add(new Producer
                    {
                        Man = new GetInventoryManufacturers.Manufacturer
                        {
                            manufacturer_id = response.manufacturer_id,
                            name = name
                        },
                        SklepId = Wejscie.IdUstawienia
                    });
                }
            }
            else
            {
                result = Man.Man.manufacturer_id;
            }

            return result;
        }

        /// <summary>
        /// Builds the prices map for DokladnaFillProduct. The shop's default price group gets the
        /// main gross price, and each resolved level with a positive gross price is added under its
        /// group id as text. Example: default group "10", p_Cena 99.99, HurtPoziom 15 and p_Hurt 80
        /// give {"10": 99.99, "15": 80}. Without a cached DefaultSettings entry for the shop, the
        /// main price is left out.
        /// </summary>
        private Dictionary<string, decimal> SetPrice()
        {
            Dictionary<string, decimal> result = new Dictionary<string, decimal>();
            // The price-group list is cached per shop in the static lPrieces; a fetch replaces the
            // whole list.
            if (lPrieces.Where((a) => a.SklepId == Wejscie.IdUstawienia).Count() == 0)
            {
                Shops.SellRocket service = new Shops.SellRocket();
                var response = service.Send<GetInventoryPriceGroups>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "getInventoryPriceGroups", null);

                lPrieces = response.price_groups.Select((a) => new PriceGroup { SklepId = Wejscie.IdUstawienia, Group = a }).ToList();
            }

            // Relies on SetStock having already stored this shop's DefaultSettings.
            DefaultSettings xSetting = lSettings.Where((a) => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();
            if (xSetting != null)
            {
                result.Add(xSetting.PriceGroup, Wejscie.Produkt.Cena.Brutto.p_Cena);
            }

            if (HurtPoziom > 0 && Wejscie.Produkt.Cena.Brutto.p_Hurt > decimal.Zero)
            {
                result.Add(HurtPoziom.ToString(), Wejscie.Produkt.Cena.Brutto.p_Hurt);
            }

            if (Poziom3 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom3 > decimal.Zero)
            {
                result.Add(Poziom3.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom3);
            }

            if (Poziom4 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom4 > decimal.Zero)
            {
                result.Add(Poziom4.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom4);
            }

            if (Poziom5 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom5 > decimal.Zero)
            {
                result.Add(Poziom5.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom5);
            }

            if (Poziom6 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom6 > decimal.Zero)
            {
                result.Add(Poziom6.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom6);
            }

            if (Poziom7 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom7 > decimal.Zero)
            {
                result.Add(Poziom7.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom7);
            }

            if (Poziom8 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom8 > decimal.Zero)
            {
                result.Add(Poziom8.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom8);
            }

            if (Poziom9 > 0 && Wejscie.Produkt.Cena.Brutto.Poziom9 > decimal.Zero)
            {
                result.Add(Poziom9.ToString(), Wejscie.Produkt.Cena.Brutto.Poziom9);
            }
            return result;
        }

        /// <summary>
        /// Returns a one-entry stock map holding the product's quantity, and outputs the warehouse
        /// key "warehouse_type_warehouse_id" (type "abc" with id 7 gives "abc_7"). The first call
        /// for a shop id queries warehouses and inventories, then caches the warehouse and the
        /// inventory's default price group in lSettings. Later calls use that cache, so a changed
        /// Magazyn2 is not picked up while the cached entry exists. If the inventories response is
        /// null, the map and the key stay empty.
        /// </summary>
        private Dictionary<string, int> SetStock(out string Warehouse)
        {
            Dictionary<string, int> result = new Dictionary<string, int>();

            DefaultSettings xSetting = lSettings.Where((a) => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();
            Warehouse = string.Empty;

            if (xSetting == null)
            {
                Shops.SellRocket service = new Shops.SellRocket();
                var response = service.Send<GetInventoryWarehouses>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "getInventoryWarehouses", null);

                var responseInventories = service.Send<GetStoragesList>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "getInventories", null);

                if (responseInventories != null)
                {
                    // The inventory whose id equals MagazynId supplies the default warehouse and
                    // the default price group.
                    GetStoragesList.Inventory xSettingTEMP = responseInventories.inventories.Where((a) => a.inventory_id == Wejscie.MagazynId).FirstOrDefault();
                    // A positive Magazyn2 selects that warehouse explicitly. Otherwise the
                    // inventory's default_warehouse is used, compared as text with warehouse_id.
                    if (Wejscie.Magazyn2 > 0)
                    {
                        var prop = response.warehouses.Where((a) => a.warehouse_id == Wejscie.Magazyn2).FirstOrDefault();
                        Warehouse = string.Format("{0}_{1}", prop.warehouse_type, prop.warehouse_id);
                    }
                    else
                    {
                        var prop = response.warehouses.Where((a) => a.warehouse_id.ToString() == xSettingTEMP.default_warehouse).FirstOrDefault();
                        Warehouse = string.Format("{0}_{1}", prop.warehouse_type, prop.warehouse_id);
                    }
                    // decimal.ToInt32 truncates toward zero, so a quantity of 4.7 is sent as 4;
                    // values beyond the Int32 range throw OverflowException.
                    result.Add(Warehouse, decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc));

                    // Settings are cached only when the inventory was found; otherwise both API
                    // calls repeat on every SetStock call for this shop.
                    if (xSettingTEMP != null)
                    {
                        lSettings.Add(new DefaultSettings
                        {
                            PriceGroup = xSettingTEMP.default_price_group.ToString(),
                            SklepId = Wejscie.IdUstawienia,
                            Warehouse = Warehouse
                        });
                    }

                }
            }
            else
            {
                Warehouse = xSetting.Warehouse;
                result.Add(xSetting.Warehouse, decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc));
            }
            return result;
        }

        /// <summary>
        /// Assembles the addInventoryProduct payload from Wejscie.Produkt. GetManufacturer and
        /// SetPrice run while the initializer is evaluated, so building the payload may itself add
        /// a manufacturer and reads the cached settings. Stock is omitted when the product has
        /// attributes, and bundles arrive with stocks already null.
        /// </summary>
        private BaselinkerInput.AddProductWarehouse DokladnaFillProduct(Dictionary<long, int> bundle, Dictionary<string, int> stocks)
        {
            Dictionary<string, string> text_fields = new Dictionary<string, string>();

            // Extra fields are added after name and description. Dictionary.Add throws if an extra
            // field is also named "name" or "description", or if two extra fields share a name.
            text_fields.Add("name", Wejscie.Produkt.Opis.p_Nazwa);
            text_fields.Add("description", Wejscie.Produkt.Opis.p_Opis);

            if (Wejscie.Produkt.Opis.Fields.Count > 0)
            {
                foreach (Field item in Wejscie.Produkt.Opis.Fields)
                {
                    text_fields.Add(item.Name, item.Value);
                }
            }

            // tax_rate comes from parsing the VAT text with DecimalHelper and truncating, so 23
            // stays 23 and a parsed 8.5 becomes 8. is_bundle and bundle_products follow
            // bundle.Count, with bundle_products null for a plain product.
            BaselinkerInput.AddProductWarehouse product = new BaselinkerInput.AddProductWarehouse
            {
                inventory_id = Wejscie.MagazynId.ToString(),
                is_bundle = bundle.Count > 0,
                bundle_products = bundle.Count > 0 ? bundle : null,
                category_id = IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId),
                text_fields = text_fields,
                ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy,
                manufacturer_id = GetManufacturer(Wejscie.Produkt.Opis.p_Producent),
                prices = SetPrice(),
                stock = Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty ? null : stocks,
                sku = Wejscie.Produkt.Wlasciwosci.p_PN,
                tax_rate = decimal.ToInt32(DecimalHelper.ParseString(Wejscie.Produkt.Cena.p_VAT)),
                weight = Wejscie.Produkt.Wlasciwosci.p_Waga,
                height = Wejscie.Produkt.Wlasciwosci.p_Wysokosc,
                width = Wejscie.Produkt.Wlasciwosci.p_Szerokosc,
                length = Wejscie.Produkt.Wlasciwosci.p_Glebokosc,
            };
            return product;
        }

        /// <summary>
        /// Records a product sent from Wejscie as one output row marked active, with the net main
        /// price and the current local time. A non-null sku replaces p_PN as the symbol; SetAtrybut
        /// passes the variant symbol this way. Unlike the other overload, it does not check for an
        /// existing row.
        /// </summary>
        private void AddProduktOutPut(int productId, int variantId, input wejscie, object sku = null)
        {
            ProduktOutPut tempSklepProd = new ProduktOutPut();
            tempSklepProd.Paczka = wejscie.Opcje.PaczkaSK;
            tempSklepProd.Sklep = wejscie.IdUstawienia;
            tempSklepProd.IdSklepu = productId;
            tempSklepProd.Symbol = sku != null ? sku.ToString() : wejscie.Produkt.Wlasciwosci.p_PN;
            tempSklepProd.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
            tempSklepProd.DBName = wejscie.DBName;
            tempSklepProd.Nazwa = wejscie.Produkt.Opis.p_Nazwa;
            tempSklepProd.Data = DateTime.Now;
            tempSklepProd.Status = true;
            tempSklepProd.Cena = wejscie.Produkt.Cena.Netto.p_Cena;
            tempSklepProd.Wirtualny = wejscie.Produkt.Wlasciwosci.p_Wirtualny;
            tempSklepProd.IdAtrybutu = variantId;
            tempSklepProd.Ilosc = wejscie.Produkt.Stan.Ilosc;
            tempSklepProd.Produkt = wejscie.Produkt.Wlasciwosci.Produkt;
            Wyjscie.Produkty.Add(tempSklepProd);
        }

        /// <summary>
        /// Records a row from ERP item data and skips it when a row with the same shop product id
        /// and variant id already exists, so repeated calls from Szybka add each product once.
        /// Symbol is Symbol3 for attribute rows and Symbol2 otherwise. The distributor comes from
        /// the input when positive, else from the item, else 0. Status is true only when Widok is
        /// exactly "on".
        /// </summary>
        private void AddProduktOutPut(int productId, int variantId, ERP.item product, bool remove = false)
        {
            if (Wyjscie.Produkty.Where((a) => a.IdSklepu == productId && a.IdAtrybutu == variantId).Count() == 0)
            {
                ProduktOutPut tempSklepProd = new ProduktOutPut();
                tempSklepProd.Paczka = Wejscie.Opcje.PaczkaSK;
                tempSklepProd.Sklep = Wejscie.IdUstawienia;
                tempSklepProd.IdSklepu = productId;
                tempSklepProd.CzyUsunac = remove;
                tempSklepProd.Symbol = product.CzyJestAtrybut ? product.Symbol3 : product.Symbol2;
                tempSklepProd.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor > 0 ? Wejscie.Produkt.Wlasciwosci.Dystrybutor :
                    product.Dystrybutor > 0 ? product.Dystrybutor : 0;
                tempSklepProd.DBName = Wejscie.DBName;
                tempSklepProd.Nazwa = product.Nazwa;
                tempSklepProd.Data = DateTime.Now;
                tempSklepProd.Status = product.Widok == "on";
                tempSklepProd.Cena = DecimalHelper.ParseString(product.Cena);
                tempSklepProd.Wirtualny = product.WirtualnyId;
                tempSklepProd.IdAtrybutu = variantId;
                tempSklepProd.Ilosc = DecimalHelper.ParseString(product.Ilosc);
                tempSklepProd.Produkt = IntHelper.ParseString(product.KluczObcy);
                Wyjscie.Produkty.Add(tempSklepProd);
            }
        }

        /// <summary>
        /// Returns a new empty list whatever withOutProducts is; no dictionaries are read from this
        /// shop.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            return new List<DictionaryShop>();
        }

        /// <summary>
        /// Quick update for a package of ERP items. It resolves shop ids, searching and adding
        /// variants where needed. It then optionally sends all stocks in one
        /// updateInventoryProductsStock call and all prices in one updateInventoryProductsPrices
        /// call. Items whose Message gets set during resolution are left out of both calls and
        /// reported by AddOutPutsAndWriteErrors. Any exception is caught, logged as ERR with its
        /// stack trace, and makes the method return false.
        /// </summary>
        public bool Szybka(paczka xProdukt, List<GroupPrice> prices)
        {
            var result = true;

            try
            {
                Shops.SellRocket service = new Shops.SellRocket();

                // Resolving ids may call SearchProduct, delete duplicates when
                // RemoveDuplicteProduct is set, and create variants. These side effects happen
                // even when neither update option is on.
                var allProductsInfo = GatherAllProductInfo(xProdukt.Produkty.Cast<item>());
                var warehouse = string.Empty;
                // Called only so that lSettings holds this shop's default warehouse and price
                // group; its return value is discarded.
                SetStock(out warehouse);

                var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

                // Aktualizacja stanów produktów
                if (Wejscie.Opcje.CzyAktualizowac.StanSzybka)
                {
                    var quantityUpdateData = new UpdateProductsQuantityWarehouse
                    {
                        inventory_id = (int)Wejscie.MagazynId,
                        products = new Dictionary<int, Dictionary<string, int>>(),
                    };

                    var hasAnyQtyToUpdate = false;
                    // Only items with no Message and a non-null Quantity enter the map. Items with
                    // attributes, and type 4 items without BaselinkerForceQty, carry null and are
                    // skipped.
                    foreach (var product in allProductsInfo.Where(a => string.IsNullOrWhiteSpace(a.Message)))
                    {
                        if (product.Quantity.HasValue)
                        {
                            hasAnyQtyToUpdate = true;
                            var sklepStock = new Dictionary<string, int> { { defaultSetting.Warehouse, product.Quantity.GetValueOrDefault() } };
                            // Variants are keyed by their own variant id and other items by the
                            // product id. When two items map to the same id, the first one's
                            // quantity is kept.
                            if (product.BaseLinkerVariantId > 0)
                            {
                                if (!quantityUpdateData.products.ContainsKey(product.BaseLinkerVariantId))
                                {
                                    quantityUpdateData.products.Add(product.BaseLinkerVariantId, sklepStock);
                                }
                            }
                            else
                            {
                                if (!quantityUpdateData.products.ContainsKey(product.BaseLinkerProductId))
                                {
                                    quantityUpdateData.products.Add(product.BaseLinkerProductId, sklepStock);
                                }
                            }
                        }
                    }

                    // With nothing to send, no call is made and the stock step adds no output
                    // rows.
                    if (hasAnyQtyToUpdate)
                    {
                        var response = service.Send<MassUpdateResponse>(new Shops.SellRocket.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju,
                        }, "updateInventoryProductsStock", quantityUpdateData);

                        // A null response fails the whole stock step, and none of its items are
                        // recorded as output.
                        if (response == null)
                        {
                            result = false;
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + response?.error_message,
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                            });
                        }
                        else
                        {
                            // Warnings returned by the API become the Message of the affected
                            // items, which AddOutPutsAndWriteErrors then logs instead of recording
                            // as output.
                            var responses = new List<MassUpdateResponse> { response };
                            JoinWarningsToProducts(allProductsInfo, responses);
                            AddOutPutsAndWriteErrors(allProductsInfo);
                        }
                    }
                }

                // Aktualizacja cen produktów
                if (!Wejscie.Opcje.TylkoStan && Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                {
                    // Clears cached level ids that belong to another shop, before any GetPoziom
                    // call in the loop below.
                    ResetPoziomyDlaSklepu();
                    var pricesUpdateData = new UpdateInventoryProductsPrices
                    {
                        inventory_id = (int)Wejscie.MagazynId,
                        products = new Dictionary<int, Dictionary<string, decimal>>(),
                    };

                    var hasAnyPriceToUpdate = false;
                    // Every item without Message is priced, including those with null Quantity.
                    // The default price group gets GrossPrice.
                    foreach (var product in allProductsInfo.Where(a => string.IsNullOrWhiteSpace(a.Message)))
                    {
                        hasAnyPriceToUpdate = true;
                        var sklepPrices = new Dictionary<string, decimal> { { defaultSetting.PriceGroup, product.GrossPrice } };

                        // Level ids are resolved lazily. The first item with a positive price for
                        // a level triggers GetPoziom with that item's currency, and the id is then
                        // reused for all later items and later calls for the same shop.
                        if (HurtPoziom == 0 && product.GrossPriceWholesale > decimal.Zero)
                        { HurtPoziom = GetPoziom(product.Currency2, "Hurt"); }
                        if (Poziom3 == 0 && product.GrossPriceWholesale3 > decimal.Zero)
                        { Poziom3 = GetPoziom(product.Currency3, "Poziom-3"); }
                        if (Poziom4 == 0 && product.GrossPriceWholesale4 > decimal.Zero)
                        { Poziom4 = GetPoziom(product.Currency4, "Poziom-4"); }
                        if (Poziom5 == 0 && product.GrossPriceWholesale5 > decimal.Zero)
                        { Poziom5 = GetPoziom(product.Currency5, "Poziom-5"); }
                        if (Poziom6 == 0 && product.GrossPriceWholesale6 > decimal.Zero)
                        { Poziom6 = GetPoziom(product.Currency6, "Poziom-6"); }
                        if (Poziom7 == 0 && product.GrossPriceWholesale7 > decimal.Zero)
                        { Poziom7 = GetPoziom(product.Currency7, "Poziom-7"); }
                        if (Poziom8 == 0 && product.GrossPriceWholesale8 > decimal.Zero)
                        { Poziom8 = GetPoziom(product.Currency8, "Poziom-8"); }
                        if (Poziom9 == 0 && product.GrossPriceWholesale9 > decimal.Zero)
                        { Poziom9 = GetPoziom(product.Currency9, "Poziom-9"); }


                        // A level is sent only when its group id is known and the item's price for
                        // it is positive, keyed by the group id as text, as in SetPrice.
                        if (HurtPoziom > 0 && product.GrossPriceWholesale > decimal.Zero)
                        {
                            sklepPrices.Add(HurtPoziom.ToString(), product.GrossPriceWholesale);
                        }
                        if (Poziom3 > 0 && product.GrossPriceWholesale3 > decimal.Zero)
                        {
                            sklepPrices.Add(Poziom3.ToString(), product.GrossPriceWholesale3);
                        }
                        if (Poziom4 > 0 && product.GrossPriceWholesale4 > decimal.Zero)
                        {
                            sklepPrices.Add(Poziom4.ToString(), product.GrossPriceWholesale4);
                        }
                        if (Poziom5 > 0 && product.GrossPriceWholesale5 > decimal.Zero)
                        {
                            sklepPrices.Add(Poziom5.ToString(), product.GrossPriceWholesale5);
                        }
                        if (Poziom6 > 0 && product.GrossPriceWholesale6 > decimal.Zero)
                        {
                            sklepPrices.Add(Poziom6.ToString(), product.GrossPriceWholesale6);
                        }
                        if (Poziom7 > 0 && product.GrossPriceWholesale7 > decimal.Zero)
                        {
                            sklepPrices.Add(Poziom7.ToString(), product.GrossPriceWholesale7);
                        }
                        if (Poziom8 > 0 && product.GrossPriceWholesale8 > decimal.Zero)
                        {
                            sklepPrices.Add(Poziom8.ToString(), product.GrossPriceWholesale8);
                        }
                        if (Poziom9 > 0 && product.GrossPriceWholesale9 > decimal.Zero)
                        {
                            sklepPrices.Add(Poziom9.ToString(), product.GrossPriceWholesale9);
                        }

                        // Uses the same id choice and first-wins rule as the stock map.
                        if (product.BaseLinkerVariantId > 0)
                        {
                            if (!pricesUpdateData.products.ContainsKey(product.BaseLinkerVariantId))
                            {
                                pricesUpdateData.products.Add(product.BaseLinkerVariantId, sklepPrices);
                            }
                        }
                        else
                        {
                            if (!pricesUpdateData.products.ContainsKey(product.BaseLinkerProductId))
                            {
                                pricesUpdateData.products.Add(product.BaseLinkerProductId, sklepPrices);
                            }
                        }
                    }

                    if (hasAnyPriceToUpdate)
                    {
                        var response = service.Send<MassUpdateResponse>(new Shops.SellRocket.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju,
                        }, "updateInventoryProductsPrices", pricesUpdateData);

                        if (response == null)
                        {
                            result = false;
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + response?.error_message,
                                ShopId = Wejscie.IdUstawienia,
                                Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                            });
                        }
                        else
                        {
                            var responses = new List<MassUpdateResponse> { response };
                            JoinWarningsToProducts(allProductsInfo, responses);
                            // When both steps run, the output overload skips rows already added,
                            // while error entries for items with Message are appended again by
                            // this second call.
                            AddOutPutsAndWriteErrors(allProductsInfo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = " Błąd ww metodzie szybkiej. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.ERR,
                });
            }
            return result;
        }

        /// <summary>
        /// Copies API warnings onto the items they concern. Warnings from all responses are grouped
        /// by their key, which is compared with BaseLinkerProductId, and repeated texts are
        /// removed. An attribute item keeps only warnings whose text contains its variant id
        /// (variant 345 keeps a warning mentioning 345). A plain item drops warnings containing
        /// "wariant". Items that already have a Message are left alone, and a non-empty selection
        /// overwrites Message with the warnings joined by new lines.
        /// </summary>
        private void JoinWarningsToProducts(List<SzybkaProductInfo> allProductsInfo, IEnumerable<MassUpdateResponse> responses)
        {
            var allWarnings = responses.SelectMany(response => response.warnings, (response, warning) => new { response, warning })
                           .GroupBy(a => a.warning.Key, a => a.warning)
                           .Select(productWarnings => new { ProductId = productWarnings.Key, Warnings = productWarnings.Select(w => w.Value).Distinct() })
                           .ToDictionary(v => v.ProductId, v => v.Warnings);

            foreach (var product in allProductsInfo.Where(prod => string.IsNullOrWhiteSpace(prod.Message)))
            {
                IEnumerable<string> productWarnings;
                if (allWarnings.TryGetValue(product.BaseLinkerProductId, out productWarnings))
                {
                    IEnumerable<string> warningsToAdd;
                    if (product.EmoProductData.CzyJestAtrybut)
                    {
                        warningsToAdd = productWarnings.Where(war => war.Contains(product.BaseLinkerVariantId.ToString()));
                    }
                    else
                    {
                        warningsToAdd = productWarnings.Where(war => !war.Contains("wariant"));
                    }

                    if (warningsToAdd.Count() > 0)
                    {
                        product.Message = string.Join(Environment.NewLine, warningsToAdd);
                    }
                }
            }
        }

        /// <summary>
        /// Splits items by Message. Items without one become output rows through the ERP overload
        /// of AddProduktOutPut; the rest become evLog entries naming Symbol2. A message containing
        /// the shop's not-found phrase is logged as ERR_SHOP_NOT_FOUND, and all others as ERR_SHOP.
        /// </summary>
        private void AddOutPutsAndWriteErrors(List<SzybkaProductInfo> allProductsInfo)
        {
            var productsOk = allProductsInfo.Where(r => string.IsNullOrWhiteSpace(r.Message));
            foreach (var productInfo in productsOk)
            {
                AddProduktOutPut(productInfo.BaseLinkerProductId, productInfo.BaseLinkerVariantId, productInfo.EmoProductData);
            }
            var productsWithErr = allProductsInfo.Where(r => string.IsNullOrWhiteSpace(r.Message) == false);
            foreach (var productInfo in productsWithErr)
            {
                if (productInfo.Message.Contains("We wskazanym katalogu nie znaleziono produktu o ID"))
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Błąd podczas aktualizacji szybkiej produktu o symbolu " + productInfo.EmoProductData.Symbol2 + Environment.NewLine + productInfo.Message,
                        SKU = productInfo.EmoProductData.Symbol2,
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.ERR_SHOP_NOT_FOUND,
                    });
                }
                else
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Błąd podczas aktualizacji szybkiej produktu o symbolu " + productInfo.EmoProductData.Symbol2 + Environment.NewLine + productInfo.Message,
                        SKU = productInfo.EmoProductData.Symbol2,
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                    });
                }
            }
        }

        /// <summary>
        /// First searches the shop for items that lack ids, then builds one SzybkaProductInfo per
        /// item. The order matters because PrepareAllProductsInfo resolves missing ids only from
        /// the search results returned here.
        /// </summary>
        private List<SzybkaProductInfo> GatherAllProductInfo(IEnumerable<item> products)
        {
            var unlinkedProductsInfo = GetUnlinkedProductsIds(products, Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN, Wejscie.Opcje.RemoveDuplicteProduct);
            var allProductsInfo = PrepareAllProductsInfo(products, unlinkedProductsInfo, Wejscie.Opcje.BaselinkerForceQty);
            return allProductsInfo;
        }

        /// <summary>
        /// Turns each ERP item into a SzybkaProductInfo, in input order. Ids come from SklepId and
        /// AtrybutId. A missing product id is filled from the search results. An attribute item
        /// with a product id but no variant id gets one from AddVariant, which may create the
        /// variant in the shop. Quantity, prices, VAT and currencies are copied for the later
        /// updates.
        /// </summary>
        private List<SzybkaProductInfo> PrepareAllProductsInfo(IEnumerable<item> products, List<ProductIdInfo> unlinkedProductsIds, bool forceQty)
        {
            List<SzybkaProductInfo> szybkaProductInfo = new List<SzybkaProductInfo>(products.Count());

            foreach (var product in products)
            {
                SzybkaProductInfo productInfo = new SzybkaProductInfo();

                productInfo.BaseLinkerProductId = IntHelper.ParseString(product.SklepId);
                productInfo.BaseLinkerVariantId = (int)product.AtrybutId;
                productInfo.EmoProductData = product;
                productInfo.Message = string.Empty;

                decimal itoQty;
                itoQty = 0;
                decimal itoVat = 23;
                // decimal.TryParse uses the current culture and sets the out value to 0 when the
                // text does not parse, whatever it held before.
                decimal.TryParse(product.Ilosc, out itoQty);
                decimal.TryParse(product.VAT, out itoVat);

                if (productInfo.BaseLinkerProductId == 0)
                {
                    // Attribute items are looked up under the parent symbol and plain items under
                    // Symbol2, the same keys GetUnlinkedProductsIds searched with. A failed lookup
                    // sets Message and leaves the id at 0.
                    FindProductIdBySymbol(product.CzyJestAtrybut ? product.SymbolRodzica : product.Symbol2, unlinkedProductsIds, productInfo);
                }

                // Also runs for items whose id was just found by symbol. An item whose lookup
                // failed keeps product id 0 and is skipped here.
                if (product.CzyJestAtrybut && productInfo.BaseLinkerProductId != 0 && productInfo.BaseLinkerVariantId == 0)
                {
                    if (productInfo.BaseLinkerVariantId == 0)
                    {
                        // The variant name is "CechaNazwa CechaWartosc", extended with ",
                        // CechaNazwa2 CechaWartosc2" when both are set, e.g. "Color Red, Size XL".
                        // AddVariant matches existing variants by SKU or EAN, not by this name.
                        var cecha = string.Format("{0} {1}", product.CechaNazwa, product.CechaWartosc);
                        if (!string.IsNullOrEmpty(product.CechaNazwa2) && !string.IsNullOrEmpty(product.CechaWartosc2))
                        {
                            cecha += string.Format(", {0} {1}", product.CechaNazwa2, product.CechaWartosc2);
                        }
                        // AddVariant returns 0 when it neither finds nor creates the variant. The
                        // item then keeps variant id 0 and is keyed by its product id in both
                        // updates.
                        productInfo.BaseLinkerVariantId = AddVariant(productInfo.BaseLinkerProductId, productInfo.EmoProductData.Symbol3, productInfo.EmoProductData.KodKreskowy, 
                            cecha, DecimalHelper.ParseString(product.Cena), IntHelper.ParseString(product.Ilosc));
                    }
                }

                // A null Quantity keeps the item out of the stock update. This applies to type 4
                // items unless BaselinkerForceQty is set, and to items that have attributes.
                // Otherwise the quantity is truncated, so 7.9 becomes 7.
                if (product.Typ == 4 && forceQty == false)
                {
                    productInfo.Quantity = null;
                }
                else if (product.CzyProduktMaAtrybuty)
                {
                    productInfo.Quantity = null;
                }
                else
                {
                    productInfo.Quantity = (int)itoQty;
                }
                productInfo.GrossPrice = product.Brutto1;
                productInfo.GrossPriceWholesale = product.Brutto2;
                productInfo.GrossPriceWholesale3 = product.Brutto3;
                productInfo.GrossPriceWholesale4 = product.Brutto4;
                productInfo.GrossPriceWholesale5 = product.Brutto5;
                productInfo.GrossPriceWholesale6 = product.Brutto6;
                productInfo.GrossPriceWholesale7 = product.Brutto7;
                productInfo.GrossPriceWholesale8 = product.Brutto8;
                productInfo.GrossPriceWholesale9 = product.Brutto9;
                productInfo.Vat = (int)itoVat;
                productInfo.Currency = product.Waluta;
                productInfo.Currency2 = product.Waluta2;
                productInfo.Currency3 = product.Waluta3;
                productInfo.Currency4 = product.Waluta4;
                productInfo.Currency5 = product.Waluta5;
                productInfo.Currency6 = product.Waluta6;
                productInfo.Currency7 = product.Waluta7;
                productInfo.Currency8 = product.Waluta8;
                productInfo.Currency9 = product.Waluta9;
                szybkaProductInfo.Add(productInfo);
            }

            return szybkaProductInfo;
        }

        /// <summary>
        /// Returns the shop id of the variant with this SKU, or with the same non-empty EAN, under
        /// parent productId, and adds the variant when it is absent. The parent's data is fetched
        /// once per instance and kept in productsData; a variant added here is not put into that
        /// cache. A new variant gets the default price group and warehouse from lSettings. The
        /// method returns 0 and logs when the add fails.
        /// </summary>
        private int AddVariant(int productId, string variantSku, string variantEan, string name, decimal price, int quantity)
        {
            int result = 0;

            var Warehouse = string.Empty;
            // Called to make sure DefaultSettings for this shop is cached; defaultSetting below is
            // read from that cache.
            SetStock(out Warehouse);

            var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

            var fields = new Dictionary<string, string>();
            fields.Add("name", name);

            var data = new BaselinkerInput.AddProductWarehouse
            {
                parent_id = productId,
                inventory_id = Wejscie.MagazynId.ToString(),
                text_fields = fields,
                prices = new Dictionary<string, decimal>(),
                stock = new Dictionary<string, int>()
            };
            data.prices.Add(defaultSetting.PriceGroup, price);
            data.stock.Add(defaultSetting.Warehouse, quantity);

            data.sku = variantSku;
            // EAN is sent only when not blank, so a variant without a barcode is created without
            // one.
            if (!string.IsNullOrWhiteSpace(variantEan))                      
            {
                data.ean = variantEan;
            }

            var service = new Shops.SellRocket();
            // productsData is checked first, so a parent already fetched in this instance needs no
            // further call.
            var productData = productsData.Where(a => a.product_id == productId).FirstOrDefault();
            if (productData == null)
            {
                // Pobranie danych istniejącego produktu

                var variantsData = service.Send<BaselinkerOutput.GetProductsDataWarehouse>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "getInventoryProductsData", new BaselinkerInput.GetProductsDataWarehouse
                {
                    products = new int[] { productId },
                    inventory_id = (int)Wejscie.MagazynId
                });

                if (variantsData != null && variantsData.products != null && variantsData.products.Count > 0)
                {
                    foreach (var product in variantsData.products)
                    {
                        // Each returned entry is tagged with the requested productId, so later
                        // lookups in productsData find it by that id.
                        product.Value.product_id = productId;
                        productsData.Add(product.Value);

                        var keyString = product.Key;
                        // Variants are matched only under the entry whose key equals productId.
                        if (keyString == productId.ToString())
                        {
                            if (product.Value.variants != null && product.Value.variants.Count > 0)
                            {
                                foreach (var variant in product.Value.variants)
                                {
                                    // SKU equality is exact. EAN counts only when both values are
                                    // non-empty and equal. The first match in enumeration order
                                    // wins.
                                    if (variant.Value.sku == variantSku || (!string.IsNullOrEmpty(variant.Value.ean) && !string.IsNullOrEmpty(variantEan) && variant.Value.ean == variantEan))
                                    {
                                        result = variant.Key;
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
                // Wyszukanie wariantu po symbolu
                if (productData.variants != null && productData.variants.Count > 0)
                {
                    foreach (var variant in productData.variants)
                    {
                        if (variant.Value.sku == variantSku || (!string.IsNullOrEmpty(variant.Value.ean) && !string.IsNullOrEmpty(variantEan) && variant.Value.ean == variantEan))
                        {
                            result = variant.Key;
                            break;
                        }
                    }
                }
            }

            // Both lookup paths leave 0 when no variant matched. Only then is addInventoryProduct
            // called with parent_id set, which creates the variant.
            if (result == 0)
            {
                // Nie znaleziono wariantu, tworzenie nowego wariantu.
                var response = service.Send<BaselinkerOutput.AddProductWarehouse>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "addInventoryProduct", data);
                if (response != null && response.status.ToLower() == "success")
                {
                    result = response.product_id.Value;
                }
                else
                {
                    evLog.Add(service.SetError(response?.error_code, response?.error_message, data.sku));
                }
            }
            return result;
        }

        /// <summary>
        /// Fetches shop data for the given ids and indexes it by sku. Dictionary.Add throws if two
        /// returned products share a sku or if a sku is null. A null response is logged and an
        /// empty map returned, which SetAtrybut then treats as a search error.
        /// </summary>
        private Dictionary<string, BaselinkerOutput.GetProductsDataWarehouse.Product> GetProductsData(IEnumerable<int> idsCollection)
        {
            var result = new Dictionary<string, BaselinkerOutput.GetProductsDataWarehouse.Product>();
            Shops.SellRocket service = new Shops.SellRocket();

            var response = service.Send<BaselinkerOutput.GetProductsDataWarehouse>(new Shops.SellRocket.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju,
            }, "getInventoryProductsData", new BaselinkerInput.GetProductsDataWarehouse
            {
                products = idsCollection,
                inventory_id = (int)Wejscie.MagazynId
            });

            if (response != null)
            {
                foreach (var product in response.products)
                {
                    result.Add(product.Value.sku, product.Value);
                }
            }
            else
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd podczas wyszukiwania produktów. " + response?.error_message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                });
            }

            return result;
        }

        /// <summary>
        /// Runs SearchProduct for every item that has no shop product id, or that is an attribute
        /// without a variant id. Attribute items are searched by their parent symbol together with
        /// the item's EAN. Results come back in the same order, for FindProductIdBySymbol to match
        /// by SKU.
        /// </summary>
        private List<ProductIdInfo> GetUnlinkedProductsIds(IEnumerable<item> products, bool findEAN, bool removeDuplicateProduct = false)
        {
            var searchForProducts = products
                .Where(prod => (IntHelper.ParseString(prod.SklepId) == 0) || (prod.CzyJestAtrybut && prod.AtrybutId == 0)) // przypadki gdy baselinkerowy id nie ustawione
                .Select(prod => new searchProduct
                {
                    SKU = prod.CzyJestAtrybut ? prod.SymbolRodzica : prod.Symbol2,
                    EAN = prod.KodKreskowy,
                })
                .Distinct();

            var foundProducts = new List<ProductIdInfo>();
            // One API search per entry. With removeDuplicateProduct set, each search may also
            // delete extra shop products that share the SKU.
            foreach (var product in searchForProducts)
            {
                foundProducts.Add(SearchProduct(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, (int)Wejscie.MagazynId, product.SKU, product.EAN, findEAN, removeDuplicateProduct));
            }

            return foundProducts;

        }

        /// <summary>
        /// Resolves an item's product id from the search results by exact SKU match, taking the
        /// first match. A positive Id is used even when the status is SKU_DUPLICATION or, after an
        /// EAN hit, SKU_DOES_NOT_EXISTS. A match with Id 0 sets Message to the status text; no
        /// match at all sets a fixed message. Either message excludes the item from the updates.
        /// </summary>
        private void FindProductIdBySymbol(string symbol, List<ProductIdInfo> unlinkedProductsIds, SzybkaProductInfo szybkaProductInfo)
        {
            var productIdInfo = unlinkedProductsIds.Where(a => a.SKU == symbol).FirstOrDefault();
            if (productIdInfo != null && productIdInfo.Id > 0)
            {
                szybkaProductInfo.BaseLinkerProductId = productIdInfo.Id;
            }
            else if (productIdInfo != null)
            {
                szybkaProductInfo.Message = GetSearchError(productIdInfo.Status);
            }
            else
            {
                szybkaProductInfo.Message = "Brak obsługi komunikatu";
            }
        }

        /// <summary>
        /// Sends one variant of a parent product from Wejscie. The parent id comes from SklepId or,
        /// when that is 0, from a SKU-only search for symbolRodzica that deletes nothing. An
        /// unknown variant id is looked up among the parent's variants, first by SKU p_PNcecha and
        /// then by feature name. addInventoryProduct with parent_id then updates the found variant,
        /// or adds a new one when the id is 0 or -1. Success records the parent id, the variant id
        /// and p_PNcecha as an output row.
        /// </summary>
        public bool SetAtrybut()
        {
            var result = true;
            int productId = (int)Wejscie.Produkt.Wlasciwosci.SklepId;
            int productVariantId = (int)Wejscie.Produkt.Wlasciwosci.p_AtrybutId;

            if (productId == 0)
            {
                ProductIdInfo productInfo = SearchProduct(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, (int)Wejscie.MagazynId, Wejscie.Produkt.Wlasciwosci.symbolRodzica, string.Empty, false, false);

                // Only Id is tested, so a SKU_DUPLICATION result proceeds with the first id. A
                // miss logs the status name as the message.
                if (productInfo.Id == 0)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = productInfo.Status.ToString(),
                        ShopId = Wejscie.IdUstawienia,
                        SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                        Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                    });
                    result = false;
                }
                else
                {
                    productId = productInfo.Id;
                }
            }

            if (productId != 0)
            {
                var featuresCollections = GatherFeatureValues(Wejscie.Produkt.Atrybut);
                // Feature values are joined by single spaces ("Red" and "XL" give "Red XL"). The
                // result is both the variant name sent and the name FindVariant compares.
                var featureNames = string.Join(" ", featuresCollections);

                if (productVariantId == 0)
                {
                    var productsData = GetProductsData(new int[] { productId });
                    // When no returned product has the SKU p_PN, the single product returned for
                    // productId is used, and with none the variant is not sent.
                    BaselinkerOutput.GetProductsDataWarehouse.Product parentProduct;
                    if (!productsData.TryGetValue(Wejscie.Produkt.Wlasciwosci.p_PN, out parentProduct))
                    {
                        parentProduct = productsData.Count == 1 ? productsData.Values.First() : null;
                    }
                    if (parentProduct == null)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = GetSearchError(SearchStatus.SEARCH_ERROR),
                            ShopId = Wejscie.IdUstawienia,
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PNcecha,
                            Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                        });
                        return false;
                    }
                    productVariantId = FindVariant(parentProduct, Wejscie.Produkt.Wlasciwosci.p_PNcecha, featureNames);
                }

                Dictionary<string, string> text_fields = new Dictionary<string, string>();
                text_fields.Add("name", featureNames);
                var data = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddProductWarehouse();
                // Only a positive id is sent. Both 0 (not found) and -1 (ambiguous) leave
                // product_id unset, so a new variant is created.
                if (productVariantId > 0)
                {
                    data.product_id = productVariantId;
                }

                var Warehouse = string.Empty;
                // Needed so lSettings holds the default warehouse and price group read just below.
                SetStock(out Warehouse);

                var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

                data.inventory_id = Wejscie.MagazynId.ToString();
                data.parent_id = productId;
                data.text_fields = text_fields;
                data.category_id = (Int32)IntHelper.ParseString(Wejscie.Produkt.Wlasciwosci.KategoriaId);
                data.stock = new Dictionary<string, int>();
                // Stock and price go only to the default warehouse and price group; extra price
                // levels are not sent for variants.
                data.stock.Add(defaultSetting.Warehouse, decimal.ToInt32(Wejscie.Produkt.Stan.Ilosc));
                data.prices = new Dictionary<string, decimal>();
                data.prices.Add(defaultSetting.PriceGroup, Wejscie.Produkt.Cena.Brutto.p_Cena);
                data.sku = Wejscie.Produkt.Wlasciwosci.p_PNcecha;

                if (!string.IsNullOrWhiteSpace(Wejscie.Produkt.Wlasciwosci.p_kodkreskowy))
                {
                    data.ean = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy;
                }

                Shops.SellRocket service = new Shops.SellRocket();
                var response = service.Send<BaselinkerOutput.AddProductWarehouse>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "addInventoryProduct", data);
                if (response != null && response.status.ToLower() == "success")
                {
                    // The output row uses the parent id as IdSklepu and the returned id as the
                    // variant id.
                    AddProduktOutPut(productId, response.product_id.Value, Wejscie, Wejscie.Produkt.Wlasciwosci.p_PNcecha);
                    result = true;
                }
                else
                {
                    evLog.Add(service.SetError(response?.error_code, response?.error_message, data.sku));
                    result = false;
                }
            }

            return result;
        }


        /// <summary>
        /// Wyszukuje wariant po SKU, jeżeli nie znajdzie wyszukuje po cechach, jeżeli tu też nie znajdzie zwraca 0.
        /// Zwraca -1 jeżeli znajdzie więcej niż jeden wariant o danym SKU lub cechach.
        /// </summary>
        private int FindVariant(BaselinkerOutput.GetProductsDataWarehouse.Product product, string variantSku, string features)
        {
            // DefaultIfEmpty(0) followed by SingleOrDefault gives 0 for no match and the key for
            // one match. Two or more matches throw InvalidOperationException, which the catch
            // turns into -1 with a logged ERR.
            int result = 0;
            try
            {
                if (product.variants != null)
                {
                    result = product.variants.Where(x => x.Value.sku == variantSku)
                                                    .Select(x => x.Key)
                                                    .DefaultIfEmpty(0)
                                                    .SingleOrDefault();
                }
            }
            catch (InvalidOperationException ex)
            {
                result = -1;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Produkt o id {0} posiada więcej niż jeden wariant o symbolu {1}", product.product_id, variantSku),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    SKU = variantSku,
                    Type = bralaVik.Helpers.New.EventType.ERR,
                });
            }

            try
            {
                // The feature-name search runs only when the SKU search found nothing. After -1 it
                // is skipped and -1 is returned.
                if (result == 0)
                {
                    if (product.variants != null)
                    {
                        result = product.variants.Where(x => x.Value.name == features)
                                                        .Select(x => x.Key)
                                                        .DefaultIfEmpty(0)
                                                        .SingleOrDefault();
                    }
                }
            }
            catch (InvalidOperationException ex)
            {
                result = -1;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Produkt o id {0} posiada więcej niż jeden wariant o cechach {1}", product.product_id, features),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    SKU = variantSku,
                    Type = bralaVik.Helpers.New.EventType.ERR
                });
            }

            return result;
        }

        /// <summary>
        /// Collects up to five attribute values in order, skipping null or blank ones. With Wartosc
        /// and Wartosc3 set and Wartosc2 blank, the list has two entries.
        /// </summary>
        private List<string> GatherFeatureValues(Atrybut attributeData)
        {
            var result = new List<string>();
            AddFeatureValue(attributeData.Wartosc, result);
            AddFeatureValue(attributeData.Wartosc2, result);
            AddFeatureValue(attributeData.Wartosc3, result);
            AddFeatureValue(attributeData.Wartosc4, result);
            AddFeatureValue(attributeData.Wartosc5, result);
            return result;
        }

        private void AddFeatureValue(string featureValue, List<string> featureValueCollection)
        {
            if (!string.IsNullOrWhiteSpace(featureValue))
            {
                featureValueCollection.Add(featureValue);
            }
        }

        /// <summary>
        /// Returns the CacheObject list as held; nothing is refreshed.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }

        /// <summary>
        /// Logs a NOT_IMPLEMENTED event and returns false; no language version is sent.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = bralaVik.Helpers.New.EventType.NOT_IMPLEMENTED,
            });
            return false;
        }

        /// <summary>
        /// Sets stock to 0 in the shop's default warehouse for every shop product id that
        /// DanezBazy.GetDane returns for this shop and package. Rows without a positive
        /// psk_IdSklepu are ignored. Ids are sent in the batches produced by ChunkBy(200), one
        /// updateInventoryProductsStock call per batch. A failed batch sets the result to false,
        /// but the remaining batches are still sent.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            Shops.SellRocket service = new Shops.SellRocket();
            var Warehouse = string.Empty;
            // Fills lSettings so defaultSetting has this shop's warehouse key.
            SetStock(out Warehouse);

            var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault(); 

            bool result = true;

            var quantityUpdateData = new UpdateProductsQuantityWarehouse
            {
                inventory_id = (int)Wejscie.MagazynId,
                products = new Dictionary<int, Dictionary<string, int>>(),
            };

            var quantityUpdateLocalhostData = new UpdateProductsQuantityWarehouse
            {
                inventory_id = (int)Wejscie.MagazynId,
                products = new Dictionary<int, Dictionary<string, int>>(),
            };

            // Rows are read through the ERP connection string, filtered by shop id and package.
            var quantityUpdateProductions = DanezBazy.GetDane(Wejscie.IdUstawienia, Wejscie.Opcje.PaczkaSK, Wejscie.ConnStrEmo, evLog);

            Dictionary<string, int> noExistProductsStocks = new Dictionary<string, int>();
            // A single map instance with the warehouse at 0 is shared by every product entry, and
            // it is not modified after this.
            noExistProductsStocks.Add(defaultSetting.Warehouse, 0);

            foreach (var validProductions in quantityUpdateProductions.Where(a => a.psk_IdSklepu.HasValue && a.psk_IdSklepu.Value > 0))
            {
                if (!quantityUpdateData.products.ContainsKey((int)validProductions.psk_IdSklepu.Value))
                {
                    quantityUpdateData.products.Add((int)validProductions.psk_IdSklepu.Value, noExistProductsStocks);
                }
            }

            foreach (var batch in quantityUpdateData.products.Keys.Distinct().ToList().ChunkBy(200))
            {
                // The batch payload object is reused, so it is cleared before each batch is
                // filled.
                quantityUpdateLocalhostData.products.Clear();
                foreach (var key in batch)
                {
                    quantityUpdateLocalhostData.products.Add(key, noExistProductsStocks);
                }

                var responseChunk = service.Send<MassUpdateResponse>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "updateInventoryProductsStock", quantityUpdateLocalhostData);

                if (responseChunk == null)
                {
                    result = false;
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Błąd podczas masowej aktualizacji stanów. " + responseChunk?.error_message,
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Downloads the shop inventory into the DataSet layout from ProduktyPomoc.GetDS. Table 0
        /// gets one row per product, table 1 one row per variant, and table 5 one row per image.
        /// The unit is fixed to "szt.", and the promo and purchase prices are set to 0.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet dsPRODUKTY = ProduktyPomoc.GetDS();

            foreach (BaseLinkerResponses.GetProductsData.Product product in DownloadBaseLinkerProducts())
            {
                DataRow myNewRow = dsPRODUKTY.Tables[0].NewRow();

                myNewRow["Eksport"] = true;
                myNewRow["JM"] = "szt.";
                myNewRow["Id"] = product.product_id;
                myNewRow["Symbol_dostawca"] = string.Empty;

                // With SymbolToId the shop product id becomes the symbol. Otherwise the SKU is
                // used, or the EAN when there is an EAN and the SKU is empty.
                if (Wejscie.Opcje.SymbolToId)
                {
                    myNewRow["Symbol"] = product.product_id.ToString();
                }
                else
                {
                    myNewRow["Symbol"] = (!string.IsNullOrEmpty(product.ean) && string.IsNullOrEmpty(product.sku)) ? product.ean : product.sku;
                }

                // The description parts are joined with <br /> separators, so the separators
                // remain even when the extra parts are empty.
                var opis = string.Concat(product.description, "<br />", product.description_extra1, "<br />", product.description_extra2);

                myNewRow["EAN"] = product.ean;
                myNewRow["Nazwa"] = product.name;
                myNewRow["Producent"] = product.man_name;
                myNewRow["Stawka VAT [%]"] = product.tax_rate;
                myNewRow["Cena netto"] = product.price_netto;

                // Each feature pair replaces the placeholder "[o_param|name]" with its value; the
                // pair ("Color", "Red") turns "[o_param|Color]" into "Red".
                if (product.features != null && product.features.Length > 0)
                {
                    foreach (var feature in product.features)
                    {
                        opis = opis.Replace(string.Format("[o_param|{0}]", feature[0]), feature[1]);
                    }
                }
                myNewRow["Opis"] = opis;

                myNewRow["Cena hurt"] = product.price_wholesale_netto;
                myNewRow["Cena promo"] = 0;
                myNewRow["Cena zakup"] = 0;

                myNewRow["Ilość"] = product.quantity;
                myNewRow["Waga"] = product.weight;
                myNewRow["Kategoria"] = product.category_id;

                dsPRODUKTY.Tables[0].Rows.Add(myNewRow);

                if (product.variants != null)
                {
                    foreach (BaseLinkerResponses.GetProductsData.Product.Variant variant in product.variants)
                    {
                        DataRow rowWariant = dsPRODUKTY.Tables[1].NewRow();
                        rowWariant["Produkt"] = product.product_id;
                        rowWariant["Cecha"] = "Wariant";
                        rowWariant["Wartosc"] = variant.name;
                        rowWariant["Symbol"] = variant.sku;
                        rowWariant["EAN"] = variant.ean;
                        rowWariant["Ilość"] = variant.quantity;
                        rowWariant["Cena"] = variant.price;
                        rowWariant["Id"] = variant.variant_id;
                        dsPRODUKTY.Tables[1].Rows.Add(rowWariant);
                    }
                }

                // The first image of each product is marked as default ("1") and all later ones
                // "0". Images are keyed by the product sku.
                var domyslne = true;
                if (product.images != null)
                {
                    foreach (var item in product.images)
                    {
                        DataRow zdjecie = dsPRODUKTY.Tables[5].NewRow();
                        zdjecie["symbol"] = product.sku;
                        zdjecie["Sciezka"] = item;
                        zdjecie["Domyslne"] = domyslne ? "1" : "0";
                        zdjecie["IsAttribute"] = 0;
                        domyslne = false;
                        dsPRODUKTY.Tables[5].Rows.Add(zdjecie);
                    }
                }
            }

            return dsPRODUKTY;
        }

        /// <summary>
        /// Lists all product ids, then fetches full data in the batches produced by ChunkBy(50) and
        /// maps each entry to the response type PobierzProdukty reads. Quantity and gross price
        /// come from the default warehouse and price group cached by SetStock, or 0 when absent. A
        /// failed batch is logged and skipped, so its products are left out of the result.
        /// </summary>
        private IEnumerable<BaseLinkerResponses.GetProductsData.Product> DownloadBaseLinkerProducts()
        {
            IEnumerable<BaseLinkerResponses.GetProductsData.Product> result;

            var productsCollection = new List<BaseLinkerResponses.GetProductsData.Product>();
            var productsBaseInfo = GetProductsList();

            string Warehouse = string.Empty;
            SetStock(out Warehouse);
            var defaultSetting = lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

            if (productsBaseInfo.Count() > 0)
            {
                var batchesOfProductsToGet = productsBaseInfo.Select(x => x.product_id).Distinct().ToList().ChunkBy(50);

                var service = new Shops.SellRocket();

                foreach (var batch in batchesOfProductsToGet)
                {
                    var input = new BaselinkerInput.GetProductsDataWarehouse
                    {
                        inventory_id = (int)Wejscie.MagazynId,
                        products = batch,
                    };

                    var response = service.Send<BaselinkerOutput.GetProductsDataWarehouse>(new Shops.SellRocket.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju,
                    }, "getInventoryProductsData", input);

                    if (response == null)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas pobierania szczegółów produktów. " + response?.error_message,
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                        });

                        continue;
                    }

                    foreach (var product in response.products)
                    {
                        var quantity = 0;
                        decimal priceBrutto;
                        priceBrutto = 0;
                        if (product.Value.stock != null)
                        {
                            product.Value.stock.TryGetValue(defaultSetting.Warehouse, out quantity);
                        }
                        if (product.Value.prices != null)
                        {
                            product.Value.prices.TryGetValue(defaultSetting.PriceGroup, out priceBrutto);
                        }

                        int productId, productCategoryId;
                        // TryParse leaves 0 for a key or category that is not a number.
                        int.TryParse(product.Key, out productId);
                        int.TryParse(product.Value.category_id, out productCategoryId);

                        var productsCollectionForProduct = new BaseLinkerResponses.GetProductsData.Product
                        {
                            product_id = productId,
                            category_id = productCategoryId,
                        };

                        var productName = string.Empty;
                        var productDescription = string.Empty;

                        // Only the name and description text fields are used. Other keys are
                        // ignored, and absent ones stay empty.
                        if (product.Value.text_fields != null)
                        {
                            foreach (var item in product.Value.text_fields)
                            {
                                switch (item.Key)
                                {
                                    case "name":
                                        {
                                            productName = item.Value.ToString();
                                            break;
                                        }
                                    case "description":
                                        {
                                            productDescription = item.Value.ToString();
                                            break;
                                        }
                                }
                            }
                        }

                        productsCollectionForProduct.description = productDescription;
                        productsCollectionForProduct.name = productName;
                        productsCollectionForProduct.quantity = quantity;
                        productsCollectionForProduct.sku = product.Value.sku;
                        productsCollectionForProduct.ean = product.Value.ean;
                        productsCollectionForProduct.images = product.Value.images;
                        productsCollectionForProduct.tax_rate = product.Value.tax_rate;
                        // Manufacturer names come from the per-shop cache, which is fetched on
                        // first use.
                        productsCollectionForProduct.man_name = GetManufacturerName(product.Value.manufacturer_id);
                        // Math.Round with two digits uses the default to-even rule at midpoints,
                        // so 10.125 rounds to 10.12.
                        productsCollectionForProduct.price_netto = Math.Round(priceBrutto / (1 + (product.Value.tax_rate / 100)), 2);
                        productsCollectionForProduct.price_wholesale_netto = 0;
                        // Like the product, a variant gets the stock and price of the default
                        // warehouse and price group, or 0.
                        productsCollectionForProduct.variants = product.Value.variants?.Select(variant => new BaseLinkerResponses.GetProductsData.Product.Variant
                        {
                            variant_id = variant.Key,
                            name = variant.Value.name,
                            sku = variant.Value.sku,
                            ean = variant.Value.ean,
                            quantity = variant.Value.stock != null && variant.Value.stock.TryGetValue(defaultSetting.Warehouse, out var variantQuantity) ? variantQuantity : 0,
                            price = variant.Value.prices != null && variant.Value.prices.TryGetValue(defaultSetting.PriceGroup, out var variantPrice) ? variantPrice : 0,
                        }).ToList();
                        productsCollection.Add(productsCollectionForProduct);
                    }
                }
                result = productsCollection;
            }
            else
            {
                result = new List<BaseLinkerResponses.GetProductsData.Product>();
            }

            return result;
        }

        /// <summary>
        /// Pages through getInventoryProductsList starting at page 1 and keeps requesting while a
        /// page returns exactly 1000 products. With 2300 products the pages hold 1000, 1000 and
        /// 300, and the loop stops after the third. With exactly 2000, a third request returns 0
        /// and ends the loop. A null response is logged and, because count stays 0, ends the loop
        /// with what was gathered so far.
        /// </summary>
        private List<BaseLinkerResponses.GetProductsList.DataRow> GetProductsList()
        {
            List<BaseLinkerResponses.GetProductsList.DataRow> result;

            var page = 1;
            int count = 0;
            result = new List<BaseLinkerResponses.GetProductsList.DataRow>();

            do
            {
                count = 0;

                var service = new Shops.SellRocket();
                var data = new BaselinkerInput.GetProductsListWarehouse
                {
                    inventory_id = (int)Wejscie.MagazynId,
                    page = page,
                };
                var response = service.Send<BaselinkerOutput.GetProductsListWarehouse>(new Shops.SellRocket.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju,
                }, "getInventoryProductsList", data);

                if (response == null)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Błąd podczas pobierania listy produktów. " + response?.error_message,
                        ShopId = Wejscie.IdUstawienia,
                        Type = bralaVik.Helpers.New.EventType.ERR_SHOP,
                    });
                    continue;
                }

                count = response.products.Count;

                result.AddRange(response.products.Select(p => new BaseLinkerResponses.GetProductsList.DataRow
                {
                    product_id = p.Key,
                    ean = p.Value.ean,
                    name = p.Value.name,
                    price_brutto = 0,
                    quantity = 0,
                    sku = p.Value.sku,
                }));
                page++;

            } while (count == 1000);

            return result;
        }

        /// <summary>
        /// Caches kept per SklepId and shared by all instances. lProducer and lPrieces are replaced
        /// as a whole when fetched, while lSettings is only appended to in this class.
        /// </summary>
        public static List<Producer> lProducer = new List<Producer>();
        public static List<PriceGroup> lPrieces = new List<PriceGroup>();
        public static List<DefaultSettings> lSettings = new List<DefaultSettings>();

        /// <summary>
        /// Working record for one ERP item in Szybka: shop ids, the quantity (null means not sent),
        /// gross prices per level with their currencies, and Message. Any non-blank Message
        /// excludes the item from both updates and becomes its logged error.
        /// </summary>
        private class SzybkaProductInfo : IMassQuantityProductInfo, IMassPriceProductInfo
        {
            public int BaseLinkerProductId { get; set; }
            public int BaseLinkerVariantId { get; set; }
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
            public ERP.item EmoProductData { get; set; }
        }

        /// <summary>
        /// Carries only the stock-related members of IMassQuantityProductInfo.
        /// </summary>
        private class MassQuantityProductInfo : IMassQuantityProductInfo
        {
            public int BaseLinkerProductId { get; set; }
            public int BaseLinkerVariantId { get; set; }
            public string Message { get; set; }
            public int? Quantity { get; set; }
        }

        /// <summary>
        /// These ids are static, so they are shared by every instance in the process. Once a level
        /// holds a nonzero id, GetPoziom is not called again for that level until a different shop
        /// id clears them.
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
        /// Shop id the cached level ids belong to. It is 0 at start, so the first
        /// ResetPoziomyDlaSklepu with a nonzero shop id clears the ids and claims them.
        /// </summary>
        private static int PoziomSklepId = 0;

        /// <summary>
        /// This clears the cached price-level ids when they were resolved for another shop id.
        /// </summary>
        private void ResetPoziomyDlaSklepu()
        {
            // Example: ids resolved for shop 3 are kept while calls come with shop 3. The first
            // call with shop 5 zeroes all eight ids and records 5.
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
        /// Per-shop defaults cached by SetStock. Warehouse is the "type_id" stock key and
        /// PriceGroup is the inventory's default price group id as text; both are used as
        /// dictionary keys in API payloads.
        /// </summary>
        public class DefaultSettings
        {
            public int SklepId { get; set; }
            public string Warehouse { get; set; }
            public string PriceGroup { get; set; }
        }

        /// <summary>
        /// Pairs an API manufacturer with the shop id it was fetched for, so one static list can
        /// hold several shops.
        /// </summary>
        public class Producer
        {
            public int SklepId { get; set; }
            public Shops.Definitions.Baselinker.Output.GetInventoryManufacturers.Manufacturer Man { get; set; }
        }

        /// <summary>
        /// Pairs an API price group with the shop id it was fetched for, so one static list can
        /// hold several shops.
        /// </summary>
        public class PriceGroup
        {
            public int SklepId { get; set; }
            public Shops.Definitions.Baselinker.Output.GetInventoryPriceGroups.Price_Groups Group { get; set; }
        }

        /// <summary>
        /// Values start at 1, so 0 is not a named value and GetSearchError maps it to its default
        /// message.
        /// </summary>
        [System.Reflection.Obfuscation]
        public enum SearchStatus
        {
            OK = 1,
            SKU_DUPLICATION,
            SKU_DOES_NOT_EXISTS,
            SEARCH_ERROR
        }

        /// <summary>
        /// Result of SearchProduct. Id is 0 when nothing was found, SKU is the requested SKU or the
        /// shop's SKU of the hit, and SearchErrorDetails is filled only for SEARCH_ERROR.
        /// </summary>
        [System.Reflection.Obfuscation]
        public class ProductIdInfo
        {
            public int Id { get; set; }
            public string ProductName { get; set; }
            public SearchStatus Status { get; set; }
            public string SKU { get; set; }
            public string SearchErrorDetails { get; set; }
        }

        /// <summary>
        /// SKU and EAN pair for one search in GetUnlinkedProductsIds.
        /// </summary>
        public class searchProduct
        {
            public string SKU { get; set; }
            public string EAN { get; set; }
        }

        /// <summary>
        /// Members a product record needs for a stock update; SzybkaProductInfo and
        /// MassQuantityProductInfo implement it.
        /// </summary>
        private interface IMassQuantityProductInfo
        {
            int BaseLinkerProductId { get; }
            int BaseLinkerVariantId { get; }

            string Message { get; }
            int? Quantity { get; }
        }

        /// <summary>
        /// Members a product record needs for a price update; SzybkaProductInfo implements it.
        /// </summary>
        private interface IMassPriceProductInfo
        {
            int BaseLinkerProductId { get; }
            int BaseLinkerVariantId { get; }
            string Message { get; }
            decimal GrossPrice { get; }
            decimal GrossPriceWholesale { get; }
            int Vat { get; }
        }
    }
}
