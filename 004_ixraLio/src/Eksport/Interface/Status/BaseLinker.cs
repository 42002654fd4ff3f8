/*
 * Connects the ERP to a BaseLinker shop through the inherited connector. It pushes order changes
 * (line replacement, an extra field, admin comments, a status change), reads the shop's status
 * list and its status-change journal, and returns fixed placeholder lists and tables for lookups
 * the shop supplies nothing for. Every request goes through base.BaseLinkerConnector.SendRequest;
 * a null response is treated as failure, and the connector's ErrorMsg is then copied into ErrMsg.
 * All per-call parameters are read from Wejscie.Status, which must hold the order id, the status
 * id and the flags before Wyslij, WyslijKoniec, WyslijFlaga or GetChanges runs. ReplaceLines calls
 * ProductId for each ERP line it writes, and ProductId keeps the first shop category in
 * FirstCategories across calls on the same instance.
 */
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Set;
using GetCategoriesResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetCategories;
using GetOrdersResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetOrders;
using GetOrderStatusListResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetOrderStatusList;
using GetJournalListResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.GetJournalList;
using SetOrderProductFieldReponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.StatusReceipt;
using StatusAddOrderProduct = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.StatusAddOrderProduct;
using bralaVik;
using bralaVik.ERP.Dokumenty;
using ixraLio.objekty.ShopEngines.BaseLinker;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AddProductResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Add.AddProduct;
using SetOrderStatusResponse = ixraLio.objekty.ShopEngines.BaseLinker.Responses.Set.SetOrderStatus;
using Product = ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add.AddOrder.Product;

namespace ixraLio.Eksport.Interface.Status
{
    class BaseLinker : BaseLinkerConnectableWithInput
    {
        private output _wyjscies;
        /// <summary>
        /// Holds the most recent error text. Each failing step overwrites it and this class never
        /// clears it, so a later successful call can leave an older message in place.
        /// </summary>
        private string _ErrMsg;
        /// <summary>
        /// A value of 0 means no category id has been fetched yet. ProductId fills it from the
        /// first category the shop returns and reuses it for every product it creates afterwards.
        /// </summary>
        private int _FirstCategories = 0;


        public output Wyjscie { get { return _wyjscies; } set { _wyjscies = value; } }
        public string ErrMsg { get { return _ErrMsg; } set { _ErrMsg = value; } }
        private int FirstCategories { get { return _FirstCategories; } set { _FirstCategories = value; } }



        #region KONSTRUKTORY
        /// <summary>
        /// Both the input and output objects are created fresh here; every sending method then
        /// reads its order id, status id and flags from Wejscie.Status.
        /// </summary>
        public BaseLinker() : base()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }
        #endregion

        /// <summary>
        /// Returns a single fixed entry (Id 0, name BASE_LINKER, empty SKU) without contacting the
        /// shop.
        /// </summary>
        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>
            {
                new ShopStatus
                {
                    Id = 0,
                    SKU = string.Empty,
                    Name = "BASE_LINKER",
                }
            };
        }
        #region TOOLS
        /// <summary>
        /// Looks up a shop product by the line's SKU, adding an EAN search only when the EAN is
        /// non-empty, and returns the found id. Each of the three failing statuses (search error,
        /// duplicated SKU, SKU not found) leads to creating a new product instead. The net price is
        /// passed separately because the Product record carries only the gross price.
        /// </summary>
        private int ProductId(Product product, decimal netto)
        {
            int pid = 0;

            BaseLinkerHelper.ProductIdInfo pInfo = BaseLinkerHelper.SearchProductIdBySymbol(base.BaseLinkerConnector, product.sku, product.ean, !string.IsNullOrEmpty(product.ean), false);

            if (pInfo.Status != BaseLinkerHelper.ProductIdInfo.SearchStatus.SEARCH_ERROR &&
                pInfo.Status != BaseLinkerHelper.ProductIdInfo.SearchStatus.SKU_DUPLICATION &&
                pInfo.Status != BaseLinkerHelper.ProductIdInfo.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                pid = pInfo.Id;
            }
            else
            {
                // The category id is fetched once per instance, for its own shop. If the shop
                // returns no categories it stays 0, and the lookup is tried again on the next
                // product that is created.
                if (FirstCategories == 0)
                {
                    GetCategoriesResponse cresponse = base.BaseLinkerConnector.SendRequest<GetCategoriesResponse>(new GetCategories());
                    if (cresponse != null)
                    {
                        GetCategoriesResponse.Category cat = cresponse.categories.FirstOrDefault();
                        if (cat != null)
                        {
                            FirstCategories = cat.category_id;
                        }
                    }
                }

                // The new product gets zero stock, zero weight, empty descriptions, the fixed
                // manufacturer name and the cached category. Its tax rate is taken from the
                // Product that the caller built.
                AddProduct addProduct = new AddProduct
                {
                    category_id = FirstCategories,
                    description = string.Empty,
                    description_extra1 = string.Empty,
                    description_extra2 = string.Empty,
                    ean = product.ean,
                    man_name = "JalvaNia",
                    name = product.name,
                    price_netto = netto,
                    price_wholesale_netto = null,
                    quantity = 0,
                    sku = product.sku,
                    tax_rate = product.tax_rate,
                    weight = 0M
                };
                AddProductResponse aproResponse = base.BaseLinkerConnector.SendRequest<AddProductResponse>(addProduct);
                // When the add request gets no response, pid stays 0, and the caller then sends
                // "0" as the product id.
                if (aproResponse != null)
                {
                    pid = aproResponse.product_id;
                }
            }

            return pid;
        }
        /// <summary>
        /// Brings the order's lines into line with the ERP document. Order products paired with set
        /// lines are overwritten by ERP lines, and the ERP lines left over are added as new order
        /// products. Any exception is caught here, its message is kept in ErrMsg and false is
        /// returned.
        /// </summary>
        private bool ReplaceLines(int id, List<Linia> Lines, bool removeLine)
        {
            try
            {
                // The order is fetched and the products of its first returned order are used. If
                // no order comes back, FirstOrDefault gives null and the member access throws; the
                // catch below turns that into a false return, with the message kept in ErrMsg.
                GetOrders requestGetOrders = new GetOrders();
                requestGetOrders.order_id = id;
                GetOrdersResponse responseGetOrders = base.BaseLinkerConnector.SendRequest<GetOrdersResponse>(requestGetOrders);

                var productsBaseLinker = responseGetOrders.orders.FirstOrDefault().products.ToList();

                // Keeps only ERP lines that are not skipped, are not delivery lines, and whose
                // symbol is not the cost marker. For example, " Koszt(*) " loses "(*)", is trimmed
                // and lowercased to "koszt", and is dropped.
                List<Linia> linesErp = Lines.Where(x => x.Pomin == false && x.Symbol.Replace("(*)", string.Empty).Trim().ToLower() != "koszt")
                    .Where(x => !x.IsDelivery).ToList();

                // Pairs order products with ERP lines whose SKU and product id, compared as
                // strings, both match. Those ERP lines are removed from linesErp because the order
                // already holds them; a line matched twice is removed on the first Remove, and the
                // second finds nothing.
                var missingProductsBaseLinker = productsBaseLinker.Join(linesErp, product => new { product.sku, productId = product.product_id.ToString() }, line => new { sku = line.Symbol, productId = line.Produkt.ToString() }, (product, line) => new { baselinker = product, erp = line })
                    .Select(x => x.erp)
                    .ToList();

                if (missingProductsBaseLinker.Count > 0)
                {
                    foreach (Linia l in missingProductsBaseLinker)
                    {
                        linesErp.Remove(l);
                    }
                }

                // Each order product whose SKU equals the symbol of a skipped line flagged
                // CzyKomplet becomes a slot that a remaining ERP line is written into.
                var found = productsBaseLinker.Join(
                    Lines.Where(x => x.Pomin && x.CzyKomplet), 
                    product => product.sku, line => line.Symbol, (product, line) => new { baselinker = product, erp = line })
                    .ToList();

                decimal summ = 0;
                // Lines are written only when at least one slot exists. With no matched set line,
                // the method returns true and leaves the order unchanged.
                if (found.Count > 0)
                {
                    // Slots and remaining ERP lines are paired in order. With 2 slots and 3 lines,
                    // both slots are overwritten and the third line is added below. With 3 slots
                    // and 1 line, the loop breaks after the first slot and the other two keep
                    // their old content.
                    foreach (var i in found)
                    {
                        var l = linesErp.FirstOrDefault();
                        if (l == null)
                        {
                            break;
                        }
                        // The quantity is truncated to int for this lookup record, while the order
                        // field below uses the full Ilosc. The tax rate is VatW times 100, cut to
                        // a whole number: 0.23 gives 23 and 0.085 gives 8.
                        int pid = ProductId(new Product 
                        { 
                            ean = l.EAN, 
                            quantity = (int)l.Ilosc, 
                            price_brutto = (float)l.CenaBrutto, 
                            sku = l.Symbol, 
                            name = l.Nazwa, 
                            storage = "JalvaNia", 
                            storage_id = 0, 
                            tax_rate = (decimal)(int)(l.VatW * 100), 
                            weight = 0 
                        },l.CenaNetto);
                        // The line is removed as soon as it is taken, so neither the next slot nor
                        // the add loop below sees it again.
                        linesErp.Remove(l);

                        summ += l.Ilosc * l.CenaBrutto;
                        // Overwrites the order product in place, keeping its order_product_id,
                        // attributes and weight. The auction_id is reset to "0" when removeLine is
                        // set; otherwise the slot's auction link is kept.
                        SetOrderProductFieldReponse response = base.BaseLinkerConnector.SendRequest<SetOrderProductFieldReponse>(new SetOrderProductFields()
                        {
                            price_brutto = l.CenaBrutto,
                            order_product_id = i.baselinker.order_product_id,
                            order_id = id,
                            name = l.Nazwa,
                            product_id = pid.ToString(),
                            auction_id = removeLine ? "0" : i.baselinker.auction_id,
                            attributes = i.baselinker.attributes,
                            ean = l.EAN,
                            quantity = l.Ilosc,
                            sku = l.Symbol,
                            storage = "JalvaNia",
                            storage_id = "0",
                            tax_rate = (decimal)(int)(l.VatW * 100),
                            variant_id = string.Empty,
                            weight = i.baselinker.weight
                        });

                        bool ok = response.status != "ERROR";
                    }
                    List<int> missingIdsNew = new List<int>();
                    // Each ERP line still left, meaning it is not already in the order and was not
                    // used for a slot, is added as a new order product with empty auction,
                    // attributes and variant and zero weight.
                    foreach (Linia l in linesErp)
                    {
                        summ += l.Ilosc * l.CenaBrutto;
                        int pid = ProductId(new Product
                        { 
                            ean = l.EAN, 
                            quantity = (int)l.Ilosc, 
                            price_brutto = (float)l.CenaBrutto, 
                            sku = l.Symbol, 
                            name = l.Nazwa, 
                            storage = "JalvaNia", 
                            storage_id = 0, 
                            tax_rate = (decimal)(int)(l.VatW * 100), 
                            weight = 0
                        }, l.CenaNetto);
                        StatusAddOrderProduct response = base.BaseLinkerConnector.SendRequest<StatusAddOrderProduct>(new AddOrderProduct()
                        {
                            price_brutto = l.CenaBrutto,
                            order_id = id,
                            name = l.Nazwa,
                            product_id = pid.ToString(),
                            auction_id = string.Empty,
                            attributes = string.Empty,
                            ean = l.EAN,
                            quantity = l.Ilosc,
                            sku = l.Symbol,
                            storage = "JalvaNia",
                            storage_id = "0",
                            tax_rate = (decimal)(int)(l.VatW * 100),
                            variant_id = string.Empty,
                            weight = 0M
                        });
                        missingIdsNew.Add(response.order_product_id);
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Runs the optional steps in a fixed order: replace lines, write the document number into
        /// extra field 1, write the shortage note into admin comments, then change the status. A
        /// failed line replacement returns false at once; a failure in a later field step only
        /// sets ErrMsg and does not stop the steps after it.
        /// </summary>
        public bool Wyslij()
        {
            // Line replacement runs only when it is requested and there is at least one line. A
            // null or empty list skips it without error.
            if (Wejscie.Status.ReplaceLines)
            {
                if (Wejscie.Status.Lines != null && Wejscie.Status.Lines.Count > 0)
                {
                    if (!ReplaceLines((int)Wejscie.Status.OrderId, Wejscie.Status.Lines, Wejscie.Status.ReplaceLinesWithRemove))
                    {
                        return false;
                    }
                }
            }
            // Writes the ERP document number into extra field 1. A failure here only sets ErrMsg,
            // and the next step still runs.
            if (Wejscie.Status.Field1)
            {
                SetOrderStatusResponse staus = base.BaseLinkerConnector.SendRequest<SetOrderStatusResponse>(new SetField1
                {
                    order_id = (int)Wejscie.Status.OrderId,
                    extra_field_1 = Wejscie.Status.DokumnetSubiektNumer
                });

                if (staus == null)
                {
                    this.ErrMsg = base.BaseLinkerConnector.ErrorMsg;
                }
            }
            // The shortage note is sent only when it is non-empty.
            if (Wejscie.Status.SendBraki)
            {
                if (!string.IsNullOrEmpty(Wejscie.Status.MsgBraki))
                {
                    SetOrderStatusResponse staus = base.BaseLinkerConnector.SendRequest<SetOrderStatusResponse>(new SetUwagi
                    {
                        order_id = (int)Wejscie.Status.OrderId,
                        admin_comments = Wejscie.Status.MsgBraki,
                    });

                    if (staus == null)
                    {
                        this.ErrMsg = base.BaseLinkerConnector.ErrorMsg;
                    }
                }
            }
            // With BezStatusu set, the method returns true even if a field step above failed and
            // set ErrMsg. Otherwise the result is that of the status change.
            return Wejscie.Status.BezStatusu ? true : ZmienStatus();
        }

        /// <summary>
        /// WyslijKoniec and WyslijFlaga only change the status to Wejscie.Status.Id; they skip the
        /// line and field steps.
        /// </summary>
        public bool WyslijKoniec()
        {
            return ZmienStatus();
        }
        public bool WyslijFlaga()
        {
            return ZmienStatus();
        }
        /// <summary>
        /// Sets order OrderId to status Wejscie.Status.Id. OrderId is cast to int, so it must fit
        /// an int. On a null response it returns false and copies the connector's message.
        /// </summary>
        private bool ZmienStatus()
        {
            bool state = true;
            SetOrderStatusResponse staus = base.BaseLinkerConnector.SendRequest<SetOrderStatusResponse>(new SetOrderStatus
            {
                order_id = (int)Wejscie.Status.OrderId,
                status_id = Wejscie.Status.Id
            });

            if (staus == null)
            {
                state = false;
                this.ErrMsg = base.BaseLinkerConnector.ErrorMsg;
            }

            return state;
        }

        /// <summary>
        /// The placeholder entry (Id 0, BASE_LINKER) always comes first, followed by the shop's own
        /// statuses. On failure the list still holds the placeholder, so a one-entry list together
        /// with ErrMsg is how a failure shows.
        /// </summary>
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> statuses = new List<ShopStatus>();
            statuses.Add(
                new ShopStatus
                {
                    Id = 0,
                    Name = "BASE_LINKER",
                    SKU = string.Empty
                }        
            );

            GetOrderStatusListResponse statusResponse = base.BaseLinkerConnector.SendRequest<GetOrderStatusListResponse>(new GetOrderStatusList());
            if (statusResponse != null)
            {
                foreach (var s in statusResponse.statuses)
                {
                    statuses.Add(new ShopStatus
                    {
                        Id = s.id,
                        Name = s.name,
                        SKU = string.Empty
                    });
                }
            }
            else
            {
                this.ErrMsg = base.BaseLinkerConnector.ErrorMsg;
            }

            return statuses;
        }

        /// <summary>
        /// Returns an empty "ttime" table with non-nullable id and name columns, and sets ErrMsg to
        /// BASE_LINKER without contacting the shop.
        /// </summary>
        public System.Data.DataSet GETczasRealizacji()
        {
            this.ErrMsg = "BASE_LINKER";
            DataTable dt = new DataTable("ttime");
            dt.Columns.Add(new DataColumn("id", typeof(int)) { AllowDBNull = false });
            dt.Columns.Add(new DataColumn("name", typeof(string)) { AllowDBNull = false });

            return new DataSet() { Tables = { dt } };
        }

        /// <summary>
        /// Returns a "stocks" table holding a single placeholder row (id 0, name BASE_LINKER),
        /// built locally.
        /// </summary>
        public DataSet GETDostepnoscProduktow()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable("stocks");
            DataColumn col = new DataColumn("id", Type.GetType("System.Int32"));
            col.AllowDBNull = false;
            dt.Columns.Add(col);
            col = new DataColumn("name", Type.GetType("System.String"));
            col.AllowDBNull = false;
            dt.Columns.Add(col);
            DataRow dr = dt.NewRow();
            dr["id"] = 0;
            dr["name"] = "BASE_LINKER";
            dt.Rows.Add(dr);

            // AcceptChanges marks the row as Unchanged, so consumers that read RowState do not
            // treat it as a pending addition.
            dt.AcceptChanges();
            ds.Tables.Add(dt);

            return ds;
        }

        /// <summary>
        /// Collects status-change journal entries as Order records: the date is converted from the
        /// Unix timestamp, and object_id is used as the new status id. Any exception is caught, and
        /// the orders gathered up to that point are returned with ErrMsg set.
        /// </summary>
        public List<Order> GetChanges()
        {
            List<Order> orders = new List<Order>();
            try
            {
                // With a positive LastLogId, requests status-change logs for all orders starting
                // from that id, then advances LastLogId to the highest log_id received. For
                // example, LastLogId 100 with logs 101 and 105 becomes 105, so the next call
                // starts from there.
                if (Wejscie.Status.LastLogId != null && Wejscie.Status.LastLogId > 0)
                {
                    int count = 0;
                    do
                    {
                        GetJournalList requestGetLogs = new GetJournalList()
                        {
                            logs_types = new[] {(int)ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.Log.BaseLinkerLogType.ChangeOrderStatus },
                            last_log_id = (long)Wejscie.Status.LastLogId
                        };

                        GetJournalListResponse responseGetLogs = base.BaseLinkerConnector.SendRequest<GetJournalListResponse>(requestGetLogs);
                        if (responseGetLogs != null && responseGetLogs.logs != null
                            && responseGetLogs.logs.Count() > 0)
                        {
                            long maxLogId = responseGetLogs.logs.Max(x => x.log_id);
                            if (maxLogId > Wejscie.Status.LastLogId)
                            {
                                Wejscie.Status.LastLogId = maxLogId;
                            }
                            orders.AddRange(responseGetLogs.logs.Select(x => new Order
                            {
                                Data = bralaVik.Helpers.DateTimeHelper.UnixTimestampToDateTime(x.date),
                                OrderId = x.order_id ,
                                StatusId = x.object_id
                            }));  
                        }
                    } while (count == 1000);
                }
                else
                {
                    // Without a positive LastLogId, queries the ids in ListOrder one by one and
                    // stops at the first order with any status-change log. For example, with
                    // ListOrder [5, 7, 9], where 5 has no logs and 7 has logs 120 and 130, only
                    // order 7's entries are returned, LastLogId becomes 130, and order 9 is never
                    // queried.
                    foreach (int orderId in Wejscie.Status.ListOrder)
                    {
                        GetJournalList requestGetLogs = new GetJournalList()
                        {
                            logs_types = new[] { (int)ixraLio.objekty.ShopEngines.BaseLinker.Responses.Get.Log.BaseLinkerLogType.ChangeOrderStatus },
                            order_id = orderId
                        };
                        GetJournalListResponse responseGetLogs = this.BaseLinkerConnector.SendRequest<GetJournalListResponse>(requestGetLogs);

                        if (responseGetLogs != null && responseGetLogs.logs != null
                            && responseGetLogs.logs.Count() > 0 )
                        {
                            long maxLogId = responseGetLogs.logs.Max(x => x.log_id);
                            if (Wejscie.Status.LastLogId == null || maxLogId > Wejscie.Status.LastLogId)
                            {
                                Wejscie.Status.LastLogId = maxLogId;
                            }
                            orders.AddRange(responseGetLogs.logs.Select(x => new Order
                            {
                                Data = bralaVik.Helpers.DateTimeHelper.UnixTimestampToDateTime(x.date),
                                OrderId = x.order_id,
                                StatusId = x.object_id
                            }));
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                this.ErrMsg = ex.Message;
            }

            return orders;
        }

        /// <summary>
        /// Returns an empty list without contacting the shop.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            return new List<ShopStatus>();
        }
    }
}
