/*
 * Moves orders between the ERP and the remote order service, and carries invoices and receipts in
 * both directions. Every remote call goes through a new Shops.RRUP whose Send gets the same
 * settings from Wejscie plus a method name such as "getOrders". Pobierz and PobierzId turn remote
 * orders into bralaVik.web.dok documents through one fixed chain of helpers. DownloadInvoices and
 * DownloadRecepts reuse PobierzId to attach that document to each invoice or receipt. Export does
 * the reverse: it creates or updates a remote order from a dok. Errors mostly go into evLog rather
 * than being thrown, and the static FirstCategories and Statuses values are shared by every
 * instance.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using calbetro.WSDL;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Produkt;
using ixraLio.Eksport.Shops;
using ixraLio.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Zestaw = bralaVik.web.Zestaw;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia for the remote service. Each public method reads its settings and
    /// options from Wejscie and reports problems as EventLogHelper entries in evLog. Failures
    /// reported by the service usually end in a false result or a shorter list rather than an
    /// exception. A caller has to fill Wejscie, including Zam, before calling anything, because the
    /// constructor only creates empty objects.
    /// </summary>
    internal class RRUP : Zamowienia.IZamowienia
    {
        #region Properties

        #region IZamowienia Implementation

        /// <summary>
        /// Pobierz replaces ListaZam with a new zamowienia on every run and appends one dok per
        /// imported order. Documents from an earlier run are therefore not kept.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// This is the source of every remote call's Ustawienia, ApiKey (taken from Login), Url,
        /// ConnStr and TimeOut (taken from CzasPostoju), and of all Zam options. Nothing in this
        /// class writes back to it.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// This log accumulates entries. Nothing in this class clears it, so entries from several
        /// calls on one instance pile up until the caller reads or resets the list.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Read only by Check, which hands it to CheckOrderImplementation to decide whether an
        /// order is already known. Its contents come from the caller.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }

        /// <summary>
        /// Like CurrentOrders, this is only passed through to CheckOrderImplementation in Check.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }

        #endregion IZamowienia Implementation

        /// <summary>
        /// Result of ProductId. Export copies its fields onto an order line's variant_id,
        /// product_id, storage and storage_id before sending.
        /// </summary>
        public class newProduct
        {
            public int VariantId { get; set; }

            public int ProductId { get; set; }

            /// <summary>
            /// First part of the warehouse key returned by SetStock when that key splits on '_'
            /// into exactly two parts. Otherwise it stays at the default "db" set in ProductId.
            /// </summary>
            public string Storage { get; set; }
            /// <summary>
            /// Second part of the warehouse key, parsed with int.TryParse. A key such as "x_5"
            /// gives 5, and a non-numeric second part leaves 0.
            /// </summary>
            public int StorageId { get; set; }
        }

        #endregion Properties

        #region Implementacja

        /// <summary>
        /// Static cache of the first category id from getInventoryCategories, shared by all
        /// instances and all settings in the process. While it is 0, ProductId asks the service
        /// again before each product creation. It therefore stays uncached when the service returns
        /// no categories or a null response.
        /// </summary>
        private static int FirstCategories = 0;
        /// <summary>
        /// Static list filled by the first Export call through Status.RRUP.GETstatus, using that
        /// instance's Login and Url. Later instances reuse it regardless of their own settings. It
        /// is fetched again only while it is still null.
        /// </summary>
        static List<ixraLio.Eksport.Interface.Status.ShopStatus> Statuses = null;
        #endregion Implementacja

        #region Methods

        /// <summary>
        /// Only allocates empty containers, so evLog.Add and the list properties work straight
        /// away. The connection fields and Zam options of Wejscie still have to be set by the
        /// caller.
        /// </summary>
        public RRUP()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns are not supported here. The call adds a warning to evLog and gives back an empty
        /// list, so callers see no returns at all.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Warning
            });
            return new List<Invoice>();
        }

        /// <summary>
        /// Not supported. It logs a warning and always returns false, so a caller must treat PZ
        /// documents as not sent.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Warning,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Returns false, which tells callers this interface does not send order files.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Always returns at least one entry: the placeholder with Id 0 added before the request.
        /// It therefore survives exceptions and empty responses. Series from the service are
        /// appended after it, so two remote series give a list of three with the placeholder first.
        /// </summary>
        public List<Documents.Series> GetSeries()
        {
            var xSeries = new List<Documents.Series>();
            xSeries.Add(new Documents.Series()
            {
                Documents = string.Empty,
                Id = 0,
                Name = "Brak"
            });

            try
            {
                // Every method creates its own Shops.RRUP instead of keeping one on the class. The
                // only state shared between calls is Wejscie and evLog.
                var _baseLinkerRRUP = new Shops.RRUP();
                var sers = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetSeries>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getSeries", null);

                // Only a response carrying a series list is used. When sers itself is null, the
                // null-conditional reads pass null code and message to SetError.
                if (sers != null && sers.series != null)
                {
                     foreach (var se in sers.series)
                     {
                        xSeries.Add(new Documents.Series()
                        {
                            Documents = se.type,
                            Id = se.id,
                            Name = se.name
                        });
                     }
                }
                else
                {
                    // A missing list is logged through SetError but does not remove the
                    // placeholder, so the caller still gets a usable one-element list.
                    evLog.Add(_baseLinkerRRUP.SetError(sers?.error_code, sers?.error_message));
                }
            }

            catch (Exception ex)
            {
                // An exception is logged with its stack trace, and the entries collected so far
                // are still returned.
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }

            return xSeries;
        }

        /// <summary>
        /// Reported as supported; the receipt work itself is done by GetReceipts and SetReceipt.
        /// </summary>
        public bool IsReceipts()
        {
            return true;
        }

        /// <summary>
        /// Reported as supported; invoice creation happens inside SetInvoice when input.AddInvoice
        /// is true.
        /// </summary>
        public bool IsAddInvoice()
        {
            return true;
        }

        /// <summary>
        /// Reported as supported; the invoice work is done by GetInvoice and SetInvoice.
        /// </summary>
        public bool IsInvoice()
        {
            return true;
        }

        /// <summary>
        /// Works in up to three stages. If AddInvoice is set, it creates the invoice or, when the
        /// service says one already exists, looks it up by order id. If ContentFile is present, it
        /// uploads that file and then optionally changes the order status and extra_field_2. With
        /// no file, it only changes the status, and only when OnlyStatus is set. The return value
        /// depends only on the creation, lookup and upload steps. The status and field calls that
        /// follow are sent without their responses changing the result.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            var _baseLinkerRRUP = new Shops.RRUP();
            Eksport.Shops.Definitions.Baselinker.Input.AddOrderInvoiceFile add;

            if (input.AddInvoice == true)
            {
                // Resets the id so the later upload uses only the id returned by addInvoice or
                // found by getInvoices, never a value the caller passed in.
                input.invoice_id = 0;
                var addInvoice = new Eksport.Shops.Definitions.Baselinker.Input.AddInvoice();
                addInvoice.order_id = (int)input.order_id;
                addInvoice.series_id = input.SeriesId;

                var addInvoiceOut = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.AddInvoice>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "addInvoice", addInvoice);

                // A normal creation returns the new invoice_id, which is stored on input and used
                // later as add.invoice_id.
                if (addInvoiceOut != null && addInvoiceOut.invoice_id != null)
                {
                    input.invoice_id = (long)addInvoiceOut.invoice_id;
                }
                else if(addInvoiceOut != null && "Zamówienie już posiada wystawioną fakturę.".Equals(addInvoiceOut.error_message)) {
                     //Jeszcze raz szukamy po order_id aby znaleść istniejącą fakturę
                     var getInvoice = new Eksport.Shops.Definitions.Baselinker.Input.GetInvoices();
                     // The lookup is filtered by order only, so the invoice found here is whatever
                     // the service lists first for that order.
                     getInvoice.order_id = (int)input.order_id;

                     var getInvoiceOut = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetInvoices>(new Shops.RRUP.Input
                     {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = this.Wejscie.CzasPostoju
                     }, "getInvoices", getInvoice);
                     if (getInvoiceOut != null && getInvoiceOut.invoices != null){
                          if(getInvoiceOut.invoices.Count > 0) {
                              // When an order has several invoices, the first one in the response
                              // order is taken.
                              input.invoice_id = getInvoiceOut.invoices.FirstOrDefault().invoice_id;
                          }
                          else
                          {
                              // An empty invoice list after the "already invoiced" reply is
                              // reported as NOT_FOUND with the order number, and the method stops
                              // with false.
                              evLog.Add(_baseLinkerRRUP.SetError("NOT_FOUND", "Nie znaleziono zamówienia: " + input.order_id.ToString()));
                              return false;
                          }
                     }
                     else
                     {
                        // A null response or a missing invoices list is logged with whatever error
                        // code and message the response holds, and the upload is not attempted.
                        evLog.Add(_baseLinkerRRUP.SetError(getInvoiceOut?.error_code, getInvoiceOut?.error_message));
                        return false;
                     }
                }
                else
                {
                    // Any other addInvoice failure stops the method before the file upload.
                    evLog.Add(_baseLinkerRRUP.SetError(addInvoiceOut?.error_code, addInvoiceOut?.error_message));
                    return false;
                }
            }

            // Built in every case, but sent only in the ContentFile branch below.
            add = new Eksport.Shops.Definitions.Baselinker.Input.AddOrderInvoiceFile();
            // The ERP invoice number becomes the external number shown for the uploaded file, and
            // the same number can be copied to extra_field_2 further down.
            add.external_invoice_number = input.invoice_number;

            if (input.ContentFile != null)
            {
                // The file is sent as the text "data:" followed by the Base64 of all bytes, with
                // no media type in between. For example, 3 bytes give 4 Base64 characters, so the
                // value is "data:" plus 4 characters.
                var fileString = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                add.file = string.Format("data:{0}", fileString);
                // The invoice id here comes from the caller when AddInvoice is false, or from the
                // creation or lookup above.
                add.invoice_id = input.invoice_id;

                var addOut = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "addOrderInvoiceFile", add);

                // Status is compared without regard to case, so both "SUCCESS" and "success" count
                // as success. Only after a successful upload are the follow-up order changes sent.
                if (addOut != null && addOut.status.ToLower() == "SUCCESS".ToLower())
                {
                    // A positive OrderStatus means "move the order to this status"; 0 or a
                    // negative value leaves the status alone.
                    if (input.OrderStatus > 0)
                    {
                        var changeStatus = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = this.Wejscie.CzasPostoju
                        }, "setOrderStatus", new Eksport.Shops.Definitions.Baselinker.Input.SetOrderStatus()
                        {
                            order_id = (int)input.order_id,
                            status_id = input.OrderStatus
                        });

                    }

                    // When set, the invoice number is written into the order's extra_field_2. That
                    // field is also what Export compares when it looks for an already exported
                    // order.
                    if (input.ChangeField2)
                    {
                        var changeField = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = this.Wejscie.CzasPostoju
                        }, "setOrderFields", new Eksport.Shops.Definitions.Baselinker.Input.SetField2()
                        {
                            order_id = (int)input.order_id,
                            extra_field_2 = input.invoice_number
                        });
                    }

                    return true;

                }
                else
                {
                    // A failed upload returns false even if the invoice was just created in the
                    // first stage. That invoice then stays on the remote side.
                    evLog.Add(_baseLinkerRRUP.SetError(addOut?.error_code, addOut?.error_message));
                    return false;
                }
            }
            else
            {
                // Without a file, the status change happens only in OnlyStatus mode, and still
                // only for a positive OrderStatus.
                if (input.OnlyStatus)
                {
                    if (input.OrderStatus > 0)
                    {
                        var changeOnlyStatus = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = this.Wejscie.CzasPostoju
                        }, "setOrderStatus", new Eksport.Shops.Definitions.Baselinker.Input.SetOrderStatus()
                        {
                            order_id = (int)input.order_id,
                            status_id = input.OrderStatus
                        });
                    }

                    return true;
                }
            }
            // Reached when there is no file and OnlyStatus is false. Apart from a possible invoice
            // creation above, nothing is sent, and the result is true.
            return true;
        }

        /// <summary>
        /// Registers a printed receipt with setOrderReceipt, then optionally sets the order status
        /// and writes receipt_nr into extra_field_2. Failures of those two follow-ups are logged
        /// but still return true. Only a failure of the receipt call itself gives false.
        /// DownloadRecepts also calls this, with OrderStatus 0, for receipts older than its time
        /// window.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            var receiptIn = new Eksport.Shops.Definitions.Baselinker.Input.SetOrderReceipt();
            receiptIn.receipt_id = input.receipt_id;
            receiptIn.printer_error = input.printer_error;
            receiptIn.receipt_nr = input.receipt_nr;
            // The receipt date goes to the service as a Unix timestamp produced by DateTimeHelper.
            receiptIn.date = DateTimeHelper.DateTimeToUnixTimestamp(input.date);

            var _baseLinkerRRUP = new Shops.RRUP();
            var receiptOut = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
            {
                Ustawienia = this.Wejscie.IdUstawienia,
                ApiKey = this.Wejscie.Login,
                Url = this.Wejscie.Url,
                ConnStr = this.Wejscie.ConnStrEmo,
                TimeOut = this.Wejscie.CzasPostoju
            }, "setOrderReceipt", receiptIn);

            if (receiptOut != null && receiptOut.status.ToLower() == "SUCCESS".ToLower())
            {
                if (input.OrderStatus > 0)
                {
                    var changeStatus = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                    {
                        Ustawienia = this.Wejscie.IdUstawienia,
                        ApiKey = this.Wejscie.Login,
                        Url = this.Wejscie.Url,
                        ConnStr = this.Wejscie.ConnStrEmo,
                        TimeOut = this.Wejscie.CzasPostoju
                    }, "setOrderStatus", new Eksport.Shops.Definitions.Baselinker.Input.SetOrderStatus()
                    {
                        order_id = (int)input.order_id,
                        status_id = input.OrderStatus
                    });

                    // Unlike SetInvoice, the status change result is checked here. A null response
                    // or a status other than "success" (any case) is logged, and the method
                    // continues.
                    if (changeStatus is null || changeStatus.status.ToLower() != "success")
                    {
                        evLog.Add(_baseLinkerRRUP.SetError(changeStatus?.error_code, changeStatus?.error_message));
                    }
                }

                if (input.ChangeField2)
                {
                    //Dodanie informacji do numeru paragonu do poł extra_field_2
                    var changeField = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                    {
                        Ustawienia = this.Wejscie.IdUstawienia,
                        ApiKey = this.Wejscie.Login,
                        Url = this.Wejscie.Url,
                        ConnStr = this.Wejscie.ConnStrEmo,
                        TimeOut = this.Wejscie.CzasPostoju
                    }, "setOrderFields", new Eksport.Shops.Definitions.Baselinker.Input.SetField2()
                    {
                        order_id = (int)input.order_id,
                        extra_field_2 = input.receipt_nr
                    });

                    // As with the status change, a failed extra_field_2 update is only logged and
                    // does not change the true result.
                    if (changeField is null || changeField.status.ToLower() != "success")
                    {
                        evLog.Add(_baseLinkerRRUP.SetError(changeField?.error_code, changeField?.error_message));
                    }

                }

                return true;
            }
            else
            {
                // A null response or a non-success status from setOrderReceipt is the only path
                // that returns false.
                evLog.Add(_baseLinkerRRUP.SetError(receiptOut?.error_code, receiptOut?.error_message));
                return false;
            }
        }

        /// <summary>
        /// When OneOrderIDs has entries, each id gets its own DownloadInvoices call and the results
        /// are concatenated. For example, ids {5, 7} cause two separate getInvoices queries.
        /// Duplicate removal by order_id happens only inside a single DownloadInvoices call, not
        /// across these ids. With no ids, a single call uses the OneOrder setting or the date
        /// range.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            if (this.Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                var invoices = new List<Invoice>();
                foreach (int orderId in this.Wejscie.Zam.OneOrderIDs)
                {
                    invoices.AddRange(DownloadInvoices(orderId));
                }
                return invoices;
            }

            return DownloadInvoices();
        }

        /// <summary>
        /// Same dispatch as GetInvoice: one DownloadRecepts call per entry in OneOrderIDs,
        /// otherwise one call that uses OneOrder or the list of new receipts.
        /// </summary>
        public List<Order> GetReceipts()
        {
            if (this.Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                var receipts = new List<Order>();
                foreach (int orderId in this.Wejscie.Zam.OneOrderIDs)
                {
                    receipts.AddRange(DownloadRecepts(orderId));
                }
                return receipts;
            }

            return DownloadRecepts();
        }

        #region PobierzZamowienia

        /// <summary>
        /// Builds the ERP document for one remote order id. Empty status and date with no day count
        /// mean DownloadOrders adds no status or date filter, so only the order id filters the
        /// request. Every order in the response is written into the same erpDok, and the out
        /// parameter receives the first order or null. Callers use that null to tell that the order
        /// was not found.
        /// </summary>
        private bralaVik.web.dok PobierzId(int id, out Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order _baselinkerOrder)
        {
            string status = string.Empty;
            string data = string.Empty;

            var orders = this.DownloadOrders(status, data, null, id, false);
            _baselinkerOrder = orders.FirstOrDefault();

            var erpDok = new bralaVik.web.dok();

            foreach (var order in orders)
            {
                try
                {
                    // Replacing a null product list lets the Sum in WypelnijNaglowekDokumentu and
                    // the loops in the line and shipping helpers run. The order then becomes a
                    // document with no product lines instead of an error.
                    if (order.products == null)
                    {
                        order.products = new List<Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct>();
                    }

                    if (this.Wejscie.Zam.OrderPaymentsHistory)
                    {
                        // The payment ids are fetched only when OrderPaymentsHistory is enabled,
                        // at the cost of one extra remote call per order.
                        var history = DownloadHistory(order.order_id);
                        if (history.status.ToLower() == "success")
                        {
                            if (history.payments?.Count() > 0)
                            {
                                string insert = ",";
                                if (history.payments?.Count() == 1)
                                {
                                    insert = string.Empty;
                                }

                                // Payment ids are joined with commas. For example, payments "P1"
                                // and "P2" give "P1,P2", while a single payment "P1" gives "P1".
                                erpDok.PlatnoscTransakcja = string.Join(insert, history.payments.Select(h => h.external_payment_id));
                            }
                        }
                    }

                    // The order of these calls matters. The header sets Id, Numer and Suma.
                    // WypelnijDaneFaktury sets F_NIP, which the three address helpers copy. The
                    // line helper adjusts Suma for discounts and returns the last line number so
                    // the shipping line continues the numbering. Passing 0 leaves KluczObcy as
                    // "0".
                    this.WypelnijNaglowekDokumentu(erpDok, order, 0);
                    this.WypelnijDaneFaktury(erpDok, order);
                    // Addresses are added in the order Typ 1, 2, 3. Export later reads index 1 as
                    // the invoice address and index 2 as the delivery address.
                    this.DodajAdresPodstawowy(erpDok, order);
                    this.DodajAdresKlienta(erpDok, order);
                    this.DodajAdresDostawy(erpDok, order);
                    int lineNumber = this.DodajLinieZamowienia(erpDok, order.products);
                    this.DodajKosztyWysylki(erpDok, order, lineNumber);

                    if (order.custom_extra_fields != null)
                    {
                        try
                        {
                            // The extra fields are serialized with ToString and parsed back as a
                            // string-to-string dictionary. Each pair becomes an AdditionalFields
                            // entry with the key in SKU and the value in ValueField. If the JSON
                            // cannot be read that way, the exception is caught and no fields are
                            // added.
                            var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(order.custom_extra_fields.ToString());
                            if (dict != null)
                            {
                                foreach (var d in dict)
                                {
                                    erpDok.AdditionalFields.Add(new bralaVik.web.dok.Fields { 
                                        SKU = d.Key,
                                        ValueField = d.Value
                                    });
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while filling the document is logged with the order id. The
                    // loop then ends, so a partly filled erpDok is still returned to the caller.
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr. {order.order_id}. Szczegóły: {ex.Message}",
                        ShopId = this.Wejscie.IdUstawienia,
                        StackTrace = ex.StackTrace,
                        Type = EventType.Error
                    });

                    break;
                }
            }

            return erpDok;
        }

        /// <summary>
        /// Imports remote orders into Wyjscie.ListaZam. It chooses the query mode, downloads the
        /// orders, and waits until each order is at least about 6 s past confirmation. It then
        /// skips orders Check already knows, unless a date is set, and converts the rest. The
        /// method always returns true; problems only show up in evLog.
        /// </summary>
        public bool Pobierz()
        {
            bool result = true;
            this.Wyjscie.ListaZam = new bralaVik.web.zamowienia() { Webserwis = "BaseLinker (Magazyn)" };

            int? id = null;
            var Inclusive = false;

            // A single order id is used only when OneOrder is on and OneOrderID is set and above
            // zero. Inclusive then tells DownloadOrders to drop the status and date filters.
            if (this.Wejscie.Zam.OneOrder)
            {
                if (this.Wejscie.Zam.OneOrderID.HasValue)
                {
                    if (this.Wejscie.Zam.OneOrderID.Value > 0)
                    {
                        id = this.Wejscie.Zam.OneOrderID;
                        Inclusive = true;
                    }
                }
            }

            List<Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order> orders = new List<Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order>();
            // OneOrderIDs takes priority over OneOrder. Each listed id is fetched on its own with
            // onlyID true, so the status and date options do not limit these orders.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (int orderId in Wejscie.Zam.OneOrderIDs)
                {
                    orders.AddRange(DownloadOrders(this.Wejscie.Zam.Status, Wejscie.Zam.Data, this.Wejscie.Zam.ZamowieniaZPrzed, orderId, true));
                }
            }
            else
            {
                // Without explicit ids, this is either the single OneOrderID or a range filtered
                // by Zam.Status and by Zam.Data or ZamowieniaZPrzed days back.
                orders = DownloadOrders(this.Wejscie.Zam.Status, Wejscie.Zam.Data, this.Wejscie.Zam.ZamowieniaZPrzed, id, Inclusive);
            }

            foreach (var o in orders)
            {
                // Pobierz datę potwierdzenia zamówienia z Baselinkera
                DateTime dateConfirmed = DateTimeHelper.UnixTimestampToDateTime(o.date_confirmed);
                // Positive when the confirmation lies in the past. For example, an order confirmed
                // 2 s ago gives 2, and one whose confirmation is 3 s ahead of the local clock
                // gives -3.
                TimeSpan timeDifference = DateTime.Now - dateConfirmed;

                // Jeżeli data potwierdzenia wyprzedza zegar serwera o więcej niż kilka sekund, pomijamy czekanie
                // (najczęściej rozjazd zegarów albo strefa czasowa marketplace).
                if (timeDifference.TotalSeconds < -10)
                {
                    evLog.Add(new EventLogHelper()
                    {
                        ErrMsg = $"Zamówienie {o.order_id}: data potwierdzenia wyprzedza zegar serwera o {Math.Abs(timeDifference.TotalSeconds):N0} s (rozjazd zegarów albo strefa czasowa marketplace) - pominięto oczekiwanie.",
                        ShopId = this.Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        SKU = o.order_id.ToString(),
                        Type = EventType.Information
                    });
                }
                else if (timeDifference.TotalSeconds <= 5)
                {
                    // Uzupełnij do minimalnego okresu 6 sekund od potwierdzenia zamówienia
                    int waitMilliseconds = (int)(Math.Max(6 - timeDifference.TotalSeconds, 0) * 1000);
                    // For a difference of 2 s the wait is (6 - 2) * 1000 = 4000 ms, and for -3 s
                    // it is 9000 ms. Any difference of 5 s or less gives at least 1000 ms, so the
                    // refreshed difference normally ends just above 6 s.
                    if (waitMilliseconds > 0)
                    {
                        System.Threading.Thread.Sleep(waitMilliseconds);
                        timeDifference = DateTime.Now - dateConfirmed; // Odśwież różnicę po oczekiwaniu
                    }
                }

                // Orders more than 10 s ahead skip the wait and are processed at once. Orders that
                // waited normally pass the "> 5" test, so in practice most orders reach the Check
                // below.
                if (timeDifference.TotalSeconds < -10 || timeDifference.TotalSeconds > 5)
                {
                    // Check receives the external order id, the ERP-number and prefix options, and
                    // the remote order_id. The Id it returns ends up in the document's KluczObcy
                    // through WypelnijNaglowekDokumentu.
                    var spr = this.Check(o.external_order_id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, o.order_id);

                    // A new order (Check returned Id 0) is always imported. An order that already
                    // exists is imported again whenever Zam.Data is neither empty nor "0".
                    if (spr.Id == 0 || (!string.IsNullOrEmpty(this.Wejscie.Zam.Data) && this.Wejscie.Zam.Data != "0"))
                    {
                        try
                        {
                            // Orders with a null or empty product list are skipped without any log
                            // entry. PobierzId, by contrast, replaces a null list and still builds
                            // a document.
                            if (o.products != null)
                            {
                                if (o.products.Count() > 0)
                                {
                                    var erpDok = new bralaVik.web.dok();
                                    
                                    // When the payment history has several entries, their payment
                                    // ids are joined with commas in PlatnoscTransakcja.
                                    if (this.Wejscie.Zam.OrderPaymentsHistory)
                                    {
                                        var history = DownloadHistory(o.order_id);
                                        if (history.status.ToLower() == "success")
                                        {
                                            if (history.payments?.Count() > 0)
                                            {
                                                string insert = ",";
                                                if (history.payments?.Count() == 1)
                                                {
                                                    insert = string.Empty;
                                                }

                                                erpDok.PlatnoscTransakcja = string.Join(insert, history.payments.Select(h => h.external_payment_id));
                                            }
                                        }
                                    }

                                    if (o.custom_extra_fields != null)
                                    {
                                        try
                                        {
                                            var dict = JsonConvert.DeserializeObject<Dictionary<string, string>>(o.custom_extra_fields.ToString());
                                            if (dict != null)
                                            {
                                                foreach (var d in dict)
                                                {
                                                    erpDok.AdditionalFields.Add(new bralaVik.web.dok.Fields { 
                                                        SKU = d.Key,
                                                        ValueField = d.Value
                                                    });
                                                }
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }

                                    // Same helper chain as in PobierzId, except that the Id from
                                    // Check is passed so the document carries the known ERP id.
                                    WypelnijNaglowekDokumentu(erpDok, o, spr.Id);
                                    WypelnijDaneFaktury(erpDok, o);
                                    DodajAdresPodstawowy(erpDok, o);
                                    DodajAdresKlienta(erpDok, o);
                                    DodajAdresDostawy(erpDok, o);
                                    int lineNumber = DodajLinieZamowienia(erpDok, o.products);
                                    DodajKosztyWysylki(erpDok, o, lineNumber);
                                    // A document is added only after every step succeeded. An
                                    // exception anywhere above leaves this order out of ListaZam.
                                    this.Wyjscie.ListaZam.Dokumenty.Add(erpDok);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Unlike PobierzId, the stack trace is not stored here, and the loop
                            // moves on to the next order instead of stopping.
                            evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr. {o.order_id}. Szczegóły: {ex.Message}",
                                ShopId = this.Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Turns order products into document lines numbered 1, 2, 3 and so on, and returns how
        /// many lines were added. Products with a gross price of zero or less become no line and
        /// are treated as a discount. The method relies on the header having already set
        /// erpDok.Suma and erpDok.Id.
        /// </summary>
        private int DodajLinieZamowienia(bralaVik.web.dok erpDok, IEnumerable<Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct> orderProducts)
        {
            int lineNumber = 0;
            erpDok.WartoscPoRabacieBrutto = 0;
            decimal discountValue = 0;
            bool dicount = false;

            foreach (var row in orderProducts)
            {
                if (row.price_brutto > 0)
                {
                    // Line ids come from the local counter, so they stay consecutive even when
                    // discount rows are skipped in between.
                    var newRow = new dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Produkt = LongHelper.ParseString(row.product_id),
                        Symbol = row.sku,
                        Nazwa = row.name,
                        CenaBrutto = row.price_brutto,
                        CenaZakupu = 0,
                        Ilosc = row.quantity,
                        Vat = 0,
                        VatS = row.tax_rate.ToString(),
                        VatW = row.tax_rate / 100.0M,
                        JM = 0,
                        Jms = "szt.",
                        CzyUsluga = row.product_id == "-" ? true : false,
                        CzyUslugaJednorazowa = row.product_id == "-" ? true : false,
                        EAN = row.ean
                    };

                    // The net price is the gross price divided by (1 + VatW) and is not rounded.
                    // For example, 123 at 0.23 gives 100, and a quantity of 2 then gives Wartosc
                    // 200.
                    newRow.CenaNetto = newRow.CenaBrutto / (1.0M + newRow.VatW);
                    newRow.Wartosc = newRow.CenaNetto * newRow.Ilosc;

                    // With KompletPlus, a SKU joined with '+' becomes a set with one ZestawProdukt
                    // per part, each with quantity 1. For example, "A+B+C" yields three parts, and
                    // the set inherits the row's net price and quantity.
                    if (this.Wejscie.Zam.KompletPlus && row.sku.Contains("+"))
                    {
                        string[] xSymbole = row.sku.Split('+');
                        Zestaw xisAkComplet = new Zestaw();
                        xisAkComplet.CenaNetto = newRow.CenaNetto;
                        xisAkComplet.Ilosc = row.quantity;
                        xisAkComplet.Produkty = new ZestawProdukt[xSymbole.Length];

                        int number = 0;
                        foreach (string symbol in xSymbole)
                        {
                            ZestawProdukt zestawProdukt = new ZestawProdukt();
                            zestawProdukt.Ilosc = 1;
                            zestawProdukt.Symbol = symbol;

                            if (this.Wejscie.Zam.KompletGrosz)
                            {
                                if (number == 0)
                                {
                                    // With KompletGrosz, every part after the first gets 0.01, and
                                    // the first part gets the rest so the gross values add up to
                                    // the row price. For example, 50.00 split over three parts
                                    // gives 49.98, 0.01 and 0.01. Without KompletGrosz the parts
                                    // keep their default prices.
                                    zestawProdukt.CenaBrutto = row.price_brutto - (((decimal)xSymbole.Length - 1) / 100.0M);
                                    // The first part's net value is rounded to two decimals,
                                    // unlike the unrounded CenaNetto of the line itself.
                                    zestawProdukt.CenaNetto = Math.Round(zestawProdukt.CenaBrutto / (1 + (row.tax_rate / 100)), 2);
                                }
                                else
                                {
                                    zestawProdukt.CenaNetto = 0.01M;
                                    zestawProdukt.CenaBrutto = 0.01M;
                                }
                            }

                            xisAkComplet.Produkty[number] = zestawProdukt;
                            number++;
                        }

                        newRow.Zestawy.Add(xisAkComplet);
                    }

                    // Service lines without a SKU get the fixed symbol "Usługa", so the line still
                    // carries a non-empty Symbol.
                    if (newRow.CzyUsluga && string.IsNullOrEmpty(newRow.Symbol))
                    {
                        newRow.Symbol = "Usługa";
                    }

                    // Non-blank attributes always become a "Wariant" feature of the line. They are
                    // also copied into the description only when Attribut2Description is on.
                    if (!string.IsNullOrWhiteSpace(row.attributes))
                    {
                        if (this.Wejscie.Zam.Attribut2Description)
                        {
                            newRow.Opis = row.attributes;
                        }

                        newRow.Cechy.Add(new dok_cecha()
                        {
                            EAN = row.ean,
                            Nazwa = "Wariant",
                            Wartosc = row.attributes,
                            Symbol = row.sku
                        });
                    }

                    erpDok.Linie.Add(newRow);

                }
                else
                {
                    // Rows priced at zero or below set the discount flag. Their value is added to
                    // discountValue as the negated quantity times price, so -10 for one piece adds
                    // +10.
                    dicount = true;

                    discountValue = discountValue - (row.quantity * row.price_brutto);
                }               
            }

            if(dicount)
            {
                // The header Suma already includes the negative rows. For example, with products
                // 100 and -10 plus delivery 15, Suma is 105. That 105 is kept as
                // WartoscPoRabacieBrutto, and Suma becomes 105 + 10 = 115. A zero-priced row sets
                // the flag without changing Suma.
                erpDok.WartoscPoRabacieBrutto = erpDok.Suma;
                erpDok.Suma = erpDok.Suma + discountValue;
            }

            // Equals the id of the last line added. DodajKosztyWysylki continues numbering from
            // it, so the shipping line gets the next id.
            return lineNumber;
        }

        /// <summary>
        /// Adds a shipping line only when delivery_price is above zero. It uses the products'
        /// common tax rate when VATDostawa is on, all products share one rate, and that rate is
        /// below 23. Otherwise it uses 23%. For example, every product at 8% with delivery 10.80
        /// gives a net price of 10.80 / 1.08 = 10.00, Symbol "Koszty Dostawy 8" and VatS "8%".
        /// </summary>
        private void DodajKosztyWysylki(bralaVik.web.dok erpDok, Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order, int lineNumber)
        {
            if (order.delivery_price > 0.0M)
            {
                // True only when exactly one distinct tax rate occurs. An order with no products
                // gives a count of 0, which falls back to the 23% branch.
                bool equalVat = order.products.GroupBy(a => a.tax_rate).Count() == 1;
                decimal? orderMaxVat = null; // Ustal maksymalną wartość VAT w zamówieniu
                if (order.products.Count > 0)
                {
                    orderMaxVat = order.products.GroupBy(a => a.tax_rate).Max(a => a.Key);
                }

                if (this.Wejscie.Zam.VATDostawa && equalVat && orderMaxVat.HasValue && orderMaxVat < 23)
                {
                    erpDok.Linie.Add(new dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Nazwa = order.delivery_method,
                        Opis = order.delivery_method,
                        Symbol = $"Koszty Dostawy {orderMaxVat}",
                        CenaNetto = order.delivery_price / (1.00M + ((orderMaxVat ?? 23) / 100.00M)),
                        CenaBrutto = order.delivery_price,
                        CenaZakupu = 0,
                        Ilosc = 1,
                        CzyUsluga = true,
                        Vat = 0,
                        VatS = $"{orderMaxVat}%",
                        VatW = (orderMaxVat ?? 23) / 100.00M,
                        JM = 0,
                        Jms = "szt."
                    });
                }
                else
                {                
                    // Mixed rates, a single rate of 23 or more, or VATDostawa off all lead here.
                    // For example, 12.30 gives a net price of 12.30 / 1.23 = 10.00. Only the other
                    // branch sets CzyUsluga on the shipping line.
                    erpDok.Linie.Add(new dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Nazwa = order.delivery_method,
                        Opis = order.delivery_method,
                        Symbol = $"Koszty Dostawy",
                        CenaNetto = order.delivery_price / (1.00M + 0.23M),
                        CenaBrutto = order.delivery_price,
                        CenaZakupu = 0,
                        Ilosc = 1,
                        Vat = 0,
                        VatS = "23%",
                        VatW = 0.23M,
                        JM = 0,
                        Jms = "szt."
                    });
                }
            }
        }

        /// <summary>
        /// Adds the delivery address as Typ "3". For each of street, postcode and city, a non-blank
        /// pickup-point value wins over the home value. The pickup-point name is set only when a
        /// point address exists. NIP is copied from erpDok.F_NIP, so WypelnijDaneFaktury must run
        /// first.
        /// </summary>
        private void DodajAdresDostawy(bralaVik.web.dok erpDok, Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            // The full name is split on single spaces. For "Jan Kowalski Nowak", Imie is "Jan" and
            // Nazwisko is "Kowalski Nowak". A one-word name leaves both empty, because only Nazwa
            // carries the full text.
            var name = order.delivery_fullname.ToString().Split(' ');
            string firstname = string.Empty;
            string lastname = string.Empty;

            if(name.Length > 1)
            {
                firstname = name[0].Trim();
                lastname = string.Join(" ", name).Replace(firstname, string.Empty).Trim();
            }

            erpDok.Adresy.Add(new adres()
            {
                Typ = "3",
                Id = (long)erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = order.delivery_fullname,
                Kraj = order.delivery_country_code,
                Ulica = !string.IsNullOrWhiteSpace(order.delivery_point_address) ? order.delivery_point_address : order.delivery_address,
                Kod = !string.IsNullOrWhiteSpace(order.delivery_point_postcode) ? order.delivery_point_postcode : order.delivery_postcode,
                Miasto = !string.IsNullOrWhiteSpace(order.delivery_point_city) ? order.delivery_point_city : order.delivery_city,
                NIP = erpDok.F_NIP,
                Telefon = order.phone,
                Numer = string.Empty,
                Lokal = string.Empty,
                DeliveryPoint = !string.IsNullOrWhiteSpace(order.delivery_point_address) ? order.delivery_point_name : string.Empty,
                Imie = firstname,
                Nazwisko = lastname
            });
        }

        /// <summary>
        /// Adds the customer address as Typ "2" from the invoice fields. Names are split from
        /// delivery_fullname, as in the other two address helpers. Nazwa uses the company only when
        /// both company and NIP are filled, while Company is true whenever a company is filled. For
        /// example, company "ABC" without a NIP gives Nazwa = invoice_fullname and Company = true.
        /// </summary>
        private void DodajAdresKlienta(bralaVik.web.dok erpDok, Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            var name = order.delivery_fullname.ToString().Split(' ');
            string firstname = string.Empty;
            string lastname = string.Empty;

            if (name.Length > 1)
            {
                firstname = name[0].Trim();
                lastname = string.Join(" ", name).Replace(firstname, string.Empty).Trim();
            }

            var newAdres = new adres()
            {
                Typ = "2",
                Kraj = order.invoice_country_code,
                Nazwa = !string.IsNullOrWhiteSpace(order.invoice_company) && !string.IsNullOrWhiteSpace(order.invoice_nip) ? order.invoice_company : order.invoice_fullname,
                Id = (long)erpDok.Id,
                Company = string.IsNullOrWhiteSpace(order.invoice_company) ? false : true,
                Dokument = erpDok.Numer,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = firstname,
                Nazwisko = lastname,
                Wojewodztwo = order.invoice_state
            };

            // If neither a qualifying company nor invoice_fullname gives a name, the delivery
            // company or delivery name is used so Nazwa is not blank.
            if (string.IsNullOrWhiteSpace(newAdres.Nazwa))
            {
                newAdres.Nazwa = string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_fullname : order.delivery_company;
            }

            if (string.IsNullOrWhiteSpace(newAdres.Kraj))
            {
                newAdres.Kraj = order.delivery_country;
            }

            // The delivery address, state included, is used only when street, postcode and city
            // are all blank. If only some are blank, for example city "X" with no street, the
            // invoice values are kept as they are.
            if(string.IsNullOrWhiteSpace(newAdres.Miasto) && string.IsNullOrWhiteSpace(newAdres.Kod) && string.IsNullOrWhiteSpace(newAdres.Ulica))
            {
                newAdres.Ulica = order.delivery_address;
                newAdres.Kod = order.delivery_postcode;
                newAdres.Miasto = order.delivery_city;
                newAdres.Wojewodztwo = order.delivery_state;
            }

            erpDok.Adresy.Add(newAdres);
        }

        /// <summary>
        /// Adds the base address as Typ "1". Unlike Typ 2, Nazwa prefers invoice_company whenever
        /// it is non-blank, with no NIP condition, and falls back to invoice_fullname.
        /// </summary>
        private void DodajAdresPodstawowy(bralaVik.web.dok erpDok, Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            var name = order.delivery_fullname.ToString().Split(' ');
            string firstname = string.Empty;
            string lastname = string.Empty;

            if (name.Length > 1)
            {
                firstname = name[0].Trim();
                lastname = string.Join(" ", name).Replace(firstname, string.Empty).Trim();
            }

            erpDok.Adresy.Add(new adres()
            {
                Typ = "1",
                Id = (long)erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = string.IsNullOrWhiteSpace(order.invoice_company) ? order.invoice_fullname : order.invoice_company,
                Company = string.IsNullOrWhiteSpace(order.invoice_company) ? false : true,
                Kraj = order.invoice_country_code,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = firstname,
                Nazwisko = lastname,
                Wojewodztwo = order.invoice_state
            });
        }

        /// <summary>
        /// Fills the invoice header fields and splits the user's name. F_Nazwa falls back to the
        /// delivery company or name when both invoice name fields are blank. F_NIP set here is
        /// later copied into every address, so this method runs before the address helpers.
        /// </summary>
        private void WypelnijDaneFaktury(bralaVik.web.dok erpDok, Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            if (string.IsNullOrWhiteSpace(order.invoice_company) && string.IsNullOrWhiteSpace(order.invoice_fullname))
            {
                erpDok.F_Nazwa = string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_fullname : order.delivery_company;
            }
            else
            {
                erpDok.F_Nazwa = string.IsNullOrWhiteSpace(order.invoice_company) ? order.invoice_fullname : order.invoice_company;
            }

            erpDok.F_NIP = order.invoice_nip;
            erpDok.F_Telefon = order.phone;
            erpDok.F_Mail = order.email;

            // These fields have no source in the remote order and get fixed placeholder values.
            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;

            // IsNullOrEmpty keeps a whitespace-only invoice name. That name trims to "", so Imie
            // becomes "" and the length check leaves Nazwisko unset. If both names are null, Trim
            // throws, and the caller's catch logs the order.
            string stringName = order.invoice_fullname;
            if (string.IsNullOrEmpty(stringName))
            {
                stringName = order.delivery_fullname;
            }

            var nameArray = stringName.Trim().Split(' ');
            string fName = nameArray.FirstOrDefault();
            string lName = nameArray.LastOrDefault();          
            string nName = string.Join(" ", nameArray);

            if (fName != null)
            {
                erpDok.Uzytkownik.Imie = fName.Trim();
            }

            if (nName != null && nName.Length > 0)
            {
                // For a one-word name such as "Jan", the first and last words are equal, so
                // Nazwisko is also "Jan". "Jan Maria Kowalski" gives Nazwisko "Maria Kowalski".
                if (fName.Trim() == lName.Trim())
                {
                    erpDok.Uzytkownik.Nazwisko = lName;
                }
                else
                {
                    erpDok.Uzytkownik.Nazwisko = nName.Replace(fName, string.Empty).Trim();
                }
            }
        }

        /// <summary>
        /// Fills the document header and decides its number. With AlwaysOrderId, the remote
        /// order_id is used for every order or only for the listed sources. Without it, the number
        /// is the shop number (when ShopNumber is set) or "external/source". The method also sets
        /// Suma, which DodajLinieZamowienia later adjusts, and routes the pickup point by delivery
        /// method.
        /// </summary>
        private void WypelnijNaglowekDokumentu(bralaVik.web.dok erpDok, Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order, int subiektOrderId)
        {
            string erpId;
            bool changeId = false;

            if (this.Wejscie.Zam.AlwaysOrderId && string.IsNullOrEmpty(this.Wejscie.Zam.SelectedOrderSource))
            {
                changeId = true;
            }
            else if (this.Wejscie.Zam.AlwaysOrderId && !string.IsNullOrEmpty(this.Wejscie.Zam.SelectedOrderSource))
            {
                // SelectedOrderSource is a comma-separated list compared after trimming and
                // lower-casing. For example, "shop, app" matches an order_source of "Shop ".
                var xSp = this.Wejscie.Zam.SelectedOrderSource.Split(',');
                for (int i = 0; i < xSp.Length; i++)
                {
                    if (xSp[i].Trim().ToLower() == order.order_source.Trim().ToLower())
                    {
                        changeId = true;
                        break;
                    }
                }
            }

            string numberReplace = string.Empty;

            // The order_id is used when forced or when there is no external id. NumerReplace then
            // takes the first non-blank value other than "0" from shop_order_id, then
            // external_order_id, else the order_id itself. The other two branches leave
            // NumerReplace empty.
            if (changeId || string.IsNullOrWhiteSpace(order.external_order_id))
            {
                erpId = order.order_id.ToString();
                if (!string.IsNullOrWhiteSpace(order.shop_order_id) && order.shop_order_id != "0")
                {
                    numberReplace = order.shop_order_id;
                }
                else if (!string.IsNullOrWhiteSpace(order.external_order_id) && order.external_order_id != "0")
                {
                    numberReplace = order.external_order_id;
                }
                else
                {
                    numberReplace = order.order_id.ToString();
                }
            }
            else if (this.Wejscie.Zam.ShopNumber && !string.IsNullOrWhiteSpace(order.shop_order_id))
            {
                erpId = order.shop_order_id;
            }
            else
            {
                // Example: external id "A77" from source "shop" gives Numer "A77/shop".
                erpId = $"{order.external_order_id}/{order.order_source}";
            }

            erpDok.Id = (long)order.order_id;
            erpDok.KodKreskowy = $"BLO_{order.order_id}";
            erpDok.Licznik = "0";
            erpDok.Numer = erpId;
            erpDok.NumerReplace = numberReplace;
            erpDok.Suffix = order.order_source;
            erpDok.Referencja = "0"; 
            // Both dates come from date_add and are stored as the DateTime's default string, so
            // their format follows the current culture.
            erpDok.DataRz = erpDok.Data = DateTimeHelper.UnixTimestampToDateTime(order.date_add).ToString();
            erpDok.User = erpDok.Klient = erpDok.F_Id = 0;
            erpDok.Platnosc = 0;
            erpDok.PlatnoscTekst = order.payment_method;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            // The gross total is delivery plus price times quantity over every product, including
            // zero and negative discount rows. For example, 15 + 100 - 10 = 105. This needs a
            // non-null product list.
            erpDok.Suma = order.delivery_price + order.products.Select(x => x.price_brutto * x.quantity).Sum();
            erpDok.Status = order.order_status_id;
            erpDok.Widok = 1;
            erpDok.SellerId = order.order_source_id;
            erpDok.SellerInfo = order.order_source_info;
            // For PobierzId this is "0"; in Pobierz it is the Id returned by Check.
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = order.currency;          
            erpDok.Uwaga = order.user_comments;
            erpDok.UwagaHandlowiec = order.admin_comments;
            erpDok.Allegro_nick = order.user_login;
            erpDok.Dok_NumerPrzesylki = order.delivery_package_nr;
            // A want_invoice of 1 gives "faktura"; any other value gives "paragon".
            erpDok.Dok_Dokument = order.want_invoice == 1 ? "faktura" : "paragon";
            erpDok.Dok_Zaplacono = order.payment_done;

            if (order.payment_method_cod == "1")
            {
                // The cash-on-delivery amount is taken here, before DodajLinieZamowienia runs.
                // With a discount it is the discounted total, such as 105 in the example above.
                erpDok.Dok_KwotaPobrania = erpDok.Suma;
            }

            // The point id goes to one field only, chosen by the first substring found in the
            // lower-cased delivery method. For example, "Paczkomat 24h" fills Dok_Paczkomat, and
            // an unmatched method fills Dok_PunktOdbioru.
            if (!string.IsNullOrEmpty(order.delivery_point_id) && order.delivery_method.ToLower().Contains("paczkomat"))
            {
                erpDok.Dok_Paczkomat = order.delivery_point_id;
            }
            else if (!string.IsNullOrEmpty(order.delivery_point_id) && order.delivery_method.ToLower().Contains("allegro one box"))
            {
                erpDok.Dok_AllegroOneBox = order.delivery_point_id;
            }
            else if (!string.IsNullOrEmpty(order.delivery_point_id) && order.delivery_method.ToLower().Contains("allegro one punkt"))
            {
                erpDok.Dok_AllegroOnePunkt = order.delivery_point_id;
            }
            else if (!string.IsNullOrEmpty(order.delivery_point_id))
            {
                erpDok.Dok_PunktOdbioru = order.delivery_point_id;
            }

            erpDok.KGO = string.Empty;
            erpDok.Dok_DostawaTekst = order.delivery_method;
            erpDok.NumerTransakcji = order.external_order_id;

            if (Wejscie.Zam.OrderSourceId && order.order_source_id > 0)
            {
                // With OrderSourceId on and a positive source id, the source reads like "shop
                // [42]"; otherwise it is just the source name.
                erpDok.ZrodloDokumentu = $"{order.order_source} [{order.order_source_id}]";
            }
            else
            {
                erpDok.ZrodloDokumentu = order.order_source;
            }
            
            erpDok.KosztyDostawy = order.delivery_price;
            erpDok.IdKontaSprzedajacego = order.order_source_id;
            erpDok.PoleDodatkowe1 = order.extra_field_1;
            erpDok.PoleDodatkowe2 = order.extra_field_2;
            erpDok.CzyDostawaPobranie = order.payment_method_cod == "1" ? "Tak" : "Nie";
        }

        /// <summary>
        /// Fetches the order's payment history with show_full_history false. A null or non-success
        /// response is logged but still returned, so callers check status themselves before reading
        /// payments.
        /// </summary>
        private Eksport.Shops.Definitions.Baselinker.Output.GetOrderPaymentsHistory DownloadHistory(int id)
        {
            var baselinkerPayments = new Eksport.Shops.Definitions.Baselinker.Input.GetOrderPaymentsHistory();
            baselinkerPayments.order_id = id;
            baselinkerPayments.show_full_history = false;

            var _baseLinkerRRUP = new Shops.RRUP();
            var exportHistory = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetOrderPaymentsHistory>(new Shops.RRUP.Input
            {
                Ustawienia = this.Wejscie.IdUstawienia,
                ApiKey = this.Wejscie.Login,
                Url = this.Wejscie.Url,
                ConnStr = this.Wejscie.ConnStrEmo,
                TimeOut = this.Wejscie.CzasPostoju
            }, "getOrderPaymentsHistory", baselinkerPayments);

            if (exportHistory == null || exportHistory.status.ToLower() != "success")
            {
                this.evLog.Add(_baseLinkerRRUP.SetError(exportHistory?.error_code, exportHistory?.error_message));
            }

            return exportHistory;
        }

        /// <summary>
        /// Collects orders from getOrders, always asking for custom extra fields so the import can
        /// map them. A given order_id is always sent. The status and date filters are added only
        /// when onlyID is false. The result holds no repeated order_id across pages.
        /// </summary>
        private List<Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order> DownloadOrders(string status, string date, int? ileDni = null, int? order_id = null, bool onlyID = false)
        {
            var _baseLinkerRRUP = new Shops.RRUP();

            var baselinkerOrders = new Eksport.Shops.Definitions.Baselinker.Input.GetOrders();
            baselinkerOrders.include_custom_extra_fields = true;

            if (order_id.HasValue)
            {
                baselinkerOrders.order_id = order_id;
            }

            if (!onlyID)
            {
                if (!string.IsNullOrWhiteSpace(status))
                {
                    // The parameter only decides whether a status filter applies; the value sent
                    // is read from Wejscie.Zam.Status. For example, "3" filters on status 3, and
                    // "0" sends no filter.
                    if (this.Wejscie.Zam.Status != "0")
                    {
                        baselinkerOrders.status_id = IntHelper.ParseString(this.Wejscie.Zam.Status);
                    }
                }

                DateTime result;
                if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out result))
                {
                    // A parseable date wins. Otherwise ileDni counts back from now, so 7 means
                    // seven days ago. With neither, no date filter is sent.
                    baselinkerOrders.date_confirmed_from = DateTimeHelper.DateTimeToUnixTimestamp(result);
                }
                else
                {
                    if (ileDni.HasValue)
                    {
                        int dni = -1 * ileDni.Value;
                        baselinkerOrders.date_confirmed_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(dni));
                    }
                }
            }

            var orders = new List<Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order>();
            Eksport.Shops.Definitions.Baselinker.Output.GetOrders exportOrders;

            do
            {
                exportOrders = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetOrders>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getOrders", baselinkerOrders);

                if (exportOrders != null && exportOrders.orders.Count > 0)
                {
                    // Zmian z baselinkera 2023#04#11 => odbieramy zamówienia których data, została zmieniona.
                    baselinkerOrders.date_confirmed_from = exportOrders.orders.Max(o => o.date_confirmed);

                    // Only orders whose order_id is not already collected are added. Orders on the
                    // boundary timestamp come back in the next page and are dropped here. For
                    // example, a second page of 40 with 2 repeats adds 38.
                    orders.AddRange(exportOrders.orders.GroupJoin(orders,
                                                s => s.order_id,
                                                t => t.order_id,
                                               (s, t) => { return new NewWithOld<Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order, Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order>(s, t.FirstOrDefault()); })
                                               .Where(x => x.old == null)
                                               .Select(x => x.newOrd).ToList());
                }
                else
                {
                    // An empty page with a success status is the normal end of paging. A
                    // non-success status is logged, and a null response ends the loop without a
                    // log entry.
                    if (exportOrders != null && exportOrders.status.ToLower().Trim() != "success")
                    {
                        this.evLog.Add(_baseLinkerRRUP.SetError(exportOrders?.error_code, exportOrders?.error_message));
                    }
                    break;
                }

            } while (exportOrders.orders.Count == 100);

            return orders;
        }

        /// <summary>
        /// Returns receipts with their ERP documents attached, in one of two modes. With an order
        /// id, it fetches that order's receipt via getReceipt. Otherwise it lists getNewReceipts
        /// and keeps those added within ZamowieniaZPrzed days, optionally of one series. Each kept
        /// receipt is linked to its order through PobierzId. Items that match no order product are
        /// marked as shipping.
        /// </summary>
        private List<Order> DownloadRecepts(int? orderID = null)
        {
            var _baseLinkerRRUP = new Shops.RRUP();

            // Negated so it can be passed to AddDays; for example, 3 becomes -3, meaning three
            // days ago.
            int iled = -1 * this.Wejscie.Zam.ZamowieniaZPrzed;
            var receipts = new List<Order>();

            // An explicit orderID wins over the OneOrder settings, which are used only when no id
            // was passed.
            if (orderID.HasValue || (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID.HasValue && Wejscie.Zam.OneOrderID.Value > 0))
            {
                if (orderID is null)
                {
                    orderID = Wejscie.Zam.OneOrderID;
                }

                var getReceipt = new Eksport.Shops.Definitions.Baselinker.Input.GetReceipt();
                getReceipt.order_id = orderID;

                var receiptOut = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetReceipt>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getReceipt", getReceipt);

                if (receiptOut != null && receiptOut.status.ToLower() == "SUCCESS".ToLower())
                {
                    Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order = null; //Pobieramy dane zamówienia z serwisu baselinker
                    // The receipt's own order_id is used, so the document always belongs to the
                    // order the service links to the receipt.
                    var erpDoc = this.PobierzId(receiptOut.order_id, out order);

                    if (order != null)
                    {
                        var r = new Order(){
                            receipt_id = receiptOut.receipt_id,
                            receipt_full_nr = receiptOut.receipt_full_nr,
                            order_id = receiptOut.order_id,
                            payment_method = receiptOut.payment_method,
                            date_add = receiptOut.date_add,
                            nip = receiptOut.nip
                        };

                        r.OrderEmo = erpDoc;
                        r.invoice_address = order.invoice_address;
                        r.invoice_city = order.invoice_city;
                        r.invoice_company = order.invoice_company;
                        r.invoice_country = order.invoice_country;
                        r.invoice_fullname = order.invoice_fullname;
                        r.invoice_nip = order.invoice_nip;
                        r.invoice_postcode = order.invoice_postcode;

                        if (receiptOut.items != null)
                        {
                            r.products = new Product[receiptOut.items.Length];
                            int index = 0;

                            foreach (var i in receiptOut.items)
                            {
                                // Each receipt item is matched first by product name, then by
                                // comparing the item name with product SKUs. For example, an item
                                // named "SKU-1" still matches a product whose SKU is "SKU-1".
                                var productOrder = order.products.Where(a => a.name == i.name).FirstOrDefault();
                                if (productOrder is null)
                                {
                                    productOrder = order.products.Where(a => a.sku == i.name).FirstOrDefault();
                                }

                                if (productOrder != null)
                                {
                                    i.unit = "szt.";
                                }
                                else
                                {
                                    // An item that matches no order product is treated as the
                                    // shipping charge. Its SKU is replaced with "KOSZTYDOSTAWY" so
                                    // the ERP side can tell it apart.
                                    i.sku = "KOSZTYDOSTAWY";
                                    i.unit = "szt.";
                                }

                                r.products[index] = i;
                                index++;
                            }

                            // A receipt without items is not returned even though its order was
                            // found.
                            receipts.Add(r);
                        }

                    }
                }
            }
            else
            {
                var getReceiptList = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetReceipts>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getNewReceipts", null);

                // Receipts from the list are split by this cut-off. With ZamowieniaZPrzed 3, the
                // cut-off is now minus three days.
                int date_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(iled));
                if (getReceiptList != null)
                {
                    if (getReceiptList.orders != null && getReceiptList.orders.Count > 0)
                    {
                        //Filtrujemy zamówienia które nie mieszcza się w czasie pobierania z powodu kolejki
                        var getReceiptListFiltred = getReceiptList.orders.Where(a => a.date_add > date_from).ToList();
                        
                        //Dodajemy jeszcze ddatkowe filtrowanie przez Serie
                        if (this.Wejscie.Zam.Series > 0) {
                           // The series filter is applied to the full list again together with the
                           // date condition, which gives the same set as narrowing the first
                           // result.
                           getReceiptListFiltred = getReceiptList.orders.Where(a => a.date_add > date_from && a.series_id == this.Wejscie.Zam.Series).ToList();
                        }

                        foreach (var r in getReceiptListFiltred)
                        {
                            Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order = null; //Pobieramy dane zamówienia z serwisu baselinker
                            var erpDoc = this.PobierzId(r.order_id, out order);
                            if (order != null)
                            {
                                r.OrderEmo = erpDoc;

                                r.invoice_address = order.invoice_address;
                                r.invoice_city = order.invoice_city;
                                r.invoice_company = order.invoice_company;
                                r.invoice_country = order.invoice_country;
                                r.invoice_fullname = order.invoice_fullname;
                                r.invoice_nip = order.invoice_nip;
                                r.invoice_postcode = order.invoice_postcode;

                                if (r.products != null)
                                {
                                    foreach (var i in r.products)
                                    {
                                        var productOrder = order.products.Where(a => a.name == i.name).FirstOrDefault();
                                        if (productOrder is null)
                                        {
                                            productOrder = order.products.Where(a => a.sku == i.name).FirstOrDefault();
                                        }

                                        if (productOrder != null)
                                        {
                                            i.unit = "szt.";
                                        }
                                        else
                                        {
                                            i.sku = "KOSZTYDOSTAWY";
                                            i.unit = "szt.";
                                        }
                                    }

                                    // Only receipts with products are returned; receipts with a
                                    // null products list are dropped without a log entry.
                                    receipts.Add(r);
                                }
                            }
                            else
                            {
                                // Logged when PobierzId found no order for the receipt's order_id.
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas pobierania paragonu do zamówienia: {0} Szczegóły: Paragon nie zwraca zamówienia w API Baselinkera, prawdopodobnie brak zamówienia.", r.order_id.ToString()),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error
                                });
                            }
                        }

                        // Each receipt added before the cut-off is passed to SetReceipt with the
                        // current date, OrderStatus 0 and no printer error. Its order status is
                        // not changed, and it is not returned. A receipt whose date_add equals the
                        // cut-off exactly falls into neither group.
                        foreach (var r in getReceiptList.orders.Where(a => a.date_add < date_from).ToList())
                        {
                            SetReceipt(new InputReceipt()
                            {
                                date = DateTime.Now,
                                receipt_nr = r.receipt_full_nr,
                                order_id = r.order_id,
                                OrderStatus = 0,
                                printer_error = false,
                                receipt_id = r.receipt_id
                            });
                        }
                    }
                }
            }

            return receipts;
        }

        /// <summary>
        /// Pages through getInvoices, optionally limited to one series, one order or a start date.
        /// Each page is cut down to invoices with an empty external number that were not downloaded
        /// before and have type "normal". Each remaining invoice gets its ERP document via
        /// PobierzId. At most one invoice per order_id is kept across pages, and paging continues
        /// while a raw page held 100 invoices.
        /// </summary>
        private List<Invoice> DownloadInvoices(int? orderID = null)
        {        
            var _baseLinkerRRUP = new Shops.RRUP();

            int iledni = -1 * Wejscie.Zam.ZamowieniaZPrzed;
            var getInvoice = new Eksport.Shops.Definitions.Baselinker.Input.GetInvoices();

            if (this.Wejscie.Zam.Series > 0)
            {
                getInvoice.series_id = this.Wejscie.Zam.Series;
            }

            if (orderID.HasValue)
            {
                getInvoice.order_id = orderID;
            }
            else
            {
                if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID.HasValue && Wejscie.Zam.OneOrderID.Value > 0)
                {
                    orderID = Wejscie.Zam.OneOrderID;
                    getInvoice.order_id = orderID;
                }
                else
                {
                    DateTime result;
                    // A parseable Zam.Data sets the start date; otherwise the range starts
                    // ZamowieniaZPrzed days before now.
                    if (DateTime.TryParse(Wejscie.Zam.Data, out result))
                    {
                        getInvoice.date_from = DateTimeHelper.DateTimeToUnixTimestamp(result);
                    }
                    else
                    {
                        getInvoice.date_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(iledni));
                    }
                }     
            }

            var invoices = new List<Invoice>();
            int icount = 0;

            do
            {
                // Reset at the start of every pass, so a null response or an empty page always
                // ends the loop.
                icount = 0;

                var receiptOut = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetInvoices>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getInvoices", getInvoice);

                // A null response ends paging without a log entry and keeps what was collected so
                // far.
                if (receiptOut == null)
                {
                    break;
                }

                if (receiptOut.invoices != null && receiptOut.invoices.Count > 0)
                {
                    // The cursor and the count are taken before filtering. Filtered-out invoices
                    // still advance id_from, and a full page of 100 still asks for the next page
                    // even if all its entries are dropped.
                    getInvoice.id_from = receiptOut.invoices[receiptOut.invoices.Count-1].invoice_id;
                    icount = receiptOut.invoices.Count;

                    //Usuwamy faktury od razu ktore nie beda potrzebne
                    foreach (var i in receiptOut.invoices.Where(a => a.external_invoice_number != string.Empty).ToList())
                    {
                        receiptOut.invoices.Remove(i);
                    }

                    //Usuwamy pobrane wcześniej
                    foreach (var i in receiptOut.invoices.Where(a => this.Wejscie.Downloaded.Contains(a.invoice_id)).ToList())
                    {
                        receiptOut.invoices.Remove(i);
                    }

                    //Usuwamy faktury których status nie jest na normal
                    foreach (var i in receiptOut.invoices.Where(a => a.type != "normal").ToList())
                    {
                        receiptOut.invoices.Remove(i);
                    }

                    //Pobieramy dane zamówień z serwisu baselinker
                    foreach (var i in receiptOut.invoices.Where(a => a.type == "normal"))
                    {
                        Eksport.Shops.Definitions.Baselinker.Output.GetOrders.Order order = null;
                        var erpDoc = this.PobierzId(i.order_id, out order);

                        // OrderEmo is set even when no order was found, in which case it is the
                        // empty document PobierzId created.
                        i.OrderEmo = erpDoc;
                        if (order != null)
                        {
                            if (i.items != null)
                            {
                                foreach (var p in i.items)
                                {
                                    // Invoice items are matched by SKU only. An item with no
                                    // matching product SKU is renamed "KOSZTYDOSTAWY" as shipping.
                                    var productOrder = order.products.Where(a => a.sku == p.sku).FirstOrDefault();
                                    if (productOrder != null)
                                    {
                                        p.unit = "szt.";
                                    }
                                    else
                                    {
                                        p.sku = "KOSZTYDOSTAWY";
                                        p.unit = "szt.";
                                    }
                                }
                            }
                        }
                    }

                    // An invoice is added only if its order_id is not already collected from
                    // earlier pages. Two invoices for the same order within one page are both
                    // kept.
                    invoices.AddRange(receiptOut.invoices.GroupJoin(invoices,
                                                s => s.order_id,
                                                t => t.order_id,
                                                (s, t) => { return new NewWithOld<Invoice, Invoice>(s, t.FirstOrDefault()); })
                                                .Where(x => x.old == null)
                                                .Select(x => x.newOrd).ToList());

                }
                else
                {
                    icount = 0;
                }

            } while (icount == 100);

            return invoices;
        }

        #endregion

        #region Eksport

        /// <summary>
        /// Reads product details for the given ids from the inventory in Wejscie.MagazynId and
        /// returns the product values without their keys. A null response is logged as Critical and
        /// gives an empty list.
        /// </summary>
        private List<Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product> GetProductsData(IEnumerable<int> idsCollection)
        {
            var result = new List<Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product>();
            var _baseLinkerRRUP = new Shops.RRUP();

            var getProductData = new Eksport.Shops.Definitions.Baselinker.Input.GetProductsDataWarehouse();
            getProductData.products = idsCollection;
            getProductData.inventory_id = (int)Wejscie.MagazynId;

            var products = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse>(new Shops.RRUP.Input
            {
                Ustawienia = this.Wejscie.IdUstawienia,
                ApiKey = this.Wejscie.Login,
                Url = this.Wejscie.Url,
                ConnStr = this.Wejscie.ConnStrEmo,
                TimeOut = this.Wejscie.CzasPostoju
            }, "getInventoryProductsData", getProductData);

            if (products is null)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = "Błąd podczas wyszukiwania produktów. " + products?.error_message,
                    ShopId = this.Wejscie.IdUstawienia,
                    Type = EventType.Critical
                });
            }
            else
            {
                foreach (var p in products.products)
                {
                    result.Add(p.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Resolves the remote product for an order line, with storage and variant. With a parent
        /// symbol it looks for a variant whose SKU equals product.sku, and throws when the parent
        /// is not found. Otherwise it searches by SKU and EAN. For the error, duplicate and missing
        /// statuses it reuses a returned id or creates a new inventory product. A ProductId of 0
        /// means none could be obtained.
        /// </summary>
        private newProduct ProductId(ixraLio.Eksport.Shops.Definitions.Baselinker.Input.AddOrder.Product product, decimal netto, string symbolRodzica)
        {
            var _baseLinkerRRUP = new Shops.RRUP();

            newProduct resultProduct = new newProduct();
            resultProduct.ProductId = 0;
            resultProduct.Storage = "db";
            resultProduct.StorageId = 0;

            string warehouse = string.Empty;
            // SetStock also returns the warehouse key used to split storage. Its dictionary, with
            // that key mapped to 0, becomes the initial stock of a newly created product.
            var stock = this.SetStock(out warehouse); //Zmienna outputowa z nazwa Warehouse

            var split = warehouse.Split('_');
            // A key like "type_5" gives Storage "type" and StorageId 5. A key without exactly one
            // '_', including an empty key, keeps "db" and 0.
            if(split.Length == 2)
            {
                resultProduct.Storage = split[0];
                int i = 0;
                int.TryParse(split[1], out i);
                resultProduct.StorageId = i;
            }

            Interface.Produkt.RRUP.ProductIdInfo spr = null;

            if (!string.IsNullOrEmpty(symbolRodzica))
            {
                spr = Interface.Produkt.RRUP.SearchProduct(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, (int)this.Wejscie.MagazynId, symbolRodzica, string.Empty, false, false);

                // If no variant SKU matches, the loop ends without returning. The code then falls
                // through with the parent's OK status, so ProductId stays the parent id and
                // VariantId stays 0.
                if (spr.Status == Interface.Produkt.RRUP.SearchStatus.OK)
                {
                    var parent = GetProductsData(new List<int> { spr.Id });

                    resultProduct.ProductId = spr.Id;
                    foreach (var item in parent.SelectMany(a => a.variants))
                    {
                        if (item.Value.sku == product.sku)
                        {
                            resultProduct.VariantId = item.Key;
                            return resultProduct;
                        }
                    }
                }
                else
                {
                    // Thrown when the parent symbol is not found. Export's catch turns it into an
                    // evLog error and a false result.
                    throw new ArgumentException("Należy dodać wariant do sklepu! Rodzic: *" + symbolRodzica + "* , Symbol: *" + product.sku + "*.");
                }
            }
            else
            {
                spr = Interface.Produkt.RRUP.SearchProduct(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, (int)this.Wejscie.MagazynId, product.sku, product.ean, false, false);
            }

            if (spr.Status == Interface.Produkt.RRUP.SearchStatus.SEARCH_ERROR || spr.Status == Interface.Produkt.RRUP.SearchStatus.SKU_DUPLICATION || spr.Status == Interface.Produkt.RRUP.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                // The category is looked up only while the static cache is 0, so after one success
                // every created product in the process uses that category.
                if (FirstCategories == 0)
                {
                    var firstCat = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetInventoryCategories>(new Shops.RRUP.Input
                    {
                        Ustawienia = this.Wejscie.IdUstawienia,
                        ApiKey = this.Wejscie.Login,
                        Url = this.Wejscie.Url,
                        ConnStr = this.Wejscie.ConnStrEmo,
                        TimeOut = this.Wejscie.CzasPostoju
                    }, "getInventoryCategories", new Eksport.Shops.Definitions.Baselinker.Input.GetInventoryCategories(){ inventory_id = (int)Wejscie.MagazynId });

                    if (firstCat != null)
                    {
                        var c = firstCat.categories.FirstOrDefault();
                        if (c != null)
                        {
                            FirstCategories = c.category_id;
                        }
                    }
                }

                var textField = new Dictionary<string, string>();
                textField.Add("name", product.name);
                var createProduct = new Eksport.Shops.Definitions.Baselinker.Input.AddProductWarehouse()
                {
                    category_id = FirstCategories,
                    inventory_id = Wejscie.MagazynId.ToString(),
                    ean = product.ean,
                    manufacturer_id = 0,
                    text_fields = textField,
                    sku = product.sku,
                    tax_rate = product.tax_rate,
                    weight = product.weight,
                    stock = stock
                };

                // For example, a duplicate SKU search that returns Id 12 gives ProductId 12, and
                // createProduct is not sent.
                if (spr.Id > 0)
                {
                    resultProduct.ProductId = spr.Id;
                }
                else
                {
                    var product_id = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Shops.RRUP.Input
                    {
                        Ustawienia = this.Wejscie.IdUstawienia,
                        ApiKey = this.Wejscie.Login,
                        Url = this.Wejscie.Url,
                        ConnStr = this.Wejscie.ConnStrEmo,
                        TimeOut = this.Wejscie.CzasPostoju
                    }, "addInventoryProduct", createProduct);

                    // If the creation call returns null, ProductId stays 0 and the line is sent
                    // with product_id "0".
                    if(product_id != null)
                    {
                        resultProduct.ProductId = product_id.product_id.Value;
                    }
                }
            }
            else
            {
                resultProduct.ProductId = spr.Id;
            }

            return resultProduct;
        }

        /// <summary>
        /// Finds the warehouse key "type_id" for the current settings, using the shared
        /// BaseLinker2.lSettings cache keyed by SklepId. On a cache miss it reads the inventories
        /// and warehouses. It then takes Magazyn2 if positive, else the warehouse matching the
        /// inventory's default_warehouse. The returned dictionary maps that key to 0, and it is
        /// empty when the inventory list could not be read.
        /// </summary>
        private Dictionary<string, int> SetStock(out string Warehouse)
        {
            var result = new Dictionary<string, int>();

            var xSettings = Interface.Produkt.BaseLinker2.lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();
            Warehouse = string.Empty;

            if (xSettings == null)
            {
                var _baseLinkerRRUP = new Shops.RRUP();

                // Both lists are requested on every cache miss, even though the warehouse list is
                // only read when the inventory list is not null.
                var inv = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetStoragesList>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getInventories", null);

                var war = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetInventoryWarehouses>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getInventoryWarehouses", null);

                //Magazyn produktowy katalog zapas
                //local_9753
                //bl_27461
                //db_0

                if (inv != null)
                {
                    // Picks the inventory configured in MagazynId; its default price group and
                    // warehouse feed the cache entry below.
                    var xSetting = inv.inventories.Where(a => a.inventory_id == Wejscie.MagazynId).FirstOrDefault();

                    if (Wejscie.Magazyn2 > 0)
                    {
                        var xSetting1 = war.warehouses.Where(a => a.warehouse_id == Wejscie.Magazyn2).FirstOrDefault();
                        // A positive Magazyn2 selects that warehouse explicitly, ignoring the
                        // inventory's default.
                        Warehouse = string.Format("{0}_{1}", xSetting1.warehouse_type, xSetting1.warehouse_id);
                    }
                    else
                    {
                        // Warehouses are matched by building the same "type_id" text that the
                        // inventory stores as default_warehouse.
                        var ware = war.warehouses.Where(a => string.Format("{0}_{1}", a.warehouse_type, a.warehouse_id.ToString()) == xSetting.default_warehouse).FirstOrDefault();
                        Warehouse = string.Format("{0}_{1}", ware.warehouse_type, ware.warehouse_id);
                    }

                    result.Add(Warehouse, 0);

                    // The result is cached only when the inventory was found, so a missing
                    // inventory triggers a new lookup on the next call.
                    if (xSetting != null)
                    {
                        Interface.Produkt.BaseLinker2.lSettings.Add(new Interface.Produkt.BaseLinker2.DefaultSettings()
                        {
                            PriceGroup = xSetting.default_price_group.ToString(),
                            SklepId = Wejscie.IdUstawienia,
                            Warehouse = Warehouse
                        });
                    }
                }
            }
            else
            {
                // A cached entry avoids both remote calls. The warehouse chosen first for a
                // SklepId is reused for the rest of the process.
                Warehouse = xSettings.Warehouse;
                result.Add(xSettings.Warehouse, 0);
            }

            return result;
        }

        /// <summary>
        /// Sends an ERP document to the remote service. It first looks for an existing remote order
        /// by KluczObcy, or by e-mail within 12 hours of DataRz, matching on extra_field_1 or
        /// order_id. If none is found and the action is Dodaj, it creates the order with addOrder.
        /// If one is found, it syncs the lines one by one and then the header fields. Any exception
        /// is logged and gives false.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            var _baseLinkerRRUP = new Shops.RRUP();

            bool result = true;

            try
            {
                if(Statuses == null)
                {
                    Statuses = new ixraLio.Eksport.Interface.Status.RRUP() { 
                        Wejscie = {
                            Login = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                        }
                    }.GETstatus();
                }

                DateTime orderDate = DateTime.Now;
                // On a parse failure TryParse sets orderDate to DateTime.MinValue, so the
                // DateTime.Now initial value is kept only by a successful parse.
                DateTime.TryParse(dok.DataRz, out orderDate);

                bool isExport = false; //Przypisane zamówienie!
                // Fvat is fixed at true, so extra_field_1 carries the ERP id and is the field
                // compared below.
                bool Fvat = true;

                // Pobierz identyfikator zamowienia
                var orderId = 0;
                int.TryParse(dok.KluczObcy, out orderId);

                var getOrders = new Eksport.Shops.Definitions.Baselinker.Input.GetOrders();
                if (orderId > 0)
                {
                    getOrders.order_id = orderId;
                }
                else
                {
                    // Without a stored remote id, the search covers orders added from 12 hours
                    // before the document date and is narrowed by the customer e-mail.
                    getOrders.date_from = DateTimeHelper.DateTimeToUnixTimestamp(orderDate.AddHours(-12));
                    getOrders.filter_email = dok.F_Mail;
                }

                var orderList = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetOrders>(new Shops.RRUP.Input
                {
                    Ustawienia = this.Wejscie.IdUstawienia,
                    ApiKey = this.Wejscie.Login,
                    Url = this.Wejscie.Url,
                    ConnStr = this.Wejscie.ConnStrEmo,
                    TimeOut = this.Wejscie.CzasPostoju
                }, "getOrders", getOrders);

                long erpNumber = dok.Id;
                var erpNumberString = erpNumber.ToString();
                if (orderList != null)
                {                    
                    foreach (var order in orderList.orders)
                    {
                        // A match on the ERP id in extra_field_1, or on the stored order id, marks
                        // the document as already exported. It also stores that remote order_id in
                        // KluczObcy; with several matches the last one wins.
                        if ((Fvat && order.extra_field_1 == erpNumberString) || (!Fvat && order.extra_field_2 == erpNumberString))
                        {
                            dok.KluczObcy = order.order_id.ToString();
                            isExport = true;
                        }
                        else
                        {
                            if (orderId == order.order_id)
                            {
                                dok.KluczObcy = order.order_id.ToString();
                                isExport = true;
                            }
                        }
                    }
                }

                var customFields = new Dictionary<string, string>();
                if (dok.CustomFields != null)
                {
                    // CustomFields must actually be a Dictionary<string, string>; any other type
                    // makes this cast throw, which the outer catch logs.
                    customFields = (Dictionary<string, string>)dok.CustomFields;
                }

                if (!isExport)
                {
                    int statusId = 0;
                    int storageId = 0;

                    if (Statuses != null)
                    {
                        // The default status is the first whose name contains "Nowe zamówienia".
                        // It is used only when the document's own Status is 0 or below.
                        var xStat = Statuses.Where(a => a.Name.Contains("Nowe zamówienia")).FirstOrDefault();
                        if (xStat != null)
                        {
                            statusId = xStat.Id;
                        }
                    }

                    // Index 1 is read as the invoice address, matching the Typ 2 address that the
                    // import adds second. Index 2 is used for delivery only when exactly three
                    // addresses exist; otherwise delivery repeats the invoice address.
                    var adres = (adres)dok.Adresy[1];
                    var adres1 = new adres();
                    if (dok.Adresy.Count == 3)
                    {
                        adres1 = (adres)dok.Adresy[2];
                    }
                    else
                    {
                        adres1 = (adres)dok.Adresy[1];
                    }

                    var orderProducts = new List<Eksport.Shops.Definitions.Baselinker.Input.AddOrder.Product> { };
                    decimal deliverPrice = 0;
                    // An en-US format with two decimals and no group separator gives delivery
                    // prices like "1234.50" regardless of the machine's culture.
                    System.Globalization.NumberFormatInfo format = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                    format.NumberDecimalDigits = 2;
                    format.NumberGroupSeparator = "";

                    foreach (var c in dok.Linie)
                    {
                        // Shipping lines are recognised by their symbol with spaces removed and
                        // lower-cased, so "Koszty Dostawy" qualifies. They become delivery_price
                        // instead of a product.
                        if (c.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            decimal price = c.CenaBrutto;
                            decimal rabat = 0;
                            decimal.TryParse(c.Rabat, out rabat);
                            if (rabat > 0)
                            {
                                // Rabat is a percentage text. For example, 200 with "10" gives 200
                                // * 0.9 = 180, while an unparseable or zero value keeps the gross
                                // price.
                                price = c.CenaBrutto * (1 - (rabat / 100));
                            }

                            // Quantity is truncated to int, so 2.5 becomes 2. The tax rate is VatW
                            // times 100 truncated, so 0.23 gives 23.
                            var p = new Eksport.Shops.Definitions.Baselinker.Input.AddOrder.Product
                            {
                                ean = c.EAN,
                                name = c.Nazwa,
                                quantity = (int)c.Ilosc,
                                sku = c.Symbol,
                                weight = c.Waga,
                                tax_rate = (int)(c.VatW * 100), 
                                price_brutto = (float)price,
                                product_id = "0",
                                storage = "db",
                                storage_id = storageId,
                                variant_id = 0,
                                attributes = this.Wejscie.Zam.Attribut2Description ? c.Opis : string.Empty
                            };

                            // ProductId may create a remote product or throw for an unknown
                            // parent, which the outer catch logs; its ids replace the "0"/"db"
                            // defaults above.
                            var newProductId = ProductId(p, c.CenaNetto, c.SymbolRodzica);
                            p.variant_id = newProductId.VariantId;
                            p.product_id = newProductId.ProductId.ToString();
                            p.storage = newProductId.Storage;
                            p.storage_id = newProductId.StorageId;

                            orderProducts.Add(p);
                        }
                        else
                        {
                            //Koszty dostawy uwzględniamy przy deliverPrice
                            deliverPrice = c.CenaBrutto * c.Ilosc;
                        }
                    }

                    var addOrder = new Eksport.Shops.Definitions.Baselinker.Input.AddOrder()
                    {
                        admin_comments = dok.Uwaga,
                        currency = dok.Waluta,
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(orderDate).ToString(),
                        delivery_address = !string.IsNullOrEmpty(adres1.Lokal) ? $"{adres1.Ulica} {adres1.Numer} / {adres1.Lokal}" : $"{adres1.Ulica} {adres1.Numer}",
                        delivery_city = adres1.Miasto,
                        delivery_company = adres1.Company || (!string.IsNullOrEmpty(dok.F_NIP)) ? adres1.Nazwa : string.Empty,
                        delivery_country_code = adres1.Kraj,
                        delivery_fullname = adres1.Nazwa,
                        delivery_method = dok.Dok_DostawaTekst,
                        delivery_point_address = string.Empty,
                        delivery_point_city = string.Empty,
                        delivery_point_id = dok.Dok_Paczkomat,
                        delivery_point_name = dok.Dok_Paczkomat,
                        delivery_point_postcode = string.Empty,
                        delivery_postcode = adres1.Kod,
                        delivery_price = deliverPrice.ToString("N", format),
                        email = dok.F_Mail,
                        extra_field_1 = Fvat ? erpNumberString : string.Empty,
                        extra_field_2 = !Fvat ? erpNumberString : string.Empty,
                        invoice_address = !string.IsNullOrEmpty(adres.Lokal) ? $"{adres.Ulica} {adres.Numer} / {adres.Lokal}" : $"{adres.Ulica} {adres.Numer}",
                        invoice_city = adres.Miasto,
                        invoice_company = adres.Company || (!string.IsNullOrEmpty(dok.F_NIP)) ? adres.Nazwa : string.Empty,
                        invoice_country_code = adres.Kraj,
                        invoice_fullname = adres.Company || (!string.IsNullOrEmpty(dok.F_NIP)) ? $"{adres.Imie} {adres.Nazwisko}" : adres.Nazwa,
                        invoice_nip = adres.NIP,
                        invoice_postcode = adres.Kod,
                        paid = dok.Dok_Zaplacono > 0.0M ? "1" : "0",
                        phone = dok.F_Telefon,
                        payment_method = dok.PlatnoscTekst,
                        user_login = dok.F_Mail,
                        want_invoice = adres.Company ? "1": "0",
                        payment_method_cod = dok.PlatnoscTekst.ToLower().Contains("pobranie") ? true : false,
                        order_status_id = (dok.Status <= 0 ? statusId.ToString() : dok.Status.ToString()),
                        products = orderProducts.ToArray(),
                        custom_extra_fields = customFields
                    };

                    // Only a new-document action creates a remote order. Any other action on a
                    // document with no remote order is logged and returns false.
                    if (dok.Action == bralaVik.web.dok.TypAction.Dodaj)
                    {
                        var exportOrder = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.AddOrder>(new Shops.RRUP.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = this.Wejscie.CzasPostoju
                        }, "addOrder", addOrder);

                        if (exportOrder != null && exportOrder.status.ToLower() == "success")
                        {
                            // The new remote order_id is stored in KluczObcy, so the next Export
                            // finds the order by id and takes the update path.
                            dok.KluczObcy = exportOrder.order_id.ToString();
                            return true;
                        }
                        else
                        {
                            evLog.Add(_baseLinkerRRUP.SetError(exportOrder?.error_code, exportOrder?.error_message));
                            return false;
                        }
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = "Akcja aktualizacji dla dokumentu nie została zaimplmentowana.",
                            ShopId = this.Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });

                        return false;
                    }
                }
                else
                {
                    int storageVariantId = 0;

                    if (Statuses != null)
                    {
                        var xStat = Statuses.Where(a => a.Name == "Nowe zamówienia").FirstOrDefault();
                        if (xStat != null)
                        {
                            var statusId = xStat.Id;
                        }
                    }

                    var adres = (adres)dok.Adresy[1];
                    var adres1 = new adres();
                    if (dok.Adresy.Count == 3)
                    {
                        adres1 = (adres)dok.Adresy[2];
                    }
                    else
                    {
                        adres1 = (adres)dok.Adresy[1];
                    }

                    decimal deliverPrice = 0;
                    System.Globalization.NumberFormatInfo format = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                    format.NumberDecimalDigits = 2;
                    format.NumberGroupSeparator = "";

                    int orderID = 0;
                    // KluczObcy was set to the matched remote order id by the search loop above.
                    int.TryParse(dok.KluczObcy, out orderID);

                    /*
                        Aktualizacja kompetna zamówienia
                        Łączna wartość zamówienia musi się zgadzać, w przeciwnym wypadku straszy w sklepie!
                     */

                    var getOrders1 = new Eksport.Shops.Definitions.Baselinker.Input.GetOrders();
                    getOrders1.order_id = orderID;

                    // Reads the current remote products of the order. A null response or no order
                    // makes this chain throw, which the outer catch logs.
                    var products = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.GetOrders>(new Shops.RRUP.Input
                    {
                        Ustawienia = this.Wejscie.IdUstawienia,
                        ApiKey = this.Wejscie.Login,
                        Url = this.Wejscie.Url,
                        ConnStr = this.Wejscie.ConnStrEmo,
                        TimeOut = this.Wejscie.CzasPostoju
                    }, "getOrders", getOrders1).orders.FirstOrDefault().products.ToList();

                    // A working copy of the document lines; matched lines are removed from it, so
                    // whatever is left afterwards is new.
                    var erpdokLine = dok.Linie.Cast<bralaVik.web.dok_line>().ToList();
                    foreach (var po in products)
                    {
                        // Lines are matched to remote products by Symbol equal to SKU. When two
                        // document lines share a symbol, only the first is matched, and the second
                        // is added later as new.
                        var index = erpdokLine.Where(a => a.Symbol == po.sku).FirstOrDefault();
                        if (index == null)
                        {

                            //Usuwamy z zamówienia, dokument nie ma tego produktu
                            var delProduct = new Eksport.Shops.Definitions.Baselinker.Input.DeleteOrderProduct() { order_id = orderID, order_product_id = po.order_product_id };

                            // A remote product missing from the document is deleted from the
                            // order, and the response of this call is not inspected.
                            _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                            {
                                Ustawienia = this.Wejscie.IdUstawienia,
                                ApiKey = this.Wejscie.Login,
                                Url = this.Wejscie.Url,
                                ConnStr = this.Wejscie.ConnStrEmo,
                                TimeOut = this.Wejscie.CzasPostoju
                            }, "deleteOrderProduct", delProduct);
                        }
                        else
                        {
                            // Because && binds tighter than ||, the location is compared only when
                            // the document line has a non-empty Lokalizacja. A price, quantity,
                            // weight or tax difference alone is enough to update.
                            if (po.price_brutto != index.CenaBrutto || po.quantity != index.Ilosc || po.weight != index.Waga || po.tax_rate != (int)(index.VatW * 100) || po.location != index.Lokalizacja && !string.IsNullOrEmpty(index.Lokalizacja))
                            {
                                //Aktualizujemy dane!
                                var setProduct = new Eksport.Shops.Definitions.Baselinker.Input.SetOrderProductFields()
                                {
                                    price_brutto = index.CenaBrutto,
                                    order_product_id = po.order_product_id,
                                    order_id = orderID,
                                    name = index.Nazwa,
                                    product_id = po.product_id,
                                    auction_id = po.auction_id,
                                    attributes = po.attributes,
                                    ean = po.ean,
                                    quantity = index.Ilosc,
                                    sku = po.sku,
                                    storage = "",
                                    storage_id = po.storage_id,
                                    tax_rate = (int)(index.VatW * 100),
                                    variant_id = po.variant_id,
                                    weight = index.Waga
                                };

                                // The location is sent only when the document has one; otherwise
                                // the remote value stays as it is.
                                if (!string.IsNullOrEmpty(index.Lokalizacja))
                                {
                                    setProduct.location = index.Lokalizacja;
                                }

                                var updateStatusP = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                                {
                                    Ustawienia = this.Wejscie.IdUstawienia,
                                    ApiKey = this.Wejscie.Login,
                                    Url = this.Wejscie.Url,
                                    ConnStr = this.Wejscie.ConnStrEmo,
                                    TimeOut = this.Wejscie.CzasPostoju
                                }, "setOrderProductFields", setProduct);

                                // The first failed product update stops the export with false, so
                                // lines after it and the header update are not sent.
                                if (updateStatusP is null || updateStatusP.status.ToLower() != "success")
                                {
                                    evLog.Add(_baseLinkerRRUP.SetError(updateStatusP?.error_code, updateStatusP?.error_message));
                                    return false;
                                }
                            }
                            // Removing the matched line, changed or not, keeps it from being added
                            // again in the next loop.
                            erpdokLine.Remove(index);
                        }
                    }

                    //Dodajemy nową pozycje w zamówieniu!
                    if (erpdokLine.Count > 0)
                    {
                        foreach (var c in erpdokLine)
                        {
                            // Unmatched lines are added the same way as in a new order. An
                            // unmatched shipping line only updates deliverPrice for the header
                            // update below.
                            if (c.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy")
                            {
                                decimal price = c.CenaBrutto;
                                decimal rabat = 0;
                                decimal.TryParse(c.Rabat, out rabat);
                                if (rabat > 0)
                                {
                                    price = c.CenaBrutto * (1 - (rabat / 100));
                                }

                                var p = new Eksport.Shops.Definitions.Baselinker.Input.AddOrder.Product
                                {
                                    ean = c.EAN,
                                    name = c.Nazwa,
                                    quantity = (int)c.Ilosc,
                                    sku = c.Symbol,
                                    weight = c.Waga,
                                    tax_rate = (int)(c.VatW * 100), 
                                    price_brutto = (float)price,
                                    product_id = "0",
                                    storage = "db",
                                    storage_id = storageVariantId,
                                    variant_id = 0,
                                    attributes = this.Wejscie.Zam.Attribut2Description ? c.Opis : string.Empty
                                };

                                if (!string.IsNullOrEmpty(c.Lokalizacja))
                                {
                                    p.location = c.Lokalizacja;
                                }

                                var newProductId = ProductId(p, c.CenaNetto, c.SymbolRodzica);
                                p.variant_id = newProductId.VariantId;
                                p.product_id = newProductId.ProductId.ToString();
                                p.storage = newProductId.Storage;
                                p.storage_id = newProductId.StorageId;

                                var setNewProduct = new ixraLio.Eksport.Shops.Definitions.Baselinker.Input.SetOrderFields.Product()
                                {
                                    order_id = orderID,
                                    auction_id = string.Empty,
                                    location = c.Lokalizacja,
                                    attributes = p.attributes,
                                    ean = p.ean,
                                    name = p.name,
                                    price_brutto = p.price_brutto,
                                    product_id = p.product_id,
                                    quantity = p.quantity,
                                    sku = p.sku,
                                    storage = p.storage,
                                    storage_id = p.storage_id,
                                    tax_rate = p.tax_rate,
                                    variant_id = p.variant_id,
                                    weight = p.weight
                                };

                                var updateStatusNP = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.AddOrderProduct>(new Shops.RRUP.Input
                                {
                                    Ustawienia = this.Wejscie.IdUstawienia,
                                    ApiKey = this.Wejscie.Login,
                                    Url = this.Wejscie.Url,
                                    ConnStr = this.Wejscie.ConnStrEmo,
                                    TimeOut = this.Wejscie.CzasPostoju
                                }, "addOrderProduct", setNewProduct);

                                // Each added product must succeed. The first failure logs the
                                // error and ends the export with false.
                                if (updateStatusNP != null && updateStatusNP.status.ToLower() == "success")
                                {
                                    continue;
                                }
                                else
                                {
                                    evLog.Add(_baseLinkerRRUP.SetError(updateStatusNP?.error_code, updateStatusNP?.error_message));
                                    return false;
                                }
                            }
                            else
                            {
                                // deliverPrice is set only from shipping lines that stayed
                                // unmatched above; otherwise the header update sends "0.00".
                                deliverPrice = c.CenaBrutto * c.Ilosc;
                            }
                        }
                    }

                    //Normalna aktualizacja bez linii!
                    {
                        // The header update repeats the addresses, contacts and payment fields
                        // from the create path but leaves out order_status_id and the extra
                        // fields.
                        var order = new Eksport.Shops.Definitions.Baselinker.Input.SetOrderFields()
                        {
                            order_id = orderID,
                            admin_comments = dok.Uwaga,
                            delivery_address = !string.IsNullOrEmpty(adres1.Lokal) ? $"{adres1.Ulica} {adres1.Numer} / {adres1.Lokal}" : $"{adres1.Ulica} {adres1.Numer}",
                            delivery_city = adres1.Miasto,
                            delivery_company = (adres1.Company || !string.IsNullOrEmpty(dok.F_NIP)) ? adres1.Nazwa : string.Empty,
                            delivery_country_code = adres1.Kraj,
                            delivery_fullname = adres1.Nazwa,
                            delivery_method = dok.Dok_DostawaTekst,
                            delivery_point_address = string.Empty,
                            delivery_point_city = string.Empty,
                            delivery_point_id = dok.Dok_Paczkomat,
                            delivery_point_name = dok.Dok_Paczkomat,
                            delivery_point_postcode = string.Empty,
                            delivery_postcode = adres1.Kod,
                            delivery_price = deliverPrice.ToString("N", format),
                            email = dok.F_Mail,
                            invoice_address = !string.IsNullOrEmpty(adres.Lokal) ? $"{adres.Ulica} {adres.Numer} / {adres.Lokal}" : $"{adres.Ulica} {adres.Numer}",
                            invoice_city = adres.Miasto,
                            invoice_company = (adres.Company || !string.IsNullOrEmpty(dok.F_NIP)) ? adres.Nazwa : string.Empty,
                            invoice_country_code = adres.Kraj,
                            invoice_fullname = (adres.Company || !string.IsNullOrEmpty(dok.F_NIP)) ? $"{adres.Imie} {adres.Nazwisko}" : adres.Nazwa,
                            invoice_nip = adres.NIP,
                            invoice_postcode = adres.Kod,
                            phone = dok.F_Telefon,
                            user_comments = string.Empty,
                            payment_method = dok.PlatnoscTekst,
                            user_login = dok.F_Mail,
                            want_invoice = adres.Company ? "1" : "0",
                            payment_method_cod = dok.PlatnoscTekst.ToLower().Contains("pobranie") ? true : false,
                            custom_extra_fields = customFields
                        };

                        var updateStatus = _baseLinkerRRUP.Send<Eksport.Shops.Definitions.Baselinker.Output.Status>(new Shops.RRUP.Input
                        {
                            Ustawienia = this.Wejscie.IdUstawienia,
                            ApiKey = this.Wejscie.Login,
                            Url = this.Wejscie.Url,
                            ConnStr = this.Wejscie.ConnStrEmo,
                            TimeOut = this.Wejscie.CzasPostoju
                        }, "setOrderFields", order);

                        // The method's result follows this final call once all product changes
                        // have gone through.
                        if (updateStatus != null && updateStatus.status.ToLower() == "success")
                        {
                            return true;
                        }
                        else
                        {
                            evLog.Add(_baseLinkerRRUP.SetError(updateStatus?.error_code, updateStatus?.error_message));
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace of any exception in the steps above are kept, and
                // the method reports false.
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy ekportowaniu zamówienia. Opis błędu: {0}", ex.Message),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Removing orders is not supported; it always logs an error and returns false.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda usuwania zamówień nie jest zaimplementowana!",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Error
            });
            return false;
        }

        /// <summary>
        /// Passes the number, the ERP-number check and the prefix to CheckOrderImplementation,
        /// together with CurrentOrders and ErpOrders. The remote id is passed only when given.
        /// Pobierz always gives it, so the overload with the id is used there.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id.HasValue) {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
            } else {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
            }
        }

        #endregion
        #endregion Methods
    }
}
