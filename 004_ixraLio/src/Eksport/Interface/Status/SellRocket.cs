/*
 * Sends order-status updates from the ERP side to a remote order service and reads that service's
 * status lists, extra fields and journal changes. Every remote call goes through
 * Shops.SellRocket.Send with a method name and a request object, and builds a fresh connection
 * Input from the settings in Wejscie, so Wejscie and its Status must be filled before any call.
 * Wyslij is the main path: it can first rewrite the order's lines (ReplaceLines, which relies on
 * ProductId to find or create inventory products), then write extra fields, and finally set the
 * status through ZmienStatus. Failures are not thrown to callers but kept in the shared ErrMsg.
 * FirstCategories caches a category id across calls on the same instance.
 */
using bralaVik.Helpers.New;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Status exporter for one shop connection; one instance holds its own settings, cached
    /// category and last error.
    /// </summary>
    class SellRocket : IStatus
    {
        public output Wyjscie { get; set; }
        /// <summary>
        /// Connection settings (login, URL, warehouse, timeout) and the Status request that drives
        /// every method; each Send call copies these fields into a new Input.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Holds the last failure message; methods set it on error, and only Wyslij clears it, just
        /// before ReplaceLines.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Inventory category id used for new products; 0 means not loaded yet, so the lookup
        /// repeats until a category is found.
        /// </summary>
        int FirstCategories { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Creates empty input, output and log containers so properties can be set before the first
        /// call.
        /// </summary>
        public SellRocket()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// This connection offers no channel list, so a single placeholder with Id 0 is returned;
        /// unlike the other placeholders its SKU is "0" rather than empty.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() 
            {
                new ShopStatus()
                {
                    Id=0,
                    SKU="0",
                    Name="Brak obsługi"
                },
            };
        }

        /// <summary>
        /// Deliveries are not supported; the same single Id 0 placeholder is returned.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                },
            };
        }

        /// <summary>
        /// Price lists are not supported; returns one Id 0 placeholder.
        /// </summary>
        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                },
            };
        }

        /// <summary>
        /// Payment methods are not supported; returns one Id 0 placeholder.
        /// </summary>
        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                },
            };
        }

        /// <summary>
        /// Tags are not supported; returns one Id 0 placeholder.
        /// </summary>
        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id=0,
                    SKU=string.Empty,
                    Name="Brak obsługi"
                    }
            };
        }
        /// <summary>
        /// Returns the remote product id for an order line, searching the warehouse first and
        /// creating an inventory product when the search does not give a single match; returns 0
        /// when creation gets no response.
        /// </summary>
        private int ProductId(ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add.AddOrder.Product product, decimal netto)
        {

            var pid = 0;
            // The search uses the warehouse from Wejscie, the line's SKU and EAN, and passes
            // whether an EAN is present as a flag.
            Produkt.SellRocket.ProductIdInfo pInfo = Produkt.SellRocket.SearchProduct(new Shops.SellRocket.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju },
                        (int)Wejscie.MagazynId, product.sku, product.ean, !string.IsNullOrEmpty(product.ean), false);
            // A search error, duplicated SKU or missing SKU all lead to creating a new product;
            // any other status uses the found Id.
            if (pInfo.Status == Produkt.SellRocket.SearchStatus.SEARCH_ERROR ||
                pInfo.Status == Produkt.SellRocket.SearchStatus.SKU_DUPLICATION ||
                pInfo.Status == Produkt.SellRocket.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                Shops.SellRocket cnn = new Shops.SellRocket();
                // The first inventory category is fetched once per instance, for its own
                // warehouse.
                if (FirstCategories == 0)
                {
                    var getFirstCategory = new objekty.ShopEngines.BaseLinker.Requests.Get.GetInventoryCategories()
                    {
                        inventory_id = (int)Wejscie.MagazynId
                    };
                    // If the call fails or the warehouse has no categories, FirstCategories stays
                    // 0, the product is created with category 0 and the lookup is retried on the
                    // next call.
                    var catresut = cnn.Send<Shops.Definitions.Baselinker.Output.GetInventoryCategories>(new Shops.SellRocket.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju },
                                        "getInventoryCategories", getFirstCategory);
                    if (catresut != null)
                    {
                        var firstCat = catresut.categories.FirstOrDefault();
                        if (firstCat != null)
                        {
                            FirstCategories = firstCat.category_id;
                        }
                    }
                }
                // The product name is sent as the "name" text field; weight is fixed at 0 and
                // tax_rate is taken from the line as given.
                Dictionary<string, string> names = new Dictionary<string, string>();
                names.Add("name", product.name);
                var addProduct = new Shops.Definitions.Baselinker.Input.AddProductWarehouse()
                {
                    category_id = FirstCategories,
                    text_fields = names,
                    sku = product.sku,
                    weight = 0,
                    tax_rate = product.tax_rate,
                    inventory_id = Wejscie.MagazynId.ToString()
                };

                // Creates the product with "addInventoryProduct"; its product_id becomes the
                // result, and a null response leaves pid at 0.
                var result = cnn.Send<Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Shops.SellRocket.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju },
                    "addInventoryProduct", addProduct);
                if (result != null)
                {
                    pid = result.product_id.Value;
                }
            }
            else
                pid = pInfo.Id;
            return pid;
        }

        /// <summary>
        /// Brings the online order's items in line with the ERP document lines. Any failure is
        /// kept in ErrMsg and false is returned, so Wyslij stops before the status update.
        /// </summary>
        private bool ReplaceLines(int id, List<bralaVik.ERP.Dokumenty.Linia> Lines, bool removeLine)
        {
            // Any exception below, including a missing order or a failed call that returns null,
            // ends in the catch and is stored in ErrMsg.
            try
            {
                var ord = new Shops.Definitions.Baselinker.Input.GetOrders();
                ord.order_id = id;
                var cnn = new Shops.SellRocket();
                var pur = cnn.Send<Shops.Definitions.Baselinker.Output.GetOrders>(new Shops.SellRocket.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getOrders", ord);
                // Takes the products of the first order returned for this id; with no order, the
                // null access throws into the catch.
                var products = pur.orders.FirstOrDefault().products.ToList();
                // Only ERP lines that are not skipped, not delivery lines and whose symbol is not
                // "kosztydostawy" after removing spaces and lowercasing (e.g. "Koszty Dostawy")
                // are candidates.
                var baseProducts = Lines.Where(a => !a.Pomin && a.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy" && !a.IsDelivery).ToList();
                // ERP lines already present in the order, matched on both SKU and product id as
                // text, are dropped from the candidates so they are not added twice; e.g. order
                // item sku "A1", product_id "15" matches ERP line Symbol "A1", Produkt 15.
                var linesJo = products.Join(baseProducts, s => new { Sku = s.sku, ProductId = s.product_id }, t => new { Sku = t.Symbol, ProductId = t.Produkt.ToString() }, (s, t) => new { baselinker = s, erp = t }).Select(a => a.erp).ToList();
                if (linesJo.Count > 0)
                    foreach (var linecheck in linesJo)
                    {
                        baseProducts.Remove(linecheck);
                    }
                // Order items whose SKU matches a skipped set line (Pomin and CzyKomplet) are the
                // slots that get replaced by the set's component lines.
                var replaceStatcondition = products.Join(Lines.Where(a => a.Pomin && a.CzyKomplet), s => s.sku, t => t.Symbol, (s, t) => new { baselinker = s, erp = t }).ToList();
                decimal newValue = 0;
                // Both replacing and appending happen only when at least one set item matched;
                // otherwise the order is left unchanged.
                if (replaceStatcondition != null && replaceStatcondition.Count > 0)
                {
                    // Each matched set item is overwritten with the next remaining candidate; e.g.
                    // set K1 in the order with components C1 and C2 as candidates: C1 takes over
                    // K1's item here and C2 is appended in the loop below.
                    foreach (var item in replaceStatcondition)
                    {
                        // When there are more set items than candidates, eprLine is null and the
                        // next access throws, so ErrMsg gets the exception message.
                        var eprLine = baseProducts.FirstOrDefault();
                        // tax_rate is VatW times 100 truncated to int (0.23 gives 23); quantity is
                        // also truncated, so 1.5 becomes 1 for the product lookup.
                        var productID = this.ProductId(new objekty.ShopEngines.BaseLinker.Requests.Add.AddOrder.Product()
                        {
                            ean = eprLine.EAN,
                            quantity = (int)eprLine.Ilosc,
                            price_brutto = (float)eprLine.CenaBrutto,
                            sku = eprLine.Symbol,
                            name = eprLine.Nazwa,
                            storage = "db",
                            storage_id = 0,
                            tax_rate = (int)(eprLine.VatW * 100),
                            weight = decimal.Zero
                        }, eprLine.CenaNetto);
                        // Removing the used line keeps it out of the append loop below.
                        baseProducts.Remove(eprLine);
                        newValue += (eprLine.Ilosc * eprLine.CenaBrutto);
                        // Rewrites the existing order item in place with the ERP line's data; with
                        // removeLine the auction link is cleared to "0", otherwise the item's
                        // original auction_id and attributes are kept.
                        var setRes = cnn.Send<Shops.Definitions.Baselinker.Output.Status>(new Shops.SellRocket.Input()
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "setOrderProductFields",
                          new objekty.ShopEngines.BaseLinker.Requests.Get.SetOrderProductFields()
                          {
                              price_brutto = eprLine.CenaBrutto,
                              order_product_id = item.baselinker.order_product_id,
                              order_id = id,
                              name = eprLine.Nazwa,
                              product_id = productID.ToString(),
                              auction_id = removeLine ? "0" : item.baselinker.auction_id,
                              attributes = item.baselinker.attributes,
                              ean = eprLine.EAN,
                              quantity = eprLine.Ilosc,
                              sku = eprLine.Symbol,
                              storage = "db",
                              storage_id = "0",
                              tax_rate = (int)(eprLine.VatW * 100),
                              variant_id = string.Empty,
                              weight = item.baselinker.weight,
                              location = eprLine.Lokalizacja
                          });
                        // A failed update does not stop the loop; the last failure message stays
                        // in ErrMsg and makes the method return false.
                        if (setRes == null || setRes.status != "SUCCESS")
                        {
                            ErrMsg = setRes?.error_message ?? "Brak odpowiedzi z serwisu";
                        }
                    }
                    var ids = new List<int>();
                    // Every candidate left after matching and replacement is appended to the order
                    // as a new item, with its product id found or created first.
                    foreach (var newL in baseProducts)
                    {
                        newValue += (newL.Ilosc * newL.CenaBrutto);
                        var productID = this.ProductId(new objekty.ShopEngines.BaseLinker.Requests.Add.AddOrder.Product()
                        {
                            ean = newL.EAN,
                            quantity = (int)newL.Ilosc,
                            price_brutto = (float)newL.CenaBrutto,
                            sku = newL.Symbol,
                            name = newL.Nazwa,
                            storage = "db",
                            storage_id = 0,
                            tax_rate = (int)(newL.VatW * 100),
                            weight = decimal.Zero
                        }, newL.CenaNetto);
                        var res = cnn.Send<Shops.Definitions.Baselinker.Output.AddOrderProduct>(new Shops.SellRocket.Input()
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "addOrderProduct",
                          new Shops.Definitions.Baselinker.Input.AddOrderProduct()
                          {
                              price_brutto = newL.CenaBrutto,
                              order_id = id,
                              name = newL.Nazwa,
                              product_id = productID.ToString(),
                              auction_id = string.Empty,
                              attributes = string.Empty,
                              ean = newL.EAN,
                              quantity = newL.Ilosc,
                              sku = newL.Symbol,
                              storage = "db",
                              storage_id = "0",
                              tax_rate = (int)(newL.VatW * 100),
                              variant_id = string.Empty,
                              weight = decimal.Zero,
                              location = newL.Lokalizacja
                          });
                        // A null response throws here and is caught below.
                        ids.Add(res.order_product_id);
                    };
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            // Succeeds only when no message was recorded, which depends on Wyslij having cleared
            // ErrMsg beforehand.
            return ErrMsg == null;
        }
        /// <summary>
        /// Runs the full update for one order: optional line replacement, optional extra field and
        /// comment writes, then the status change.
        /// </summary>
        public bool Wyslij()
        {
            // Line replacement runs only when requested and at least one ERP line was supplied.
            if (Wejscie.Status.ReplaceLines && Wejscie.Status.Lines != null && Wejscie.Status.Lines.Count > 0)
            {
                ErrMsg = null;
                // A failed replacement stops here, so neither the fields nor the status are
                // changed.
                if (!ReplaceLines((int)Wejscie.Status.OrderId, Wejscie.Status.Lines, Wejscie.Status.ReplaceLinesWithRemove))
                {
                    return false;
                }
            }
            var cnn = new Shops.SellRocket();
            // Writes the ERP document number into the order's extra_field_1.
            if (Wejscie.Status.Field1)
            {
                var result = cnn.Send<Shops.Definitions.Baselinker.Output.Status>(new Shops.SellRocket.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "setOrderFields",
                    new Shops.Definitions.Baselinker.Input.SetField1()
                    {
                        order_id = (int)Wejscie.Status.OrderId,
                        extra_field_1 = Wejscie.Status.DokumnetSubiektNumer
                    });
                if (result == null) ErrMsg = result?.error_message;
            }
            // Writes the shortage message into admin_comments only when sending is enabled and the
            // message is not empty.
            if (Wejscie.Status.SendBraki && !string.IsNullOrEmpty(Wejscie.Status.MsgBraki))
            {
                var result = cnn.Send<Shops.Definitions.Baselinker.Output.Status>(new Shops.SellRocket.Input()
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "setOrderFields",
                    new Shops.Definitions.Baselinker.Input.SetUwagi()
                    {
                        order_id = (int)Wejscie.Status.OrderId,
                        admin_comments = Wejscie.Status.MsgBraki
                    });
                if (result == null) ErrMsg = result?.error_message;
            }
            // The result depends only on BezStatusu or the status change; with BezStatusu set,
            // ZmienStatus is not called and true is returned.
            return Wejscie.Status.BezStatusu || ZmienStatus();
        }

        /// <summary>
        /// Only changes the status, skipping line replacement and field writes.
        /// </summary>
        public bool WyslijKoniec()
        {            
            return ZmienStatus();
        }

        /// <summary>
        /// Same as WyslijKoniec: a status change alone.
        /// </summary>
        public bool WyslijFlaga()
        {
            return ZmienStatus();
        }
        /// <summary>
        /// Sets the order to Wejscie.Status.Id. Returns false when the service gives no result
        /// or returns an error message.
        /// </summary>
        bool ZmienStatus()
        {
            // Stays true unless the call fails or the service reports an error message.
            var pokaz = true;
            var cnn = new Shops.SellRocket();
            var result = cnn.Send<Shops.Definitions.Baselinker.Output.Status>(new Shops.SellRocket.Input()
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "setOrderStatus",
                new Shops.Definitions.Baselinker.Input.SetOrderStatus()
                {
                    order_id = (int)Wejscie.Status.OrderId,
                    status_id = Wejscie.Status.Id
                });
            if (result == null || !string.IsNullOrEmpty(result.error_message))
            {
                pokaz = false;
                // A missing response gets a fixed message so ErrMsg is never left null on failure.
                ErrMsg = result?.error_message ?? "Brak odpowiedzi z serwisu";
            }
            return pokaz;
        }

        /// <summary>
        /// Returns the service's order statuses after a leading Id 0 placeholder, so the list is
        /// never empty.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            list.Add(new ShopStatus() { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });

            var cnn = new Shops.SellRocket();
            var result = cnn.Send<Shops.Definitions.Baselinker.Output.GetOrderStatusList>(new Shops.SellRocket.Input()
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "getOrderStatusList", null);

            // On failure only the placeholder is returned and ErrMsg explains why.
            if (result == null || result.statuses == null) ErrMsg = result?.error_message ?? "Brak odpowiedzi z serwisu";
            else
            {
                foreach (var item in result.statuses)
                {
                    // Status ids are cast to int; SKU stays empty for every status.
                    list.Add(new ShopStatus() { Id = (int)item.id, Name = item.name, SKU = string.Empty });

                }
            }
            return list;
        }

        /// <summary>
        /// No lead-time settings exist here; returns one placeholder with SKU "BRAK".
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id=0,
                    SKU="BRAK",
                    Name="Brak ustawień",
                }
            };
        }

        /// <summary>
        /// No product availability settings exist here; returns the same single placeholder.
        /// </summary>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>()
            {
                new ShopStatus()
                {
                    Id=0,
                    SKU="BRAK",
                    Name="Brak ustawień",
                }
            };
        }

        /// <summary>
        /// Reads status-change journal entries and turns them into Order records, advancing
        /// Wejscie.Status.LastLogId so the caller can store it for the next run.
        /// </summary>
        public List<Order> GetChanges()
        {
            List<Order> order = new List<Order>();
            try
            {
                // With a positive LastLogId the journal is read from that point; otherwise the
                // entries are looked up per order from ListOrder.
                if (Wejscie.Status.LastLogId != null && Wejscie.Status.LastLogId > 0)
                {
                    var addjura = 0;
                    do
                    {
                        // Only journal entries of log type 18 are requested, starting after the
                        // stored log id.
                        var journalistReq = new Shops.Definitions.Baselinker.Input.GetJournalList() { logs_types = new int[1] { 18 }, last_log_id = Wejscie.Status.LastLogId ?? 0 };
                        var cnn = new Shops.SellRocket();
                        var jurnalist = cnn.Send<Shops.Definitions.Baselinker.Output.GetJournalList>(new Shops.SellRocket.Input()
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "getJournalList", journalistReq);
                        if (jurnalist != null && jurnalist.logs != null && jurnalist.logs.Any())
                        {
                            // LastLogId only moves forward, to the highest log id received.
                            var maxLogId = jurnalist.logs.Max(a => a.log_id);
                            if (maxLogId > Wejscie.Status.LastLogId)
                            {
                                Wejscie.Status.LastLogId = maxLogId;
                            }
                            // Each entry becomes an Order: date from a Unix timestamp, the entry's
                            // order_id, and its object_id as the status id.
                            order.AddRange(jurnalist.logs.Select(a => new Order()
                            {
                                Data = bralaVik.Helpers.DateTimeHelper.UnixTimestampToDateTime(a.date),
                                OrderId = a.order_id,
                                StatusId = a.object_id
                            }));
                        }
                    } while (addjura == 1000);
                }
                else
                {
                    // Per-order mode: each order in ListOrder is queried in turn.
                    foreach (var orderid in Wejscie.Status.ListOrder)
                    {
                        var journalistReq = new Shops.Definitions.Baselinker.Input.GetJournalList()
                        {
                            logs_types = new int[1] { 18 },
                            order_id = orderid
                        };
                        var cnn = new Shops.SellRocket();
                        var jurnalist = cnn.Send<Shops.Definitions.Baselinker.Output.GetJournalList>(new Shops.SellRocket.Input()
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "getJournalList", journalistReq);
                        if (jurnalist != null && jurnalist.logs != null && jurnalist.logs.Count() > 0)
                        {
                            var maxLogId = jurnalist.logs.Max(a => a.log_id);
                            // A null LastLogId is set from the first batch; otherwise it only
                            // grows.
                            if (Wejscie.Status.LastLogId == null || maxLogId > Wejscie.Status.LastLogId)
                            {
                                Wejscie.Status.LastLogId = maxLogId;
                            }
                            order.AddRange(jurnalist.logs.Select(a => new Order()
                            {
                                Data = bralaVik.Helpers.DateTimeHelper.UnixTimestampToDateTime(a.date),
                                OrderId = a.order_id,
                                StatusId = a.object_id
                            }));
                            // Stops at the first order that has any entries, so later orders in
                            // ListOrder are not queried.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the orders collected so far are still returned, with the message
                // in ErrMsg.
                ErrMsg = ex.Message;
            }
            return order;
        }

        /// <summary>
        /// Lists the order extra fields defined in the service; returns an empty list on failure.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            var cnn = new Shops.SellRocket();
            var result = cnn.Send<Shops.Definitions.Baselinker.Output.GetFields>(new Shops.SellRocket.Input()
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Login,
                Url = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "getOrderExtraFields", new Shops.Definitions.Baselinker.Input.getOrderExtraFields());
            // The status is compared case-insensitively with "success".
            if (result != null && result.status != null && result.status.ToLower() == "success")
            {
                // Each field's id becomes both Id and SKU; each option becomes a nested entry
                // whose Name and SKU are the option text, and a field without options gets an
                // empty nested list.
                list = result.extra_fields.Select(a => new ShopStatus()
                {
                    Dictionary = a.options == null || a.options.Length==0 ? new List<ShopStatus>() : a.options.Select(b=>new ShopStatus() { Dictionary=new List<ShopStatus>(),Id=0,Name=b, SKU=b}).ToList(),
                    Id = (int)a.extra_field_id,
                    Name = a.name,TypeField=a.editor_type,
                    SKU=a.extra_field_id.ToString()
                }).ToList();
            }
            else ErrMsg = result?.error_message ?? "Brak odpowiedzi z serwisu";
            return list;
        }

        public List<ShopStatus> GETSets()
        {
            // Sets are not provided by this connection, so the list is empty.
            return new List<ShopStatus>();
        }
    }
}
