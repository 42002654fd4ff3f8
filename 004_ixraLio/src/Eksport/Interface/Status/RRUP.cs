/*
 * Keeps orders in an online sales service in step with the ERP by sending JSON API calls through
 * the shops-layer RRUP client, always built from the same fields of Wejscie. Wyslij is the main
 * path: it may rewrite the order's product lines through ReplaceLines, which uses ProductId to
 * find or create inventory products, then it writes the document number and shortage note and
 * finally changes the status through ZmienStatus. GetChanges reads the service journal to report
 * status changes and moves the LastLogId cursor forward. The GET methods return lookup lists for
 * the settings screens. Failures are reported through ErrMsg rather than exceptions.
 */
using bralaVik.ERP.Dokumenty;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Input;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Status
{
    /// <summary>
    /// Status connector behind IStatus. Each instance holds its own connection input (Wejscie), the
    /// last error text (ErrMsg) and a cached inventory category. So one instance serves one
    /// inventory, and Wejscie must be filled before any method that calls the service.
    /// </summary>
    internal class RRUP : IStatus
    {
        /// <summary>
        /// Output holder created by the constructor; no method here reads or writes it.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Connection settings and the current status job; every request copies IdUstawienia, Login
        /// as ApiKey, Url, ConnStrEmo and CzasPostoju as TimeOut from here.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Holds the last error text. Only Wyslij clears it, and only before a line rewrite, so a
        /// value from an earlier call can still be present after a later success.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Category id given to inventory products that ProductId creates; it stays cached for the
        /// life of the instance.
        /// </summary>
        private int FirstCategories { get; set; }
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Creates Wejscie, Wyjscie and evLog so they are never null; the caller still has to fill
        /// Wejscie.
        /// </summary>
        public RRUP()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }

        /// <summary>
        /// Placeholder list with one Id 0 entry; unlike the similar lists below, its SKU is "0" and
        /// not empty.
        /// </summary>
        public List<ShopStatus> GETChannels()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = "0", Name = "Brak obsługi" } };   
        }

        /// <summary>
        /// Returns a single Id 0 placeholder and makes no service call; the next three methods do
        /// the same.
        /// </summary>
        public List<ShopStatus> GETDeliveries()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }
        public List<ShopStatus> GETPrices()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }
        public List<ShopStatus> GETPayments()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }
        public List<ShopStatus> GETTags()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" } };
        }
        /// <summary>
        /// Finds or creates the inventory product for an order line and returns its product id.
        /// When nothing can be resolved it returns 0. The netto argument does not reach any
        /// request.
        /// </summary>
        private int ProductId(ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add.AddOrder.Product product, decimal netto)
        {
            int result = 0;
            // Searches the MagazynId inventory by SKU and EAN. The fifth argument is true only for
            // a non-empty EAN, for example ean "123" gives true and ean "" or null gives false.
            Produkt.RRUP.ProductIdInfo productIdInfo = Produkt.RRUP.SearchProduct(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, (int)Wejscie.MagazynId, product.sku, product.ean, true ? (string.IsNullOrEmpty(product.ean) ? false : true) : false, false);
            // A search error, a duplicated SKU and a missing SKU all lead to creating a new
            // inventory product. Any other status uses the id that the search found.
            if (productIdInfo.Status == Produkt.RRUP.SearchStatus.SEARCH_ERROR || productIdInfo.Status == Produkt.RRUP.SearchStatus.SKU_DUPLICATION || productIdInfo.Status == Produkt.RRUP.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                ixraLio.Eksport.Shops.RRUP rRUP = new ixraLio.Eksport.Shops.RRUP();
                // The category is fetched once per instance, for its own MagazynId. While it stays
                // 0 (no categories returned), every new product is created with category 0 and the
                // lookup is repeated next time.
                if (FirstCategories == 0)
                {
                    ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetInventoryCategories getInventoryCategories = new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.GetInventoryCategories();
                    getInventoryCategories.inventory_id = (int)Wejscie.MagazynId;
                    // Asks for the categories of this inventory; only the first category returned
                    // is used.
                    ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories output = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryCategories", getInventoryCategories);
                    if (output != null)
                    {
                        ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories.Category category = output.categories.FirstOrDefault();
                        if (category != null)
                        {
                            FirstCategories = category.category_id;
                        }
                    }
                }
                // The new product gets only a name text field, its SKU and tax rate, and a weight
                // of zero.
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                dictionary.Add("name", product.name);
                ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddProductWarehouse inputobj = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddProductWarehouse
                {
                    category_id = FirstCategories,
                    text_fields = dictionary,
                    sku = product.sku,
                    tax_rate = product.tax_rate,
                    weight = 0.00m,
                    inventory_id = Wejscie.MagazynId.ToString()
                };
                // Creates the product with addInventoryProduct. If there is no response, result
                // stays 0 and that 0 is then sent as the line's product id.
                ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse addProductWarehouse = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addInventoryProduct", inputobj);
                if (addProductWarehouse != null)
                {
                    result = addProductWarehouse.product_id.Value;
                }
            }
            else
            {
                result = productIdInfo.Id;
            }
            return result;
        }
        /// <summary>
        /// Rewrites the order's product lines to match the ERP document. ERP lines already present
        /// with the same SKU and product id are left alone, lines marked as kit replacements
        /// overwrite the matching order rows, and the remaining lines are appended. Any exception
        /// stops the rewrite part-way and is reported through ErrMsg, so the order can be left
        /// partly updated.
        /// </summary>
        private void ReplaceLines(int id, List<Linia> Lines, bool removeLine)
        {
            try
            {
                // Loads the order by id, so the ERP lines can be compared with the product rows
                // already on it.
                ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetOrders getOrders = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetOrders();
                getOrders.order_id = id;
                ixraLio.Eksport.Shops.RRUP rRUP = new ixraLio.Eksport.Shops.RRUP();
                ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrders ordersAnswer = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrders>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrders", getOrders);
                // Uses the products of the first order returned. If no order comes back, the
                // exception goes to the catch below.
                List<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct> orderProducts = ordersAnswer.orders.FirstOrDefault().products.ToList();
                // Working set of ERP lines: skipped (Pomin) lines, delivery lines and
                // delivery-cost symbols are left out. The symbol test drops spaces and lowercases
                // first, so "Koszty Dostawy" is excluded just like "kosztydostawy".
                List<Linia> erpLines = Lines.Where((Linia a) => !a.Pomin && a.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy" && !a.IsDelivery).ToList();
                // Pairs order rows with ERP lines on both SKU and product id. Anonymous types
                // compare by value, so row sku "A1" with product_id "15" matches Symbol "A1" with
                // Produkt 15.
                var removeLines = orderProducts.Join(erpLines, (ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct s) => new
                {
                    sku = s.sku,
                    id = s.product_id
                }, (Linia t) => new
                {
                    sku = t.Symbol,
                    id = t.Produkt.ToString()
                }, (ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct s, Linia t) => new
                {
                    baselinker = s,
                    erp = t
                })
                                                                              .Select(a => a.erp).ToList();
                if (removeLines.Count > 0)
                {
                    // Lines that already match an order row are dropped from the working set, so
                    // they are neither overwritten nor added again.
                    foreach (var item in removeLines)
                    {
                        erpLines.Remove(item);
                    }
                }
                // Kit rows are order rows whose SKU equals the Symbol of a skipped kit line (Pomin
                // and CzyKomplet). If two such lines share a symbol, the same order row appears
                // twice.
                var kitRows = (from s in orderProducts.Join(Lines.Where(a => a.Pomin && a.CzyKomplet), (ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct s) => s.sku, (Linia t) => t.Symbol, delegate (ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct s, Linia t)
                {
                    var tuple = new
                    {
                        baselinker = s,
                        erp = t
                    };
                    return tuple;
                })
                             select s).ToList();
                // Running gross value of the lines sent, as quantity times gross price; for
                // example 2 × 10.50 adds 21.00.
                decimal grossTotal = 0.00m;
                // The kit overwrite and the appending of the remaining lines are both inside this
                // block. When no kit row matched, neither step runs.
                if (kitRows.Count > 0)
                {
                    foreach (var kitRow in kitRows)
                    {
                        // Each kit row takes the first ERP line still in the working set. Removing
                        // it afterwards makes the next kit row take the following line.
                        Linia line = erpLines.FirstOrDefault();
                        // The tax rate becomes a whole percent by truncation, so VatW 0.23 gives
                        // 23 and 0.235 also gives 23.
                        int productId = ProductId(new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add.AddOrder.Product
                        {
                            ean = line.EAN,
                            quantity = (int)line.Ilosc,
                            price_brutto = (float)line.CenaBrutto,
                            sku = line.Symbol,
                            name = line.Nazwa,
                            storage = "db",
                            storage_id = 0,
                            tax_rate = (int)(line.VatW * 100),
                            weight = 0.00m
                        }, line.CenaNetto);
                        erpLines.Remove(line);
                        grossTotal += line.Ilosc * line.CenaBrutto;
                        // Overwrites the existing order row in place, identified by
                        // order_product_id. The row keeps its own attributes and weight. Its
                        // auction id is set to "0" when removeLine is set and kept otherwise.
                        ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status status = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderProductFields", new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Get.SetOrderProductFields
                        {
                            price_brutto = line.CenaBrutto,
                            order_product_id = kitRow.baselinker.order_product_id,
                            order_id = id,
                            name = line.Nazwa,
                            product_id = productId.ToString(),
                            auction_id = (removeLine ? "0" : kitRow.baselinker.auction_id),
                            attributes = kitRow.baselinker.attributes,
                            ean = line.EAN,
                            quantity = line.Ilosc,
                            sku = line.Symbol,
                            storage = "db",
                            storage_id = "0",
                            tax_rate = (int)(line.VatW * 100),
                            variant_id = string.Empty,
                            weight = kitRow.baselinker.weight,
                            location = line.Lokalizacja
                        });
                        // A failed overwrite only records the message and the loop goes on.
                        // Because ErrMsg is now set, Wyslij returns false once the rewrite ends.
                        if (status == null || status.status != "SUCCESS")
                        {
                            ErrMsg = status?.error_message ?? "Brak odpowiedzi z serwisu";
                        }
                    }
                    List<int> addedOrderProductIds = new List<int>();
                    // Lines left after the kit assignment are added to the order as new rows, with
                    // an empty auction id and attributes and zero weight.
                    foreach (Linia erpLine in erpLines)
                    {
                        grossTotal += erpLine.Ilosc * erpLine.CenaBrutto;
                        int productId = ProductId(new ixraLio.objekty.ShopEngines.BaseLinker.Requests.Add.AddOrder.Product
                        {
                            ean = erpLine.EAN,
                            quantity = (int)erpLine.Ilosc,
                            price_brutto = (float)erpLine.CenaBrutto,
                            sku = erpLine.Symbol,
                            name = erpLine.Nazwa,
                            storage = "db",
                            storage_id = 0,
                            tax_rate = (int)(erpLine.VatW * 100),
                            weight = 0.00m
                        }, erpLine.CenaNetto);
                        ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddOrderProduct addOrderProduct = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.AddOrderProduct>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addOrderProduct", new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddOrderProduct
                        {
                            price_brutto = erpLine.CenaBrutto,
                            order_id = id,
                            name = erpLine.Nazwa,
                            product_id = productId.ToString(),
                            auction_id = string.Empty,
                            attributes = string.Empty,
                            ean = erpLine.EAN,
                            quantity = erpLine.Ilosc,
                            sku = erpLine.Symbol,
                            storage = "db",
                            storage_id = "0",
                            tax_rate = (int)(erpLine.VatW * 100),
                            variant_id = string.Empty,
                            weight = 0.00m,
                            location = erpLine.Lokalizacja
                        });
                        // Collects the new order row ids; nothing in this method reads the list
                        // later.
                        addedOrderProductIds.Add(addOrderProduct.order_product_id);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including a missing order or an empty response, ends the rewrite
                // here. Rows already sent stay changed on the service.
                ErrMsg = ex.Message;
            }
        }
        /// <summary>
        /// Order of steps: lines first, then the document number, then the shortage note, then the
        /// status. This way the status change is the last thing the service sees. With BezStatusu
        /// the fields are written but the status is never changed, and the method returns true
        /// whatever the field updates did. A failed line rewrite returns false before any other step.
        /// </summary>
        public bool Wyslij()
        {
            // The rewrite runs only when it is switched on and there is at least one line. ErrMsg
            // is cleared first, so a non-null value afterwards can only come from this rewrite.
            if (Wejscie.Status.ReplaceLines && Wejscie.Status.Lines != null && Wejscie.Status.Lines.Count > 0)
            {
                ErrMsg = null;
                ReplaceLines((int)Wejscie.Status.OrderId, Wejscie.Status.Lines, Wejscie.Status.ReplaceLinesWithRemove);
                if (ErrMsg != null)
                {
                    return false;
                }
            }
            ixraLio.Eksport.Shops.RRUP rRUP = new ixraLio.Eksport.Shops.RRUP();
            // Writes DokumnetSubiektNumer into the order's first extra field.
            if (Wejscie.Status.Field1)
            {
                ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status status = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderFields", new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.SetField1
                {
                    order_id = (int)Wejscie.Status.OrderId,
                    extra_field_1 = Wejscie.Status.DokumnetSubiektNumer
                });
                // The result of this update does not change what Wyslij returns.
                if (status == null)
                {
                    ErrMsg = status?.error_message;
                }
            }
            // The shortage message is sent only when the flag is set and the text is not empty. It
            // is stored as the order's admin comments.
            if (Wejscie.Status.SendBraki && !string.IsNullOrEmpty(Wejscie.Status.MsgBraki))
            {
                ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status status = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderFields", new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.SetUwagi
                {
                    order_id = (int)Wejscie.Status.OrderId,
                    admin_comments = Wejscie.Status.MsgBraki
                });
                if (status == null)
                {
                    ErrMsg = status?.error_message;
                }
            }
            // Only the status change decides the final result here; failures in the field updates
            // above do not affect it.
            if (Wejscie.Status.BezStatusu)
            {
                return true;
            }
            return ZmienStatus();
        }
        /// <summary>
        /// Same as ZmienStatus. It sends the status Id already set in Wejscie.Status, with no line
        /// or field updates.
        /// </summary>
        public bool WyslijKoniec()
        {
            return ZmienStatus();
        }
        /// <summary>
        /// Also only sends the status change, the same way as WyslijKoniec.
        /// </summary>
        public bool WyslijFlaga()
        {
            return ZmienStatus();
        }
        /// <summary>
        /// Returns false when no response came back or the response carries an error status.
        /// </summary>
        private bool ZmienStatus()
        {
            bool result = true;
            ixraLio.Eksport.Shops.RRUP rRUP = new ixraLio.Eksport.Shops.RRUP();
            // Sets the order's status to Wejscie.Status.Id with setOrderStatus.
            ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status status = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.Status>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderStatus", new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.SetOrderStatus
            {
                order_id = (int)Wejscie.Status.OrderId,
                status_id = Wejscie.Status.Id
            });
            // The comparison lowercases the reply, so "SUCCESS" and "success" both count as
            // success.
            if (status == null || status.status?.ToLower() != "success")
            {
                result = false;
                ErrMsg = status?.error_message ?? "Brak odpowiedzi z serwisu";
            }
            return result;
        }
        public List<ShopStatus> GETstatus()
        {
            List<ShopStatus> result = new List<ShopStatus>();
            // The Id 0 placeholder always comes first, so on failure the caller still gets a
            // one-entry list, with ErrMsg set.
            result.Add(new ShopStatus { Id = 0, SKU = string.Empty, Name = "Brak obsługi" });
            ixraLio.Eksport.Shops.RRUP rRUP = new ixraLio.Eksport.Shops.RRUP();
            ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrderStatusList orderList = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrderStatusList>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrderStatusList", null);
            if (orderList == null || orderList.statuses == null)
            {
                ErrMsg = orderList?.error_message ?? "Brak odpowiedzi z serwisu";
            }
            else
            {
                // Each status from the service becomes an entry with its id and name and an empty
                // SKU.
                foreach (ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetOrderStatusList.Status status in orderList.statuses)
                {
                    result.Add(new ShopStatus
                    {
                        Id = status.id,
                        Name = status.name,
                        SKU = string.Empty
                    });
                }
            }
            return result;
        }
        /// <summary>
        /// Fixed single entry with SKU "BRAK"; no service call is made. The next method returns the
        /// same.
        /// </summary>
        public List<ShopStatus> GETczasRealizacji()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }
        public List<ShopStatus> GETDostepnoscProduktow()
        {
            return new List<ShopStatus>() { new ShopStatus { Id = 0, Name = "Brak ustawień", SKU = "BRAK" } };
        }
        /// <summary>
        /// Returns journal entries as orders with their date, order id and status id (taken from
        /// the log's object_id). Errors are reported through ErrMsg and give whatever list was
        /// built so far.
        /// </summary>
        public List<Order> GetChanges()
        {
            List<Order> list = new List<Order>();
            try
            {
                // With a positive LastLogId cursor, a single journal query reads entries after it.
                // Otherwise the query is made order by order from ListOrder.
                if (Wejscie.Status.LastLogId.HasValue && Wejscie.Status.LastLogId.Value > 0)
                {
                    // The do-while(false) makes this body run exactly once, so only one page of
                    // the journal is read for each call.
                    do
                    {
                        ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetJournalList getJournalList = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetJournalList();
                        // Asks only for journal entries of log type 18.
                        getJournalList.logs_types = new int[1] { 18 };
                        getJournalList.last_log_id = Wejscie.Status.LastLogId.Value;
                        ixraLio.Eksport.Shops.RRUP rRUP = new ixraLio.Eksport.Shops.RRUP();
                        ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList getJournalList2 = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getJournalList", getJournalList);
                        // An empty log list means no new entries.
                        if (getJournalList2 != null && getJournalList2.logs != null && getJournalList2.logs.Count() > 0)
                        {
                            // Moves the cursor to the highest log id received, for example from
                            // 100 to 105 when the entries carry ids 101 and 105, so the next call
                            // starts after them.
                            long val = getJournalList2.logs.Max((ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList.Log a) => a.log_id);
                            if (val > Wejscie.Status.LastLogId.GetValueOrDefault() && Wejscie.Status.LastLogId.HasValue)
                            {
                                Wejscie.Status.LastLogId = val;
                            }
                            // The Unix timestamp of each entry is turned into a DateTime for Data.
                            list.AddRange(getJournalList2.logs.Select((ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList.Log a) => new Order
                            {
                                Data = DateTimeHelper.UnixTimestampToDateTime(a.date),
                                OrderId = a.order_id,
                                StatusId = a.object_id
                            }).ToList());
                        }
                    }
                    while (false);
                }
                else
                {
                    // Each order in ListOrder gets its own journal query for log type 18.
                    foreach (int item in Wejscie.Status.ListOrder)
                    {
                        ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetJournalList getJournalList3 = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.GetJournalList();
                        getJournalList3.logs_types = new int[1] { 18 };
                        getJournalList3.order_id = item;
                        ixraLio.Eksport.Shops.RRUP rRUP2 = new ixraLio.Eksport.Shops.RRUP();
                        ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList getJournalList4 = rRUP2.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getJournalList", getJournalList3);
                        if (getJournalList4 != null && getJournalList4.logs != null && getJournalList4.logs.Count() > 0)
                        {
                            long val2 = getJournalList4.logs.Max((ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList.Log a) => a.log_id);
                            // This branch runs only when LastLogId is missing or not positive, so
                            // the found id seeds the cursor.
                            if (val2 > Wejscie.Status.LastLogId.GetValueOrDefault() || !Wejscie.Status.LastLogId.HasValue)
                            {
                                Wejscie.Status.LastLogId = val2;
                            }
                            list.AddRange(getJournalList4.logs.Select((ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetJournalList.Log a) => new Order
                            {
                                Data = DateTimeHelper.UnixTimestampToDateTime(a.date),
                                OrderId = a.order_id,
                                StatusId = a.object_id
                            }).ToList());
                            // Returns at the first order that has journal entries; later orders in
                            // ListOrder are not queried during this call.
                            return list;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error text is kept and the method falls through to return the list as it
                // stands.
                ErrMsg = ex.Message;
            }
            return list;
        }
        /// <summary>
        /// Lists the order extra fields the service defines, for choosing which field to use.
        /// </summary>
        public List<ShopStatus> GETFields()
        {
            List<ShopStatus> list = new List<ShopStatus>();
            ixraLio.Eksport.Shops.RRUP rRUP = new ixraLio.Eksport.Shops.RRUP();
            ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetFields getFields = rRUP.Send<ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetFields>(new ixraLio.Eksport.Shops.RRUP.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Login, Url = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrderExtraFields", new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.getOrderExtraFields());
            // The status is compared case-insensitively. A null response is reported through
            // ErrMsg.
            if (getFields != null && getFields.status?.ToLower() == "success")
            {
                // Each extra field becomes an entry whose SKU is its id as text, for example id 7
                // gives "7". Its options become child entries whose Name and SKU are both the
                // option text, or an empty list when there are none.
                list = getFields.extra_fields.Select((ixraLio.Eksport.Shops.Definitions.Baselinker.Output.GetFields.Extra_Fields a) => new ShopStatus
                {
                    Dictionary = ((a.options == null || a.options.Length == 0) ? new List<ShopStatus>() : a.options.Select((string b) => new ShopStatus
                    {
                        Dictionary = new List<ShopStatus>(),
                        Id = 0,
                        Name = b,
                        SKU = b
                    }).ToList()),
                    Id = a.extra_field_id,
                    Name = a.name,
                    TypeField = a.editor_type,
                    SKU = a.extra_field_id.ToString()
                }).ToList();
            }
            else
            {
                ErrMsg = getFields?.error_message ?? "Brak odpowiedzi z serwisu";
            }
            return list;
        }
        /// <summary>
        /// No sets are offered here; an empty list is returned and no request is sent.
        /// </summary>
        public List<ShopStatus> GETSets()
        {
            return new List<ShopStatus>();
        }
    }
}
