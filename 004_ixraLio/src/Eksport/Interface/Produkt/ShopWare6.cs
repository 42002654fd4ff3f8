/*
 * Sends ERP product data to a Shopware 6 store over its REST API and keeps a local dictionary of
 * store entities in CacheObject. GetDane fills that dictionary by paging through products,
 * categories, currencies, property groups and options, warehouses, units, taxes and manufacturers:
 * it loads a type fully when nothing of that type is cached, and otherwise only what changed after
 * the newest cached Updated value. Dokladna sends one product and its variants through
 * CreateProduct, which turns ERP values into store ids and may create missing manufacturers,
 * units, groups and options through the Get and Check helper pairs. Szybka sends prices and stock
 * for a whole batch in one sync request. Currency, tax, category and warehouse ids are read only
 * from CacheObject, so GetDane must run on the same instance first for those fields to be sent.
 * Results are added to Wyjscie.Produkty and problems to evLog; nothing is rethrown.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.ERP;
using ixraLio.ERP.web;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update;
using static ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.AddVarianToParent;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Produkt
{
    /// <summary>
    /// Implements IProdukt for Shopware 6. The cache in CacheObject and the log in evLog live on
    /// the instance and persist across calls. A cache that GetDane fills is therefore seen by later
    /// Dokladna and Szybka calls on the same object. Each public operation builds and authenticates
    /// its own connection from the settings in Wejscie and does not reuse a connection from an
    /// earlier call.
    /// </summary>
    class ShopWare6 : IProdukt
    {
        /// <summary>
        /// Local dictionary of store entities, split by Typ. AdditionalInformation holds the
        /// store's own id. SKU holds a key that depends on the type: product number, currency ISO
        /// code, unit short code or tax rate text. Id holds a number used for matching, such as the
        /// store autoIncrement or a locally assigned counter. GetDane replaces the whole list. The
        /// Get helpers, Dokladna and Szybka add entries to it or change entries in place.
        /// </summary>
        public List<DictionaryShop> CacheObject { get; set; }
        /// <summary>
        /// Every failure path in this class adds an entry here instead of throwing. Nothing in the
        /// class clears the list, so entries from earlier calls on the same instance remain.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        public czegoSzukac szukajCo { get; set; }
        public string szukajNazwa { get; set; }

        /// <summary>
        /// Input for every call. It holds the connection string, settings id, login, password and
        /// shop URL used to authenticate, the product that Dokladna sends, and the Opcje flags that
        /// decide which fields are updated.
        /// </summary>
        public ixraLio.Eksport.Interface.input Wejscie { get; set; }
        /// <summary>
        /// Output. Dokladna and Szybka add one ProduktOutPut to Produkty for each product or
        /// variant they report as sent, carrying its store numbers for the caller.
        /// </summary>
        public ixraLio.Eksport.Interface.output Wyjscie { get; set; }

        /// <summary>
        /// Starts with empty input, output, log and cache. A fresh instance therefore makes GetDane
        /// do a full load of every entity type, because no type has a cached entry yet.
        /// </summary>
        public ShopWare6()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CacheObject = new List<DictionaryShop>();
        }
        /// <summary>
        /// Returns the cache list itself, not a copy, so changes the caller makes to it are seen by
        /// this instance.
        /// </summary>
        public List<DictionaryShop> UpdateCache()
        {
            return CacheObject;
        }
        /// <summary>
        /// Searches products for an exact productNumber and returns the first hit. It returns null
        /// when the reply is null, has no data, or the data is empty. Dokladna and Szybka use it to
        /// find a product's or variant's store id and autoIncrement by SKU. Dokladna also reads
        /// optionIds and configuratorSettings from the result to decide which variant options and
        /// configurator settings still have to be added.
        /// </summary>
        public static ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.Datum GetSKU(string sku, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.Datum result = null;
            var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
            // Limits the search reply to these fields; callers read id, productNumber, name,
            // parentId, autoIncrement, options, optionIds and configuratorSettings from the
            // result.
            input.fields = new string[] { "productNumber", "id", "name", "active", "ean", "parentId", "autoIncrement", "configuratorSettings", "options", "optionIds" };
            input.page = 1;
            input.limit = 500;
            // An equals filter on productNumber makes the match exact rather than a full-text term
            // search. The limit of 500 would still allow several rows, but only the first one is
            // used.
            input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "equals",
                              field="productNumber",
                               value= sku
                        }
                    };
            var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>("api/search/product", SendHelperREST.TypeREST.POST, input);
            // A reply without data, or with an empty data array, leaves result null. Callers read
            // null as "not in the store".
            if (rawOutput != null && rawOutput.data != null && rawOutput.data.Length > 0)
            {
                result = rawOutput.data.FirstOrDefault();
            }
            return result;
        }
        /// <summary>
        /// Looks up a manufacturer's store id by full-text term. It returns the id of a hit whose
        /// name equals producerName exactly, or an empty string when no hit matches.
        /// </summary>
        private string CheckProducer(string producerName, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            string result = string.Empty;

            var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
            input.limit = 500;
            input.page = 1;
            input.term = producerName;

            // Reuses the product search body type; only term, page and limit are set, so no field
            // list or filter is sent.
            var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Producer.Body>("api/search/product-manufacturer", SendHelperREST.TypeREST.POST, input);
            if (rawOutput != null && rawOutput.data != null && rawOutput.data.Length > 0)
            {
                // The term search can match several manufacturers. Only an exact name match is
                // accepted, and otherwise result stays empty.
                var hit = rawOutput.data.Where(a => a.name == producerName).FirstOrDefault();
                if (hit != null) result = hit.id;
            }
            return result;
        }
        /// <summary>
        /// Returns the first property group that the term search finds, or null. Unlike
        /// CheckProducer and CheckGroupOption, it does not compare names, so a term matching
        /// several groups yields whichever comes first in the reply.
        /// </summary>
        private ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Group.Datum CheckGroup(string unitName, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Group.Datum result = null;

            var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
            input.limit = 500;
            input.page = 1;
            input.term = unitName;

            var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Group.Body>("api/search/property-group", SendHelperREST.TypeREST.POST, input);
            if (rawOutput != null && rawOutput.data != null && rawOutput.data.Length > 0)
            {
                result = rawOutput.data.FirstOrDefault();
            }
            return result;
        }
        /// <summary>
        /// Returns the property option whose name equals unitName exactly among the term hits, or
        /// null. The option's group is not compared, so an equal name under any group matches.
        /// </summary>
        private ixraLio.Eksport.Shops.Definitions.Shopware6.Output.GroupOption.Datum CheckGroupOption(string unitName, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            ixraLio.Eksport.Shops.Definitions.Shopware6.Output.GroupOption.Datum result = null;

            var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
            input.limit = 500;
            input.page = 1;
            input.term = unitName;

            var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.GroupOption.Body>("api/search/property-group-option", SendHelperREST.TypeREST.POST, input);
            if (rawOutput != null && rawOutput.data != null && rawOutput.data.Length > 0)
            {
                result = rawOutput.data.Where(a => a.name == unitName).FirstOrDefault();
            }
            return result;
        }
        /// <summary>
        /// Returns the first unit that the term search finds, or null. Names are not compared, so
        /// the first of several hits is taken.
        /// </summary>
        private ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Unit.Datum CheckUnit(string unitName, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Unit.Datum result = null;

            var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
            input.limit = 500;
            input.page = 1;
            input.term = unitName;

            var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Unit.Body>("api/search/unit", SendHelperREST.TypeREST.POST, input);
            if (rawOutput != null && rawOutput.data != null && rawOutput.data.Length > 0)
            {
                result = rawOutput.data.FirstOrDefault();
            }
            return result;
        }

        /// <summary>
        /// Resolves a manufacturer name to its store id in three steps. First it looks for a cached
        /// Producer entry by name. Then it tries an exact-name search. Last, it creates the
        /// manufacturer and searches again. Ids found by search or after creation are cached, so
        /// later products with the same producer need no request. It returns an empty string when
        /// the create call does not answer 204 or the second search finds nothing; CreateProduct
        /// then leaves manufacturerId unset.
        /// </summary>
        private string GetProducer(string producerName, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            string result = string.Empty;
            DictionaryShop check = CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Name == producerName).FirstOrDefault();
            if (check == null)
            {
                result = CheckProducer(producerName, conn);
                // Max over nullable ids returns null when no Producer entry exists, and the next
                // line turns that into 1. The first cached producer therefore gets Id 2 (1 + 1),
                // while with cached ids 3 and 7 the next one gets 8.
                var maxId = CacheObject.Where(a => a.Typ == TypDictionary.Producer).Max(a => a.Id);
                if (maxId == null) maxId = 1;
                if (string.IsNullOrEmpty(result))
                {

                    var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Producer.Body() { name = producerName };
                    // The create reply body is not read. Success is judged by status 204 alone,
                    // after which the name is searched again to learn the new id.
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Producer.Body>("api/product-manufacturer", SendHelperREST.TypeREST.POST, input);
                    if (conn.LastStatusCode == 204)
                    {
                        result = CheckProducer(producerName, conn);
                        if (!string.IsNullOrEmpty(result))
                        {
                            CacheObject.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.Producer,
                                AdditionalInformation = result,
                                Name = producerName,
                                Id = maxId + 1
                            });
                        }
                    }

                }
                else
                {
                    // Found by search but not cached yet. Caching it here lets the next product
                    // with this producer skip both requests.
                    CacheObject.Add(new DictionaryShop()
                    {
                        Typ = TypDictionary.Producer,
                        AdditionalInformation = result,
                        Name = producerName,
                        Id = maxId + 1
                    });
                }
            }
            else
            {
                // Cache hit: AdditionalInformation holds the manufacturer's store id.
                result = check.AdditionalInformation;
            }

            return result;
        }
        /// <summary>
        /// Follows the same cache, search, create steps as GetProducer for property groups, which
        /// are kept under TypDictionary.Variant and keyed by group name. A missing group is created
        /// with displayType dropdown. On a cache hit a Datum is rebuilt from the entry, so only id
        /// and name are filled. Returns null when the group is neither found nor created with
        /// status 204, and Dokladna then reads group.id from that result.
        /// </summary>
        private ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Group.Datum GetGroup(string group, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Group.Datum result = null;
            DictionaryShop check = CacheObject.Where(a => a.Typ == TypDictionary.Variant && a.Name == group).FirstOrDefault();
            if (check == null)
            {
                result = CheckGroup(group, conn);
                // With no Variant entries cached, maxId becomes 1 and the new entry gets Id 2.
                var maxId = CacheObject.Where(a => a.Typ == TypDictionary.Variant).Max(a => a.Id);
                if (maxId == null) maxId = 1;
                if (result == null)
                {
                    // displayType dropdown is what a group created here gets; a group found by
                    // search keeps whatever the store has.
                    var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Group.Body() { name = group, displayType = "dropdown" };

                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Group.Body>("api/property-group", SendHelperREST.TypeREST.POST, input);
                    if (conn.LastStatusCode == 204)
                    {
                        result = CheckGroup(group, conn);
                        if (result != null)
                        {
                            CacheObject.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.Variant,
                                AdditionalInformation = result.id,
                                SKU = string.Empty,
                                Name = group,
                                Id = maxId + 1
                            });
                        }
                    }
                }
                else
                {
                    CacheObject.Add(new DictionaryShop()
                    {
                        Typ = TypDictionary.Variant,
                        AdditionalInformation = result.id,
                        SKU = string.Empty,
                        Name = group,
                        Id = maxId + 1
                    });
                }
            }
            else
            {
                // Rebuilt from the cache entry; fields other than id and name are left empty.
                result = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Group.Datum() { id = check.AdditionalInformation, name = check.Name };
            }

            return result;
        }
        /// <summary>
        /// Resolves an option value, cached under TypDictionary.VariantValue, through the same
        /// cache, search, create steps. Cached options are found by name alone. groupId is used
        /// only in the body that creates a missing option, after which the option is searched again
        /// by name. Returns null when nothing is found and the create call does not answer 204 with
        /// a findable option.
        /// </summary>
        private ixraLio.Eksport.Shops.Definitions.Shopware6.Output.GroupOption.Datum GetGroupOption(string option, string groupId, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            ixraLio.Eksport.Shops.Definitions.Shopware6.Output.GroupOption.Datum result = null;
            DictionaryShop check = CacheObject.Where(a => a.Typ == TypDictionary.VariantValue && a.Name == option).FirstOrDefault();
            if (check == null)
            {
                result = CheckGroupOption(option, conn);
                var maxId = CacheObject.Where(a => a.Typ == TypDictionary.Variant).Max(a => a.Id);
                if (maxId == null) maxId = 1;
                if (result == null)
                {
                    var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GroupOption.Body() { name = option, groupId = groupId };

                    // The create reply is read as Group.Body, but only the status code is checked.
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Group.Body>("api/property-group-option", SendHelperREST.TypeREST.POST, input);
                    if (conn.LastStatusCode == 204)
                    {
                        result = CheckGroupOption(option, conn);
                        if (result != null)
                        {
                            CacheObject.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.VariantValue,
                                AdditionalInformation = result.id,
                                SKU = string.Empty,
                                Name = option,
                                Id = maxId + 1
                            });
                        }
                    }
                }
                else
                {
                    CacheObject.Add(new DictionaryShop()
                    {
                        Typ = TypDictionary.VariantValue,
                        AdditionalInformation = result.id,
                        SKU = string.Empty,
                        Name = option,
                        Id = maxId + 1
                    });
                }
            }
            else
            {
                // Rebuilt from the cache, so only id and name are set on the returned option.
                result = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.GroupOption.Datum() { id = check.AdditionalInformation, name = check.Name };
            }
            return result;
        }
        /// <summary>
        /// Resolves a unit, matching cached entries on either the name or the short code stored in
        /// SKU. A missing unit is created with unitName as both name and shortCode. For example,
        /// pcs is created with name pcs and short code pcs, and it is then found by either value.
        /// Returns null when it is neither found nor created.
        /// </summary>
        private ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Unit.Datum GetUnit(string unitName, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Unit.Datum result = null;
            DictionaryShop check = CacheObject.Where(a => a.Typ == TypDictionary.Unit && (a.Name == unitName || a.SKU == unitName)).FirstOrDefault();
            if (check == null)
            {
                result = CheckUnit(unitName, conn);

                var maxId = CacheObject.Where(a => a.Typ == TypDictionary.Unit).Max(a => a.Id);
                if (maxId == null) maxId = 1;
                if (result == null)
                {
                    // name and shortCode both get unitName, so later lookups by either field find
                    // the same unit.
                    var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Unit.Body() { name = unitName, shortCode = unitName };

                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Unit.Body>("api/unit", SendHelperREST.TypeREST.POST, input);
                    if (conn.LastStatusCode == 204)
                    {
                        result = CheckUnit(unitName, conn);
                        if (result != null)
                        {
                            // SKU takes the short code the store returned, so a later call passing
                            // that short code hits this entry.
                            CacheObject.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.Unit,
                                AdditionalInformation = result.id,
                                SKU = result.shortCode,
                                Name = unitName,
                                Id = maxId + 1
                            });
                        }
                    }
                }
                else
                {
                    CacheObject.Add(new DictionaryShop()
                    {
                        Typ = TypDictionary.Unit,
                        AdditionalInformation = result.id,
                        SKU = result.shortCode,
                        Name = unitName,
                        Id = maxId + 1
                    });
                }
            }
            else
            {
                // Rebuilt from the cache: id, name and shortCode come from AdditionalInformation,
                // Name and SKU.
                result = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Unit.Datum() { id = check.AdditionalInformation, name = check.Name, shortCode = check.SKU };
            }

            return result;
        }
        /// <summary>
        /// Turns a BuildProduct into the Update body sent by POST or PATCH. For a new product
        /// (empty Id) every field group is considered. For an existing product each group is
        /// considered only when its flag in Wejscie.Opcje.CzyAktualizowac is set, and groups
        /// without a flag stay unset on the body. Store ids for currency, tax, category and
        /// warehouse come only from CacheObject. Producer and unit go through GetProducer and
        /// GetUnit, which may call the API and create entities before the body is returned.
        /// </summary>
        private ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Update CreateProduct(BuildProduct input, ixraLio.Eksport.Shops.Shopware6 conn)
        {
            // Collects the per-warehouse stock lines that match a cached warehouse; it is sent
            // only when at least one line is added.
            List<ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Warehouse> ERPWarehouses = new List<Shops.Definitions.Shopware6.Input.Update.Warehouse>();

            var _product = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Update();
            // productNumber is always set, so even a PATCH of an existing product carries its SKU.
            _product.productNumber = input.SKU;
            _product.parentId = input.ParentId;

            // Three cases. A non-empty options array is sent as the variant's options. An empty
            // array sends options as null. A null array adds a variantListingConfig with
            // displayParent true, no main variant and an empty group config. Dokladna passes null
            // for parents and for existing variants, so both of those get the listing config.
            if (input.options != null && input.options.Length > 0)
            {
                List<ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Option> _options = new List<Shops.Definitions.Shopware6.Input.Update.Option>();
                foreach (var atr in input.options)
                {
                    ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Option _opt = new Shops.Definitions.Shopware6.Input.Update.Option();
                    // An option with a known id is referenced by that id; otherwise only its name
                    // is sent.
                    if (!string.IsNullOrEmpty(atr.id))
                    {
                        _opt.id = atr.id;
                    }
                    else
                    {
                        _opt.name = atr.name;
                    }
                    // The group is referenced by id likewise, or, without an id, described inline
                    // by name with a dropdown display type.
                    if (!string.IsNullOrEmpty(atr.groupId))
                    {
                        _opt.groupId = atr.groupId;
                    }
                    else
                    {
                        _opt.group = new Shops.Definitions.Shopware6.Input.Update.Group()
                        {
                            dispalyType = "dropdown",
                            name = atr.groupName
                        };
                    }

                    _options.Add(_opt);
                }
                // The options go to the body in the same order as in input.options.
                _product.options = _options.ToArray();

            }
            else if (input.options != null && input.options.Length == 0)
            {
                _product.options = null;
            }
            else
            {
                // Sent only when options is null, which is how Dokladna builds parents and
                // existing variants.
                _product.variantListingConfig = new Shops.Definitions.Shopware6.Input.Update.VariantlistingConfig()
                {

                    displayParent = true,
                    mainVariantId = null,
                    configuratorGroupConfig = new List<Shops.Definitions.Shopware6.Input.Update.ConfiguratorGroupConfig>()
                };
            }

            // Custom fields are sent only when at least one of the three values is present. The
            // two sales counts are rounded with Math.Round's default to-even rule, so 2.5 becomes
            // 2 and 3.5 becomes 4, and are sent as whole numbers. The average purchase price is
            // sent unrounded.
            if (input.sales_sixty_days != null || input.total_sales != null || input.average_purchase_price != null)
            {
                _product.customFields = new Shops.Definitions.Shopware6.Input.Update.CustomFields();
                if (input.sales_sixty_days != null) _product.customFields.sales_sixty_days = (decimal)Convert.ToInt32(Math.Round(input.sales_sixty_days.Value));
                if (input.total_sales != null) _product.customFields.total_sales = (decimal)Convert.ToInt32(Math.Round(input.total_sales.Value));
                if (input.average_purchase_price != null) _product.customFields.average_purchase_price = input.average_purchase_price;
            }

            // With an Id the body carries it and updates that product; without one the store is
            // asked to create a product.
            if (!string.IsNullOrEmpty(input.Id))
            {
                _product.id = input.Id;
            }
            // Stock is sent for new products, and for existing ones only when the Stan flag is
            // set. isCloseout is set true whenever stock is sent.
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Stan)
            {
                _product.stock = input.Qty;
                _product.isCloseout = true;
                var magz = input.ERPWarehouses;
                if (magz != null)
                {
                    if (magz.Count() > 0)
                    {
                        // Each ERP warehouse is matched to a cached Warehouse entry by comparing
                        // its ShopWarehouseId with the cached Id, which GetDane takes from the
                        // warehouse name. Unmatched warehouses are skipped, and the warehouses
                        // array is sent only if at least one matched.
                        foreach (var wrh in magz)
                        {
                            decimal _stan = 0;
                            decimal _zarez = 0;
                            // Stan and Rezerwacja are parsed with en-US rules, so the decimal
                            // separator is a dot. Text that does not parse counts as 0.
                            decimal.TryParse(wrh.Stan, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _stan);
                            DictionaryShop checkWarehouse = CacheObject.Where(a => a.Typ == TypDictionary.Warehouse && a.Id == wrh.ShopWarehouseId).FirstOrDefault();
                            decimal.TryParse(wrh.Rezerwacja, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _zarez);
                            // A warehouse with no cached entry adds no line and produces no log
                            // entry.
                            if (checkWarehouse != null)
                            {
                                // Quantity is stock minus reservation, truncated toward zero by
                                // the long cast and not clamped. Stock 10.7 and reservation 3 give
                                // 7, while 2 and 5 give -3.
                                ERPWarehouses.Add(new Shops.Definitions.Shopware6.Input.Update.Warehouse()
                                {
                                    warehouseId = checkWarehouse.AdditionalInformation,
                                    quantity = (long)(_stan - _zarez)
                                });
                            }
                        }
                        if (ERPWarehouses.Count > 0)
                        {
                            _product.warehouses = ERPWarehouses.ToArray();
                        }
                    }
                }
            }
            // Weight is sent only when positive. A weight of 0 is never sent, even for a new
            // product.
            if (input.Weight > 0)
            {
                if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Wage)
                {
                    _product.weight = input.Weight;
                }
            }
            // Each dimension is sent separately and only when positive. A 0 in one dimension
            // leaves that field unset without affecting the others.
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Wymiary)
            {
                if (input.Heigth > 0)
                    _product.height = input.Heigth;
                if (input.Length > 0)
                    _product.lenght = input.Length;
                if (input.Width > 0)
                    _product.width = input.Width;
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Cena)
            {

                // Prices need a cached Currency entry whose SKU (the ISO code) equals
                // input.Currency, and they are sent only when options is null. A new variant built
                // with options gets no price here, and neither does any build whose currency is
                // not cached.
                DictionaryShop checkC = CacheObject.Where(a => a.Typ == TypDictionary.Currency && a.SKU == input.Currency).FirstOrDefault();
                if (checkC != null && input.options == null)
                {
                    ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Price _oldPrice = null;
                    // A gross SRP yields a linked list price attached to the selling price.
                    // Dokladna sets GrossSRP and NetSRP only when they are positive.
                    if (input.GrossSRP != null)
                    {
                        _oldPrice = new Shops.Definitions.Shopware6.Input.Update.Price()
                        {
                            currencyId = checkC.AdditionalInformation,
                            gross = input.GrossSRP.Value,
                            net = input.NetSRP.Value,
                            linked = true                            
                        };
                    }
                    // The selling price is sent with linked false. A null Gross, which Dokladna
                    // passes for every variant, means no price array is sent.
                    if (input.Gross != null)
                    {
                        _product.price = new Shops.Definitions.Shopware6.Input.Update.Price[]
                        {
                            new Shops.Definitions.Shopware6.Input.Update.Price()
                            {
                                currencyId =  checkC.AdditionalInformation,
                                gross = input.Gross.Value,
                                net = input.Net,
                                linked = false,
                                listPrice = _oldPrice

                            }
                        };
                    }
                    // Purchase prices are sent only for a positive average purchase price, and
                    // only inside the same currency and options gate as the selling price.
                    if (input.average_purchase_price != null)
                    {
                        if (input.average_purchase_price > 0)
                        {
                            // When no gross purchase price was given, one is derived from the net
                            // purchase price and the gross-to-net ratio of the selling price, with
                            // the ratio rounded to 2 places. For example, Net 100, Gross 123 and
                            // an average purchase price of 50 give a ratio of 1.23 and a gross
                            // purchase price of 61.50. The result is written back into input, so
                            // the caller's BuildProduct changes too.
                            if (input.average_purchase_price_gross == null)
                            {
                                if (input.Gross != null)
                                    input.average_purchase_price_gross = Math.Round(input.average_purchase_price.Value * Math.Round(input.Gross.Value / Math.Round(input.Net, 2), 2), 2);
                            }

                            // Without a gross purchase price, which happens when Gross is also
                            // null, the net value is sent as the gross value too.
                            _product.purchasePrices = new Shops.Definitions.Shopware6.Input.Update.Price[]
                            {
                            new Shops.Definitions.Shopware6.Input.Update.Price()
                            {
                                currencyId =  checkC.AdditionalInformation,
                                gross = (input.average_purchase_price_gross != null ? input.average_purchase_price_gross.Value : input.average_purchase_price.Value),
                                net = input.average_purchase_price.Value,
                                linked = true
                            }
                            };
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.VAT)
            {

                // A null TaxSKU sets taxId to null. Otherwise the cached Taxes entry whose SKU
                // equals TaxSKU supplies the id, and when none matches, taxId is left unset.
                if (input.TaxSKU == null)
                {
                    _product.taxId = null;
                }
                else
                {
                    // GetDane's full load stores each tax rate's text in SKU, so this matches when
                    // TaxSKU equals that text.
                    DictionaryShop checkTax = CacheObject.Where(a => a.Typ == TypDictionary.Taxes && a.SKU == input.TaxSKU).FirstOrDefault();
                    if (checkTax != null)
                    {
                        _product.taxId = checkTax.AdditionalInformation;
                    }
                }
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.EAN)
            {
                // An empty or null EAN leaves ean unset on the body.
                if (!string.IsNullOrEmpty(input.EAN))
                {
                    _product.ean = input.EAN;
                }
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Nazwa)
            {
                // Name is sent only for new products or with the Nazwa flag; Dokladna passes null
                // for variants, so their name is set to null on the body.
                if (input.Name == null)
                {
                    _product.name = null;
                }
                else
                {
                    _product.name = input.Name;
                }
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Opis)
            {
                // Description follows the same rule as the name, under the Opis flag, and is null
                // for Dokladna's variants.
                if (input.Description == null)
                {
                    _product.description = null;
                }
                else
                {
                    _product.description = input.Description;
                }
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Widocznosc)
            {
                // Active is nullable. Dokladna passes null for existing variants and for variants
                // on the URL-specific shop, so active is then sent as null.
                _product.active = input.Active;
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Kategoria)
            {
                // A positive CategoryId is mapped through the cached Categories entry with the
                // same Id to the category's store id. A null or non-positive CategoryId sets
                // categories to null, and a positive id with no cached entry leaves categories
                // unset.
                if (input.CategoryId != null && input.CategoryId > 0)
                {
                    DictionaryShop check = CacheObject.Where(a => a.Typ == TypDictionary.Categories && a.Id == input.CategoryId).FirstOrDefault();
                    if (check != null)
                        _product.categories = new Shops.Definitions.Shopware6.Input.Update.CategoriesProduct[] { new Shops.Definitions.Shopware6.Input.Update.CategoriesProduct() { id = check.AdditionalInformation } };
                }
                else
                {
                    _product.categories = null;
                }
            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.Producent)
            {
                // A non-empty producer name is resolved, creating the manufacturer in the store if
                // needed, and only in that case is ManufacturerNumber sent. A null producer sets
                // manufacturerNumber to null, and an empty string leaves both fields unset.
                if (!string.IsNullOrEmpty(input.Producer))
                {
                    string _tmp = GetProducer(input.Producer, conn);
                    if (!string.IsNullOrEmpty(_tmp))
                    {
                        _product.manufacturerId = _tmp;
                    }
                    if (!string.IsNullOrEmpty(input.ManufacturerNumber))
                    {
                        _product.manufacturerNumber = input.ManufacturerNumber;
                    }
                }
                else if (input.Producer == null)
                {
                    _product.manufacturerNumber = null;
                }

            }
            if (string.IsNullOrEmpty(input.Id) || Wejscie.Opcje.CzyAktualizowac.JM)
            {
                // A non-empty unit is resolved or created through GetUnit. A null unit sets unitId
                // to null, and an empty string leaves it unset.
                if (!string.IsNullOrEmpty(input.Unit))
                {
                    var output = GetUnit(input.Unit, conn);
                    if (output != null)
                    {
                        _product.unitId = output.id;
                    }
                }
                else if (input.Unit == null)
                {
                    _product.unitId = null;
                }
            }
            return _product;
        }
        /// <summary>
        /// Sends one product from Wejscie.Produkt and, when it has attributes, its variants. It
        /// finds the product by SKU, builds it and PATCHes or POSTs it, and records it in Wyjscie
        /// on status 200 or 204. For each variant it maps attribute pairs to property groups and
        /// options, then PATCHes or POSTs the variant. Last, it PATCHes the parent with any new
        /// configurator settings. Variants are tried only after the parent succeeded. Returns true
        /// only when the parent request answered 200 or 204 and no exception was thrown. Exceptions
        /// are logged as CriticalError.
        /// </summary>
        public bool Dokladna()
        {
            bool result = false;
            try
            {
                // Each call authenticates its own connection before any request;
                // ForceAuthorizationIfNecessary receives the shop URL.
                ixraLio.Eksport.Shops.Shopware6 conn = new ixraLio.Eksport.Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);

                // The product is looked up by its ERP SKU p_PN. A null result means it is new and
                // will be created with POST.
                ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.Datum ShopProduct = ShopWare6.GetSKU(Wejscie.Produkt.Wlasciwosci.p_PN, conn);

                string ProductId = null;
                if (ShopProduct != null)
                {
                    ProductId = ShopProduct.id;
                }

                int _cat = 0;
                // A category id that is not a number becomes 0, which CreateProduct treats as no
                // category and sends categories as null.
                int.TryParse(Wejscie.Produkt.Wlasciwosci.KategoriaId, out _cat);

                decimal _atrTax = 0;
                // The VAT rate is parsed with en-US rules; unparsable text gives 0.
                decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _atrTax);

                // Qty drops negative stock to 0 and truncates fractions, so 4.9 sends 4. On a shop
                // whose URL contains the substring tested in Active, a new product is created
                // inactive; otherwise, and for existing products there, visibility follows
                // p_Widok. ERPWarehouses is the ERP warehouse list cast to webMagazynCecha, which
                // CreateProduct matches against cached warehouses.
                var assemply = new ShopWare6.BuildProduct()
                {
                    Id = ProductId,
                    Unit = Wejscie.Produkt.Opis.p_JM,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    Qty = (long)(Wejscie.Produkt.Stan.Ilosc > 0 ? Wejscie.Produkt.Stan.Ilosc : 0),
                    ERPWarehouses = Wejscie.Produkt.Stan.Magazyn.Magazyny.Cast<webMagazynCecha>().ToList(),
                    Producer = Wejscie.Produkt.Opis.p_Producent,
                    CategoryId = _cat,
                    Active = Wejscie.Url.Contains("customer-shop.example") && string.IsNullOrEmpty(ProductId) ? false : Wejscie.Produkt.Stan.p_Widok,
                    Description = Wejscie.Produkt.Opis.p_Opis,
                    ShortDescription = Wejscie.Produkt.Opis.p_Skrot,
                    MetaTitle = Wejscie.Produkt.Opis.MetaTitle,
                    MetaDescription = Wejscie.Produkt.Opis.MetaDescription,
                    MetaKeywords = Wejscie.Produkt.Opis.MetaKeywords,
                    Name = Wejscie.Produkt.Opis.p_Nazwa,
                    EAN = Wejscie.Produkt.Wlasciwosci.p_kodkreskowy,
                    TaxSKU = Wejscie.Produkt.Cena.p_VATSymbol,
                    TaxRate = _atrTax,
                    Currency = Wejscie.Produkt.Cena.p_Waluta,
                    Net = Wejscie.Produkt.Cena.Netto.p_Cena,
                    Gross = Wejscie.Produkt.Cena.Brutto.p_Cena,
                    Heigth = Wejscie.Produkt.Wlasciwosci.p_Wysokosc,
                    Length = Wejscie.Produkt.Wlasciwosci.p_Glebokosc,
                    Width = Wejscie.Produkt.Wlasciwosci.p_Szerokosc,
                    Weight = Wejscie.Produkt.Wlasciwosci.p_Waga,
                    ManufacturerNumber = Wejscie.Produkt.Wlasciwosci.p_NumerDostawcy,
                };

                // SRP values are copied only when positive. Otherwise CreateProduct sees null and
                // sends no list price.
                if (Wejscie.Produkt.Cena.Netto.p_SRP > 0)
                {
                    assemply.NetSRP = Wejscie.Produkt.Cena.Netto.p_SRP;
                }
                if (Wejscie.Produkt.Cena.Brutto.p_SRP > 0)
                {
                    assemply.GrossSRP = Wejscie.Produkt.Cena.Brutto.p_SRP;
                }
                // The average purchase price is copied only when the net value is positive, and
                // the gross value is copied alongside it as it stands.
                if (Wejscie.Produkt.Cena.Netto.p_UsrednionaCenaZakupu > 0)
                {
                    assemply.average_purchase_price = Wejscie.Produkt.Cena.Netto.p_UsrednionaCenaZakupu;
                    assemply.average_purchase_price_gross = Wejscie.Produkt.Cena.Brutto.p_UsrednionaCenaZakupu;
                }
                // total_sales is rounded to whole units with to-even rounding, so 7.5 gives 8 and
                // 6.5 gives 6.
                if (Wejscie.Produkt.Stan.Sprzedano > 0)
                {
                    assemply.total_sales = (decimal)Convert.ToInt32(Math.Round(Wejscie.Produkt.Stan.Sprzedano, 0));
                }
                // A null or non-positive 60-day sales figure leaves sales_sixty_days null. If
                // total_sales is also null and there is no purchase price, CreateProduct then
                // sends no customFields.
                if (Wejscie.Produkt.Stan.SalesSixtyDays != null)
                {
                    if (Wejscie.Produkt.Stan.SalesSixtyDays > 0)
                    {
                        assemply.sales_sixty_days = (decimal)Convert.ToInt32(Math.Round(Wejscie.Produkt.Stan.SalesSixtyDays.Value, 0));
                    }
                }
                // CreateProduct may itself call the API to create a manufacturer or unit before
                // the product request below is sent.
                var newProduct = CreateProduct(assemply, conn);

                int ATRAutoincrement = 0;
                DictionaryShop check;
                // An existing product is PATCHed, and its Product cache entry is refreshed or
                // added before the status is known. The entry is marked IsUpdated with the current
                // time.
                if (!string.IsNullOrEmpty(ProductId))
                {
                    conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>(string.Format("api/product/{0}", ProductId), SendHelperREST.TypeREST.PATCH, newProduct);

                    check = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == ProductId).FirstOrDefault();
                    if (check == null)
                    {
                        check = new DictionaryShop()
                        {
                            AdditionalInformation = ProductId,
                            Name = ShopProduct.name,
                            SKU = ShopProduct.productNumber,
                            Typ = TypDictionary.Product,
                            IsUpdated = true,
                            Updated = DateTime.Now
                        };
                        CacheObject.Add(check);
                    }
                    else
                    {
                        check.AdditionalInformation = ProductId;
                        check.Name = ShopProduct.name;
                        check.IsUpdated = true;
                        check.Updated = DateTime.Now;
                    }
                }
                else
                {
                    // A new product is POSTed. Its id and autoIncrement are fetched again further
                    // down once the request has succeeded.
                    conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>("api/product", SendHelperREST.TypeREST.POST, newProduct);
                }

                // Status 200 or 204 counts as success for the parent; the variant requests below
                // accept only 204.
                if (conn.LastStatusCode == 204 || conn.LastStatusCode == 200)
                {
                    result = true;
                    if (ShopProduct != null)
                    {
                        // The store's autoIncrement for an existing product comes from
                        // extensions.search. When it is missing or 0, the product is searched
                        // again by SKU, which also covers a product that was just created.
                        if (ShopProduct.extensions != null && ShopProduct.extensions.search != null && ShopProduct.extensions.search.autoIncrement > 0)
                        {
                            ATRAutoincrement = ShopProduct.extensions.search.autoIncrement;
                        }
                    }
                    if (ATRAutoincrement == 0)
                    {
                        // The fresh search also replaces ShopProduct, so the variant loop below
                        // sees the created product's id and configuratorSettings.
                        ShopProduct = ShopWare6.GetSKU(Wejscie.Produkt.Wlasciwosci.p_PN, conn);
                        if (ShopProduct != null)
                        {
                            ATRAutoincrement = ShopProduct.extensions.search.autoIncrement;
                            ProductId = ShopProduct.id;
                            check = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == ProductId).FirstOrDefault();
                            if (check == null)
                            {
                                check = new DictionaryShop()
                                {
                                    AdditionalInformation = ProductId,
                                    Name = ShopProduct.name,
                                    SKU = ShopProduct.productNumber,
                                    Typ = TypDictionary.Product,
                                    IsUpdated = true,
                                    Updated = DateTime.Now
                                };
                                CacheObject.Add(check);
                            }
                            else
                            {
                                check.AdditionalInformation = ProductId;
                                check.Name = ShopProduct.name;
                                check.IsUpdated = true;
                                check.Updated = DateTime.Now;
                            }
                        }

                    }

                    // CzyBrutto is false, so Cena always takes the net price rather than the
                    // promotional one.
                    bool CzyBrutto = false;
                    ProduktOutPut _produkt;
                    _produkt = new ProduktOutPut();
                    _produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                    _produkt.Sklep = Wejscie.IdUstawienia;
                    // IdSklepu is the store's autoIncrement, 0 when it could not be found.
                    // IdAtrybutu 0 marks this record as the main product.
                    _produkt.IdSklepu = ATRAutoincrement;
                    _produkt.Symbol = Wejscie.Produkt.Wlasciwosci.p_PN;
                    _produkt.Dystrybutor = Wejscie.Produkt.Wlasciwosci.Dystrybutor;
                    _produkt.DBName = Wejscie.DBName;
                    _produkt.Nazwa = Wejscie.Produkt.Opis.p_Nazwa;
                    _produkt.Data = DateTime.Now;
                    _produkt.Status = true;
                    _produkt.Cena = (CzyBrutto == false) ? Wejscie.Produkt.Cena.Netto.p_Cena : Wejscie.Produkt.Cena.Netto.p_CenaPromo;
                    _produkt.Wirtualny = Wejscie.Produkt.Wlasciwosci.p_Wirtualny;
                    _produkt.IdAtrybutu = 0;
                    _produkt.Ilosc = Wejscie.Produkt.Stan.Ilosc;
                    _produkt.Produkt = Wejscie.Produkt.Wlasciwosci.Produkt;
                    Wyjscie.Produkty.Add(_produkt);

                    // Variants are handled only when the product is flagged as having attributes
                    // and at least one related attribute product exists.
                    if (Wejscie.Produkt.Wlasciwosci.czyProduktMaAtrybuty)
                    {
                        if (Wejscie.Produkt.PowiazaneAtrybutyProduktowe.Count > 0)
                        {
                            // Collects configurator settings for the options of all variants. They
                            // are sent to the parent in one PATCH after the loop.
                            var configProduct = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.AddVarianToParent.ProductUpdatePayload();
                            configProduct.configuratorSettings = new List<ConfiguratorSetting>();

                            foreach (var atr in Wejscie.Produkt.PowiazaneAtrybutyProduktowe)
                            {
                                int _autoIncrement = 0;
                                string newProductId = null;
                                // Each variant is looked up by its own SKU, p_PNcecha.
                                // newProductId stays null for a variant that is not yet in the
                                // store.
                                var ShopProductAtr = ShopWare6.GetSKU(atr.Wlasciwosci.p_PNcecha, conn);
                                if (ShopProductAtr != null)
                                {
                                    newProductId = ShopProductAtr.id;
                                }

                                var mapOption = new List<ShopWare6.Options>();

                                Atrybut attAtt = new Atrybut();
                                // Attribute pairs come from the properties of Atrybut, matched by
                                // name. Each property whose name contains Nazwa holds a group
                                // name, and the property whose name has Nazwa replaced by Wartosc
                                // holds the value. A pair is used only when both strings are
                                // non-empty. Each pair becomes a property group and an option in
                                // it, both created in the store if missing.
                                List<PropertyInfo> propTest = attAtt.GetType().GetProperties().Where(a => a.Name.Contains("Nazwa")).ToList();
                                foreach (PropertyInfo p in propTest)
                                {
                                    //Po nazwie (wartości cechy) wyszukujemy identy
                                    string normalAttr = (string)atr.Atrybut.GetType().GetProperty(p.Name).GetValue(atr.Atrybut, null);
                                    string wynik = p.Name.Replace("Nazwa", "Wartosc");
                                    string attrValue = (string)atr.Atrybut.GetType().GetProperty(wynik).GetValue(atr.Atrybut, null);
                                    if (!string.IsNullOrEmpty(normalAttr) && !string.IsNullOrEmpty(attrValue))
                                    {
                                        var group = GetGroup(normalAttr, conn);
                                        // The option is resolved only when the group has a store
                                        // id, and groupId is passed so a new option is created in
                                        // that group.
                                        if (!string.IsNullOrEmpty(group.id))
                                        {
                                            var option = GetGroupOption(attrValue, group.id, conn);
                                            // For a variant already in the store, options it
                                            // already carries are skipped by checking its
                                            // optionIds. For a new variant every pair is kept.
                                            if (ShopProductAtr != null)
                                            {
                                                if (ShopProductAtr.optionIds.Where(a => a == option.id).FirstOrDefault() == null)
                                                {
                                                    mapOption.Add(
                                                        new ShopWare6.Options()
                                                        {
                                                            id = option.id,
                                                            groupId = group.id,
                                                            groupName = normalAttr,
                                                            name = attrValue
                                                        }
                                                    );
                                                }
                                            }
                                            else
                                            {

                                                mapOption.Add(
                                                    new ShopWare6.Options()
                                                    {
                                                        id = option.id,
                                                        groupId = group.id,
                                                        groupName = normalAttr,
                                                        name = attrValue
                                                    }
                                                );
                                            }
                                        }
                                    }

                                }
                                // childProduct is true, so every childProduct ternary below yields
                                // null. The variant body therefore carries no unit, producer,
                                // category, description, name, tax or gross price. For a new
                                // variant, and for an existing one whose update flag is set,
                                // CreateProduct then sets name, description, categories, taxId,
                                // unitId and manufacturerNumber to null.
                                bool childProduct = true;
                                // options reach CreateProduct only for a new variant with at least
                                // one mapped pair, and ParentId ties the variant to the parent's
                                // store id. Active is null on the URL-specific shop and for
                                // existing variants, and true for a new variant elsewhere. Net is
                                // set, but with Gross null CreateProduct sends no selling price.
                                // EAN, stock, warehouses, dimensions and weight are taken from the
                                // variant's own data.
                                var cProd = new ShopWare6.BuildProduct()
                                {
                                    options = mapOption.Count > 0 && string.IsNullOrEmpty(newProductId) ? mapOption.ToArray() : null,
                                    Id = newProductId,
                                    ParentId = ProductId,
                                    Unit = childProduct ? null : atr.Opis.p_JM,
                                    SKU = atr.Wlasciwosci.p_PNcecha,
                                    Qty = (long)(atr.Stan.Ilosc > 0 ? atr.Stan.Ilosc : 0),
                                    ERPWarehouses = atr.Stan.Magazyn.Magazyny.Cast<webMagazynCecha>().ToList(),
                                    Producer = childProduct ? null : atr.Opis.p_Producent,
                                    CategoryId = childProduct ? null : (int?)_cat,
                                    Active = Wejscie.Url.Contains("customer-shop.example") ? (bool?)null : string.IsNullOrEmpty(newProductId) ? true : (bool?)null,
                                    Description = childProduct ? null : atr.Opis.p_Opis,
                                    ShortDescription = childProduct ? null : atr.Opis.p_Skrot,
                                    MetaTitle = childProduct ? null : atr.Opis.MetaTitle,
                                    MetaDescription = childProduct ? null : atr.Opis.MetaDescription,
                                    MetaKeywords = childProduct ? null : atr.Opis.MetaKeywords,
                                    Name = childProduct ? null : atr.Opis.p_Nazwa,
                                    EAN = atr.Wlasciwosci.p_kodkreskowy,
                                    TaxSKU = childProduct ? null : atr.Cena.p_VATSymbol,
                                    TaxRate = childProduct ? null : (decimal?)_atrTax,
                                    Currency = atr.Cena.p_Waluta,
                                    Net = atr.Cena.Netto.p_Cena,
                                    Gross = childProduct ? null : (decimal?)atr.Cena.Brutto.p_Cena,
                                    Heigth = atr.Wlasciwosci.p_Wysokosc,
                                    Length = atr.Wlasciwosci.p_Glebokosc,
                                    Width = atr.Wlasciwosci.p_Szerokosc,
                                    Weight = atr.Wlasciwosci.p_Waga,
                                    ManufacturerNumber = atr.Wlasciwosci.p_NumerDostawcy
                                };
                                // SRP values are never copied for variants, because childProduct
                                // is true.
                                if (atr.Cena.Netto.p_SRP > 0 && !childProduct)
                                {
                                    cProd.NetSRP = atr.Cena.Netto.p_SRP;
                                }
                                if (atr.Cena.Brutto.p_SRP > 0 && !childProduct)
                                {
                                    cProd.GrossSRP = atr.Cena.Brutto.p_SRP;
                                }
                                // The purchase price is copied when positive. It is sent only if
                                // CreateProduct's gate holds: options null and the variant's
                                // currency cached.
                                if (atr.Cena.Netto.p_UsrednionaCenaZakupu > 0)
                                {
                                    cProd.average_purchase_price = atr.Cena.Netto.p_UsrednionaCenaZakupu;
                                    cProd.average_purchase_price_gross = atr.Cena.Brutto.p_UsrednionaCenaZakupu;
                                }
                                if (atr.Stan.Sprzedano > 0)
                                {
                                    cProd.total_sales = (decimal)Convert.ToInt32(Math.Round(atr.Stan.Sprzedano, 0));
                                }
                                if (atr.Stan.SalesSixtyDays != null)
                                {
                                    if (atr.Stan.SalesSixtyDays > 0)
                                    {
                                        cProd.sales_sixty_days = (decimal)Convert.ToInt32(Math.Round(atr.Stan.SalesSixtyDays.Value, 0));
                                    }
                                }
                                // As for the parent, building the body may create a unit or
                                // manufacturer in the store, but for variants those inputs are
                                // null.
                                var newChiledProduct = CreateProduct(cProd, conn);

                                // An existing variant is PATCHed, and its Stock cache entry is
                                // refreshed or added before the status is known. ParentSKU
                                // receives the parent's store id, ProductId, not a product number.
                                if (!string.IsNullOrEmpty(newProductId))
                                {
                                    conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>(string.Format("api/product/{0}", newProductId), SendHelperREST.TypeREST.PATCH, newChiledProduct);
                                    check = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.AdditionalInformation == newProductId).FirstOrDefault();
                                    if (check == null)
                                    {
                                        check = new DictionaryShop()
                                        {
                                            AdditionalInformation = newProductId,
                                            Name = newChiledProduct.name,
                                            SKU = newChiledProduct.productNumber,
                                            Typ = TypDictionary.Stock,
                                            ParentSKU = ProductId,
                                            IsUpdated = true,
                                            Updated = DateTime.Now
                                        };
                                        CacheObject.Add(check);
                                    }
                                    else
                                    {
                                        check.AdditionalInformation = newProductId;
                                        check.ParentSKU = ProductId;
                                        // The cached Id becomes the variant's own autoIncrement,
                                        // taken from the lookup made before the request.
                                        check.Id = ShopProductAtr.extensions.search.autoIncrement;
                                        check.Name = newChiledProduct.name;
                                        check.IsUpdated = true;
                                        check.Updated = DateTime.Now;
                                    }

                                }
                                else
                                {
                                    // The listed field names are handed to DoRequest as expected
                                    // errors for this variant POST, together with the JSON content
                                    // type.
                                    string[] excpectedErrors = { "manufacturerId", "categories", "description", "name", "taxId", "unitId" };
                                    conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>("api/product", SendHelperREST.TypeREST.POST, newChiledProduct, "application/json", excpectedErrors);
                                }
                                // Only status 204 counts as success for a variant. Any other
                                // status leads to the error log in the else branch, and the loop
                                // moves on to the next variant.
                                if (conn.LastStatusCode == 204)
                                {
                                    result = true;
                                    // Applies when the variant existed before the request and its
                                    // autoIncrement is known. Its cache entry is refreshed,
                                    // ParentId is set to the parent's autoIncrement, and each of
                                    // its options that the parent has no configurator setting for
                                    // is queued.
                                    if (ShopProductAtr != null)
                                    {
                                        if (ShopProductAtr.extensions != null && ShopProductAtr.extensions.search != null && ShopProductAtr.extensions.search.autoIncrement > 0)
                                        {
                                            _autoIncrement = ShopProductAtr.extensions.search.autoIncrement;
                                            check = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.AdditionalInformation == newProductId).FirstOrDefault();
                                            if (check == null)
                                            {
                                                check = new DictionaryShop()
                                                {
                                                    AdditionalInformation = newProductId,
                                                    Name = newChiledProduct.name,
                                                    SKU = newChiledProduct.productNumber,
                                                    Typ = TypDictionary.Stock,
                                                    ParentSKU = ProductId,
                                                    IsUpdated = true,
                                                    Updated = DateTime.Now
                                                };
                                                CacheObject.Add(check);
                                            }
                                            else
                                            {
                                                check.AdditionalInformation = newProductId;
                                                check.ParentSKU = ProductId;
                                                check.Id = ShopProductAtr.extensions.search.autoIncrement;
                                                check.Name = newChiledProduct.name;
                                                check.ParentId = ShopProduct.extensions.search.autoIncrement;
                                                check.IsUpdated = true;
                                                check.Updated = DateTime.Now;
                                            }
                                            if (ShopProductAtr.options != null)
                                            {
                                                foreach (var opt in ShopProductAtr.options)
                                                {
                                                    // A configurator setting counts as present when the
                                                    // parent's configuratorSettings hold the same option
                                                    // id for the parent's product id.
                                                    var chcekOption = ShopProduct.configuratorSettings.Where(o => o.optionId == opt.id && o.productId == ShopProduct.id).FirstOrDefault();
                                                    if (chcekOption == null)
                                                    {
                                                        var cfg = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.AddVarianToParent.ConfiguratorGroupConfig();
                                                        cfg.optionIds = new List<string>() { opt.id };
                                                        cfg.idOfConfiguratorGroup = opt.groupId;
                                                        cfg.expressionForListings = true;
                                                        cfg.representation = "box";
                                                        // Each configurator setting gets a new id of its
                                                        // own.
                                                        var cfgt = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.AddVarianToParent.ConfiguratorSetting() { optionId = opt.id, productId = ShopProduct.id, id = Guid.NewGuid().ToString("N") };
                                                        configProduct.configuratorSettings.Add(cfgt);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // A new variant, or one whose autoIncrement was not known, is
                                    // searched again after the request to get its autoIncrement
                                    // and options. Its options then go through the same
                                    // configurator check.
                                    if (_autoIncrement == 0)
                                    {
                                        ShopProductAtr = ShopWare6.GetSKU(atr.Wlasciwosci.p_PNcecha, conn);
                                        if (ShopProductAtr != null)
                                        {
                                            _autoIncrement = ShopProductAtr.extensions.search.autoIncrement;
                                            if (ShopProductAtr.options != null)
                                            {
                                                foreach (var opt in ShopProductAtr.options)
                                                {
                                                    var chcekOption = ShopProduct.configuratorSettings.Where(o => o.productId == ShopProduct.id && o.optionId == opt.id).FirstOrDefault();
                                                    if (chcekOption == null)
                                                    {
                                                        var cfg = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.AddVarianToParent.ConfiguratorGroupConfig();
                                                        cfg.optionIds = new List<string>() { opt.id };
                                                        cfg.idOfConfiguratorGroup = opt.groupId;
                                                        cfg.expressionForListings = true;
                                                        cfg.representation = "box";
                                                        var cfgt = new ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.AddVarianToParent.ConfiguratorSetting() { optionId = opt.id, productId = ShopProduct.id, id = Guid.NewGuid().ToString("N") };
                                                        configProduct.configuratorSettings.Add(cfgt);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                    // For a variant record, IdSklepu is the parent's autoIncrement
                                    // and IdAtrybutu is the variant's own, 0 if it could not be
                                    // found. Cena takes the variant's net price.
                                    _produkt = new ProduktOutPut();
                                    _produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                                    _produkt.Sklep = Wejscie.IdUstawienia;
                                    _produkt.IdSklepu = ShopProduct.autoIncrement;
                                    _produkt.Symbol = atr.Wlasciwosci.p_PNcecha;
                                    _produkt.Dystrybutor = atr.Wlasciwosci.Dystrybutor;
                                    _produkt.DBName = Wejscie.DBName;
                                    _produkt.Nazwa = atr.Opis.p_Nazwa;
                                    _produkt.Data = DateTime.Now;
                                    _produkt.Status = true;
                                    _produkt.Cena = (CzyBrutto == false) ? atr.Cena.Netto.p_Cena : atr.Cena.Netto.p_CenaPromo;
                                    _produkt.Wirtualny = atr.Wlasciwosci.p_Wirtualny;
                                    _produkt.IdAtrybutu = _autoIncrement;
                                    _produkt.Ilosc = atr.Stan.Ilosc;
                                    _produkt.Produkt = atr.Wlasciwosci.Produkt;
                                    Wyjscie.Produkty.Add(_produkt);
                                }
                                else
                                {
                                    // The failed variant's response body is parsed as a store
                                    // error list, and each error is logged with its code, detail
                                    // and source.
                                    var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                    if (error != null)
                                    {
                                        if (error.errors != null)
                                        {
                                            if (error.errors.Length > 0)
                                            {
                                                foreach (var err in error.errors)
                                                {
                                                    evLog.Add(new EventLogHelper()
                                                    {
                                                        ErrMsg = $"Podcza aktualizacji metodą dokładną wariantu {Wejscie.Produkt.Wlasciwosci.p_PNcecha} wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                        ShopId = Wejscie.IdUstawienia,
                                                        SKU = string.Empty,
                                                        StackTrace = string.Empty,
                                                        Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Only newly queued configurator settings are sent; with none queued
                            // the PATCH is skipped. A status other than 204 is logged together
                            // with the raw response body.
                            if (configProduct.configuratorSettings.Count > 0)
                            {
                                conn.DoRequest<object>("api/product/" + ShopProduct.id, SendHelperREST.TypeREST.PATCH, configProduct);
                                if (conn.LastStatusCode != 204)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = $"Podcza aktualizacji metodą dokładną wariantów produktów w produkcie głównym wystąpił błąd. Kod: {Wejscie.Produkt.Wlasciwosci.p_PNcecha}. Opis: {conn.LastResponseBody}",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = string.Empty,
                                        StackTrace = string.Empty,
                                        Type = bralaVik.Helpers.New.EventType.MainWindowError
                                    });
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The parent request failed. Each error in the response body is logged, and
                    // result stays false.
                    var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                    if (error != null)
                    {
                        if (error.errors != null)
                        {
                            if (error.errors.Length > 0)
                            {
                                foreach (var err in error.errors)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = $"Podcza aktualizacji metodą dokładną produktu {Wejscie.Produkt.Wlasciwosci.p_PN} wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = string.Empty,
                                        StackTrace = string.Empty,
                                        Type = bralaVik.Helpers.New.EventType.MainWindowError
                                    });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by a variant step, ends the whole call and
                // is logged with the parent's SKU.
                result = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas aktualizacji produktu metodą dokładną. Opis:" + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                    StackTrace = string.Empty,
                    Type = EventType.CriticalError
                });
            }
            return result;
        }
        /// <summary>
        /// Builds the entity cache from the store and returns it. Entries already in CacheObject
        /// are copied into a BlockingCollection, so existing entry objects are shared and updated
        /// in place. For each entity type, an empty cache for that type triggers a full paged GET.
        /// Otherwise, entities whose updatedAt is later than the newest cached Updated value are
        /// searched and merged. Products are skipped when withOutProducts is true. At the end
        /// CacheObject is replaced with the merged entries.
        /// </summary>
        public List<DictionaryShop> GetDane(bool withOutProducts)
        {
            BlockingCollection<DictionaryShop> blockingCache = new BlockingCollection<DictionaryShop>();
            if (CacheObject != null)
            {
                // The collection accepts concurrent adds from the parallel product merge below;
                // the ConcurrentQueue keeps the cached entries in their order.
                blockingCache = new BlockingCollection<DictionaryShop>(new ConcurrentQueue<DictionaryShop>(CacheObject));
            }
            ixraLio.Eksport.Shops.Shopware6 conn = new ixraLio.Eksport.Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);

            int outputRecordCount = 0;
            // Every list and search call below uses pages of 500, and the loops continue only
            // while a reply's total equals this value.
            int countPerPage = 500;
            int defaultPage = 1;
            var xProducts = new BlockingCollection<Shops.Definitions.Shopware6.Output.Product.Datum>();

            defaultPage = 1;
            if (!withOutProducts)
            {
                // Both product blocks test CacheObject, which this method does not change before
                // its last lines, so at most one of them runs.
                if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() == 0)
                {
                    // Pages of 500 are requested until a reply's total differs from 500. A null
                    // reply, a total of 0 or any other total ends the loop after that page. Error
                    // details are parsed and logged only when the status is not 200.
                    do
                    {
                        outputRecordCount = 0;
                        string path = $"api/product?limit={countPerPage}&page={defaultPage}";
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>(path, SendHelperREST.TypeREST.GET);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;
                            rawOutput.data.ToList().ForEach(a =>
                            {
                                xProducts.Add(a);
                            });
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania produktów wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }

            if (!withOutProducts)
            {
                if (CacheObject.Where(a => a.Typ == TypDictionary.Product).Count() > 0)
                {
                    // The newest Updated among cached products is the lower bound. Max returns
                    // null when no cached product has Updated set, and then no products are
                    // fetched at all.
                    var date = CacheObject.Where(a => a.Typ == TypDictionary.Product).Max(a => a.Updated);
                    if (date != null)
                    {
                        do
                        {
                            outputRecordCount = 0;
                            var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                            input.fields = new string[] { "productNumber", "id", "name", "active", "ean", "parentId", "updatedAt", "featureSet", "properties", "customFields" };
                            input.page = defaultPage;
                            input.limit = countPerPage;
                            // The range filter with gt asks for products changed strictly after
                            // that moment. date.ToString() formats the value with the current
                            // culture.
                            input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                            var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>("api/search/product", SendHelperREST.TypeREST.POST, input);
                            if (rawOutput != null && rawOutput.total > 0)
                            {
                                outputRecordCount = rawOutput.total;
                                rawOutput.data.ToList().ForEach(a =>
                                {
                                    xProducts.Add(a);
                                });
                            }
                            else
                            {
                                outputRecordCount = 0;
                                if (conn.LastStatusCode != 200)
                                {
                                    var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                    if (error != null)
                                    {
                                        if (error.errors != null)
                                        {
                                            if (error.errors.Length > 0)
                                            {
                                                foreach (var err in error.errors)
                                                {
                                                    evLog.Add(new EventLogHelper()
                                                    {
                                                        ErrMsg = $"Podczas pobierania produktów (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                        SKU = string.Empty,
                                                        StackTrace = string.Empty,
                                                        Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            defaultPage++;
                        } while (outputRecordCount == countPerPage);
                    }
                }
            }

            // Runs over a snapshot of xProducts in parallel. A product whose parentId matches
            // another fetched product becomes Stock, and any other product becomes Product, so a
            // variant whose parent was not fetched in this run is stored as Product. Existing
            // entries are matched by SKU and type, and their name, Updated and Id are refreshed.
            // New entries carry the parent's autoIncrement and productNumber when the parent was
            // fetched.
            Parallel.ForEach(xProducts, p =>
            {
                var parent = xProducts.Where(a => a.id == p.parentId).FirstOrDefault();
                DictionaryShop check = null;
                if (parent != null)
                {
                    check = blockingCache.Where(a => a.SKU == p.productNumber && a.Typ == TypDictionary.Stock).FirstOrDefault();
                }
                else
                {
                    check = blockingCache.Where(a => a.SKU == p.productNumber && a.Typ == TypDictionary.Product).FirstOrDefault();
                }
                if (check != null)
                {
                    check.IsUpdated = true;
                    check.Name = p.name;
                    check.Updated = p.updatedAt;
                    check.Id = p.autoIncrement;
                }
                else
                {
                    // Additions go to blockingCache, which BlockingCollection allows from several
                    // threads at once. The changes to existing entries above are plain property
                    // writes.
                    blockingCache.Add(new DictionaryShop()
                    {
                        IsUpdated = true,
                        Typ = parent != null ? TypDictionary.Stock : TypDictionary.Product,
                        Id = p.autoIncrement,
                        Name = p.name,
                        SKU = p.productNumber,
                        ParentId = parent != null ? parent.autoIncrement : (int?)null,
                        ParentSKU = parent != null ? parent.productNumber : string.Empty,
                        AdditionalInformation = p.id
                    });
                }
            });

            // Each entity type restarts paging at page 1.
            defaultPage = 1;
            //##############KATEGORIE
            if (CacheObject.Where(a => a.Typ == TypDictionary.Categories).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/category?limit={countPerPage}&page={defaultPage}";
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Category.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        foreach (var c in rawOutput.data)
                        {
                            // Full category load: Id is the store's autoIncrement, which
                            // CreateProduct matches against the ERP category id.
                            blockingCache.Add(new DictionaryShop()
                            {
                                IsUpdated = true,
                                Typ = TypDictionary.Categories,
                                Name = c.name,
                                SKU = string.Empty,
                                Id = c.autoIncrement,
                                AdditionalInformation = c.id
                            });
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania kategorii wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.Categories).Count() > 0)
            {
                //##############KATEGORIE 
                var date = CacheObject.Where(a => a.Typ == TypDictionary.Categories).Max(a => a.Updated);
                // As with products, a null maximum Updated skips the incremental search. Entries
                // from a full load here do not set Updated, so a type loaded only fully is not
                // searched incrementally.
                if (date != null)
                {
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();

                        input.fields = new string[] { "id", "name", "updatedAt", "parentId", "autoincrement" };
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Category.Body>("api/search/category", SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                // Categories are matched on their store id. An existing entry gets
                                // only Updated and IsUpdated refreshed, so a renamed category
                                // keeps its cached name.
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.Categories && a.AdditionalInformation == c.id).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        IsUpdated = true,
                                        Typ = TypDictionary.Categories,
                                        Name = c.name,
                                        SKU = string.Empty,
                                        Id = c.autoIncrement,
                                        AdditionalInformation = c.id
                                    });
                                }
                            }
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania kategorii (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }


            defaultPage = 1;
            if (CacheObject.Where(a => a.Typ == TypDictionary.Currency).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/currency?limit={countPerPage}&page={defaultPage}";
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Currency.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        // incId restarts at 1 for each page, so currency Ids are positions within
                        // their page.
                        var incId = 1;
                        foreach (var c in rawOutput.data)
                        {
                            // SKU holds the ISO code, which CreateProduct and Szybka compare with
                            // the ERP currency code.
                            blockingCache.Add(new DictionaryShop()
                            {
                                IsUpdated = true,
                                Typ = TypDictionary.Currency,
                                Name = c.name,
                                SKU = c.isoCode,
                                Id = incId,
                                AdditionalInformation = c.id
                            });
                            incId++;
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania walut wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.Currency).Count() > 0)
            {
                var date = CacheObject.Where(a => a.Typ == TypDictionary.Currency).Max(a => a.Updated);
                if (date != null)
                {
                    // New currencies found in the update pass are numbered from the highest cached
                    // Id, so with cached Ids 1 to 3 the next two get 4 and 5. If no cached
                    // currency has an Id, maxInc is null and the new Ids stay null.
                    long? maxInc = CacheObject.Where(a => a.Typ == TypDictionary.Currency).Max(a => a.Id);
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                        input.fields = new string[] { "id", "name", "updatedAt", "isoCode"};
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Currency.Body>("api/search/currency", SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;                           
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                // Currencies are matched on ISO code; an existing entry gets only
                                // Updated and IsUpdated refreshed.
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.Currency && a.SKU == c.isoCode).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        IsUpdated = true,
                                        Typ = TypDictionary.Currency,
                                        Name = c.name,
                                        SKU = c.isoCode,
                                        Id = maxInc + 1,
                                        AdditionalInformation = c.id
                                    });
                                    maxInc = maxInc + 1;
                                }
                            }

                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania walut (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }
            defaultPage = 1;
            if (CacheObject.Where(a => a.Typ == TypDictionary.Variant).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/property-group?limit={countPerPage}&page={defaultPage}";
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Group.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        var incId = 1;
                        foreach (var c in rawOutput.data)
                        {
                            // Full property-group load: SKU is empty and Id is a per-page counter.
                            // GetGroup later finds these entries by Name.
                            blockingCache.Add(new DictionaryShop()
                            {
                                IsUpdated = true,
                                Typ = TypDictionary.Variant,
                                Name = c.name,
                                SKU = string.Empty,
                                Id = incId,
                                AdditionalInformation = c.id
                            });
                            incId++;
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania walut wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.Variant).Count() > 0)
            {
                var date = CacheObject.Where(a => a.Typ == TypDictionary.Variant).Max(a => a.Updated);
                if (date != null)
                {
                    long? maxInc = CacheObject.Where(a => a.Typ == TypDictionary.Variant).Max(a => a.Id);
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                        input.fields = new string[] { "id", "name", "updatedAt" };
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Group.Body>("api/search/property-group", SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;                           
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                // Groups are matched on SKU equal to the store id. New entries
                                // from this pass store the id in both SKU and
                                // AdditionalInformation and are not marked IsUpdated.
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.Variant && a.SKU == c.id).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        Typ = TypDictionary.Variant,
                                        Name = c.name,
                                        SKU = c.id,
                                        Id = maxInc + 1,
                                        AdditionalInformation = c.id
                                    });
                                    maxInc = maxInc + 1;
                                }
                            }
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania walut (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }

            defaultPage = 1;
            if (CacheObject.Where(a => a.Typ == TypDictionary.VariantValue).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/property-group-option?limit={countPerPage}&page={defaultPage}";
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.GroupOption.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        var incId = 1;
                        foreach (var c in rawOutput.data)
                        {
                            // Full option load: ParentSKU keeps the option's group id, and SKU is
                            // empty. GetGroupOption later finds these entries by Name.
                            blockingCache.Add(new DictionaryShop()
                            {
                                Typ = TypDictionary.VariantValue,
                                Name = c.name,
                                SKU = string.Empty,
                                Id = incId,
                                AdditionalInformation = c.id,
                                ParentSKU = c.groupId,
                                IsUpdated = true
                            });
                            incId++;
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania walut wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.VariantValue).Count() > 0)
            {
                var date = CacheObject.Where(a => a.Typ == TypDictionary.VariantValue).Max(a => a.Updated);
                if (date != null)
                {
                    long? maxInc = CacheObject.Where(a => a.Typ == TypDictionary.VariantValue).Max(a => a.Id);
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                        input.fields = new string[] { "id", "name", "updatedAt", "groupId" };
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.GroupOption.Body>("api/search/property-group-option", SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;                            
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                // Options are matched on SKU equal to the store id; new entries
                                // store the id in both SKU and AdditionalInformation, with the
                                // group id in ParentSKU.
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.VariantValue && a.SKU == c.id).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        IsUpdated = true,
                                        Typ = TypDictionary.VariantValue,
                                        Name = c.name,
                                        SKU = c.id,
                                        Id = maxInc + 1,
                                        AdditionalInformation = c.id,
                                        ParentSKU = c.groupId
                                    });
                                    maxInc = maxInc + 1;
                                }
                            }
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania walut (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }

            defaultPage = 1;
            //##################MAGAZYN
            if (CacheObject.Where(a => a.Typ == TypDictionary.Warehouse).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/warehouse?limit={countPerPage}&page={defaultPage}";
                    // A shop whose URL contains the substring tested here is read from an
                    // alternate warehouse endpoint; the incremental search below switches the same
                    // way.
                    if (Wejscie.Url.Contains("customer-shop"))
                    {
                        path = $"api/crehler-warehouse?limit={countPerPage}&page={defaultPage}";
                    }
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Warehouse.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        foreach (var c in rawOutput.data)
                        {
                            // Id comes from Login.ShopWare6.GetNumber applied to the warehouse
                            // name. CreateProduct and Szybka match the ERP ShopWarehouseId against
                            // this Id. SKU holds the warehouse code.
                            blockingCache.Add(new DictionaryShop()
                            {
                                IsUpdated = true,
                                Typ = TypDictionary.Warehouse,
                                Name = c.name,
                                SKU = c.code,
                                Id = ixraLio.Eksport.Interface.Login.ShopWare6.GetNumber(c.name),
                                AdditionalInformation = c.id
                            });
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania magazynów  wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.Warehouse).Count() > 0)
            {
                //##################MAGAZYN
                var date = CacheObject.Where(a => a.Typ == TypDictionary.Warehouse).Max(a => a.Updated);
                if (date != null)
                {
                    long? maxInc = CacheObject.Where(a => a.Typ == TypDictionary.Warehouse).Max(a => a.Id);
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                        input.fields = new string[] { "id", "name", "updatedAt" };
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        string path = "api/search/warehouse";
                        if (Wejscie.Url.Contains("customer-shop"))
                        {
                            path = "api/search/crehler-warehouse";
                        }
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Warehouse.Body>(path, SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                // Warehouses are matched on name. New ones again take their Id
                                // from the name through GetNumber, so maxInc does not affect the
                                // stored Id.
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.Warehouse && a.Name == c.name).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        IsUpdated = true,
                                        Typ = TypDictionary.Warehouse,
                                        Name = c.name,
                                        SKU = c.code,
                                        Id = ixraLio.Eksport.Interface.Login.ShopWare6.GetNumber(c.name),
                                        AdditionalInformation = c.id
                                    });
                                    maxInc = maxInc + 1;
                                }
                            }
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania magazynów (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }

            defaultPage = 1;
            if (CacheObject.Where(a => a.Typ == TypDictionary.Unit).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/unit?limit={countPerPage}&page={defaultPage}";
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Unit.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        var incId = 1;
                        foreach (var c in rawOutput.data)
                        {
                            // Full unit load: SKU is the short code that GetUnit matches as well
                            // as the name. These entries are not marked IsUpdated.
                            blockingCache.Add(
                            new DictionaryShop()
                            {
                                Typ = TypDictionary.Unit,
                                Name = c.name,
                                SKU = c.shortCode,
                                Id = incId,
                                AdditionalInformation = c.id
                            });
                            incId++;
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania jednostek miar  wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.Unit).Count() > 0)
            {
                var date = CacheObject.Where(a => a.Typ == TypDictionary.Unit).Max(a => a.Updated);
                if (date != null)
                {
                    long? maxInc = CacheObject.Where(a => a.Typ == TypDictionary.Unit).Max(a => a.Id);
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                        input.fields = new string[] { "id", "name", "updatedAt", "shortCode" };
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        string path = "api/search/unit";
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Unit.Body>(path, SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                // Units are matched on name; a new unit from this pass stores its
                                // short code in SKU.
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.Unit && a.Name == c.name).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        Typ = TypDictionary.Unit,
                                        Name = c.name,
                                        SKU = c.shortCode,
                                        Id = maxInc + 1,
                                        AdditionalInformation = c.id
                                    });
                                    maxInc = maxInc + 1;
                                }
                            }
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania jednostek miar (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }

            //##################PODATKI
            defaultPage = 1;
            if (CacheObject.Where(a => a.Typ == TypDictionary.Taxes).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/tax?limit={countPerPage}&page={defaultPage}";
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Taxes.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        var incId = 1;
                        foreach (var c in rawOutput.data)
                        {
                            // Full tax load: SKU is the tax rate as text, which CreateProduct and
                            // Szybka compare with the ERP VAT symbol.
                            blockingCache.Add(
                            new DictionaryShop()
                            {
                                Typ = TypDictionary.Taxes,
                                Name = c.name,
                                SKU = c.taxRate.ToString(),
                                Id = incId,
                                AdditionalInformation = c.id
                            });
                            incId++;
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania podatków wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.Taxes).Count() > 0)
            {
                var date = CacheObject.Where(a => a.Typ == TypDictionary.Taxes).Max(a => a.Updated);
                if (date != null)
                {

                    long? maxInc = CacheObject.Where(a => a.Typ == TypDictionary.Taxes).Max(a => a.Id);
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                        input.fields = new string[] { "id", "name", "updatedAt", "taxRate" };
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        // The search reply is read as Producer.Body. Taxes are matched on name,
                        // and new tax entries from this pass store an empty SKU.
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Producer.Body>("api/search/tax", SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.Taxes && a.Name == c.name).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        Typ = TypDictionary.Taxes,
                                        Name = c.name,
                                        SKU = string.Empty,
                                        Id = maxInc + 1,
                                        AdditionalInformation = c.id
                                    });
                                    maxInc = maxInc + 1;
                                }
                            }
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania podatków (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);
                }
            }

            defaultPage = 1;
            //##################PRODUCENT
            if (CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() == 0)
            {
                do
                {
                    outputRecordCount = 0;
                    string path = $"api/product-manufacturer?limit={countPerPage}&page={defaultPage}";
                    var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Producer.Body>(path, SendHelperREST.TypeREST.GET);
                    if (rawOutput != null && rawOutput.total > 0)
                    {
                        outputRecordCount = rawOutput.total;
                        var incId = 1;
                        foreach (var c in rawOutput.data)
                        {
                            // Full manufacturer load: Id is a per-page counter; GetProducer finds
                            // these entries by Name.
                            blockingCache.Add(
                            new DictionaryShop()
                            {
                                Typ = TypDictionary.Producer,
                                Name = c.name,
                                SKU = string.Empty,
                                Id = incId,
                                AdditionalInformation = c.id
                            });
                            incId++;
                        }
                    }
                    else
                    {
                        outputRecordCount = 0;
                        if (conn.LastStatusCode != 200)
                        {
                            var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                            if (error != null)
                            {
                                if (error.errors != null)
                                {
                                    if (error.errors.Length > 0)
                                    {
                                        foreach (var err in error.errors)
                                        {
                                            evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = $"Podczas pobierania producentów wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.MainWindowError
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                    defaultPage++;
                } while (outputRecordCount == countPerPage);
            }
            else if (CacheObject.Where(a => a.Typ == TypDictionary.Producer).Count() > 0)
            {
                var date = CacheObject.Where(a => a.Typ == TypDictionary.Producer).Max(a => a.Updated);
                if (date != null)
                {
                    long? maxInc = CacheObject.Where(a => a.Typ == TypDictionary.Producer).Max(a => a.Id);
                    do
                    {
                        outputRecordCount = 0;
                        var input = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.SearchProduct.Body();
                        input.fields = new string[] { "id", "name", "updatedAt" };
                        input.page = defaultPage;
                        input.limit = countPerPage;
                        input.postfilter = new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter[]{
                        new Shops.Definitions.Shopware6.Input.SearchProduct.PostFilter(){
                             type= "range",
                              field="updatedAt",
                               parameters = new Shops.Definitions.Shopware6.Input.SearchProduct.Parameters()
                               {
                                   gt = date.ToString()
                               }
                        }
                    };
                        var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Producer.Body>("api/search/product-manufacturer", SendHelperREST.TypeREST.POST, input);
                        if (rawOutput != null && rawOutput.total > 0)
                        {
                            outputRecordCount = rawOutput.total;
                            var data = rawOutput.data;
                            foreach (var c in data)
                            {
                                // Manufacturers are matched on name; existing entries get only
                                // Updated and IsUpdated refreshed.
                                var exist = blockingCache.Where(a => a.Typ == TypDictionary.Producer && a.Name == c.name).FirstOrDefault();
                                if (exist != null)
                                {
                                    exist.Updated = c.updatedAt;
                                    exist.IsUpdated = true;
                                }
                                else
                                {
                                    blockingCache.Add(new DictionaryShop()
                                    {
                                        Typ = TypDictionary.Producer,
                                        Name = c.name,
                                        SKU = string.Empty,
                                        Id = maxInc + 1,
                                        AdditionalInformation = c.id
                                    });
                                    maxInc = maxInc + 1;
                                }
                            }
                        }
                        else
                        {
                            outputRecordCount = 0;
                            if (conn.LastStatusCode != 200)
                            {
                                var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                                if (error != null)
                                {
                                    if (error.errors != null)
                                    {
                                        if (error.errors.Length > 0)
                                        {
                                            foreach (var err in error.errors)
                                            {
                                                evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = $"Podczas pobierania podatków (update) wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                                });

                                            }
                                        }
                                    }
                                }
                            }
                        }
                        defaultPage++;
                    } while (outputRecordCount == countPerPage);

                }
            }

            // CacheObject becomes a new list of the merged entries, and the method returns a
            // second list with the same entries. The two lists share entry objects but not
            // membership.
            CacheObject = blockingCache.ToList();
            return blockingCache.ToList();
        }

        /// <summary>
        /// One option for a new variant: the option and its group, each given by store id or,
        /// without one, by name, which CreateProduct then describes inline.
        /// </summary>
        public class Options
        {
            public string name { get; set; }
            public string id { get; set; }

            public string groupName { get; set; }
            public string groupId { get; set; }
        }
        /// <summary>
        /// Flat input for CreateProduct. An empty Id means create and a set ParentId marks a
        /// variant. For many fields null has its own meaning, such as a null options array adding a
        /// listing config, a null Gross sending no price, and a null Unit or TaxSKU clearing the
        /// store id.
        /// </summary>
        public class BuildProduct
        {
            public string Id { get; set; }
            public string ParentId { get; set; }
            /// <summary>
            /// Qty is sent as the product's stock. Dokladna clamps negatives to 0 before filling
            /// it.
            /// </summary>
            public long Qty { get; set; }
            public string SKU { get; set; }
            public string Producer { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public string ShortDescription { get; set; }
            public string MetaTitle { get; set; }
            public string MetaDescription { get; set; }
            public string MetaKeywords { get; set; }

            public string EAN { get; set; }
            public string TaxSKU { get; set; }
            public decimal? TaxRate { get; set; }
            public string Currency { get; set; }
            public decimal Net { get; set; }
            public decimal? NetSRP { get; set; }
            public decimal? Gross { get; set; }
            public decimal? GrossSRP { get; set; }
            public decimal Heigth { get; set; }
            public decimal Length { get; set; }
            public decimal Width { get; set; }
            public decimal Weight { get; set; }
            public string ManufacturerNumber { get; set; }
            public bool? Active { get; set; }
            public string Unit { get; set; }
            /// <summary>
            /// null, empty and non-empty arrays lead to three different bodies in CreateProduct.
            /// </summary>
            public Options[] options { get; set; }

            public decimal? average_purchase_price { get; set; }
            public decimal? average_purchase_price_gross { get; set; }

            public decimal? sales_sixty_days { get; set; }
            public decimal? total_sales { get; set; }

            /// <summary>
            /// Starts as an empty list, so CreateProduct's warehouse loop has nothing to send
            /// unless a list is assigned.
            /// </summary>
            public List<webMagazynCecha> ERPWarehouses { get; set; } = new List<webMagazynCecha>();
            /// <summary>
            /// The default 0 means no category: CreateProduct sends categories as null for it.
            /// </summary>
            public int? CategoryId { get; set; } = 0;
        }
        /// <summary>
        /// Returns an empty list; no store request is made.
        /// </summary>
        public System.Collections.Generic.List<ixraLio.Eksport.Interface.Status.ShopStatus> OtherSKU()
        {
            var products = new List<ixraLio.Eksport.Interface.Status.ShopStatus>();
            return products;
        }
        /// <summary>
        /// Fetches every product page by page and walks parents and their variants, requesting each
        /// variant option by id. The DataSet is returned as ProduktyPomoc.GetDS built it, and the
        /// walk adds no rows to it.
        /// </summary>
        public DataSet PobierzProdukty()
        {
            DataSet ds = ProduktyPomoc.GetDS();
            int outputRecordCount = 0;
            int countPerPage = 500;
            int defaultPage = 1;
            var xProducts = new BlockingCollection<Shops.Definitions.Shopware6.Output.Product.Datum>();

            ixraLio.Eksport.Shops.Shopware6 conn = new ixraLio.Eksport.Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.ForceAuthorizationIfNecessary(Wejscie.Url);
            // Same paging rule as GetDane: pages of 500, continuing only while the reply's total
            // equals 500.
            do
            {
                outputRecordCount = 0;
                string path = $"api/product?limit={countPerPage}&page={defaultPage}";
                var rawOutput = conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>(path, SendHelperREST.TypeREST.GET);
                if (rawOutput != null && rawOutput.total > 0)
                {
                    outputRecordCount = rawOutput.total;
                    rawOutput.data.ToList().ForEach(a =>
                    {
                        xProducts.Add(a);
                    });
                }
                else
                {
                    outputRecordCount = 0;
                    if (conn.LastStatusCode != 200)
                    {
                        var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                        if (error != null)
                        {
                            if (error.errors != null)
                            {
                                if (error.errors.Length > 0)
                                {
                                    foreach (var err in error.errors)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = $"Podczas pobierania produktów wystąpił błąd. Kod: {err.code}. Opis: {err.detail} {err.source}",
                                            SKU = string.Empty,
                                            StackTrace = string.Empty,
                                            Type = bralaVik.Helpers.New.EventType.MainWindowError
                                        });
                                    }
                                }
                            }
                        }
                    }
                }
                defaultPage++;
            } while (outputRecordCount == countPerPage);

            // Parents are products without a parentId. A variant belongs to the parent whose id
            // equals its parentId.
            var parentProducts = xProducts.Where(a => string.IsNullOrEmpty(a.parentId));
            foreach (var pp in parentProducts)
            {
                var childProducts = xProducts.Where(a => a.parentId == pp.id).ToList();
                string typText = $"Rodzic -> {pp.productNumber}";
                if (childProducts != null)
                {
                    if (childProducts.Count > 0)
                    {
                        foreach (var childP in childProducts)
                        {
                            // typText lists each variant's product number with its option ids
                            // separated by commas.
                            typText = typText + $"{Environment.NewLine}Dziecko  > {childP.productNumber}: {string.Join(",", childP.optionIds)}";
                            foreach (var optId in childP.optionIds)
                            {
                                var _max = 0;
                                var path = $"api/property-group-option/{optId}";
                                // One GET per option id. The reply is read as Product.Body, and
                                // only its total is kept in _max.
                                var groups = conn.DoRequest<Shops.Definitions.Shopware6.Output.Product.Body>(path, SendHelperREST.TypeREST.GET);
                                _max = groups.total;
                            }

                        }
                    }
                }
            }


            return ds;
        }
        /// <summary>
        /// Returns true without any store request.
        /// </summary>
        public bool SetAtrybut()
        {
            return true;
        }

        /// <summary>
        /// Sends prices and stock for a whole ERP batch in one sync request. Each item is resolved
        /// to a store product or variant from CacheObject, falling back to GetSKU and caching the
        /// result, then turned into an upsert payload when its currency is cached. Success records
        /// an output per item returned by the store. Failure marks cached items for removal, except
        /// on status 503, and logs the store errors. Returns true when the sync reply has data;
        /// exceptions are logged as CriticalError and return false.
        /// </summary>
        public bool Szybka(ixraLio.ERP.paczka xProdukt, List<GroupPrice> prices)
        {
            bool result = false;
            try
            {
                // All items go into a single upsert operation on the product entity, sent once
                // after the loop. An item that cannot be resolved, or whose currency is not
                // cached, adds nothing.
                var _out = new List<ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Bulk>();
                var payloadW = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Bulk();
                payloadW.entity = "product";
                payloadW.action = "upsert";
                List<ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Payload> _payload = new List<ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Payload>();

                ixraLio.Eksport.Shops.Shopware6 conn = new ixraLio.Eksport.Shops.Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                conn.ForceAuthorizationIfNecessary(Wejscie.Url);

                foreach (item _prod in xProdukt.Produkty.Cast<item>())
                {
                    string skuRodzic = string.Empty;
                    string skuCecha = string.Empty;
                    DictionaryShop check = null;
                    // An item without Symbol3 is looked up first as a main product by Symbol2.
                    if (string.IsNullOrEmpty(_prod.Symbol3))
                    {
                        check = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == _prod.Symbol2).FirstOrDefault();
                        if (check != null)
                        {
                            skuRodzic = check.AdditionalInformation;
                            // A cached entry without Id gets one from GetSKU, so the store's
                            // autoIncrement is written to both SklepId and the cache.
                            if (check.Id != null)
                            {
                                _prod.SklepId = check.Id.ToString();
                            }
                            else
                            {
                                var apiId = ShopWare6.GetSKU(_prod.Symbol2, conn);
                                if (apiId != null)
                                {
                                    _prod.SklepId = apiId.autoIncrement.ToString();
                                    check.Id = apiId.autoIncrement;
                                    check.IsUpdated = true;
                                    check.Updated = DateTime.Now;
                                }
                            }
                        }
                    }
                    var magz = new List<ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Warehouse>();
                    // When no main product matched, the item is looked up as a variant instead.
                    if (check == null)
                    {
                        // A non-attribute item is looked up as a Stock entry by Symbol2.
                        if (_prod.CzyJestAtrybut == false)
                        {
                            check = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == _prod.Symbol2).FirstOrDefault();
                            if (check != null)
                            {
                                skuRodzic = check.AdditionalInformation;
                                if (check.Id != null)
                                {
                                    _prod.SklepId = check.Id.ToString();
                                }
                                else
                                {
                                    var apiId = ShopWare6.GetSKU(_prod.Symbol2, conn);
                                    if (apiId != null)
                                    {
                                        _prod.SklepId = apiId.autoIncrement.ToString();
                                        check.Id = apiId.autoIncrement;
                                        check.IsUpdated = true;
                                        check.Updated = DateTime.Now;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An attribute item is looked up as a Stock entry by Symbol3, the
                            // variant's own SKU.
                            check = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.SKU == _prod.Symbol3).FirstOrDefault();
                            if (check != null)
                            {
                                skuRodzic = check.AdditionalInformation;
                                if (check.Id != null)
                                {
                                    // The variant's autoIncrement becomes AtrybutId. A missing
                                    // ParentId is filled from the parent Product entry found by
                                    // Symbol2, which also sets SklepId.
                                    _prod.AtrybutId = (int)check.Id;
                                    if (check.ParentId == null)
                                    {
                                        var parentCache = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == _prod.Symbol2).FirstOrDefault();
                                        if (parentCache != null)
                                        {
                                            if (parentCache.Id != null)
                                            {
                                                check.ParentId = parentCache.Id;
                                                check.IsUpdated = true;
                                                check.Updated = DateTime.Now;
                                                _prod.SklepId = parentCache.Id.ToString();
                                            }
                                        }
                                    }
                                    else if (_prod.SklepId == "0")
                                    {
                                        //Znajdzmy rodzica dla dziecka - bez tego nie zadziała
                                        _prod.SklepId = check.ParentId.ToString();
                                    }
                                }
                                else
                                {
                                    // A cached variant without Id is searched by Symbol3, and its
                                    // parent's autoIncrement is copied from the cached Product
                                    // entry when that entry has an Id.
                                    var ATRSEL = ShopWare6.GetSKU(_prod.Symbol3, conn);
                                    if (ATRSEL != null)
                                    {
                                        _prod.AtrybutId = ATRSEL.autoIncrement;
                                        // This store lookup uses Symbol3, so check.Id gets the
                                        // autoIncrement of the variant itself.
                                        check.Id = ATRSEL.autoIncrement;
                                        check.IsUpdated = true;
                                        check.Updated = DateTime.Now;

                                        var parentCache = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.SKU == _prod.Symbol2).FirstOrDefault();
                                        if (parentCache != null)
                                        {
                                            if (parentCache.Id != null)
                                            {
                                                check.ParentId = parentCache.Id;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //Nie znaleziono produktu w slownik - pobranie z API, dodanie do SLOWNIK CACHE
                    if (check == null)
                    {
                        // For a non-attribute item the new Product entry sets SklepId. For an
                        // attribute item the new Stock entry keeps the parent's store id in
                        // ParentSKU, and AtrybutId receives the variant's autoIncrement.
                        ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.Datum ATRSEL = null;                       
                        if (_prod.CzyJestAtrybut == false)
                        {
                            ATRSEL = ShopWare6.GetSKU(_prod.Symbol2, conn);
                            if (ATRSEL != null)
                            {
                                check = new DictionaryShop()
                                {
                                    AdditionalInformation = ATRSEL.id,
                                    Id = ATRSEL.autoIncrement,
                                    Name = ATRSEL.name,
                                    SKU = ATRSEL.productNumber,
                                    Typ = TypDictionary.Product
                                };

                                CacheObject.Add(check);                             
                                skuRodzic = check.AdditionalInformation;
                                _prod.SklepId = check.Id.ToString();
                            }
                        }
                        else
                        {
                            ATRSEL = ShopWare6.GetSKU(_prod.Symbol3, conn);
                            if (ATRSEL != null)
                            {
                                check = new DictionaryShop()
                                {
                                    AdditionalInformation = ATRSEL.id,
                                    Id = ATRSEL.autoIncrement,
                                    Name = ATRSEL.name,
                                    SKU = ATRSEL.productNumber,
                                    Typ = TypDictionary.Stock,
                                    ParentSKU = ATRSEL.parentId
                                };
                                CacheObject.Add(check);
                                skuCecha = check.AdditionalInformation;
                                _prod.AtrybutId = (int)check.Id;
                            }
                        }
                    }

                    // Items still unresolved after the API lookup are skipped without a log entry.
                    if (check != null)
                    {
                        decimal _stan = 0;
                        // Ilosc is parsed with the current culture, the one produkt.Dodaj formats
                        // it with, unlike VAT and warehouse values, which use en-US.
                        decimal.TryParse(_prod.Ilosc, out _stan);
                        decimal _atrTax = 0;
                        decimal.TryParse(_prod.VAT, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _atrTax);
                        var magTaxx = CacheObject.Where(a => a.Typ == TypDictionary.Taxes && a.SKU == _prod.VATSymbol).FirstOrDefault();

                        var magCurrency = CacheObject.Where(a => a.Typ == TypDictionary.Currency && a.SKU == _prod.Waluta).FirstOrDefault();
                        // Without a cached currency whose ISO code equals the item's currency, no
                        // payload is built for the item.
                        if (magCurrency != null)
                        {
                            // productNumber is the variant SKU when Symbol3 is set, otherwise
                            // Symbol2. The response handling below finds the ERP item again by
                            // this number.
                            var _bulkProd = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Payload()
                            {
                                id = check.AdditionalInformation,
                                productNumber = string.IsNullOrEmpty(_prod.Symbol3) ? _prod.Symbol2 : _prod.Symbol3,
                            };

                            // Custom fields are sent for every payload. A missing SalesSixtyDays
                            // sends 0, and Sprzedano is rounded to whole units with to-even
                            // rounding, so 12.5 gives 12.
                            if (_prod.UsrednionaCenaZakupu > 0)
                            {
                                _bulkProd.customFields = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.CustomFields()
                                {
                                    sales_sixty_days = (decimal)(_prod.SalesSixtyDays != null ? Convert.ToInt32(Math.Round(_prod.SalesSixtyDays.Value, 0)) : 0),
                                    total_sales = (decimal)Convert.ToInt32(Math.Round(_prod.Sprzedano, 0))
                                };
                            }
                            else
                            {
                                _bulkProd.customFields = new ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.CustomFields()
                                {
                                    sales_sixty_days = (decimal)(_prod.SalesSixtyDays != null ? Convert.ToInt32(Math.Round(_prod.SalesSixtyDays.Value, 0)) : 0),
                                    total_sales = (decimal)Convert.ToInt32(Math.Round(_prod.Sprzedano, 0))
                                };
                            }

                            // Prices are sent only when the run is not stock-only and the
                            // CenaSzybka flag is set. Variant prices also need CenaSzybkaAtr.
                            if (Wejscie.Opcje.TylkoStan == false)
                            {
                                if (Wejscie.Opcje.CzyAktualizowac.CenaSzybka)
                                {
                                    bool atrybut = !string.IsNullOrEmpty(_prod.Symbol3);
                                    if (atrybut == false)
                                    {
                                        ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Price _oldPrice = null;
                                        // A positive gross SRP adds a linked list price under the
                                        // selling price.
                                        if (_prod.CenaSRPBrutto > 0)
                                        {
                                            _oldPrice = new Shops.Definitions.Shopware6.Input.Update.Price()
                                            {
                                                currencyId = magCurrency.AdditionalInformation,
                                                gross = _prod.CenaSRPBrutto,
                                                net = _prod.CenaSRP,
                                                linked = true
                                            };
                                        }
                                        // The selling price is sent with linked false and uses
                                        // Netto1 and Brutto1.
                                        _bulkProd.price = new Shops.Definitions.Shopware6.Input.Update.Price[]
                                        {
                                            new Shops.Definitions.Shopware6.Input.Update.Price()
                                            {
                                                 gross = _prod.Brutto1,
                                                 net = _prod.Netto1,
                                                 linked = false,
                                                 currencyId = magCurrency.AdditionalInformation,
                                                 listPrice = _oldPrice
                                            }
                                        };
                                        // Purchase prices are added only for a positive average
                                        // purchase price, with its gross value taken from
                                        // UsrednionaCenaZakupuBrutto.
                                        if (_prod.UsrednionaCenaZakupu > 0)
                                        {
                                            _bulkProd.purchasePrices = new Shops.Definitions.Shopware6.Input.Update.Price[]
                                            {
                                                new Shops.Definitions.Shopware6.Input.Update.Price()
                                                {
                                                     gross = _prod.UsrednionaCenaZakupuBrutto,
                                                     net = _prod.UsrednionaCenaZakupu,
                                                     linked = true,
                                                     currencyId = magCurrency.AdditionalInformation
                                                }
                                            };
                                        }
                                    }
                                    else if (atrybut == true && Wejscie.Opcje.CzyAktualizowac.CenaSzybkaAtr)
                                    {
                                        ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Price _oldPrice = null;
                                        if (_prod.CenaSRPBrutto > 0)
                                        {
                                            _oldPrice = new Shops.Definitions.Shopware6.Input.Update.Price()
                                            {
                                                currencyId = magCurrency.AdditionalInformation,
                                                gross = _prod.CenaSRPBrutto,
                                                net = _prod.CenaSRP,
                                                linked = true
                                            };
                                        }
                                        // The variant price follows the same rules as the main
                                        // product price.
                                        _bulkProd.price = new Shops.Definitions.Shopware6.Input.Update.Price[]
                                        {
                                            new Shops.Definitions.Shopware6.Input.Update.Price()
                                            {
                                                    gross = _prod.Brutto1,
                                                    net = _prod.Netto1,
                                                    linked = false,
                                                    currencyId = magCurrency.AdditionalInformation,
                                                    listPrice = _oldPrice
                                            }
                                        };
                                        if (_prod.UsrednionaCenaZakupu > 0)
                                        {
                                            _bulkProd.purchasePrices = new Shops.Definitions.Shopware6.Input.Update.Price[]
                                            {
                                                new Shops.Definitions.Shopware6.Input.Update.Price()
                                                {
                                                        gross = _prod.UsrednionaCenaZakupuBrutto,
                                                        net = _prod.UsrednionaCenaZakupu,
                                                        linked = true,
                                                        currencyId = magCurrency.AdditionalInformation
                                                }
                                            };
                                        }
                                    }
                                }
                            }
                            // Stock is sent when the StanSzybka flag is set or the run is
                            // stock-only. Negative stock is sent as 0, fractions are truncated,
                            // and isCloseout is set true.
                            if (Wejscie.Opcje.CzyAktualizowac.StanSzybka || Wejscie.Opcje.TylkoStan == true)
                            {
                                _bulkProd.stock = (long)(_stan > 0 ? _stan : 0);
                                _bulkProd.isCloseout = true;
                                // Per-warehouse stock is sent only for a shop whose URL contains
                                // the substring tested here.
                                if (Wejscie.Url.Contains("customer-shop"))
                                {
                                    var magz1 = _prod.MagXml.Cast<webMagazynCecha>().ToList();
                                    if (magz1 != null)
                                    {
                                        if (magz1.Count() > 0)
                                        {
                                            // Each ERP warehouse line is matched to a cached
                                            // Warehouse by ShopWarehouseId. Quantity is stock
                                            // minus reservation, clamped at 0, so 5 and 8 send 0,
                                            // and it carries the product's store id. Unmatched
                                            // lines are skipped.
                                            foreach (var wrh in magz1)
                                            {
                                                decimal _stan1 = 0;
                                                decimal _zarez = 0;
                                                decimal.TryParse(wrh.Stan, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _stan1);
                                                decimal.TryParse(wrh.Rezerwacja, NumberStyles.Any, CultureInfo.GetCultureInfo("en-US"), out _zarez);
                                                DictionaryShop checkWarehouse = CacheObject.Where(a => a.Typ == TypDictionary.Warehouse && a.Id == wrh.ShopWarehouseId).FirstOrDefault();
                                                if (checkWarehouse != null)
                                                {
                                                    magz.Add(new Shops.Definitions.Shopware6.Input.Update.Warehouse()
                                                    {
                                                        warehouseId = checkWarehouse.AdditionalInformation,
                                                        quantity = (long)(_stan1 - _zarez > 0 ? _stan1 - _zarez : 0),
                                                        productId = check.AdditionalInformation
                                                    });
                                                }
                                            }
                                            if (magz.Count > 0)
                                            {
                                                _bulkProd.warehouses = magz.ToArray();
                                            }
                                        }
                                    }
                                }
                            }
                            _payload.Add(_bulkProd);
                        }
                    }
                }
                payloadW.payload = _payload.ToArray();
                _out.Add(payloadW);

                // One POST to api/_action/sync carries the whole batch. The reply lists the ids of
                // written products under data.product.
                var rawOutput = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product.Bulk>("api/_action/sync", SendHelperREST.TypeREST.POST, _out);

                // A reply with data counts as success for the whole batch. Outputs are recorded
                // only for ids that match a payload and an ERP item.
                if (rawOutput != null && rawOutput.data != null)
                {
                    result = true;
                    foreach (var prodResp in rawOutput.data.product)
                    {
                        // The returned id is matched to its payload, and the payload's
                        // productNumber is matched to an ERP item, by Symbol2 first and then by
                        // Symbol3.
                        var checkPayload = _payload.Where(a => a.id == prodResp).FirstOrDefault();
                        if (checkPayload != null)
                        {
                            var erpItem = xProdukt.Produkty.Cast<item>().Where(a => a.Symbol2 == checkPayload.productNumber).FirstOrDefault();
                            if (erpItem == null)
                            {
                                erpItem = xProdukt.Produkty.Cast<item>().Where(a => a.Symbol3 == checkPayload.productNumber).FirstOrDefault();
                            }
                            if (erpItem != null)
                            {
                                long atrId = 0;
                                int IdSklepu = 0;
                                ProduktOutPut _produkt;
                                _produkt = new ProduktOutPut();

                                var checkItem = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == prodResp).FirstOrDefault();

                                // Attribute items skip the Product lookup and are always resolved
                                // as Stock entries below.
                                if (erpItem.CzyJestAtrybut)
                                {
                                    checkItem = null;
                                }
                                // For a main product, IdSklepu is the cached autoIncrement, or the
                                // parsed SklepId when the entry has no Id, and IdAtrybutu is 0.
                                if (checkItem != null)
                                {
                                    if (checkItem.Id != null)
                                    {
                                        _produkt.IdSklepu = (int)checkItem.Id;
                                    }
                                    else
                                    {
                                        atrId = 0;
                                        long.TryParse(erpItem.SklepId, out atrId);
                                        _produkt.IdSklepu = (int)atrId;
                                    }

                                    _produkt.IdAtrybutu = 0;
                                }
                                else
                                {
                                    checkItem = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.AdditionalInformation == prodResp).FirstOrDefault();
                                    if (checkItem != null)
                                    {
                                        // For a variant, IdSklepu is the cached ParentId. Failing
                                        // that it is the parsed SklepId, and if that is 0, the Id
                                        // of the Product entry whose store id equals the variant's
                                        // ParentSKU.
                                        if (checkItem.ParentId != null)
                                        {
                                            _produkt.IdSklepu = (int)checkItem.ParentId;
                                        }
                                        else
                                        {
                                            atrId = 0;
                                            long.TryParse(erpItem.SklepId, out atrId);
                                            if (atrId == 0)
                                            {
                                                var itemCheck = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == checkItem.ParentSKU).FirstOrDefault();
                                                if (itemCheck != null)
                                                {
                                                    if (itemCheck.Id != null)
                                                    {
                                                        atrId = (int)itemCheck.Id;
                                                    }
                                                }
                                            }
                                            _produkt.IdSklepu = (int)atrId;
                                        }

                                        // IdAtrybutu is the variant's cached autoIncrement;
                                        // without one it falls back to the parent number worked
                                        // out above.
                                        if (checkItem.Id != null)
                                        {
                                            _produkt.IdAtrybutu = (int)checkItem.Id;
                                        }
                                        else
                                        {
                                            IdSklepu = 0;
                                            int.TryParse(erpItem.SklepId, out IdSklepu);
                                            _produkt.IdAtrybutu = (int)atrId;
                                        }
                                    }
                                }

                                _produkt.Paczka = Wejscie.Opcje.PaczkaSK;
                                _produkt.Sklep = Wejscie.IdUstawienia;
                                _produkt.Symbol = erpItem.CzyJestAtrybut ? erpItem.Symbol3 : erpItem.Symbol2;
                                _produkt.Dystrybutor = erpItem.Dystrybutor;
                                _produkt.DBName = Wejscie.DBName;
                                _produkt.Nazwa = erpItem.Nazwa;
                                _produkt.Data = DateTime.Now;
                                _produkt.Status = true;
                                _produkt.Cena = erpItem.Netto1;
                                _produkt.Wirtualny = erpItem.WirtualnyId;
                                _produkt.Ilosc = Convert.ToDecimal(erpItem.Ilosc);
                                _produkt.Produkt = Convert.ToInt32(erpItem.KluczObcy);
                                // Only records with a positive IdSklepu reach Wyjscie, so an item
                                // whose store number could not be found is silently left out.
                                if (_produkt.IdSklepu > 0)
                                {
                                    Wyjscie.Produkty.Add(_produkt);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The sync reply had no data, so every payload in the batch is treated as
                    // failed.
                    foreach (var _produkt in _out)
                    {
                        foreach (var _bulkProd in _produkt.payload)
                        {
                            // Status 503 logs each payload's SKU with the status code and leaves
                            // the cache unchanged.
                            if (conn.LastStatusCode == 503)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = $"Produkt nie został zaktualizowany. SKU : {_bulkProd.productNumber}. Błąd: {conn.LastStatusCode}.",
                                    SKU = _bulkProd.productNumber,
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = bralaVik.Helpers.New.EventType.MainWindowError
                                });

                            }
                            else
                            {
                                // Any other failure logs each payload's cached product or variant
                                // as missing from the store and marks its entry with Remove and
                                // IsUpdated.
                                string file = _bulkProd.id;
                                var xBulk = CacheObject.Where(a => a.Typ == TypDictionary.Product && a.AdditionalInformation == file).FirstOrDefault();
                                if (xBulk != null)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = $"Produkt nie istnieje. SKU :{xBulk.SKU}",
                                        SKU = xBulk.SKU,
                                        ShopId = Wejscie.IdUstawienia,
                                        Type = EventType.NoExistInShop
                                    });
                                    xBulk.Remove = true;
                                    xBulk.IsUpdated = true;                                   
                                }
                                else
                                {
                                    xBulk = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.AdditionalInformation == file).FirstOrDefault();
                                    if (xBulk != null)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = $"Produkt nie istnieje. SKU :{xBulk.SKU}",
                                            SKU = xBulk.SKU,
                                            ShopId = Wejscie.IdUstawienia,
                                            Type = EventType.NoExistInShop
                                        });
                                        xBulk.Remove = true;
                                        xBulk.IsUpdated = true;                                       
                                    }
                                }
                            }
                        }
                    }
                    // The error body is parsed to log each store error. If the body cannot be
                    // parsed, the raw body and status code are logged instead.
                    try
                    {
                        var error = JsonConvert.DeserializeObject<Shops.Definitions.Shopware6.Output.Error.Body>(conn.LastResponseBody);
                        if (error != null)
                        {
                            if (error.errors != null)
                            {
                                if (error.errors.Length > 0)
                                {
                                    foreach (var err in error.errors)
                                    {
                                        evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = $"Błąd. Kod: {err.code}. Opis: {err.detail}",
                                            ShopId = Wejscie.IdUstawienia,
                                            SKU = string.Empty,
                                            StackTrace = string.Empty,
                                            Type = bralaVik.Helpers.New.EventType.MainWindowError
                                        });
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd. Kod: {conn.LastResponseBody}. Opis: {conn.LastStatusCode}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.MainWindowError
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the batch and is logged without a SKU.
                result = false;
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = $"Błąd w metodzie szybkiej. Opis: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = EventType.CriticalError
                });
            }
            return result;
        }
        /// <summary>
        /// Logs an event of type NotImplementedException for this settings id and returns false; no
        /// store request is made.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie zaimplementowana",
                ShopId = Wejscie.IdUstawienia,
                SKU = string.Empty,
                StackTrace = string.Empty,
                Type = EventType.NotImplementedException
            });
            return false;
        }
        /// <summary>
        /// Returns true without any store request.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            return true;
        }
    }
}
