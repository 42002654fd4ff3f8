/*
 * Reads and writes order data through the BaseLinker API for one shop configuration. Every method
 * builds a Baselinker.Input from the same Wejscie values (settings id, Url used as the API key,
 * connection string, CzasPostoju as timeout) and calls Send with a named API method. The GET*
 * methods build ShopStatus choice lists, most of them headed by an Id 0 placeholder, from order
 * sources, price groups, order statuses and extra fields. Wyslij writes an ERP document back to an
 * order: it may first rewrite order lines through ReplaceLines, which uses ProductId to find or
 * create inventory products, then sets order fields and finally calls ZmienStatus. GetChanges
 * reads journal entries and moves Wejscie.Status.LastLogId forward. Most failures set ErrMsg
 * instead of throwing (GETChannels writes to evLog), and Wejscie must be filled before any method
 * is called.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add;
using bralaVik.Helpers.New;
using bralaVik.ERP.Dokumenty;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using System;
using System.Collections.Generic;
using System.Linq;
using Input = ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using Output = ixraLio.Eksport.Shops.Definitions.Baselinker.Output;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// The instance keeps state between calls (ErrMsg, evLog and the cached FirstCategories), so
    /// the result of one call can affect the next one.
    /// </summary>
    class BaseLinker2 : IStatus
    {
        public output Wyjscie { get; set; }
        /// <summary>
        /// Every method reads connection and order data from here; GetChanges also writes LastLogId
        /// back into its Status.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Methods set this on failure but never clear it, so text from an earlier call can remain.
        /// Wyslij compares its reference before and after ReplaceLines to tell whether that step
        /// failed.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Category id given to products that ProductId creates. 0 means not fetched yet; it stays
        /// 0 when the inventory has no categories, so the lookup is repeated on the next creation.
        /// </summary>
        int FirstCategories { get; set; }
        /// <summary>
        /// Collects log entries as an alternative to ErrMsg; in this class only GETChannels adds to
        /// it.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Creates empty input, output and log objects so these properties are not null after
        /// construction; the caller still has to fill Wejscie.
        /// </summary>
        public BaseLinker2()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Returns the placeholder plus one entry for each order source returned by
        /// getOrderSources, flattening the two-level sources map into a single list.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            List<ShopStatus> statusy = new List<ShopStatus>();
            statusy.Add(new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" });
            try
            {
                Baselinker b = new Baselinker();
                var channels = b.Send<Output.GetOrderSources>(new Baselinker.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getOrderSources", null);
                // A null response or a non-SUCCESS status is logged as an error, and the list
                // holding only the placeholder is still returned.
                if (channels == null || channels.status != "SUCCESS")
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Błąd podczas pobierania kanałów sprzedaży. Opis: " + channels?.status,
                        ShopId = Wejscie.IdUstawienia,
                        Type = EventType.Error
                    });
                }
                else
                {
                    // sources maps an outer key to a map of source id to name; each inner pair
                    // becomes one entry, and its id is used as both Id and SKU.
                    foreach (var item in channels.sources)
                    {
                        foreach (var it in item.Value)
                        {
                            ShopStatus st = new ShopStatus();
                            st.Id = it.Key;
                            st.SKU = it.Key.ToString();
                            // For outer key "shop" with inner pair 12 → "Main", the name is "shop
                            // - Main [12]", Id is 12 and SKU is "12".
                            st.Name = string.Format("{0} - {1} [{2}]", item.Key, it.Value, it.Key);
                            statusy.Add(st);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged to evLog and swallowed, so the caller receives whatever
                // entries were added before the failure.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd podczas pobierania platform. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = bralaVik.Helpers.New.EventType.Info
                });
            }
            return statusy;

        }

        /// <summary>
        /// No delivery options are read from the API, so only the placeholder is returned.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            List<ShopStatus> statusy = new List<ShopStatus>();
            statusy.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            return statusy;

        }

        /// <summary>
        /// This method has no try/catch, so an exception thrown by Send reaches the caller.
        /// </summary>
        public List<ShopStatus> GETPrices()
        {
            List<ShopStatus> statusy = new List<ShopStatus>();
            statusy.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            Baselinker b = new Baselinker();
            var price_group = b.Send<Output.GetInventoryPriceGroups>(new Baselinker.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "getInventoryPriceGroups", null);
            // A missing response keeps the default list and sets ErrMsg.
            if (price_group == null)
            {
                this.ErrMsg = "Brak połączenie.";
            }
            else if (price_group.price_groups != null)
            {
                foreach (var item in price_group.price_groups)
                {
                    // A group with id 3, name "Retail" and currency "EUR" gives Id 3, SKU "3" and
                    // the name "Retail [EUR]".
                    statusy.Add(new ShopStatus
                    {
                        Id = item.price_group_id,
                        Name = string.Format("{0} [{1}]", item.name, item.currency),
                        SKU = item.price_group_id.ToString()
                    });
                }
            }
            return statusy;


        }

        /// <summary>
        /// No payment options are read from the API, so only the placeholder is returned.
        /// </summary>
        public List<ShopStatus> GETPayments()
        {
            List<ShopStatus> statusy = new List<ShopStatus>();
            statusy.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            return statusy;

        }

        /// <summary>
        /// No tags are read from the API, so only the placeholder is returned.
        /// </summary>
        public List<ShopStatus> GETTags()
        {
            List<ShopStatus> statusy = new List<ShopStatus>();
            statusy.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            return statusy;

        }


        /// <summary>
        /// Returns the inventory product id for an order line. It searches the MagazynId warehouse
        /// by SKU, passing a flag that is true when the EAN is non-empty, and creates a new product
        /// when the search does not give a usable id. Returns 0 when creation gets no response.
        /// </summary>
        private int ProductId(AddOrder.Product product, decimal netto)
        {
            int IdProd = 0;
            Produkt.BaseLinker2.ProductIdInfo pi = Produkt.BaseLinker2.SearchProduct(new Baselinker.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, (int)Wejscie.MagazynId, product.sku, product.ean, !string.IsNullOrEmpty(product.ean), false);
            // A search error and duplicate SKUs are handled like a missing SKU: each of them leads
            // to creating a new product, not to reusing an existing one.
            if (pi.Status == Produkt.BaseLinker2.SearchStatus.SEARCH_ERROR || pi.Status == Produkt.BaseLinker2.SearchStatus.SKU_DUPLICATION || pi.Status == Produkt.BaseLinker2.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                Baselinker bas = new Baselinker();
                // FirstCategories belongs to this instance, so the first category id is fetched
                // once per instance and then reused for its own warehouse.
                if (FirstCategories == 0)
                {

                    var category_request = new GetInventoryCategories();
                    category_request.inventory_id = (int)Wejscie.MagazynId;
                    var cates = bas.Send<Output.GetInventoryCategories>(new Baselinker.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    }, "getInventoryCategories", category_request);
                    if (cates != null)
                    {
                        // The first category returned by getInventoryCategories is used; the
                        // category is not matched to the product in any way.
                        var first_cate = cates.categories.FirstOrDefault();
                        if (first_cate != null)
                        {
                            FirstCategories = first_cate.category_id;
                        }
                    }
                }
                // The new product gets only its name as a text field, plus category, SKU, tax rate
                // and weight; EAN, price and location are not sent with it.
                Dictionary<string, string> dict = new Dictionary<string, string>();
                dict.Add("name", product.name);
                Input.AddProductWarehouse x = new Input.AddProductWarehouse
                {
                    category_id = FirstCategories,
                    text_fields = dict,
                    sku = product.sku,
                    tax_rate = product.tax_rate,
                    weight = product.weight,
                    inventory_id = Wejscie.MagazynId.ToString()
                };

                var zwrot = bas.Send<Output.AddProductWarehouse>(new Baselinker.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "addInventoryProduct", x);
                // With no response the id stays 0, and callers then send product_id "0" to the
                // order.
                if (zwrot != null)
                {
                    IdProd = zwrot.product_id.Value;
                }

            }
            else
            {
                IdProd = pi.Id;
            }

            return IdProd;
        }
        /// <summary>
        /// Updates the order lines of order id to match the ERP Lines. Existing order positions
        /// that match skipped set or substitute lines are overwritten one by one with the remaining
        /// ERP lines, and any leftover lines are added as new positions. Every error, including
        /// exceptions, ends up in ErrMsg.
        /// </summary>
        private void ReplaceLines(int id, List<Linia> Lines, bool removeLine)
        {
            try
            {
                ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetOrders input = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetOrders();
                input.order_id = id;
                Baselinker bBaselinker = new Baselinker();
                var request = bBaselinker.Send<Output.GetOrders>(new Baselinker.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getOrders", input);
                if (request.orders.Count > 0)
                {
                    // Only the first order of the getOrders response is used; the request is
                    // filtered by order_id.
                    var products = request.orders.FirstOrDefault().products.ToList();
                    var order = request.orders;
                    // Skipped lines, delivery lines and lines whose symbol reads "kosztydostawy"
                    // once spaces are removed and case is lowered are left out. For example,
                    // "Koszty Dostawy" becomes "kosztydostawy" and is excluded.
                    var newLines = Lines.Where(a => !a.Pomin && a.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy" && !a.IsDelivery).ToList();
                    // Lines already in the order, matched on both SKU and product id (the ERP
                    // Produkt value as text), are removed from newLines so they are not written
                    // again. The anonymous-type keys compare equal only when both values match.
                    var old = products.Join(newLines,
                        s => new { sku = s.sku, product_id = s.product_id },
                        t => new { sku = t.Symbol, product_id = t.Produkt.ToString() },
                        (s, t) => new { baselinker = s, erp = t }).Select(a => a.erp).ToList();
                    if (old.Count() > 0)
                    {
                        foreach (var item in old)
                        {
                            newLines.Remove(item);
                        }
                    }

                    // Order products whose SKU equals a skipped ERP line that is a set or a
                    // substitute are the positions to overwrite. A product that matches several
                    // such lines is rewritten once for each match.
                    var zamienniki = products.Join(Lines.Where(a => a.Pomin && (a.CzyKomplet || a.IsZamiennik)),
                        s => s.sku,
                        t => t.Symbol,
                        (s, t) => new { baselinker = s, erp = t }).ToList();
                    decimal newPrices = 0;
                    if (zamienniki.Count > 0)
                    {
                        foreach (var item in zamienniki)
                        {
                            // newLines is consumed front to back, one line per matched product; if
                            // it runs out, line is null and the resulting exception is reported
                            // through ErrMsg by the catch below.
                            Linia line = newLines.FirstOrDefault();
                            // ProductId may create an inventory product before the order itself is
                            // changed.
                            int produkt_id = ProductId(new AddOrder.Product
                            {
                                ean = line.EAN,
                                quantity = (int)line.Ilosc,
                                price_brutto = (float)line.CenaBrutto,
                                sku = line.Symbol,
                                name = line.Nazwa,
                                storage = "db",
                                storage_id = 0, tax_rate = (int)(line.VatW * 100), weight = 0,
                                location = line.Lokalizacja
                            }, line.CenaNetto);
                            newLines.Remove(line);
                            var ala = item.baselinker.order_product_id;
                            newPrices += line.Ilosc * line.CenaBrutto;
                            // setOrderProductFields rewrites the existing position in place. It
                            // keeps order_product_id and attributes, takes name, EAN, price,
                            // quantity, SKU, tax and location from the ERP line, and takes weight
                            // from the matched skipped line. When removeLine is set, auction_id is
                            // sent as "0" instead of the original value.
                            var x = bBaselinker.Send<Output.Status>(new Baselinker.Input
                            {
                                Ustawienia = Wejscie.IdUstawienia,
                                ApiKey = Wejscie.Url,
                                ConnStr = Wejscie.ConnStrEmo,
                                TimeOut = Wejscie.CzasPostoju
                            }, "setOrderProductFields", new SetOrderProductFields
                            {
                                order_product_id = item.baselinker.order_product_id,
                                order_id = id,
                                name = line.Nazwa,
                                product_id = produkt_id.ToString(),
                                auction_id = removeLine ? "0" : item.baselinker.auction_id,
                                attributes = item.baselinker.attributes,
                                ean = line.EAN,
                                price_brutto = line.CenaBrutto,
                                quantity = line.Ilosc,
                                sku = line.Symbol,
                                storage = "db",
                                storage_id = "0",
                                tax_rate = (int)(line.VatW * 100),
                                variant_id = string.Empty,
                                weight = item.erp.Waga,
                                location = line.Lokalizacja
                            });
                            // A failed rewrite only sets ErrMsg, and the loop continues with the
                            // next position.
                            if (x == null || x.status != "SUCCESS")
                            {
                                this.ErrMsg = "Błąd podczas zmiany produktu zamówienia. Opis: " + x?.status;
                            }
                        }
                        var product_id = new List<int>();
                        // Lines left over after the rewrites are added as new positions. This
                        // happens only when at least one position matched, because it sits inside
                        // the zamienniki check.
                        foreach (var item in newLines)
                        {
                            newPrices += item.Ilosc * item.CenaBrutto;
                            var l = ProductId(new AddOrder.Product
                            {
                                ean = item.EAN,
                                quantity = (int)item.Ilosc,
                                price_brutto = (float)item.CenaBrutto,
                                sku = item.Symbol,
                                name = item.Nazwa,
                                storage = "db",
                                storage_id = 0,
                                tax_rate = (int)(item.VatW * 100),
                                weight = item.Waga
                            }, item.CenaNetto);
                            // addOrderProduct returns the new position id. A null response throws
                            // on the next statement, so the catch ends the method and later lines
                            // are not sent.
                            var x = bBaselinker.Send<Output.AddOrderProduct>(new Baselinker.Input
                            {
                                Ustawienia = Wejscie.IdUstawienia,
                                ApiKey = Wejscie.Url,
                                ConnStr = Wejscie.ConnStrEmo,
                                TimeOut = Wejscie.CzasPostoju
                            }, "addOrderProduct", new Input.AddOrderProduct
                            {
                                price_brutto = item.CenaBrutto,
                                order_id = id,
                                name = item.Nazwa,
                                product_id = l.ToString(),
                                auction_id = string.Empty,
                                attributes = string.Empty,
                                ean = item.EAN,
                                quantity = item.Ilosc,
                                sku = item.Symbol,
                                storage = "db",
                                storage_id = "0",
                                tax_rate = (int)(item.VatW * 100),
                                variant_id = string.Empty,
                                weight = item.Waga,
                                location = item.Lokalizacja
                            });
                            product_id.Add(x.order_product_id);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining steps, and positions already changed in the
                // order stay changed.
                this.ErrMsg = "Błąd podczas zamiany linii zamówienia. Opis: " + ex.Message;
            }
        }

        /// <summary>
        /// Runs up to four steps in order: replacing lines, writing the document number, writing
        /// the shortage message, and changing the status. Only a failure in the line replacement
        /// stops the later steps.
        /// </summary>
        public bool Wyslij()
        {

           

            if (Wejscie.Status.ReplaceLines && Wejscie.Status.Lines != null && Wejscie.Status.Lines.Count > 0)
            {
                // ErrMsg is compared by reference, so a new error string from ReplaceLines is
                // noticed even if its text matches the earlier value. In that case false is
                // returned and the status is left unchanged.
                var bladPrzed = this.ErrMsg;
                ReplaceLines((int)Wejscie.Status.OrderId, Wejscie.Status.Lines, Wejscie.Status.ReplaceLinesWithRemove);
                if (!object.ReferenceEquals(this.ErrMsg, bladPrzed))
                {
                    return false;
                }
            }


            Baselinker b = new Baselinker();
            // Field1 writes the ERP document number into extra_field_1 of the order.
            if (Wejscie.Status.Field1)
            {
                var request = b.Send<Output.Status>(new Baselinker.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                    "setOrderFields", new Input.SetField1
                    {
                        order_id = (int)Wejscie.Status.OrderId,
                        extra_field_1 = Wejscie.Status.DokumnetSubiektNumer
                    });
                // A failure here only sets ErrMsg and does not stop the status change. When
                // BezStatusu is set, the method still returns true.
                if (request == null)
                {
                    this.ErrMsg = "Brak połączenie.";
                }
            }
            // MsgBraki is sent as admin_comments only when SendBraki is set and the message has
            // text.
            if (Wejscie.Status.SendBraki && !string.IsNullOrEmpty(Wejscie.Status.MsgBraki))
            {
                var request = b.Send<Output.Status>(new Baselinker.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                    "setOrderFields", new Input.SetUwagi
                    {
                        order_id = (int)Wejscie.Status.OrderId,
                        admin_comments = Wejscie.Status.MsgBraki
                    });
                if (request == null)
                {
                    this.ErrMsg = "Brak połączenie.";
                }
            }

            // BezStatusu returns true without calling setOrderStatus.
            if (Wejscie.Status.BezStatusu)
            {
                return true;
            }
            else
            {
                return ZmienStatus();
            }

        }

        /// <summary>
        /// Only changes the status to Wejscie.Status.Id, without the line and field updates that
        /// Wyslij performs.
        /// </summary>
        public bool WyslijKoniec()
        {
            return ZmienStatus();
        }

        /// <summary>
        /// Behaves the same as WyslijKoniec and only sets the order status.
        /// </summary>
        public bool WyslijFlaga()
        {
            return ZmienStatus();
        }

        /// <summary>
        /// Returns false when no response arrives or the response carries a non-success status.
        /// </summary>
        private bool ZmienStatus()
        {
            bool status = true;
            Baselinker b = new Baselinker();
            var request = b.Send<Output.Status>(new Baselinker.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "setOrderStatus", new Input.SetOrderStatus
            {
                order_id = (int)Wejscie.Status.OrderId,
                status_id = Wejscie.Status.Id
            });
            if (request == null || request.status != "SUCCESS")
            {
                status = false;
                // The API error_message is used when present; a null response or a null message
                // falls back to the no-connection text.
                this.ErrMsg = request?.error_message ?? "Brak połączenie.";
            }
            return status;
        }

        /// <summary>
        /// Lists order statuses from getOrderStatusList after the placeholder. SKU stays empty, so
        /// only the Id identifies a status.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> lista = new List<ShopStatus>();
            lista.Add(new ShopStatus
            {
                Id = 0,
                SKU = string.Empty,
                Name = "Brak obsługi"
            });
            Baselinker b = new Baselinker();
            var request = b.Send<Output.GetOrderStatusList>(new Baselinker.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "getOrderStatusList", null);
            // A null response or a missing statuses list returns only the placeholder and sets
            // ErrMsg.
            if (request == null || request.statuses == null)
            {
                this.ErrMsg = request?.error_message ?? "Brak połączenie.";
            }
            else
            {
                foreach (var item in request.statuses)
                {
                    lista.Add(new ShopStatus
                    {
                        Id = item.id,
                        Name = item.name,
                        SKU = string.Empty
                    });
                }
            }
            return lista;
        }

        /// <summary>
        /// Returns one fixed entry with Id 0 and SKU "BRAK"; nothing is read from the API.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id = 0,
                    Name = "Brak ustawień",
                    SKU = "BRAK"
                }
            };
        }

        /// <summary>
        /// Returns the same fixed single entry as GETczasRealizacji, without calling the API.
        /// </summary>
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id = 0,
                    Name = "Brak ustawień",
                    SKU = "BRAK"
                }
            };
        }

        /// <summary>
        /// Returns journal entries of log type 18 as Order records and advances
        /// Wejscie.Status.LastLogId to the highest log_id it has seen. The method runs in one of
        /// two modes, chosen by whether LastLogId is positive.
        /// </summary>
        public List<Order> GetChanges()
        {
            List<Order> lo = new List<Order>();
            try
            {
                if(Wejscie.Status.LastLogId != null && Wejscie.Status.LastLogId > 0)
                {
                    // count is set to 0 and never changed, so the loop body runs once per call and
                    // reads a single response.
                    int count = 0;
                    do
                    {
                        var request = new Input.GetJournalList
                        {
                            logs_types = new int[] { 18 },
                            last_log_id = (long)Wejscie.Status.LastLogId
                        };
                        var request2 = new Baselinker().Send<Output.GetJournalList>(new Baselinker.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "getJournalList", request);
                        if (request2 != null && request2.logs.Count() > 0)
                        {
                            // An empty log list means no new entries and is skipped above.
                            var MaxLog =  request2.logs.Max(a=>a.log_id);
                            // LastLogId only moves forward and is written into Wejscie.Status,
                            // which lets the caller keep it for the next call.
                            if(MaxLog > Wejscie.Status.LastLogId)
                            {
                                 Wejscie.Status.LastLogId =MaxLog;
                            }
                            // Each entry becomes an Order holding the converted Unix date, the
                            // order_id, and object_id stored as StatusId.
                            lo.AddRange(request2.logs.Select(a => new Order
                            {
                                Data = bralaVik.Helpers.DateTimeHelper.UnixTimestampToDateTime(a.date),
                                OrderId = a.order_id,
                                StatusId = a.object_id
                            }));
                        }
                    } while (count == 1000);
                }
                else
                {
                    // Orders are queried one at a time, and the loop stops at the first order that
                    // has any entries. For example, with ListOrder [5, 7, 9], where 5 has no
                    // entries and 7 has entries with log ids 100 and 120, LastLogId becomes 120,
                    // the two entries of order 7 are returned and order 9 is never requested.
                    foreach (var item in Wejscie.Status.ListOrder)
                    {
                        var request = new Input.GetJournalList
                        {
                            logs_types = new int[] { 18 },
                            order_id = item
                        };
                        var request2 = new Baselinker().Send<Output.GetJournalList>(new Baselinker.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        }, "getJournalList", request);
                        if (request2 != null && request2.logs != null && request2.logs.Count() > 0)
                        {
                            var MaxLog = request2.logs.Max(a => a.log_id);
                            // In this mode LastLogId is null or not positive, so any returned
                            // log_id above it is stored.
                            if (Wejscie.Status.LastLogId == null || MaxLog > Wejscie.Status.LastLogId)
                            {
                                Wejscie.Status.LastLogId = MaxLog;
                            }
                            lo.AddRange(request2.logs.Select(a => new Order
                            {
                                Data = bralaVik.Helpers.DateTimeHelper.UnixTimestampToDateTime(a.date),
                                OrderId = a.order_id,
                                StatusId = a.object_id
                            }));
                            break;
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // Entries gathered before an exception are still returned, and the exception
                // message goes to ErrMsg.
                ErrMsg = ex.Message;

            }
            return lo;
        }

        /// <summary>
        /// Lists order extra fields (EmoType 1), then a "Brak" separator entry and inventory extra
        /// fields (EmoType 2). Unlike the other lists, it has no placeholder at the top.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> l = new List<ShopStatus>();
            Baselinker b = new Baselinker();
            var request = b.Send<Output.GetFields>(new Baselinker.Input
            {
                Ustawienia = Wejscie.IdUstawienia,
                ApiKey = Wejscie.Url,
                ConnStr = Wejscie.ConnStrEmo,
                TimeOut = Wejscie.CzasPostoju
            }, "getOrderExtraFields", new Input.getOrderExtraFields { });
            // The status is compared case-insensitively. Inventory fields are requested only after
            // the order fields call succeeds.
            if (request != null && !string.IsNullOrEmpty(request.status) && request.status.ToLower() == "success")
            {
                // Each field's options become its Dictionary, with each option used as both Name
                // and SKU; a field without options gets an empty list.
                l = request.extra_fields.Select(a => new ShopStatus
                {
                    Dictionary = a.options == null || a.options.Length == 0 ? new List<ShopStatus>() :
                   a.options.Select(option => new ShopStatus
                   {
                       Dictionary = new List<ShopStatus>(),
                       Id = 0,
                       Name = option,
                       SKU = option
                   }).ToList(),
                    Id = a.extra_field_id,
                    Name = a.name,
                    TypeField = a.editor_type,
                    SKU = a.extra_field_id.ToString(),
                    EmoType = 1,

                }).ToList();
                var request2 = b.Send<Output.GetInventoryExtraFields>(new Baselinker.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                }, "getInventoryExtraFields", new Input.getInventoryExtraFields { });
                // A null response or status from the second call skips the inventory fields.
                if (request2 != null && !string.IsNullOrEmpty(request2.status) && request2.status.ToLower() == "success")
                {
                    // The "Brak" entry with SKU "0" and the default Id is added only when the
                    // inventory call succeeds, so it always comes just before the inventory
                    // fields.
                    l.Add(new ShopStatus
                    {
                        Name = "Brak",
                        SKU = "0"
                    });
                    // Inventory fields use the same mapping as order fields, and EmoType 2 tells
                    // them apart.
                    var inventory_list = request2.extra_fields.Select(a => new ShopStatus
                    {
                        Dictionary = a.options == null || a.options.Length == 0 ? new List<ShopStatus>() :
                      a.options.Select(option => new ShopStatus
                      {
                          Dictionary = new List<ShopStatus>(),
                          Id = 0,
                          Name = option,
                          SKU = option
                      }).ToList(),
                        Id = a.extra_field_id,
                        Name = a.name,
                        TypeField = a.editor_type,
                        SKU = a.extra_field_id.ToString(),
                        EmoType = 2,
                    }).ToList();
                    if (inventory_list != null && inventory_list.Count > 0)
                    {
                        l.AddRange(inventory_list);
                    }
                }
            }
            else if (request == null)
            {
                // When the first call fails, the list is returned empty, with no separator and no
                // inventory fields.
                ErrMsg = "Brak połączenie.";
            }
            else
            {
                ErrMsg = request.error_message;
            }

            return l;
        }

        /// <summary>
        /// Returns an empty list, without the placeholder entry that the other lists start with.
        /// </summary>
        public List<ShopStatus> GETSets()
        {
            var list = new List<ShopStatus>();
            return list; 
        }
    }
}
