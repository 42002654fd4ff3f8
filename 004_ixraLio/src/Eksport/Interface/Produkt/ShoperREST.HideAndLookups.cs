/*
 * Hides products in a Shoper REST shop and looks up shop entities for the IProdukt export. Ukryj
 * builds PUT bodies that make a product inactive with zero stock. When attributes are sent, the
 * body also holds the product's option stocks, zeroed and made inactive. Ukryj collects these
 * bodies in lists and RetriveProducts sends them to the bulk endpoint. RetriveProducts drops
 * failed products and their siblings from Wyjscie.Produkty and logs warnings to evLog. The lookup
 * helpers take a connection that is already authorized, share the CacheObject entries for
 * producers, taxes and units, and query the products and product-stocks endpoints through
 * DoRequest and DoListRequest.
 */
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Bulk;
using ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products;
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using ixraLio.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Produkt
{
    partial class ShoperREST: IProdukt
    {
        /// <summary>
        /// Zapisanie produktów
        /// </summary>
        private void RetriveProducts(List<Shops.Definitions.ShoperRest.Manage.Bulk.Product> bulkProducts, Shops.ShoperREST conn)
        {
            // Sends the whole batch in one POST to the bulk endpoint. A null response is handled
            // in the else branch as a failure of every item in the batch.
            var _req = conn.DoRequest<Shops.Definitions.ShoperRest.Manage.Bulk.Response>("bulk", SendHelperREST.TypeREST.POST, bulkProducts, false);
            if(_req != null)
            {
                // Only a response flagged with errors that carries items is examined. When errors
                // is false, nothing is removed or logged.
                if (_req.errors && _req.items != null && _req.items.Length > 0)
                {
                    // Items whose code is not the string "200" are the failed operations. item.id
                    // echoes the id set in the bulk entry, which Ukryj fills with the product
                    // code.
                    var errors = _req.items.Where(a => a.code != "200");
                    foreach (var item in errors)
                    {
                        // Matches the failed item to an output product by Symbol, taking the first
                        // match.
                        var checkProduct = Wyjscie.Produkty.Where(a => a.Symbol == item.id).FirstOrDefault();
                        // Siblings are the other output products with the same IdSklepu. They are
                        // collected before the parent is removed, so they are dropped along with
                        // it.
                        var childrenproducts = checkProduct == null ? null : Wyjscie.Produkty.Where(a => a.Symbol != checkProduct.Symbol && a.IdSklepu == checkProduct.IdSklepu).ToList();
                        // The item body is parsed as an ErrorDefinition to read error_description
                        // for the log.
                        var ErrorSHOPER = JsonConvert.DeserializeObject<ErrorDefinition>(item.body.ToString());
                        if (checkProduct != null)
                        {
                            Wyjscie.Produkty.Remove(checkProduct);
                            //wariant produktu
                            if(childrenproducts != null && childrenproducts.Count > 0)
                            {
                                foreach (var itemChildren in childrenproducts)
                                {
                                    Wyjscie.Produkty.Remove(itemChildren);
                                }
                            }
                        }
                        // When evLog is null, logging is skipped but the products are still
                        // removed.
                        if (evLog != null)
                        {
                            // This default text is logged when the API body has no
                            // error_description.
                            string dostErr = "Nie podano błędu w API.";
                            if(ErrorSHOPER != null && !string.IsNullOrEmpty(ErrorSHOPER.error_description))
                            {
                                dostErr = ErrorSHOPER.error_description;
                            }
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = "Produkt o symbolu: *" + item.id + "*. Przy aktualizacji produktu. Opis : " + dostErr,
                                ShopId = Wejscie.IdUstawienia,
                                SKU = string.Empty,
                                Type = EventType.Warning
                            });
                        }
                    }
                }
            }
            else
            {
                // Without a response there are no per-item results. Every entry in the batch is
                // therefore removed the same way and logged with the connection's ErrMsg.
                foreach (var item in bulkProducts)
                {
                    var checkProduct = Wyjscie.Produkty.Where(a => a.Symbol == item.id).FirstOrDefault();
                    var childrenproducts = checkProduct == null ? null : Wyjscie.Produkty.Where(a => a.Symbol != checkProduct.Symbol && a.IdSklepu == checkProduct.IdSklepu).ToList();
                    if (checkProduct != null)
                    {
                        Wyjscie.Produkty.Remove(checkProduct);
                        //wariant produktu
                        if (childrenproducts != null && childrenproducts.Count > 0)
                        {
                            foreach (var itemChildren in childrenproducts)
                            {
                                Wyjscie.Produkty.Remove(itemChildren);
                            }
                        }
                    }

                    if (evLog != null)
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Produkt o symbolu: *" + item.id + "*. Przy aktualizacji produktu. Opis : " + conn.ErrMsg,
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            Type = EventType.Warning
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Hides products edited before _data. It returns false only when an exception escapes the
        /// per-item handlers. Per-item failures are logged and skipped, and errors reported by the
        /// bulk call leave the result true.
        /// </summary>
        public bool Ukryj(DateTime _data)
        {
            bool result = true;
            // The connection is created and authorized once, before any request, and is shared by
            // every batch and lookup in this call.
            var shop = new Shops.ShoperREST(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            shop.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
            shop.ForceAuthorizationIfNecessary(Wejscie.Url);

            try
            {
                result = true;

                // bulkProducts collects PUT entries and is sent and cleared each time its count
                // reaches a multiple of 25, so each bulk POST holds at most 25 entries. For
                // example, 60 products give posts of 25, 25 and a final 10.
                List<ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Bulk.Product> bulkProducts = new List<Shops.Definitions.ShoperRest.Manage.Bulk.Product>();
                
                //wymuszamy wyłączenie bez wzgledu na stan
                if (Wejscie.Aplikacja == "Action2osCommerce")
                {

                    // In this mode the products come from DanezBazy.GetDane for the settings id
                    // and date, not from the shop. Each one is hidden without checking its state
                    // in the shop first.
                    foreach (ixraLio.DataNew.produkty_sklep pr in DanezBazy.GetDane(Wejscie.IdUstawienia, _data, Wejscie.ConnStrEmo, evLog))
                    {
                        try
                        {
                            #region action entitled thing

                            // The body sets the pl_PL translation inactive and the stock to 0.
                            ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product send = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                            send.stock = new Shops.Definitions.ShoperRest.Manage.Products.Stock();
                            send.translations = new Translations();
                            send.translations.pl_PL = new Pl_PL();
                            send.translations.pl_PL.active = false;
                            send.stock.stock = 0;
                           
                            if (Wejscie.Opcje.SendAtrybuty)
                            {
                                // Only stocks with at least one option are kept. Each is zeroed
                                // and deactivated, then sent in options so those variants are
                                // hidden with the product. A null psk_IdSklepu throws here and
                                // lands in the catch below, so that record is skipped.
                                var _stocks = GetStocks(shop, (int)pr.psk_IdSklepu.Value, Wejscie.Opcje.EnableUrlEncode, null).Where(x => x.options.Count > 0).ToList();
                                if (_stocks.Count > 0)
                                {
                                    _stocks.ForEach(x =>
                                    {
                                        x.stock = 0;
                                        x.active = 0;
                                    });
                                    send.options = _stocks.ToList();
                                }
                            }

                            // id carries psk_Kod so that RetriveProducts can match failures back
                            // to Wyjscie.Produkty by Symbol. path addresses the shop product id.
                            bulkProducts.Add(new Shops.Definitions.ShoperRest.Manage.Bulk.Product()
                            {
                                body = send,
                                id = pr.psk_Kod,
                                method = "PUT",
                                path = string.Format("/webapi/rest/products/{0}", pr.psk_IdSklepu)
                            });

                            // The check runs after each add. Entries added before a later
                            // exception stay in the list for the next flush.
                            if(bulkProducts.Count() % 25 == 0)
                            {
                                RetriveProducts(bulkProducts, shop);
                                bulkProducts.Clear();
                            }

                            #endregion

                        }
                        catch (Exception ex)
                        {
                            // A failure for one record is logged as an error, and the loop goes on
                            // with the next record.
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas ukrywania produktu {0}. Opis: {1}", pr, ex.Message),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = ex.StackTrace,
                                Type = EventType.Error
                            });
                        }
                    }

                    // Sends the remainder of fewer than 25 entries left after the loop.
                    if (bulkProducts.Count > 0)
                    {
                        RetriveProducts(bulkProducts, shop);
                        bulkProducts.Clear();
                    }

                    // With ShoperHide set, a second pass also hides shop products found by
                    // GetProducts with checkStock. These are active products with stock above 0, a
                    // delivery id other than 1 and an edit date before _data.
                    if (Wejscie.Opcje.ShoperHide)
                    {
                        var p = GetProducts(shop, _data, true);
                        bulkProducts = new List<Shops.Definitions.ShoperRest.Manage.Bulk.Product>();

                        foreach (var pr in p)
                        {
                            try
                            {
                                #region action entitled thing

                                ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product send = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                                send.stock = new Shops.Definitions.ShoperRest.Manage.Products.Stock();
                                send.translations = new Translations();
                                send.translations.pl_PL = new Pl_PL();
                                send.translations.pl_PL.active = false;
                                send.stock.stock = 0;

                                if (Wejscie.Opcje.SendAtrybuty)
                                {
                                    // Same body as the first pass, but the stocks are fetched by
                                    // the shop's product_id.
                                    var _stocks = GetStocks(shop, pr.product_id, Wejscie.Opcje.EnableUrlEncode, null).Where(x => x.options.Count > 0).ToList();

                                    if (_stocks.Count > 0)
                                    {
                                        _stocks.ForEach(x =>
                                        {
                                            x.stock = 0;
                                            x.active = 0;
                                        });
                                        send.options = _stocks.ToList();
                                    }
                                }

                                // Here id is the shop product code, which RetriveProducts matches
                                // against Symbol.
                                bulkProducts.Add(new Shops.Definitions.ShoperRest.Manage.Bulk.Product()
                                {
                                    body = send,
                                    id = pr.code,
                                    method = "PUT",
                                    path = string.Format("/webapi/rest/products/{0}", pr.product_id)
                                });

                                if (bulkProducts.Count() % 25 == 0)
                                {
                                    RetriveProducts(bulkProducts, shop);
                                    bulkProducts.Clear();
                                }

                                #endregion
                            }
                            catch (Exception ex)
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas ukrywania produktu {0}. Opis: {1}", pr, ex.Message),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = ex.StackTrace,
                                    Type = EventType.Error
                                });
                            }
                        }

                        if (bulkProducts.Count > 0)
                        {
                            RetriveProducts(bulkProducts, shop);
                            bulkProducts.Clear();
                        }
                    }
                }
                else
                {
                    // For any other Aplikacja value, the products to hide are the active shop
                    // products last edited before _data.
                    foreach (Shops.Definitions.ShoperRest.Products.Product p in GetProducts(shop, _data))
                    {
                        #region action entitled thing
                        try
                        {
                            ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Products.Product send = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                            send.stock = new Shops.Definitions.ShoperRest.Manage.Products.Stock();
                            send.translations = new Translations();
                            send.translations.pl_PL = new Pl_PL();
                            send.translations.pl_PL.active = false;
                            send.stock.stock = 0;

                            if (Wejscie.Opcje.SendAtrybuty)
                            {
                                var _stocks = GetStocks(shop, p.product_id, Wejscie.Opcje.EnableUrlEncode, null).Where(x => x.options.Count > 0).ToList();
                                if (_stocks.Count > 0)
                                {
                                    _stocks.ForEach(x =>
                                    {
                                        x.stock = 0;
                                        x.active = 0;
                                    });
                                    send.options = _stocks.ToList();
                                }
                            }

                            bulkProducts.Add(new Shops.Definitions.ShoperRest.Manage.Bulk.Product()
                            {
                                body = send,
                                id = p.code,
                                method = "PUT",
                                path = string.Format("/webapi/rest/products/{0}", p.product_id)
                            });
                            if (bulkProducts.Count() % 25 == 0)
                            {
                                RetriveProducts(bulkProducts, shop);
                                bulkProducts.Clear();
                            }

                        }
                        catch (Exception ex)
                        {
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas ukrywania produktu {0}. Opis: {1}", p, ex.Message),
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = ex.StackTrace,
                                Type = EventType.Error
                            });
                        }
                        #endregion
                    }

                    // Sends the final partial batch.
                    if (bulkProducts.Count > 0)
                    {
                        RetriveProducts(bulkProducts, shop);
                        bulkProducts.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the per-item try blocks ends the whole run, for example
                // one from GetDane, GetProducts or a flush. It is logged, and the method returns
                // false.
                evLog.Add(new EventLogHelper() { ErrMsg = ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Builds a filter set for the products list and returns what DoListRequest gathers for it.
        /// _data is formatted as yyyy-MM-dd HH:mm:ss with a 24-hour clock for the edit_date
        /// comparison.
        /// </summary>
        private List<Shops.Definitions.ShoperRest.Products.Product> GetProducts(Shops.ShoperREST conn, DateTime _data, bool checkStock = false)
        {
            var filters = new Shops.Definitions.ShoperRest.Filtering.Products.Filters();

            if (checkStock)
            {
                // Each filter is a dictionary from operator to value: stock above 0, delivery id
                // not equal to 1, active translation, and edit date before _data.
                filters.stock_stock = new Dictionary<string, string>()
                {
                    {
                        ">", "0"
                    }
                };
                filters.stock_delivery_id = new Dictionary<string, string>()
                {
                    {
                        "!=", "1"
                    }
                };
                filters.translations_active = new Dictionary<string, string>()
                {
                    {
                        "=", "1"
                    }
                };
                filters.edit_date = new Dictionary<string, string>()
                {
                    {
                        "<", _data.ToString("yyyy-MM-dd HH:mm:ss")
                    }
                };
                
            }
            else
            {
                // Without checkStock, only the edit date and the active flag are filtered.
                filters.edit_date = new Dictionary<string, string>()
                {
                    {
                        "<", _data.ToString("yyyy-MM-dd HH:mm:ss")
                    }
                };
                filters.translations_active = new Dictionary<string, string>()
                {
                    {
                        "=", "1"
                    }
                };
            }


            return conn.DoListRequest<Shops.Definitions.ShoperRest.Products.List, Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, filters, Wejscie.Opcje.EnableUrlEncode, 4);
        }
        /// <summary>
        /// Not supported for this shop; every call throws NotSupportedException.
        /// </summary>
        public bool WyslijWersje(string _lang, string _symbol, string _name)
        {
            throw new NotSupportedException();
        }
        private int GetProducer(Shops.ShoperREST conn, string producerName, bool add = false)
        {
            // The match uses trimmed, lower-cased names, so " Brand " and "brand" hit the same
            // entry. producerName must not be null because it is trimmed.
            var _producer = CacheObject.Where(a => a.Typ == TypDictionary.Producer && a.Name.Trim().ToLower() == producerName.Trim().ToLower()).FirstOrDefault();
            if (_producer != null)
            {
                if (_producer.Id.HasValue)
                {
                    return (int)_producer.Id.Value;
                }
            }
            // Reached when there is no cached entry or the entry has no Id. Without add, the
            // method returns 0.
            if (add)
            {
                var send = new Shops.Definitions.ShoperRest.Manage.Producers.Producer();
                send.name = producerName;

                // The POST returns the new producer id. Only a positive id is cached, but the raw
                // value is returned either way.
                var req = conn.DoRequest<int>("producers", SendHelperREST.TypeREST.POST, send, false);
                if(req > 0)
                {
                    CacheObject.Add(new DictionaryShop() { Id = req, Name = producerName, Typ = TypDictionary.Producer });
                }

                return req;
                
            }
            return 0;
        }

        private Shops.Definitions.ShoperRest.Products.Product GetProduct(Shops.ShoperREST conn, string _code, int _producer, string _ean, bool isMain)
        {
            Shops.Definitions.ShoperRest.Products.Product result = null;
            var filters = new Shops.Definitions.ShoperRest.Filtering.Products.Filters();
            // EAN search is used only when an EAN is given and CzyWymusicSzukanieProduktowPoEAN is
            // set. Main products filter on ean and variants on stock_ean; otherwise the stock code
            // is used.
            if (!string.IsNullOrWhiteSpace(_ean) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
            {
                if (isMain)
                {
                    filters.ean = _ean;
                }
                else
                {
                    filters.stock_ean = _ean;
                }
            }
            else
            {
                filters.stock_code = _code;
            }

            //szukanie po producencie
            if (_producer > 0 && Wejscie.Aplikacja == "Action2osCommerce" && !Wejscie.Opcje.SzukajTylkoPoSymbolu)
            {
                // The producer filter applies only for Action2osCommerce, with a positive producer
                // id and SzukajTylkoPoSymbolu off.
                filters.producer_id = _producer;
            }

            //dla Action2oscommerce wymuszenie bez producenta - szukaj po kodzie
            else if (Wejscie.Aplikacja == "Action2osCommerce" && Wejscie.Opcje.SzukajTylkoPoSymbolu)
            {
                //wyczysc wczesniejsze filtry
                filters.producer_id = null;
            }

            // The first search uses the EAN or code filter built above.
            var req = conn.DoListRequest<Shops.Definitions.ShoperRest.Products.List, Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, filters, Wejscie.Opcje.EnableUrlEncode, 4);
            //W przypadku, gdy szukanie po EAN nic nie zwróciło, wykonaj szukanie po kodzie
            if (!string.IsNullOrWhiteSpace(_ean) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN && req.Count == 0)
            {
                // Falls back to a code search with a fresh filter set. The EAN filter is dropped,
                // while the producer rule is applied again.
                filters = new Shops.Definitions.ShoperRest.Filtering.Products.Filters();
                filters.stock_code = _code;

                //szukanie po producencie
                if (_producer > 0 && Wejscie.Aplikacja == "Action2osCommerce" && !Wejscie.Opcje.SzukajTylkoPoSymbolu)
                {
                    filters.producer_id = _producer;
                }

                //dla Action2oscommerce wymuszenie bez producenta - szukaj po kodzie
                else if (Wejscie.Aplikacja == "Action2osCommerce" && Wejscie.Opcje.SzukajTylkoPoSymbolu)
                {
                    //wyczysc wczesniejsze filtry
                    filters.producer_id = null;
                }
                req = conn.DoListRequest<Shops.Definitions.ShoperRest.Products.List, Shops.Definitions.ShoperRest.Products.Product>("products", SendHelperREST.TypeREST.GET, filters, Wejscie.Opcje.EnableUrlEncode, 4);
            }

            if (req.Count > 0)
            {
                //jeżeli nie możemy dopasowac produktu po ean, szukaj wariantu po ean
                if (req.Where(a => a.ean == _ean).Count() == 0 && !string.IsNullOrWhiteSpace(_ean) && Wejscie.Opcje.CzyWymusicSzukanieProduktowPoEAN)
                {
                    // Reached when no returned product has exactly _ean, for example after the
                    // code fallback or a stock_ean match. The product-stocks endpoint is then
                    // queried with the same EAN to find the variant.
                    filters = new Shops.Definitions.ShoperRest.Filtering.Products.Filters();
                    if (isMain)
                    {
                        filters.ean = _ean;
                    }
                    else
                    {
                        filters.stock_ean = _ean;
                    }
                    var _stock = conn.DoListRequest<Shops.Definitions.ShoperRest.Products.ListStocks, Shops.Definitions.ShoperRest.Products.Stock>("product-stocks", SendHelperREST.TypeREST.GET, filters, Wejscie.Opcje.EnableUrlEncode, 4);
                    if (_stock != null)
                    {
                        if (_stock.Count > 0)
                        {
                            // Picks the first stock whose product_id is among the found products
                            // and attaches it to that product, setting emo_attribute. If none
                            // matches, the result is null. For example, if the code search returns
                            // product 12 with another EAN and the stock list holds a stock with
                            // product_id 12, product 12 is returned with that stock.
                            var _s = _stock.FirstOrDefault(a => req.Any(r => r.product_id == a.product_id));
                            var _p = _s == null ? null : req.First(r => r.product_id == _s.product_id);
                            if (_p != null)
                            {
                                _p.stock = _s;
                                _p.stock.emo_attribute = true;
                            }
                            result = _p;
                        }
                        else
                        {
                            result = null;
                        }
                    }
                    else
                    {
                        result = null;
                    }
                }
                else
                {
                    // Otherwise the first product in the list is taken, even when several matched.
                    result = req.FirstOrDefault();
                }
            }
            else
            {
                result = null;
            }

            return result;
        }
        /// <summary>
        /// Fetches one product by id and copies its fields into a Manage product. Returns null when
        /// the response is null or product_id is not positive.
        /// </summary>
        private Shops.Definitions.ShoperRest.Manage.Products.Product GetProduct(Shops.ShoperREST conn, int product_id)
        {
            var product = conn.DoRequest<Shops.Definitions.ShoperRest.Products.Product>(string.Format("products/{0}", product_id), SendHelperREST.TypeREST.GET, null, false);
            Shops.Definitions.ShoperRest.Manage.Products.Product result = null;
            if (product != null && product.product_id > 0)
            {
                result = new Shops.Definitions.ShoperRest.Manage.Products.Product();
                result.categories = product.categories.ToList();
                result.category_id = product.category_id;
                result.code = product.code;
                result.currency_id = product.currency_id;
                result.dimension_h = product.dimension_h;
                result.dimension_l = product.dimension_l;
                result.dimension_w = product.dimension_w;
                result.ean = product.ean;
                result.gauge_id = product.gauge_id;
                result.is_product_of_day = product.is_product_of_day;
                result.other_price = product.other_price;
                result.pkwiu = product.pkwiu;
                result.producer_id = product.producer_id;
                result.related = product.related.ToList();
                result.tax_id = product.tax_id;
                result.unit_id = product.unit_id;
                // The API gives unit_price_calculation as a string; only "1" becomes true.
                result.unit_price_calculation = product.unit_price_calculation == "1" ? true : false;
                result.vol_weight = product.vol_weight;
                // A group_id of 0 or less is sent as null.
                result.group_id = product.group_id > 0 ? product.group_id : null;

            }

            return result;
        }
        private int GetTax()
        {
            int output = 0;
            // First tries the cached tax whose Name equals the product's VAT symbol.
            var tax = CacheObject.Where(v => v.Typ == TypDictionary.Taxes && v.Name == Wejscie.Produkt.Cena.p_VATSymbol).FirstOrDefault();

            if(tax == null)
            {
                foreach (var item in CacheObject.Where(v => v.Typ == TypDictionary.Taxes))
                {
                    decimal _item = 0;
                    decimal _tax = 0;

                    // The fallback compares numeric rates. The product's p_VAT and each tax's
                    // AdditionalInformation are parsed as decimals in the current culture, and the
                    // first equal pair wins; for example, "23" and "23.00" both give 23. A failed
                    // parse leaves 0, so an unparsable rate equals any tax whose information is 0
                    // or unparsable.
                    decimal.TryParse(Wejscie.Produkt.Cena.p_VAT, out _item);
                    decimal.TryParse(item.AdditionalInformation, out _tax);

                    if (_item == _tax)
                    {
                        tax = item;
                        break;
                    }
                }
            }

            // Returns 0 when no tax matches or the match has no Id.
            if (tax != null)
            {
                if(tax.Id != null)
                {
                    output = (int)tax.Id;
                }
            }

          

            return output;
        }
        private int GetUnit(Shops.ShoperREST conn, string unit)
        {
            // Looks up a unit only in CacheObject, by trimmed, lower-cased name. Unlike
            // GetProducer it never creates one, and it returns 0 when the unit is absent or has no
            // Id. unit must not be null.
            var _unit = CacheObject.Where(x => x.Typ == TypDictionary.Unit && x.Name.Trim().ToLower() == unit.Trim().ToLower()).FirstOrDefault();
            if (_unit != null)
            {
                if (_unit.Id != null)
                {
                    return (int)_unit.Id;
                }
            }
            return 0;
        }
    }
}
