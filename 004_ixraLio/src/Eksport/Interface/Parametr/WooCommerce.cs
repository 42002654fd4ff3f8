/*
 * Exports a product's parameter name and value pairs to a WooCommerce shop over REST, sending them
 * as product attributes with term options. Dokladnie(list) resolves the product id, gets a static
 * cache for the shop, loads all attributes once and creates the missing ones in batches. It then
 * loads each used attribute's terms once, creates the missing terms, and merges the parameters
 * into one attribute entry per id for a single PUT on the product. The cache is shared by every
 * instance, guarded by _cacheLock and keyed by lowercased names, and lives until the process
 * restarts. The other interface methods only log a "Not implemented" warning.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.web;
using ixraLio.Eksport.Interface.Parametr.WooBatch;
using ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response;
using ixraLio.Eksport.Interface.WooCommerce.Input.ProductAddAttributes;
using ixraLio.Eksport.Interface.WooCommerce.Output.AttributeValues;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using Attribute = ixraLio.Eksport.Interface.WooCommerce.Input.ProductAddAttributes.Attribute;

namespace ixraLio.Eksport.Interface.Parametr
{
    /// <summary>
    /// Each instance holds the settings, output and log for its own exports, while the attribute
    /// cache below is static and shared by all instances.
    /// </summary>
    internal class WooCommerce : IParametr
    {
        // ------- WooCommerce per-shop slow-changing caches -------
        // Klucz: shopId, Wartość: cache (atrybuty + termy), budowany raz na sklep.
        // Cache żyje do restartu procesu (statyczne).
        private static readonly Dictionary<int, ShopAttrCache> _cache
            = new Dictionary<int, ShopAttrCache>();
        /// <summary>
        /// Guards every read and write of _cache and of each ShopAttrCache's collections. REST
        /// calls run outside the lock, so two callers may fetch the same data; the re-check after
        /// each fetch keeps whichever result was stored first.
        /// </summary>
        private static readonly object _cacheLock = new object();

        /// <summary>
        /// AttrIdByName maps a lowercased attribute name to its id, and Terms maps an attribute id
        /// to lowercased term name → term id. TermsLoadedForAttr is kept apart from Terms because
        /// CreateTermsBatch can add a Terms entry without any full fetch.
        /// </summary>
        private class ShopAttrCache
        {
            /// <summary>
            /// Becomes true once a fetch has completed, even if it returned null, so an empty or
            /// failed list is not requested again for this shop.
            /// </summary>
            public bool AttributesLoaded = false;
            public Dictionary<string, int> AttrIdByName = new Dictionary<string, int>();
            public Dictionary<int, Dictionary<string, int>> Terms
                = new Dictionary<int, Dictionary<string, int>>();
            public HashSet<int> TermsLoadedForAttr = new HashSet<int>();
        }

        /// <summary>
        /// The first call for a shop id stores an empty cache, and later calls return that same
        /// object, so callers mutate it in place under _cacheLock.
        /// </summary>
        private static ShopAttrCache GetCache(int shopId)
        {
            lock (_cacheLock)
            {
                if (!_cache.TryGetValue(shopId, out ShopAttrCache cache))
                {
                    cache = new ShopAttrCache();
                    _cache[shopId] = cache;
                }
                return cache;
            }
        }

        /// <summary>
        /// Uses double-checked loading: it checks the flag under the lock, fetches outside it, then
        /// checks again before filling. If another caller finished in between, this fetch is
        /// discarded.
        /// </summary>
        private void EnsureAttributesLoaded(WooCommerceREST conn, ShopAttrCache cache)
        {
            lock (_cacheLock)
            {
                if (cache.AttributesLoaded) return;
            }

            List<Attributes> allAttributes = conn.DoListRequest<Attributes>("products/attributes", SendHelperREST.TypeREST.GET, null);
            lock (_cacheLock)
            {
                if (cache.AttributesLoaded) return;
                if (allAttributes != null)
                {
                    foreach (Attributes attr in allAttributes)
                    {
                        if (attr != null && !string.IsNullOrWhiteSpace(attr.name))
                        {
                            // Names that differ only by case collapse to one key, and the last one
                            // listed wins.
                            cache.AttrIdByName[attr.name.ToLower()] = attr.id;
                        }
                    }
                }
                cache.AttributesLoaded = true;
            }
        }

        /// <summary>
        /// Creates the empty term dictionary before fetching, so the read of cache.Terms[attrId]
        /// after the request always finds an entry.
        /// </summary>
        private void EnsureTermsLoaded(WooCommerceREST conn, ShopAttrCache cache, int attrId)
        {
            lock (_cacheLock)
            {
                if (cache.TermsLoadedForAttr.Contains(attrId)) return;
                if (!cache.Terms.ContainsKey(attrId))
                {
                    cache.Terms[attrId] = new Dictionary<string, int>();
                }
            }

            List<AttributeValue> existing = conn.DoListRequest<AttributeValue>($"products/attributes/{attrId}/terms", SendHelperREST.TypeREST.GET, null);
            lock (_cacheLock)
            {
                // Another caller may have loaded this attribute's terms while the request was
                // running; its result is kept.
                if (cache.TermsLoadedForAttr.Contains(attrId)) return;
                Dictionary<string, int> termsDict = cache.Terms[attrId];
                if (existing != null)
                {
                    foreach (AttributeValue term in existing)
                    {
                        if (term != null && !string.IsNullOrWhiteSpace(term.name))
                        {
                            termsDict[term.name.ToLower()] = term.id;
                        }
                    }
                }
                cache.TermsLoadedForAttr.Add(attrId);
            }
        }

        /// <summary>
        /// Sends the names in chunks of 100; for example, 250 names give requests of 100, 100 and
        /// 50. Each response item is matched to its request by position. Names that end with
        /// neither an id nor an existing resource_id stay out of AttrIdByName, so later steps
        /// silently skip their parameters.
        /// </summary>
        private void CreateAttributesBatch(WooCommerceREST conn, ShopAttrCache cache, List<string> names, string symbol)
        {
            int chunkSize = 100;
            for (int i = 0; i < names.Count; i += chunkSize)
            {
                List<string> chunk = names.Skip(i).Take(chunkSize).ToList();
                var payload = chunk.Select(n => new { name = n }).ToArray();

                AttrBatchResponse response = conn.DoRequest<AttrBatchResponse>(
                    "products/attributes/batch",
                    SendHelperREST.TypeREST.POST,
                    null,
                    new { create = payload });

                if (response != null && response.create != null)
                {
                    lock (_cacheLock)
                    {
                        for (int idx = 0; idx < response.create.Length; idx++)
                        {
                            AttrBatchItem item = response.create[idx];
                            // Positional matching; an item beyond the chunk's length falls back to
                            // the name the shop returned.
                            string requestedName = idx < chunk.Count ? chunk[idx] : item?.name;
                            if (item == null || requestedName == null)
                                continue;

                            if (item.error != null)
                            {
                                // An error carrying a resource_id above zero is treated as
                                // "already exists", and that id is cached so the parameter can
                                // still be sent.
                                int existingId = item.error.data != null ? item.error.data.resource_id : 0;
                                if (existingId > 0)
                                {
                                    cache.AttrIdByName[requestedName.ToLower()] = existingId;
                                    continue;
                                }
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd tworzenia atrybutu {0} (produkt {1}): {2}",
                                        requestedName, symbol, item.error.message),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = symbol,
                                    Type = EventType.Error
                                });
                                continue;
                            }

                            // An item with neither an error nor a positive id is ignored.
                            if (item.id > 0)
                            {
                                cache.AttrIdByName[requestedName.ToLower()] = item.id;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors CreateAttributesBatch against one attribute's terms endpoint. It first makes
        /// sure the term dictionary exists, because the indexer read inside the loop would throw
        /// without it.
        /// </summary>
        private void CreateTermsBatch(WooCommerceREST conn, ShopAttrCache cache, int attrId, List<string> values, string symbol)
        {
            lock (_cacheLock)
            {
                if (!cache.Terms.ContainsKey(attrId))
                {
                    cache.Terms[attrId] = new Dictionary<string, int>();
                }
            }

            int chunkSize = 100;
            for (int i = 0; i < values.Count; i += chunkSize)
            {
                List<string> chunk = values.Skip(i).Take(chunkSize).ToList();
                var payload = chunk.Select(v => new { name = v }).ToArray();

                TermBatchResponse response = conn.DoRequest<TermBatchResponse>(
                    $"products/attributes/{attrId}/terms/batch",
                    SendHelperREST.TypeREST.POST,
                    null,
                    new { create = payload });

                if (response != null && response.create != null)
                {
                    lock (_cacheLock)
                    {
                        Dictionary<string, int> termsDict = cache.Terms[attrId];
                        for (int idx = 0; idx < response.create.Length; idx++)
                        {
                            TermBatchItem item = response.create[idx];
                            // Same positional match as for attributes: the index in the response
                            // must line up with the index in the chunk.
                            string requestedValue = idx < chunk.Count ? chunk[idx] : item?.name;
                            if (item == null || requestedValue == null)
                                continue;

                            if (item.error != null)
                            {
                                int existingId = item.error.data != null ? item.error.data.resource_id : 0;
                                if (existingId > 0)
                                {
                                    termsDict[requestedValue.ToLower()] = existingId;
                                    continue;
                                }
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd dodawania wartości {0} do atrybutu {1} (produkt {2}): {3}",
                                        requestedValue, attrId, symbol, item.error.message),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = symbol,
                                    Type = EventType.Error
                                });
                                continue;
                            }

                            if (item.id > 0)
                            {
                                termsDict[requestedValue.ToLower()] = item.id;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Supplies the connection string, credentials and URL, and IdUstawienia, which serves both
        /// as the cache key and as the ShopId on every log entry.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Messages are only appended here; the class never clears or reads them.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        public WooCommerce()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Logs a warning and reports failure without doing anything else.
        /// </summary>
        public bool Dokladnie()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning_sklep
            });

            return false;
        }

        // Eksport parametrów przez REST
        public bool Dokladnie(List<ParametrHelper> parametry)
        {
            // Stays false unless the final PUT returns 200 or 201. If no parameter ends up with a
            // known attribute and term, no request is sent and false is returned.
            bool ok = false;
            // A null or empty list returns false without writing any log entry.
            if (parametry == null || parametry.Count == 0)
            {
                return false;
            }

            // Symbol potrzebny tylko do logów (sam w sobie nie służy do nawigacji).
            string symbol = parametry.FirstOrDefault() != null ? parametry.FirstOrDefault().Symbol : string.Empty;

            // The first positive ProduktId wins, and all parameters go to that one product; for
            // ids [0, 57, 63] the target is 57.
            long woocommProductID = parametry.Where(p => p.ProduktId > 0).Select(p => p.ProduktId).FirstOrDefault();

            WooCommerceREST conn = new WooCommerceREST(Wejscie.ConnStrCalbetro);
            conn.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            conn.SetUrl(Wejscie.Url);

            // Zero means no parameter carried a product id; this is logged as a product error and
            // nothing is sent.
            if (woocommProductID == 0)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Nie odnaleziono produktu {parametry.Select(p => p.Symbol).FirstOrDefault()} w sklepie. Eksport parametrów nie możliwy",
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Error_tow
                });
                return false;
            }

            // GetCache takes its own lock, and the reference it returns is shared with other
            // exports for the same shop.
            ShopAttrCache cache = GetCache(Wejscie.IdUstawienia);

            try
            {
                EnsureAttributesLoaded(conn, cache);

                // Deduplicates case-insensitively, keeping the first spelling, and drops names the
                // shop already has; "Kolor" and "kolor" lead to one create request for "Kolor".
                List<string> newAttributeNames = parametry
                    .Select(p => p.Parametr)
                    .Where(n => !string.IsNullOrWhiteSpace(n))
                    .Distinct(StringComparer.OrdinalIgnoreCase)
                    .Where(n => !cache.AttrIdByName.ContainsKey(n.ToLower()))
                    .ToList();

                if (newAttributeNames.Count > 0)
                {
                    CreateAttributesBatch(conn, cache, newAttributeNames, symbol);
                }

                // Only attributes present in the cache after creation are loaded, so parameters
                // whose attribute could not be created drop out here.
                foreach (int attrId in parametry
                    .Where(p => !string.IsNullOrWhiteSpace(p.Parametr) && cache.AttrIdByName.ContainsKey(p.Parametr.ToLower()))
                    .Select(p => cache.AttrIdByName[p.Parametr.ToLower()])
                    .Distinct()
                    .ToList())
                {
                    EnsureTermsLoaded(conn, cache, attrId);
                }

                // Gathers the missing values per attribute id under the lock, since the term
                // dictionaries may be filled by other exports for the same shop at the same time.
                Dictionary<int, List<string>> termsToCreate = new Dictionary<int, List<string>>();
                lock (_cacheLock)
                foreach (ParametrHelper param in parametry)
                {
                    if (string.IsNullOrWhiteSpace(param.Parametr) || string.IsNullOrWhiteSpace(param.Wartosc))
                        continue;
                    if (!cache.AttrIdByName.TryGetValue(param.Parametr.ToLower(), out int attrId))
                        continue;
                    if (!cache.Terms.TryGetValue(attrId, out Dictionary<string, int> termsDict))
                        continue;
                    if (termsDict.ContainsKey(param.Wartosc.ToLower()))
                        continue;

                    if (!termsToCreate.TryGetValue(attrId, out List<string> list))
                    {
                        list = new List<string>();
                        termsToCreate[attrId] = list;
                    }
                    // Values that differ only by case are requested once, with the first spelling
                    // kept.
                    if (!list.Contains(param.Wartosc, StringComparer.OrdinalIgnoreCase))
                    {
                        list.Add(param.Wartosc);
                    }
                }

                // Results are written into the cache by CreateTermsBatch, and the next loop reads
                // them back from there.
                foreach (KeyValuePair<int, List<string>> kvp in termsToCreate)
                {
                    CreateTermsBatch(conn, cache, kvp.Key, kvp.Value, symbol);
                }

                // Values of the same attribute are merged into one entry with several options.
                ProductAddAttributes attributesProduct = new ProductAddAttributes();
                attributesProduct.attributes = new List<Attribute>();
                // Rechecks every parameter against the cache, so values whose term creation failed
                // are left out of the request.
                lock (_cacheLock)
                foreach (ParametrHelper param in parametry)
                {
                    if (string.IsNullOrWhiteSpace(param.Parametr) || string.IsNullOrWhiteSpace(param.Wartosc))
                        continue;
                    if (!cache.AttrIdByName.TryGetValue(param.Parametr.ToLower(), out int attrId))
                        continue;
                    if (!cache.Terms.TryGetValue(attrId, out Dictionary<string, int> termsDict))
                        continue;
                    if (!termsDict.ContainsKey(param.Wartosc.ToLower()))
                        continue;

                    // Linear search by id merges parameters of the same attribute. For example,
                    // (Kolor, Red) and (kolor, Blue) become one entry with options [Red, Blue].
                    Attribute existingAttr = attributesProduct.attributes.FirstOrDefault(a => a.id == attrId);
                    if (existingAttr != null)
                    {
                        if (!existingAttr.options.Contains(param.Wartosc, StringComparer.OrdinalIgnoreCase))
                            existingAttr.options = existingAttr.options.Concat(new[] { param.Wartosc }).ToArray();
                        continue;
                    }

                    // Each attribute is sent as visible on the product and not used for
                    // variations.
                    attributesProduct.attributes.Add(new Attribute
                    {
                        id = attrId,
                        visible = true,
                        variation = false,
                        options = new[] { param.Wartosc }
                    });
                }

                if (attributesProduct.attributes.Count > 0)
                {
                    // The deserialized result is not used; success is judged only from
                    // LastStatusCode, and on failure the response body goes into the log.
                    conn.DoRequest<bool>($"products/{woocommProductID}", SendHelperREST.TypeREST.PUT, null, attributesProduct);
                    if (conn.LastStatusCode != 200 && conn.LastStatusCode != 201)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Błąd podczas wysyłki parametrów do produktu: {symbol}. Opis: {conn.LastResponseBody}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = symbol,
                            Type = EventType.Error
                        });
                        ok = false;
                    }
                    else
                    {
                        ok = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the REST calls or the cache steps is logged as a shop error,
                // and the method returns the current ok, which is false unless the PUT had already
                // succeeded.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas dodawania parametrów do produktu: {0}. Opis: {1}",
                        symbol, ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = symbol,
                    Type = EventType.Error_sklep
                });
            }

            return ok;
        }

        /// <summary>
        /// Logs a warning and reports failure; xmlString is not read.
        /// </summary>
        public bool Szybko(string xmlString)
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning_sklep
            });

            return false;
        }

        /// <summary>
        /// Logs a warning and returns null instead of a list, so callers receive no parameters.
        /// </summary>
        public List<Parametr> Pobierz()
        {
            evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Warning_sklep
            });

            return null;
        }
    }
}
