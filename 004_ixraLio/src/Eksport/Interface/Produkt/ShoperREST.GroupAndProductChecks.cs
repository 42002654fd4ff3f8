/*
 * Runs consistency checks against a Shoper REST shop and fills gaps in a local cache. CheckGroup
 * counts the shop's products in one group. CheckProduct joins each group's shop products to the
 * produkty_sklep rows stored for Wejscie.IdUstawienia. It then hides, in the shop and locally,
 * products whose stored rows carry a positive psk_Atrybut but which have at most one stock entry
 * in the shop. PreFetchMissingStockJson fills the Json of Stock-type CacheObject entries, either
 * one request at a time or from one full list, and flags entries the shop no longer has. The two
 * checks log failures to evLog instead of throwing, while the prefetch drops them silently.
 */
namespace ixraLio.Eksport.Interface.Produkt
{
    using bralaVik.Helpers;
    using bralaVik.Helpers.New;
    using ixraLio.Eksport.Shops;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal partial class ShoperREST : IProdukt
    {
        /// <summary>
        /// Returns how many products the shop lists whose group_id matches group, using a filtered
        /// products list request. It returns -1 if anything throws, and the error is logged at
        /// Error4. An empty group yields 0, so callers can tell an empty group apart from a failed
        /// check.
        /// </summary>
        public int CheckGroup(Shops.ShoperREST conn, int group)
        {
            int count = -1;
            try
            {
                // The filter dictionary is keyed by the comparison operator, so "=" asks for an
                // exact match on the group id.
                ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters filters = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters
                {
                    group_id = new Dictionary<string, string>
                    {
                        { "=", group.ToString() }
                    }
                };
                count = (conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, filters, false, 4)).Count;
            }
            catch (Exception e)
            {
                count = -1;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd przy sprawdzaniu grup produktów. Opis: " + e.Message,
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error4
                });
            }
            return count;
        }


        /// <summary>
        /// For each group id, hides shop products that the database expects to have variants but
        /// that the shop stores with at most one stock entry. Any exception, from the shop or the
        /// database, ends the whole run with one Error4 entry, and later groups are not checked.
        /// </summary>
        public void CheckProduct(Shops.ShoperREST conn, string ConnStr, string[] group)
        {
            try
            {
                using (DataNew.ModelERP modelerp = new DataNew.ModelERP(ConnStr))
                {
                    // Loaded once before the loop, so every group is joined in memory against the
                    // same snapshot of this shop's stored rows.
                    List<DataNew.produkty_sklep> storedRows = (from a in modelerp.produkty_skleps
                                                         where a.psk_Sklep == Wejscie.IdUstawienia
                                                         select a).ToList<DataNew.produkty_sklep>();
                    foreach (string groupId in group)
                    {
                        ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters f = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products.Filters()
                        {
                            group_id = new Dictionary<string, string>()
							{
								{
									"=",
									groupId
								}
							}
                        };

                        var ss = conn.DoListRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.List, ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, f, false, 4);

						// Group join on product_id equal to psk_IdSklepu, skipping rows without a
						// shop id. From each product's matching rows, only the first with
						// psk_Atrybut > 0 is kept, and products without such a row are dropped.
						// Example: a product whose rows have psk_Atrybut 0 and 3 goes on with the
						// row holding 3. A product whose rows all have 0, or that has no stored
						// rows, is skipped.
						List<ShopProductWithStoredRow<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product, DataNew.produkty_sklep>> withRows = (from s in ss
                            join t in storedRows.Where((DataNew.produkty_sklep x) => x.psk_IdSklepu.HasValue) on s.product_id equals (int)t.psk_IdSklepu.Value into q 
                            select new ShopProductWithStoredRow<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product, DataNew.produkty_sklep>(s, q.FirstOrDefault<DataNew.produkty_sklep>((DataNew.produkty_sklep a) => a.psk_Atrybut > 0)) into a
                            where a.db != null
                            select a).ToList<ShopProductWithStoredRow<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product, DataNew.produkty_sklep>>();
                        foreach (ShopProductWithStoredRow<ixraLio.Eksport.Shops.Definitions.ShoperRest.Products.Product, DataNew.produkty_sklep> p in withRows)
                        {
                            // One GetStocks call is made per remaining product, so the cost grows
                            // with the number of products that passed the join.
                            List<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock> stocks = (from a in GetStocks(conn, p.shop.product_id, this.Wejscie.Opcje.EnableUrlEncode, null)
                                                                                                                      select a).ToList<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock>();
                            // Zero or one stock entry is taken as a product without variants, the
                            // case the success message below reports as one that should have them.
                            if (stocks.Count == 1 || stocks.Count == 0)
                            {
                                // Updates every stored row for this shop and product id, not only
                                // the matched one: quantity and price become -1 and the
                                // modification time moves 30 days back. This runs before the PUT,
                                // so the local reset stays even when hiding in the shop fails.
                                modelerp.produkty_skleps.Where((DataNew.produkty_sklep a) => a.psk_Sklep == Wejscie.IdUstawienia && a.psk_IdSklepu == (long?)p.shop.product_id)
                                    .UpdateFromQuery((DataNew.produkty_sklep a) => new DataNew.produkty_sklep
                                    {
                                        psk_Modyfikacja = new DateTime?(DateTime.Now.AddDays(-30.0)),
                                        psk_Ilosc = -1m,
                                        psk_Cena = -1m
                                    });

                                // The PUT body sets only two values: the pl_PL translation as
                                // inactive and the stock as 0.
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product product = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product();
                                product.stock = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Stock();
                                product.translations = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Translations();
                                product.translations.pl_PL = new ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Pl_PL();
                                product.translations.pl_PL.active = new bool?(false);
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Stock productStock = product.stock;
                                decimal? zero = new decimal?(default(decimal));
                                productStock.stock = zero;
                                // A false result from DoRequest counts as failure, with the reason
                                // read from conn.ErrMsg. Both outcomes are logged at Error1.
                                if (!conn.DoRequest<bool>(string.Format("products/{0}", p.shop.product_id), SendHelperREST.TypeREST.PUT, product, false))
                                {
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = string.Format("Błąd podczas ukrywania produktu w metodzie sprawdzającej {0}. Opis: {1}", p.shop.product_id, conn.ErrMsg),
                                        ShopId = this.Wejscie.IdUstawienia,
                                        Type = EventType.Error1
                                    });
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = string.Format("Ukryto produkt który nie ma wariantów a powienien je mieć. ID: {0}. SKU: {1}", p.shop.product_id, p.shop.stock.code),
                                        ShopId = this.Wejscie.IdUstawienia,
                                        Type = EventType.Error1
                                    });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd przy sprawdzaniu grup produktów. Opis: " + e.Message,
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Error4
                });
            }
        }

        /// <summary>
        /// Uzupełnia JSON pozycji magazynowych w cache, które go nie mają.
        /// Przy małej liczbie pobiera je pojedynczo, w przeciwnym razie pobiera całą listę i oznacza do usunięcia te, których w sklepie nie ma.
        /// </summary>
        /// <param name="conn"></param>
        private void PreFetchMissingStockJson(Shops.ShoperREST conn)
        {
            // Only Stock entries that have an Id but no Json yet are worked on. The rest of the
            // cache is left untouched.
            var stocks = CacheObject.Where(a => a.Typ == TypDictionary.Stock && a.Json == null && a.Id != null).ToList();
            if (stocks.Count == 0) return;

            // Below 30 missing entries, single requests are used; at 30 or more, one full list
            // request is made instead. Example: 12 entries mean 12 GET calls, while 30 entries
            // mean one list call.
            if (stocks.Count < 30)
            {
                foreach (var item in stocks)
                {
                    try
                    {
                        var pstock1 = conn.DoRequest<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock>(
                            string.Format("product-stocks/{0}", item.Id.Value), SendHelperREST.TypeREST.GET, null, false);

                        // An entry gets Json only on status 200 with a stock_id present, and a 404
                        // marks it for removal. Any other status, or a swallowed exception, leaves
                        // it with null Json, so a later call selects it again.
                        if (conn.LastStatusCode == 200 && pstock1 != null && pstock1.stock_id != null)
                        {
                            item.Json = Newtonsoft.Json.JsonConvert.SerializeObject(pstock1);
                            item.IsUpdated = true;
                        }
                        else if (conn.LastStatusCode == 404)
                        {
                            item.Remove = true;
                        }
                    }
                    catch { }
                }
                return;
            }

            List<ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock> stockesList;
            try
            {
                // If the list request throws, the method returns before filling or removing
                // anything.
                stockesList = conn.DoListRequest<
                    ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.List,
                    ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock>(
                    "product-stocks", SendHelperREST.TypeREST.GET, null, Wejscie.Opcje.EnableUrlEncode, 4);
            }
            catch
            {
                return;
            }

            // A null or empty list ends the method here, so an empty reply can never mark entries
            // for removal.
            if (stockesList == null || stockesList.Count == 0) return;

            // The dictionary is indexed by stock_id for lookup. Stocks without a stock_id are
            // skipped, and a repeated stock_id keeps the last one listed.
            var dict = new Dictionary<int, ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock>();
            foreach (var s in stockesList)
                if (s.stock_id != null) dict[s.stock_id.Value] = s;

            // Counted before the fill below, so it is the number of Stock entries that already had
            // Json. It serves as the expected size of the shop's list.
            int stockCount = CacheObject.Count(a => a.Typ == TypDictionary.Stock && a.Json != null);
            foreach (var item in stocks)
            {
                ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks.ProductStock psd;
                if (dict.TryGetValue((int)item.Id.Value, out psd) && psd != null)
                {
                    item.Json = JsonConvert.SerializeObject(psd);
                    item.IsUpdated = true;
                }
            }

            // Entries are removed only if the request left no error and the list holds at least
            // 80% of that count. Example: 100 cached entries need at least 80 listed stocks, and
            // with 70 nothing is removed. With no cached Json the threshold is 0, so any non-empty
            // list passes.
            if (String.IsNullOrEmpty(conn.ErrMsg) && stockesList.Count >= stockCount * 0.8)
            {
                foreach (var item in stocks)
                {
                    // An entry is removed only when it still has no Json after the fill and its id
                    // is missing from the listed stock_ids.
                    if (item.Json == null && !dict.ContainsKey((int)item.Id.Value))
                        item.Remove = true;
                }
            }
        }
    }
}
