/*
 * Connects the ERP to a remote order service through the Send helper of the Shops.SellRocket
 * client, in both directions. Pobierz, GetInvoice and GetReceipts download orders, invoices and
 * receipts, and each remote order is turned into a bralaVik.web.dok with a header, billing data,
 * three addresses, product lines and a delivery line. The invoice and receipt paths rebuild each
 * order through PobierzId, so every download path ends in DownloadOrders, which pages through
 * getOrders. Export creates or updates a remote order from an ERP document, resolving products
 * through ProductId and SetStock, while SetInvoice and SetReceipt push documents, statuses and
 * field 2 back. Most failures go to evLog rather than being thrown, and two static caches are
 * shared by every instance in the process.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.Data;
using SellRocketDefinitions = ixraLio.Eksport.Shops.Definitions.Baselinker;
using bralaVik.Helpers;
using ixraLio.Eksport.Shops.Definitions.Baselinker.Output;
using ixraLio.Eksport.Interface.Produkt;
using SellRocketApi = ixraLio.Eksport.Shops.SellRocket;
using SellRocketSearch = ixraLio.Eksport.Interface.Produkt.SellRocket;
using Order = ixraLio.Eksport.Interface.Documents.Order;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    // Klasa pr³ukuj¹ca upload zamówieñ
    class SellRocket : IZamowienia
    {
        /// <summary>
        /// Category id given to products created by ProductId. Because it is static, it is fetched
        /// from getInventoryCategories only while it is still 0. After that it is reused by every
        /// instance in the process, whatever shop or inventory the later call targets.
        /// </summary>
        private static int FirstCategories = 0;
        /// <summary>
        /// Remote status list cached by Export on first use; null means it has not been fetched
        /// yet. Export reads from it the id of the status whose name contains the new-orders text,
        /// and uses that id as the default status of created orders.
        /// </summary>
        private static List<ShopStatus> Statuses = null;

        #region Publiczne w³asnoœci

        /// <summary>
        /// Download result. Pobierz replaces ListaZam with a fresh collection on each call and
        /// appends one document for every order it accepts.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Dane wejœciowe.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Lista statusów powstaj¹cych w trakcie dzia³ania funkcji.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        // Template for getting current orders id.
        public List<Data.zamowienia> CurrentOrders { get; set; }

        // ERP DB documents base.
        public List<ERPOrders> ErpOrders { get; set; }

        #endregion

        #region Constructors

        // Konstruktor domyœlny.
        public SellRocket()
        {
            // Every collection and the input object are created here, so callers can fill Wejscie
            // and read evLog without null checks. Check passes CurrentOrders and ErpOrders to the
            // order check exactly as the caller filled them.
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<ERPOrders>();
        }

        #endregion

        // Funkcja obs³uguje pobieranie zwrotów z zamówienia.
        public List<Invoice> GetReturns()
        {
            // Tymczasowo.
            evLog.Add(
                    new EventLogHelper
                    {
                        ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        Type = EventType.Warning
                    });

            // The warning is logged and an empty list is still returned, so a caller that merges
            // returns always receives a usable collection.
            return new List<Invoice>();
        }

        // Funkcja nie jest wykorzystywana w tym sklepie.
        public bool SetPZ(ixraLio.Eksport.Interface.Documents.InputPZ input)
        {
            // No remote call is made. The warning carries the shop id from Wejscie, and the false
            // result tells the caller that nothing was sent.
            evLog.Add(
                new EventLogHelper
                {
                    ErrMsg = "Metoda nie jest zaimplementowana.",
                    Type = bralaVik.Helpers.New.EventType.Warning,
                    ShopId = Wejscie.IdUstawienia
                });

            return false;
        }

        /// <summary>
        /// Aktualnie nie jest wykorzystywana.
        /// </summary>
        /// <returns></returns>
        public bool IsSendOrderFile()
        {
            // Fixed false, so no order file is sent for this shop.
            return false;
        }

        //Pobiera serie dokumentów ERP z Bazaliniera.
        public List<Series> GetSeries()
        {
            // The first entry, id 0 named Brak, is added before any remote call. It is therefore
            // present even when the call fails, giving callers a no-series choice. Remote series
            // are appended after it in the order the reply lists them.
            List<Series> output = new List<Series>();

            output.Add(new Series
            {
                Documents = string.Empty,
                Id = 0,
                Name = "Brak"
            });

            try
            {
                var api = new ixraLio.Eksport.Shops.SellRocket();
                // getSeries is sent without parameters. Each remote series maps type to Documents,
                // id to Id and name to Name.
                var response = api.Send<SellRocketDefinitions.Output.GetSeries>(new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju   
                },
                "getSeries",
                null);

                if (response != null && response.series != null)
                {
                    foreach (SellRocketDefinitions.Output.GetSeries.Series item in response.series)
                    {
                        output.Add(new Series
                        {
                            Documents = item.type,
                            Id = item.id,
                            Name = item.name
                        });
                    }
                }
                else
                {
                    // A null reply or a reply without a series list is logged through SetError
                    // with whatever code and message exist. The method still returns the list
                    // holding the placeholder.
                    evLog.Add(api.SetError(response?.error_code, response?.error_message));
                }
            }
            catch (Exception e)
            {
                // Exceptions from the client are logged with their stack trace and do not
                // propagate. The caller receives the entries gathered before the failure.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = e.Message,
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Error
                });
            }

            return output;
        }

        /// <summary>
        /// Mówi czy s¹ jakieœ paragony pobierane.
        /// </summary>
        /// <returns></returns>
        public bool IsReceipts()
        {
            // Fixed true: receipts are downloaded for this shop through GetReceipts.
            return true;
        }

        public bool IsAddInvoice()
        {
            // Fixed true. SetInvoice honours the AddInvoice flag of its input to create the
            // invoice remotely.
            return true;
        }

        /// <summary>
        /// Mówi czy faktura ma byæ wysy³ana do sklepu.
        /// </summary>
        /// <returns></returns>
        public bool IsInvoice()
        {
            // Fixed true: invoice documents are pushed to the shop through SetInvoice.
            return true;
        }

        /// <summary>
        /// Wysy³a fakture do sklepu.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool SetInvoice(InputInvoice input)
        {
            // Works in up to three stages on one client. It optionally creates the invoice
            // remotely to learn invoice_id, then uploads the file for that id, then sets the order
            // status and field 2. False is returned only when creation, lookup or upload fails.
            // The status and field-2 replies are never read.
            var sellRocket = new ixraLio.Eksport.Shops.SellRocket();

            if (input.AddInvoice)
            {
                // invoice_id is reset before creation, so it ends up holding only the id returned
                // by addInvoice or the id found by the getInvoices lookup below.
                input.invoice_id = 0;
                var data = new SellRocketDefinitions.Input.AddInvoice();
                // order_id is narrowed to int for the request. series_id chooses the numbering
                // series, as offered by GetSeries.
                data.order_id = (int)input.order_id;
                data.series_id = input.SeriesId;
                
                var response = sellRocket.Send<SellRocketDefinitions.Output.AddInvoice>(
                    new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                    "addInvoice",
                    data);

                if (response != null)
                {
                    if (response.invoice_id != null)
                    {
                        input.invoice_id = (long)response.invoice_id;
                    }
                    else if ("Zamówienie już posiada wystawioną fakturę." == response.error_message)
                    {
                        // Reached only when creation is refused with exactly this message.
                        // getInvoices is then queried for the order, and the first invoice
                        // returned supplies invoice_id, so the file upload below still targets an
                        // existing document. Any other refusal message goes to the else branch and
                        // is logged as a failure.
                        var getInvData = new SellRocketDefinitions.Input.GetInvoices();
                        getInvData.order_id = (int?)input.order_id;
                        var getRespone = sellRocket.Send<SellRocketDefinitions.Output.GetInvoices>(
                            new SellRocketApi.Input
                            {
                                Ustawienia = Wejscie.IdUstawienia,
                                ApiKey = Wejscie.Login,
                                Url = Wejscie.Url,
                                ConnStr = Wejscie.ConnStrEmo,
                                TimeOut = Wejscie.CzasPostoju
                            },
                            "getInvoices",
                            getInvData);

                        if (getRespone != null && getRespone.invoices != null)
                        {
                            // An empty invoice list for the order is logged with the code
                            // NOT_FOUND and the order id, and ends the method with false.
                            if (getRespone.invoices.Count > 0)
                            {
                                input.invoice_id = getRespone.invoices.FirstOrDefault().invoice_id;
                            }
                            else
                            {
                                evLog.Add(sellRocket.SetError("NOT_FOUND", "Nie znaleziono zamówienia: " + input.order_id));
                                return false;
                            }
                        }
                        else
                        {
                            // A null reply or a missing invoice list is logged with the reply's
                            // code and message, if any, and nothing is uploaded.
                            evLog.Add(sellRocket.SetError(getRespone?.error_code, getRespone?.error_message));
                            return false;
                        }
                    }
                    else
                    {
                        // Creation failed with a different message. Its code and message are
                        // logged and no file is sent.
                        evLog.Add(sellRocket.SetError(response?.error_code, response?.error_message));
                        return false;
                    }
                }
                else
                {
                    // No reply from addInvoice at all. SetError receives nulls for code and
                    // message, and the method stops before the upload stage.
                    evLog.Add(sellRocket.SetError(response?.error_code, response?.error_message));
                    return false;
                }
            }

            // The upload stage runs both for an invoice created above and for an invoice_id
            // supplied by the caller when AddInvoice is false. external_invoice_number carries the
            // ERP document number.
            var fileInput = new SellRocketDefinitions.Input.AddOrderInvoiceFile();
            fileInput.external_invoice_number = input.invoice_number;
            if (input.ContentFile != null)
            {
                // The whole byte array is Base64 encoded and prefixed with "data:" and no media
                // type. For example, three bytes become four Base64 characters after the prefix.
                string base64 = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                fileInput.file = string.Format("data:{0}", base64);
                
                
                fileInput.invoice_id = input.invoice_id;
                var response = sellRocket.Send<SellRocketDefinitions.Output.Status>(
                    new SellRocketApi.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    },
                 "addOrderInvoiceFile",
                 fileInput);

                if (response != null)
                {
                    // The status is compared without regard to case. Only after a successful
                    // upload are the optional status change and field 2 sent. Their replies are
                    // not inspected, so a failure there still returns true.
                    if (response.status.ToLower() == "SUCCESS".ToLower())
                    {
                        // A positive OrderStatus moves the remote order to that status; 0 or less
                        // skips the call.
                        if (input.OrderStatus > 0)
                        {
                            var setStatus = new SellRocketDefinitions.Input.SetOrderStatus();
                            setStatus.order_id = (int)input.order_id;
                            setStatus.status_id = input.OrderStatus;
                            sellRocket.Send<SellRocketDefinitions.Output.Status>(
                            new SellRocketApi.Input
                            {
                                Ustawienia = Wejscie.IdUstawienia,
                                ApiKey = Wejscie.Login,
                                Url = Wejscie.Url,
                                ConnStr = Wejscie.ConnStrEmo,
                                TimeOut = Wejscie.CzasPostoju
                            },
                             "setOrderStatus",
                             setStatus);
                        }
                        
                        // With ChangeField2, field 2 of the remote order receives the ERP invoice
                        // number.
                        if (input.ChangeField2)
                        {
                            var field2 = new SellRocketDefinitions.Input.SetField2();
                            field2.order_id = (int)input.order_id;
                            field2.extra_field_2 = input.invoice_number;

                            sellRocket.Send<SellRocketDefinitions.Output.Status>(
                            new SellRocketApi.Input
                            {
                                Ustawienia = Wejscie.IdUstawienia,
                                ApiKey = Wejscie.Login,
                                Url = Wejscie.Url,
                                ConnStr = Wejscie.ConnStrEmo,
                                TimeOut = Wejscie.CzasPostoju
                            },
                             "setOrderFields",
                             field2);
                        }

                        return true;
                    }
                    else
                    {
                        // The upload reply had a non-success status. Its code and message are
                        // logged and the method returns false, skipping status and field changes.
                        evLog.Add(sellRocket.SetError(response?.error_code, response?.error_message));
                        return false;
                    }
                }
                else
                {
                    evLog.Add(sellRocket.SetError(response?.error_code, response?.error_message));
                    return false;
                }
                
            }
            else  if (input.OnlyStatus && input.OrderStatus > 0)
            {
                // Without a file, OnlyStatus together with a positive status still moves the
                // order. If neither holds, the method returns true having created the invoice or
                // having done nothing.
                var setStatus = new SellRocketDefinitions.Input.SetOrderStatus();
                setStatus.order_id = (int)input.order_id;
                setStatus.status_id = input.OrderStatus;
                sellRocket.Send<SellRocketDefinitions.Output.Status>(
                new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                 "setOrderStatus",
                 setStatus);
            }

            
            

             // No upload was attempted on this path, so true is returned whatever the status call
             // answered.
             return true;
        }

        /// <summary>
        /// Eksportuje paragon do sklepu.
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool SetReceipt(InputReceipt input)
        {
            // Sends the receipt id, printer error flag, receipt number and the date as a Unix
            // timestamp to setOrderReceipt. DownloadRecepts also calls this method with
            // OrderStatus 0 to acknowledge receipts that fall outside its window.
            var data = new SellRocketDefinitions.Input.SetOrderReceipt();
            data.receipt_id = input.receipt_id;
            data.printer_error = input.printer_error;
            data.receipt_nr = input.receipt_nr;
            data.date = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(input.date);

            var OtherApi = new ixraLio.Eksport.Shops.SellRocket();
            var response = OtherApi.Send<SellRocketDefinitions.Output.Status>(
                new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                 "setOrderReceipt",
                 data);

            if (response != null )
            {
                // Only the setOrderReceipt reply decides the result. The status and field-2 calls
                // below log their own failures but leave the method returning true.
                if (response.status.ToLower() == "SUCCESS".ToLower())
                {
                   
                    //Metoda zmiana statusu zamó
                    if (input.OrderStatus > 0)
                    {
                        
                        // A positive OrderStatus moves the order; the 0 passed by DownloadRecepts
                        // skips this call.
                        var setStatus = new SellRocketDefinitions.Input.SetOrderStatus();
                        setStatus.order_id = (int)input.order_id;
                        setStatus.status_id = input.OrderStatus;
                        var statusResponse = OtherApi.Send<SellRocketDefinitions.Output.Status>(
                        new SellRocketApi.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        },
                         "setOrderStatus",
                         setStatus);

                        // A null reply or any status other than success, compared in lower case,
                        // is logged, and processing continues.
                        if (statusResponse == null || statusResponse.status.ToLower() != "success")
                        {
                            evLog.Add(OtherApi.SetError(statusResponse?.error_code, statusResponse?.error_message));
                        }
                    }

                    //Metoda Zmiany pola 2
                    if (input.ChangeField2)
                    {
                        var field2 = new SellRocketDefinitions.Input.SetField2();
                        field2.order_id = (int)input.order_id;
                        // Field 2 receives the receipt number, in the same way that SetInvoice
                        // writes the invoice number there.
                        field2.extra_field_2 = input.receipt_nr;

                        var field2Response = OtherApi.Send<SellRocketDefinitions.Output.Status>(
                        new SellRocketApi.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        },
                         "setOrderFields",
                         field2);
                        
                        if (field2Response == null || field2Response.status.ToLower() != "success")
                        {
                            evLog.Add(OtherApi.SetError(field2Response?.error_code, field2Response?.error_message));
                        }
                    }

                    return true;
                }
                else
                {
                    // The receipt itself was refused. The error is logged and neither the status
                    // nor field 2 is touched.
                    evLog.Add(OtherApi.SetError(response?.error_code, response?.error_message));
                    return false;
                }
            }
            else
            {
                evLog.Add(OtherApi.SetError(response?.error_code, response?.error_message));
                return false;
            }
        }


        //Pobiera faktury za daty.
        public List<Invoice> GetInvoice()
        {
            // With a list of chosen order ids, each one is downloaded separately and the results
            // are concatenated. Otherwise DownloadInvoices uses the single-order settings or the
            // date range.
            if(Wejscie.Zam.OneOrderIDs.Count> 0)
            {
                List<Invoice> invoiceItems = new List<Invoice>();
                foreach (var item in Wejscie.Zam.OneOrderIDs)
                {
                    invoiceItems.AddRange(DownloadInvoices(item));
                }
                return invoiceItems;
            }
            return DownloadInvoices();
        }

        //Pobiera paragony z bazylera za podany dzieñ
        public List<Documents.Order> GetReceipts()
        {
            // Same choice as GetInvoice. Chosen order ids are fetched one by one, and otherwise
            // DownloadRecepts decides between single-order mode and the new-receipts listing.
            if(Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                List<Order> output = new List<Order>();
                foreach (var item in Wejscie.Zam.OneOrderIDs)
                {
                    output.AddRange(DownloadRecepts(item));
                }
                return output;
            }
            return DownloadRecepts();
        }

        // Pobiera zamówienie po numerze id.
        private bralaVik.web.dok PobierzId(int id,out GetOrders.Order _baselinkerOrder)
        {
            // Empty status and date strings, together with onlyID true, make DownloadOrders skip
            // the status and date filters, so the request is limited to the given order id.
            string seriesId = string.Empty;
            string dateFrom = string.Empty;
            List<GetOrders.Order> orders = DownloadOrders(seriesId, dateFrom, null, id, false);
            // The first downloaded order is passed out as well. null means the order was not
            // found, and the receipt and invoice callers check for that.
            _baselinkerOrder = orders.FirstOrDefault();
            // One dok is filled from each order in the list in turn. If several orders came back,
            // later ones overwrite the header fields and append further addresses and lines.
            var orderEmo = new bralaVik.web.dok();

            foreach (GetOrders.Order order in orders)
            {
                try
                {
                    // A missing product list becomes empty, so the header sum, the line builder
                    // and the delivery-rate grouping can enumerate it safely.
                    if (order.products == null)
                        order.products = new List<GetOrders.Order.OrderProduct>();

                    // With OrderPaymentsHistory on, the external payment ids from the history are
                    // joined into PlatnoscTransakcja. If the reply status is not success, the
                    // field stays unset.
                    if (Wejscie.Zam.OrderPaymentsHistory)
                    {
                        GetOrderPaymentsHistory historyOfPayments = DownloadHistory(order.order_id);
                        if (historyOfPayments.status.ToLower() == "success")
                        {
                            if (historyOfPayments.payments?.Count() > 0)
                            {
                                string division = ",";
                                // The payment ids are joined with commas, e.g. "abc,def".
                                if (historyOfPayments.payments?.Count() == 1)
                                {
                                    division = string.Empty;
                                }
                                orderEmo.PlatnoscTransakcja = string.Join(division, historyOfPayments.payments.Select(p => p.external_payment_id));
                            }
                            
                        }
                    }

                    // Call order matters. The header sets Id, Numer and Suma; the invoice data
                    // sets F_NIP; the three address methods copy Id, Numer and F_NIP; the line
                    // builder reads and may rewrite Suma. The line builder returns the last line
                    // number so that the delivery line continues the numbering.
                    WypelnijNaglowekDokumentu(orderEmo, order, 0);
                    WypelnijDaneFaktury(orderEmo, order);
                    DodajAdresPodstawowy(orderEmo, order);
                    DodajAdresKlienta(orderEmo, order);
                    DodajAdresDostawy(orderEmo, order);
                    var lineNumber = DodajLinieZamowienia(orderEmo, order.products);
                    DodajKosztyWysylki(orderEmo, order, lineNumber);
                    // custom_extra_fields is read as a flat JSON object of string values. Each
                    // pair becomes an additional field, with the key stored in SKU. Parsing
                    // failures are ignored, so the document is still returned without these
                    // fields.
                    if(order.custom_extra_fields != null)
                    {
                        try
                        {
                            Dictionary<string, string> customFields = JsonConvert.DeserializeObject<Dictionary<string, string>>(order.custom_extra_fields.ToString());
                            if (customFields != null)
                            {
                                foreach(var d in customFields)
                                {
                                    orderEmo.AdditionalFields.Add(new bralaVik.web.dok.Fields { SKU = d.Key, ValueField = d.Value });
                                }
                            }
                        } catch(Exception) { }
                    }
                }
                catch (Exception ex)
                {
                    // The failure is logged with the order id and the loop stops. The partly
                    // filled dok is still returned to the caller.
                    evLog.Add(new EventLogHelper { ErrMsg = "Błąd podczas kompletowania danych zamówienia nr. " + order.order_id + ". Szczegóły: " + ex.Message, ShopId = Wejscie.IdUstawienia, StackTrace = ex.StackTrace, Type = EventType.Error });
                    break;
                }
            }

            return orderEmo;
        }

        // Pobiera t¹ czêœæ od BaseLinker-a.
        public bool Pobierz()
        {
            // downlaodResut is only set here, so the method returns true; problems with individual
            // orders appear in evLog only.
            var downlaodResut = true;
            // Each call starts a new result collection labelled with the web service name,
            // dropping documents from an earlier call.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia { Webserwis = "BaseLinker (Magazyn)" };
            int? order_id = null;
            bool oneId = false;


            // Single-order mode requires OneOrder, a value in OneOrderID and a value greater than
            // 0. Only then is DownloadOrders limited to that id with onlyID true.
            if (Wejscie.Zam.OneOrder)
            {
                if (Wejscie.Zam.OneOrderID.HasValue)
                {
                    if (Wejscie.Zam.OneOrderID.Value > 0)
                    {
                        order_id = Wejscie.Zam.OneOrderID;
                        oneId = true;
                    }
                }
            }

            var orders = new List<GetOrders.Order>();
            // A non-empty OneOrderIDs list takes precedence over both single-order mode and the
            // range. Each id is downloaded with onlyID true, so the status and date filters are
            // skipped, and the results are concatenated.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (var item in Wejscie.Zam.OneOrderIDs)
                {
                    orders.AddRange(
                    DownloadOrders(Wejscie.Zam.Status,
                    Wejscie.Zam.Data,
                    Wejscie.Zam.ZamowieniaZPrzed,
                    item,
                    true)
                    );
                }
            }
            else
            {
                orders = DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, order_id, oneId);
            }
            

            // Orders confirmed very recently are held back. date_confirmed is a Unix timestamp
            // converted by DateTimeHelper and compared with the local clock.
            foreach (var order in orders)
            {
                var confirmedDate = DateTimeHelper.UnixTimestampToDateTime(order.date_confirmed);
                var diffTime = DateTime.Now - confirmedDate;
                // A confirmation more than 10 s ahead of the local clock is logged as clock skew
                // and processed at once, with no wait.
                if (diffTime.TotalSeconds < -10)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Zamówienie {0}: data potwierdzenia wyprzedza zegar serwera o {1:N0} s (rozjazd zegarów albo strefa czasowa marketplace) - pominięto oczekiwanie.", order.order_id, Math.Abs(diffTime.TotalSeconds)),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        SKU = order.order_id.ToString(),
                        Type = EventType.Info
                    });
                }
                else if (diffTime.TotalSeconds <= 5)
                {
                    // Waits until the order is about 6 s old. Confirmed 2 s ago gives (6 - 2) ×
                    // 1000 = 4000 ms; confirmed 3 s in the future gives 9000 ms. The age is then
                    // measured again.
                    var waitMs = (int)(Math.Max(6 - diffTime.TotalSeconds, 0) * 1000d);
                    if (waitMs > 0)
                    {
                        Thread.Sleep(waitMs);
                        diffTime = DateTime.Now - confirmedDate;
                    }
                }

                // If the age is still between -10 and 5 s after waiting, the order is skipped in
                // this run. Orders beyond either limit go on to the ERP check.
                if (diffTime.TotalSeconds <= 5 && diffTime.TotalSeconds >= -10)
                {
                    continue;
                }
                
                // Check looks up the external order id with the configured prefix and
                // CheckERPNumber, passing the remote order id. It searches CurrentOrders and
                // ErpOrders, and its Id, when non-zero, identifies the existing ERP document.
                ixraLio.Eksport.Interface.Documents.ItIsOrder Chek = Check(order.external_order_id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, order.order_id);
                // A document already known to the ERP (Chek.Id != 0) is downloaded again only when
                // an explicit start date is set, meaning Data is neither empty nor "0".
                if (Chek.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                {
                    try
                    {
                        // Orders without products produce no document at all.
                        if (order.products != null && order.products.Count() > 0)
                        {
                            var orderEmo = new bralaVik.web.dok();

                            // Same payment-history step as in PobierzId: external payment ids are
                            // joined into PlatnoscTransakcja when the reply status is success.
                            if (Wejscie.Zam.OrderPaymentsHistory)
                            {
                                GetOrderPaymentsHistory historyOfPayments = DownloadHistory(order.order_id);
                                if (historyOfPayments.status.ToLower() == "success")
                                {
                                    if (historyOfPayments.payments?.Count() > 0)
                                    {
                                        string division = ",";
                                        if (historyOfPayments.payments?.Count() == 1)
                                        {
                                            division = string.Empty;
                                        }
                                        orderEmo.PlatnoscTransakcja = string.Join(division, historyOfPayments.payments.Select(p => p.external_payment_id));
                                    }
                                    
                                }
                            }

                            // Custom extra fields are added before the header here, but the result
                            // matches PobierzId, because the later steps do not touch
                            // AdditionalFields.
                            if (order.custom_extra_fields != null)
                            {
                                try
                                {
                                    Dictionary<string, string> customFields = JsonConvert.DeserializeObject<Dictionary<string, string>>(order.custom_extra_fields.ToString());
                                    if (customFields != null)
                                    {
                                        foreach (var d in customFields)
                                        {
                                            orderEmo.AdditionalFields.Add(new bralaVik.web.dok.Fields { SKU = d.Key, ValueField = d.Value });
                                        }
                                    }
                                }
                                catch { }
                            }

                            // Chek.Id goes into KluczObcy, so a re-downloaded document carries the
                            // id of its existing ERP record; a new order gets 0.
                            WypelnijNaglowekDokumentu(orderEmo, order, Chek.Id);
                            WypelnijDaneFaktury(orderEmo, order);
                            DodajAdresPodstawowy(orderEmo, order);
                            DodajAdresKlienta(orderEmo, order);
                            DodajAdresDostawy(orderEmo, order);
                            var lineNumber = DodajLinieZamowienia(orderEmo, order.products);
                            DodajKosztyWysylki(orderEmo, order, lineNumber);

                            // Only a fully built document is appended. An exception in any builder
                            // skips this line for that order.
                            Wyjscie.ListaZam.Dokumenty.Add(orderEmo);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one order is logged and the loop continues with the next
                        // order; unlike PobierzId, the loop does not stop.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Błąd podczas kompletowania danych zamówienia nr. " + order.order_id + ". Szczegóły: " + ex.Message,
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                    }
                }
            }

            return downlaodResut;
        }

        /// <summary>
        /// Turns remote products into ERP lines numbered from 1 and returns the last number used.
        /// Products with a positive gross price become lines, and the rest are treated as
        /// discounts. For example, gross 123.00 at tax_rate 23 gives VatW 0.23 and CenaNetto
        /// 100.00; with quantity 2, Wartosc is 200.00.
        /// </summary>
        private int DodajLinieZamowienia(bralaVik.web.dok erpDok, IEnumerable<GetOrders.Order.OrderProduct> orderProducts)
        {
            var lineNumber = 0;
            // Reset to zero here and set only when a zero or negative priced product is found
            // below.
            erpDok.WartoscPoRabacieBrutto = decimal.Zero;
            decimal discountDelivery = 0;
            bool isDiscountDelivery = false;
            foreach (var baselinkerProduct in orderProducts)
            {
                // A zero price also counts as a discount: it sets the flag and adds nothing.
                if (baselinkerProduct.price_brutto > 0)
                {
                    var erpDokLine = new bralaVik.web.dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Produkt = LongHelper.ParseString(baselinkerProduct.product_id),
                        Symbol = baselinkerProduct.sku,
                        Nazwa = baselinkerProduct.name,
                        CenaBrutto = baselinkerProduct.price_brutto,
                        CenaZakupu = decimal.Zero,
                        Ilosc = baselinkerProduct.quantity,
                        Vat = 0,
                        VatS = baselinkerProduct.tax_rate.ToString(),
                        VatW = (baselinkerProduct.tax_rate / 100),
                        JM = 0,
                        Jms = "szt.",
                        CzyUsluga = (baselinkerProduct.product_id == "-") ? true : false,
                        CzyUslugaJednorazowa = (baselinkerProduct.product_id == "-") ? true : false,
                        EAN = baselinkerProduct.ean
                    };
                    // The net price is derived from the gross price and the VAT fraction, and
                    // Wartosc is net price times quantity, both without rounding.
                    erpDokLine.CenaNetto = erpDokLine.CenaBrutto / (1.0m + erpDokLine.VatW);
                    erpDokLine.Wartosc = erpDokLine.CenaNetto * erpDokLine.Ilosc;

                    // With KompletPlus, a SKU joined by + is treated as a kit. One Zestaw holds
                    // one part per segment, each with quantity 1, and the set keeps the line's net
                    // price and quantity.
                    if (Wejscie.Zam.KompletPlus && baselinkerProduct.sku.Contains("+"))
                    {
                        var mulSku = baselinkerProduct.sku.Split('+');
                        var zestaw = new bralaVik.web.Zestaw();
                        zestaw.CenaNetto = erpDokLine.CenaNetto;
                        zestaw.Ilosc = baselinkerProduct.quantity;
                        zestaw.Produkty = new ZestawProdukt[mulSku.Length];
                        int i = 0;
                        foreach (var single in mulSku)
                        {
                            var kp = new ZestawProdukt();
                            kp.Ilosc = 1;
                            kp.Symbol = single;
                            // KompletGrosz spreads the price so that the parts still add up to the
                            // line's gross price. Every part after the first costs 0.01, and the
                            // first takes the rest. For example, 50.00 split over A+B+C gives
                            // 49.98, which is net Math.Round(49.98 / 1.23, 2) = 40.63 at 23%, plus
                            // 0.01 and 0.01.
                            if (Wejscie.Zam.KompletGrosz)
                            {
                                if (i == 0)
                                {
                                    kp.CenaBrutto = baselinkerProduct.price_brutto - ((decimal)(mulSku.Length - 1) / 100);
                                    kp.CenaNetto = Math.Round(kp.CenaBrutto / (1.0m + (baselinkerProduct.tax_rate / 100)), 2);
                                }
                                else
                                {
                                    kp.CenaNetto = 0.01m;
                                    kp.CenaBrutto = 0.01m;
                                }

                            }
                            zestaw.Produkty[i] = kp;
                            ++i;
                        }
                        erpDokLine.Zestawy.Add(zestaw);
                    }

                    // Service lines, marked by product_id "-", that have no SKU get a fixed
                    // symbol, so that every service line carries one.
                    if (erpDokLine.CzyUsluga && string.IsNullOrEmpty(erpDokLine.Symbol))
                        erpDokLine.Symbol = "Usługa";
                    // Non-blank attributes become a Wariant feature with the EAN and SKU. With
                    // Attribut2Description on, they also become the line description.
                    if (!string.IsNullOrWhiteSpace(baselinkerProduct.attributes))
                    {
                        if(Wejscie.Zam.Attribut2Description)
                        {
                            erpDokLine.Opis = baselinkerProduct.attributes;
                        }
                        erpDokLine.Cechy.Add(
                            new dok_cecha()
                            {
                                EAN = baselinkerProduct.ean,
                                Nazwa = "Wariant",
                                Wartosc = baselinkerProduct.attributes,
                                Symbol = baselinkerProduct.sku
                                
                            });
                    }

                    erpDok.Linie.Add(erpDokLine);
                }
                else
                {
                    isDiscountDelivery = true;
                    // Subtracting quantity × price turns a negative price into a positive amount:
                    // a line of -10.00 × 1 adds 10.00.
                    discountDelivery = discountDelivery - ((decimal)baselinkerProduct.quantity * baselinkerProduct.price_brutto);
                }
            }

            if(isDiscountDelivery == true)
            {
                // Suma already includes the discount product, so it is kept as the after-discount
                // value and then the discount is added back. For example, delivery 15 + product
                // 100 + discount -10 gives Suma 105; WartoscPoRabacieBrutto becomes 105 and Suma
                // becomes 115. This relies on WypelnijNaglowekDokumentu having set Suma first.
                erpDok.WartoscPoRabacieBrutto = erpDok.Suma;
                erpDok.Suma = erpDok.Suma + discountDelivery;
            }
            return lineNumber;
        }

        /// <summary>
        /// Adds one delivery line when delivery_price is positive, numbered right after the product
        /// lines through the lineNumber argument.
        /// </summary>
        private void DodajKosztyWysylki(bralaVik.web.dok erpDok, GetOrders.Order order, int lineNumber)
        {
            if (order.delivery_price > 0)
            {
                // vatInOrder is true only when every product shares one tax rate. With no products
                // there are no groups, so it is false and the 23% line is used.
                bool vatInOrder = order.products.GroupBy(a => a.tax_rate).Count() == 1;
                decimal? vatRate = null;

                if (order.products.Count > 0)
                    vatRate = order.products.GroupBy(a => a.tax_rate).Max(a => a.Key);
                
                // With VATDostawa on and a single product rate below 23, delivery takes that rate.
                // For example, 10.80 at 8% gives net 10.00, symbol "Koszty Dostawy 8", VatS "8%"
                // and CzyUsluga true.
                if (Wejscie.Zam.VATDostawa && vatInOrder && vatRate.HasValue && vatRate.Value < 23)
                {
                    erpDok.Linie.Add(new bralaVik.web.dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Nazwa = order.delivery_method,
                        Opis = order.delivery_method,
                        Symbol = string.Format("Koszty Dostawy {0}", vatRate),
                        CenaNetto = order.delivery_price / (1.0m + (vatRate.Value / 100)),
                        CenaBrutto = order.delivery_price,
                        CenaZakupu = decimal.Zero,
                        Ilosc = decimal.One,
                        CzyUsluga = true,
                        Vat = 0,
                        VatS = string.Format("{0}%", vatRate),
                        VatW = vatRate.Value / 100,
                        JM = 0,
                        Jms = "szt."
                    });
                }
                else
                {
                    // Default delivery line at 23%: 12.30 gross gives 10.00 net. Its symbol is
                    // exactly "Koszty Dostawy".
                    erpDok.Linie.Add(new bralaVik.web.dok_line()
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Nazwa = order.delivery_method,
                        Opis = order.delivery_method,
                        Symbol = "Koszty Dostawy",
                        CenaNetto = order.delivery_price / 1.23M,
                        CenaBrutto = order.delivery_price,
                        CenaZakupu = decimal.Zero,
                        Ilosc = decimal.One,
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
        /// Adds the delivery address, Typ 3, which is third in Adresy after the basic and customer
        /// addresses. Export reads index 2 as the delivery address when exactly three addresses
        /// exist.
        /// </summary>
        private void DodajAdresDostawy(bralaVik.web.dok erpDok, GetOrders.Order order)
        {
            // Name split used by all three address methods. "X Y Z" gives imie "X" and nazwisko "Y
            // Z", made by removing every occurrence of the first word from the whole name. A
            // one-word name leaves both empty.
            string[] names = order.delivery_fullname.Split(' ');
            string imie = string.Empty;
            string nazwisko = string.Empty;
            if (names.Length > 1)
            {
                imie = names[0].Trim();
                nazwisko = string.Join(" ", names).Replace(imie, string.Empty).Trim();
            }

            // The pickup point address, postcode and city each replace the normal field when
            // non-blank. DeliveryPoint gets the point name only when a point address exists.
            erpDok.Adresy.Add(new bralaVik.web.adres()
            {
                Typ = "3",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = order.delivery_fullname,
                Kraj = order.delivery_country_code,
                Ulica = ((!string.IsNullOrWhiteSpace(order.delivery_point_address)) ? order.delivery_point_address : order.delivery_address),
                Kod = ((!string.IsNullOrWhiteSpace(order.delivery_point_postcode)) ? order.delivery_point_postcode : order.delivery_postcode),
                Miasto = ((!string.IsNullOrWhiteSpace(order.delivery_point_city)) ? order.delivery_point_city : order.delivery_city),
                NIP = erpDok.F_NIP,
                Telefon = order.phone,

                Numer = string.Empty,
                Lokal = string.Empty,
                DeliveryPoint = (!string.IsNullOrWhiteSpace(order.delivery_point_address)) ? order.delivery_point_name : string.Empty,
                Imie = imie,
                Nazwisko = nazwisko
            });
        }

        /// <summary>
        /// Builds the customer address, Typ 2, from the invoice fields with delivery fallbacks.
        /// Export reads it at index 1 as the invoice address.
        /// </summary>
        private void DodajAdresKlienta(bralaVik.web.dok erpDok, GetOrders.Order order)
        {
            // First and last name come from the delivery name, split as in DodajAdresDostawy.
            string[] names = order.delivery_fullname.Split(' ');
            string imie = string.Empty;
            string nazwisko = string.Empty;
            if (names.Length > 1)
            {
                imie = names[0].Trim();
                nazwisko = string.Join(" ", names).Replace(imie, string.Empty).Trim();
            }

            // Nazwa is the company only when both company and NIP are filled. A company without a
            // NIP is named after the invoice person, while Company is still true.
            var response = new bralaVik.web.adres()
            {
                Typ = "2",
                Kraj = order.invoice_country_code,
                Nazwa = (string.IsNullOrWhiteSpace(order.invoice_company) || string.IsNullOrWhiteSpace(order.invoice_nip)) ? order.invoice_fullname : order.invoice_company,
                Id = erpDok.Id,
                Company = (string.IsNullOrWhiteSpace(order.invoice_company)) ? false : true,
                Dokument = erpDok.Numer,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = imie,
                Nazwisko = nazwisko,
                Wojewodztwo = order.invoice_state
            };

            // If no name results, the delivery company is used, or the delivery full name when no
            // delivery company is given.
            if (string.IsNullOrWhiteSpace(response.Nazwa))
                response.Nazwa = string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_fullname : order.delivery_company;

            if (string.IsNullOrWhiteSpace(response.Kraj))
                response.Kraj = order.delivery_country;

            // The delivery address is copied only when street, postcode and city are all blank, so
            // a partial invoice address is kept as it is.
            if (string.IsNullOrWhiteSpace(response.Miasto) && string.IsNullOrWhiteSpace(response.Kod) && string.IsNullOrWhiteSpace(response.Ulica))
            {
                response.Ulica = order.delivery_address;
                response.Kod = order.delivery_postcode;
                response.Miasto = order.delivery_city;
                response.Wojewodztwo = order.delivery_state;
            }

            erpDok.Adresy.Add(response);
        }

        /// <summary>
        /// Basic address, Typ 1, first in Adresy. Unlike the customer address, it uses the company
        /// name whenever one is given, with or without a NIP.
        /// </summary>
        private void DodajAdresPodstawowy(bralaVik.web.dok erpDok, GetOrders.Order order)
        {
            string[] names = order.delivery_fullname.Split(' ');
            string imie = string.Empty;
            string nazwisko = string.Empty;
            if (names.Length > 1)
            {
                imie = names[0].Trim();
                nazwisko = string.Join(" ", names).Replace(imie, string.Empty).Trim();
            }

            erpDok.Adresy.Add(new bralaVik.web.adres()
            {
                Typ = "1",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = (string.IsNullOrWhiteSpace(order.invoice_company)) ? order.invoice_fullname : order.invoice_company,
                Company = (string.IsNullOrWhiteSpace(order.invoice_company)) ? false : true,
                Kraj = order.invoice_country_code,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = imie,
                Nazwisko = nazwisko,
                Wojewodztwo = order.invoice_state
            });
        }

        /// <summary>
        /// Fills billing fields and the user name. It must run before the address methods, which
        /// copy F_NIP from the document.
        /// </summary>
        private void WypelnijDaneFaktury(bralaVik.web.dok erpDok, GetOrders.Order order)
        {
            // With neither an invoice company nor an invoice name, the billing name falls back to
            // the delivery company, then to the delivery full name.
            if (string.IsNullOrWhiteSpace(order.invoice_company) && string.IsNullOrWhiteSpace(order.invoice_fullname))
            {
                erpDok.F_Nazwa = (string.IsNullOrWhiteSpace(order.delivery_company)) ? order.delivery_fullname : order.delivery_company;
            }
            else
            {
                erpDok.F_Nazwa = (string.IsNullOrWhiteSpace(order.invoice_company)) ? order.invoice_fullname : order.invoice_company;
            }

            erpDok.F_NIP = order.invoice_nip;
            erpDok.F_Telefon = order.phone;
            erpDok.F_Mail = order.email;
            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;

            // The person name comes from the invoice name, or the delivery name when that is
            // empty. "X Y Z" gives Imie "X" and Nazwisko "Y Z".
            string test = order.invoice_fullname;

            if (string.IsNullOrEmpty(test))
            {
                test = order.delivery_fullname;
            }

            var split = test.Trim().Split(' ');
            string imie = split.FirstOrDefault();
            string nazwisko = split.LastOrDefault();
            string WholeName = string.Join(" ", split);

            if (imie != null)
            {
                erpDok.Uzytkownik.Imie = imie.Trim();
            }
            if (WholeName != null && WholeName.Length > 0)
            {
                // A one-word name has the same first and last word, so "X" becomes both Imie and
                // Nazwisko rather than leaving Nazwisko empty.
                if (imie.Trim() == nazwisko.Trim())
                {
                    erpDok.Uzytkownik.Nazwisko = nazwisko;
                }
                else
                {

                    erpDok.Uzytkownik.Nazwisko = WholeName.Replace(imie, string.Empty).Trim();
                }
            }


        }

        /// <summary>
        /// Fills the document header from the remote order. subiektOrderId ends up in KluczObcy:
        /// PobierzId passes 0, and Pobierz passes the id returned by Check.
        /// </summary>
        private void WypelnijNaglowekDokumentu(bralaVik.web.dok erpDok, GetOrders.Order order, int subiektOrderId)
        {
            string numer;
            bool boolOrderId = false;

            // AlwaysOrderId forces the remote order id as the number. When SelectedOrderSource is
            // empty this holds for every source; otherwise it holds only for the listed sources.
            // The list is comma separated and compared trimmed and case-insensitively, so "shop1,
            // Shop2" matches the source "SHOP2".
            if (Wejscie.Zam.AlwaysOrderId && string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                boolOrderId = true;
            }
            else if (Wejscie.Zam.AlwaysOrderId && !string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                var splitedSource = Wejscie.Zam.SelectedOrderSource.Split(',');

                for (int i = 0; i < splitedSource.Length; i++)
                {
                    if (splitedSource[i].Trim().ToLower() == order.order_source.Trim().ToLower())
                    {
                        boolOrderId = true;
                        break;
                    }
                }
            }


            string numerZamowieniaZewnetrznego = string.Empty;

            // With a forced id or no external id, Numer is the remote order id. NumerReplace then
            // takes shop_order_id, else external_order_id, else the order id, skipping blank and
            // "0" values. Otherwise Numer is shop_order_id when ShopNumber is set and one exists,
            // or else the external id and source, so "A77" from "web" gives "A77/web". In those
            // two cases NumerReplace stays empty.
            if (boolOrderId || string.IsNullOrWhiteSpace(order.external_order_id))
            {
                numer = order.order_id.ToString();
                if (!string.IsNullOrWhiteSpace(order.shop_order_id) && order.shop_order_id != "0")
                {
                    numerZamowieniaZewnetrznego = order.shop_order_id;
                }
                else if (!string.IsNullOrWhiteSpace(order.external_order_id) && order.external_order_id != "0")
                {
                    numerZamowieniaZewnetrznego = order.external_order_id;
                }
                else
                {
                    numerZamowieniaZewnetrznego = order.order_id.ToString();
                }
            }
            else if (Wejscie.Zam.ShopNumber && !string.IsNullOrWhiteSpace(order.shop_order_id))
            {
                numer = order.shop_order_id;
            }
            else
            {
                numer = order.external_order_id + "/" + order.order_source + "";
            }

            erpDok.Id = order.order_id;
            // Barcode derived from the remote id, so order 512 gets "BLO_512".
            erpDok.KodKreskowy = string.Format("BLO_{0}", order.order_id);
            erpDok.Licznik = "0";

            erpDok.Numer = string.Format("{0}", numer);
            erpDok.NumerReplace = string.Format("{0}", numerZamowieniaZewnetrznego);

            erpDok.Suffix = order.order_source;
            erpDok.Referencja = "0";

            // date_add is a Unix timestamp. Its local DateTime text is stored in both the document
            // date and the issue date.
            erpDok.DataRz = erpDok.Data = DateTimeHelper.UnixTimestampToDateTime(order.date_add).ToString();
            erpDok.User = erpDok.F_Id = erpDok.Klient = 0;
            erpDok.Platnosc = 0;
            erpDok.PlatnoscTekst = !string.IsNullOrEmpty(order.payment_method) ? order.payment_method : "Brak";
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            // Gross total of products plus delivery: delivery 15 and two items at 50.00 give
            // 115.00. DodajLinieZamowienia rewrites it afterwards when discount products exist.
            erpDok.Suma = order.delivery_price + order.products.Select(x => (x.price_brutto * x.quantity)).Sum();
            erpDok.Status = order.order_status_id;
            erpDok.Widok = 1;
            erpDok.SellerId = order.order_source_id;
            erpDok.SellerInfo = order.order_source_info;
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = order.currency;
            erpDok.Uwaga = order.user_comments;
            erpDok.UwagaHandlowiec = order.admin_comments;
            erpDok.Allegro_nick = order.user_login;
            erpDok.Dok_NumerPrzesylki = order.delivery_package_nr;
            // want_invoice equal to 1 marks the document as an invoice; any other value means a
            // receipt.
            erpDok.Dok_Dokument = (order.want_invoice == 1) ? "faktura" : "paragon";
            erpDok.Dok_Zaplacono = order.payment_done;

            // For cash on delivery, where the flag is the string "1", the amount to collect is the
            // full gross total.
            if (order.payment_method_cod == "1")
                erpDok.Dok_KwotaPobrania = erpDok.Suma;

            // The pickup point id goes into exactly one field. The field is chosen by the first
            // keyword found in the lower-cased delivery method, and methods without a matching
            // keyword use the general pickup point field.
            if (!string.IsNullOrEmpty(order.delivery_point_id) && order.delivery_method.ToLower().Contains("paczkomat"))
                erpDok.Dok_Paczkomat = order.delivery_point_id;
            else if (!string.IsNullOrEmpty(order.delivery_point_id) && order.delivery_method.ToLower().Contains("allegro one box"))
                erpDok.Dok_AllegroOneBox = order.delivery_point_id;
            else if (!string.IsNullOrEmpty(order.delivery_point_id) && order.delivery_method.ToLower().Contains("allegro one punkt"))
                erpDok.Dok_AllegroOnePunkt = order.delivery_point_id;
            else if (!string.IsNullOrEmpty(order.delivery_point_id))
                erpDok.Dok_PunktOdbioru = order.delivery_point_id;
            
            erpDok.KGO = string.Empty;
            erpDok.Dok_DostawaTekst = order.delivery_method;
            erpDok.NumerTransakcji = order.external_order_id;

            // With OrderSourceId on and a positive source id, the source label includes the id, so
            // "web" with id 3 becomes "web [3]".
            if (Wejscie.Zam.OrderSourceId && order.order_source_id > 0)
                erpDok.ZrodloDokumentu = string.Format("{0} [{1}]", order.order_source, order.order_source_id);
            else
                erpDok.ZrodloDokumentu = order.order_source;

            erpDok.KosztyDostawy = order.delivery_price;
            erpDok.IdKontaSprzedajacego = order.order_source_id;
            erpDok.PoleDodatkowe1 = order.extra_field_1;
            erpDok.PoleDodatkowe2 = order.extra_field_2;
            erpDok.CzyDostawaPobranie = (order.payment_method_cod == "1") ? "Tak" : "Nie";
        }

        /// <summary>
        /// Fetches the short payment history for one order. A missing reply or a non-success status
        /// is logged, and the reply is returned either way, null included.
        /// </summary>
        private GetOrderPaymentsHistory DownloadHistory(int id)
        {
            var data = new SellRocketDefinitions.Input.GetOrderPaymentsHistory();
            data.order_id = id;
            data.show_full_history = false;

            var api = new ixraLio.Eksport.Shops.SellRocket();
            var respone = api.Send<SellRocketDefinitions.Output.GetOrderPaymentsHistory>(
                new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                 "getOrderPaymentsHistory",
                 data);

            if (respone != null)
            {
                if(respone.status.ToLower() != "success")
                {
                    evLog.Add(api.SetError(respone?.error_code, respone?.error_message));
                }
            }
            else
            {
                    evLog.Add(api.SetError(respone?.error_code, respone?.error_message));
            }
            
            return respone;
        }

        // Pobiera zamówienia z BaseLinker-a.
        private List<GetOrders.Order> DownloadOrders(string status, string date, int? ileDni = null, int? order_id = null, bool onlyID = false)
        {
            // Downloads orders page by page from getOrders, always asking for custom extra fields.
            // Unless onlyID is set, status and confirmation-date filters apply, and an explicit
            // parseable date wins over ileDni days back.
            var api = new ixraLio.Eksport.Shops.SellRocket();
            SellRocketDefinitions.Input.GetOrders data = new SellRocketDefinitions.Input.GetOrders();
            data.include_custom_extra_fields = true;

            if (order_id.HasValue)
            {
                data.order_id = order_id;

            }

            if (!onlyID)
            {
                // The status value comes from Wejscie.Zam.Status, while the status parameter is
                // only tested for blankness. "0" means no status filter.
                if(!string.IsNullOrWhiteSpace(status) && Wejscie.Zam.Status != "0")
                {
                    data.status_id = IntHelper.ParseString(Wejscie.Zam.Status);
                }

                DateTime dd;
                if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out dd))
                {
                    data.date_confirmed_from = DateTimeHelper.DateTimeToUnixTimestamp(dd);
                }
                else if (ileDni.HasValue)
                {
                    // ileDni counts days back from now: 3 starts the window three days before the
                    // current time.
                    var iletakDni = -1 * ileDni.Value;
                    data.date_confirmed_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(iletakDni));
                }
            }

            var response = new List<GetOrders.Order>();
            GetOrders sellRocketRespone;

            // Each page moves date_confirmed_from to the newest confirmation time seen, and the
            // loop continues while a page holds exactly 100 orders. The next page starts at that
            // same timestamp, so orders sharing it come back again. The left join then keeps only
            // orders whose order_id is not already collected.
            do
            {
                sellRocketRespone = api.Send<SellRocketDefinitions.Output.GetOrders>(
                    new SellRocketApi.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    },
                    "getOrders",
                    data);
                if (sellRocketRespone != null && sellRocketRespone.orders.Count > 0)
                {
                    data.date_confirmed_from = sellRocketRespone.orders.Max(a => a.date_confirmed);

                    response.AddRange((from s in sellRocketRespone.orders
                                       join t in response on s.order_id equals t.order_id into ps
                                       from t in ps.DefaultIfEmpty()
                                       where t == null
                                       select s).ToList());
                }

                else
                {
                    // An empty page ends paging. A reply whose status is not success is logged as
                    // well, while a null reply ends paging without a log entry.
                    if (sellRocketRespone != null && sellRocketRespone.status.ToLower().Trim() != "success")
                    {
                        evLog.Add(api.SetError(sellRocketRespone?.error_code, sellRocketRespone?.error_message));
                    }

                    break;
                }
            } while (sellRocketRespone.orders.Count == 100);


            return response;
        }

        // Pobiera paragony.
        private List<Documents.Order> DownloadRecepts(int? orderID = null)
        {
            // Downloads receipts and attaches the rebuilt ERP order and invoice fields to each
            // one. It works in single-receipt mode or lists new receipts inside a day window, and
            // acknowledges receipts older than that window.
            var api = new ixraLio.Eksport.Shops.SellRocket();
            var response = new List<Order>();

            // An explicit orderID, or single-order settings with a positive id, fetches one
            // receipt with getReceipt. Otherwise new receipts are listed.
            if (orderID.HasValue || (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID.HasValue && Wejscie.Zam.OneOrderID.Value > 0))
            {
                if (!orderID.HasValue)
                {
                    orderID = Wejscie.Zam.OneOrderID;
                }

                // Proba pobrania zamówienia.
                var dataget = new SellRocketDefinitions.Input.GetReceipt();
                // The receipt is requested by order id, not by receipt id.
                dataget.order_id = orderID;
                var respSinlge = api.Send<SellRocketDefinitions.Output.GetReceipt>(
                    new SellRocketApi.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    },
                    "getReceipt",
                    dataget);

                if (respSinlge != null && respSinlge.status.ToLower() == "success")
                {
                    GetOrders.Order ordBase = null;
                    // The full order is rebuilt by PobierzId from the order id in the receipt. If
                    // the order is not found, the receipt is dropped without a log entry.
                    var ordErp = PobierzId(respSinlge.order_id, out ordBase);

                    if (ordBase != null)
                    {
                        var newOrder = new Order()
                        {
                            receipt_id = respSinlge.receipt_id,
                            receipt_full_nr = respSinlge.receipt_full_nr,
                            order_id = respSinlge.order_id,
                            payment_method = respSinlge.payment_method,
                            date_add = respSinlge.date_add,
                            nip = respSinlge.nip
                        };
                        newOrder.OrderEmo = ordErp;
                        newOrder.invoice_address = ordBase.invoice_address;
                        newOrder.invoice_city = ordBase.invoice_city;
                        newOrder.invoice_company = ordBase.invoice_company;
                        newOrder.invoice_country = ordBase.invoice_country;
                        newOrder.invoice_fullname = ordBase.invoice_fullname;
                        newOrder.invoice_nip = ordBase.invoice_nip;
                        newOrder.invoice_postcode = ordBase.invoice_postcode;
                        // Items are matched to order products by name, then by a SKU equal to the
                        // item name. An unmatched item is treated as delivery and gets the SKU
                        // KOSZTYDOSTAWY. Every item gets the unit szt., and the receipt is added
                        // only when it has items.
                        if (respSinlge.items != null)
                        {
                            newOrder.products = new Product[respSinlge.items.Length];
                            var productCounter = 0;
                            foreach (Product product in respSinlge.items)
                            {
                                var prodOrd = ordBase.products
                                    .Where(a => a.name == product.name)
                                    .FirstOrDefault();

                                if (prodOrd == null)
                                {
                                    prodOrd = ordBase.products
                                        .Where(a => a.sku == product.name)
                                        .FirstOrDefault();
                                }

                                if (prodOrd != null)
                                {
                                    product.unit = "szt.";
                                }
                                else
                                {
                                    product.sku = "KOSZTYDOSTAWY";
                                    product.unit = "szt.";
                                }

                                newOrder.products[productCounter] = product;
                                productCounter++;
                            }
                            response.Add(newOrder);
                        }
                    }
                }
            }
            else
            {
                // getNewReceipts is sent without parameters. The window covers ZamowieniaZPrzed
                // days, so 7 sets the start to now minus 7 days as a Unix timestamp.
                var ileTakDniPaonOwn = (-1 * Wejscie.Zam.ZamowieniaZPrzed);
                var result = api.Send<SellRocketDefinitions.Output.GetReceipts>(
                    new SellRocketApi.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    },
                    "getNewReceipts",
                    null);

                var dateFrom = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(ileTakDniPaonOwn));
                if (result != null)
                {
                    if (result.orders != null)
                    {
                        if (result.orders.Count > 0)
                        {
                            // Receipts added after the window start are processed; with a positive
                            // Series, only those of that series.
                            var newOrders = result.orders.Where(a => a.date_add > dateFrom).ToList();

                            if (Wejscie.Zam.Series > 0)
                            {
                                newOrders = result.orders.Where(a => a.date_add > dateFrom && a.series_id == Wejscie.Zam.Series).ToList();
                            }

                            //Pobieranie paragonów zamówień.
                            foreach (var order in newOrders)
                            {
                                GetOrders.Order ordBase = null;
                                var ordErp = PobierzId(order.order_id, out ordBase);
                                if (ordBase != null)
                                {
                                    order.OrderEmo = ordErp;
                                    order.invoice_address = ordBase.invoice_address;
                                    order.invoice_city = ordBase.invoice_city;
                                    order.invoice_company = ordBase.invoice_company;
                                    order.invoice_country = ordBase.invoice_country;
                                    order.invoice_fullname = ordBase.invoice_fullname;
                                    order.invoice_nip = ordBase.invoice_nip;
                                    order.invoice_postcode = ordBase.invoice_postcode;
                                    // Receipts without products are not added to the result, even
                                    // though their order was found.
                                    if (order.products != null)
                                    {
                                        foreach (var product in order.products)
                                        {
                                            var prodOrd = ordBase.products
                                                .Where(a => a.name == product.name)
                                                .FirstOrDefault();


                                            if (prodOrd == null)
                                            {
                                                prodOrd = ordBase.products
                                                    .Where(a => a.sku == product.name)
                                                    .FirstOrDefault();
                                            }

                                            if (prodOrd != null)
                                            {
                                                product.unit = "szt.";
                                            }
                                            else
                                            {
                                                product.sku = "KOSZTYDOSTAWY";
                                                product.unit = "szt.";
                                            }
                                        }
                                        response.Add(order);
                                    }
                                }
                                else
                                {
                                    // A receipt whose order cannot be rebuilt is logged as an
                                    // error and skipped.
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = string.Format("Błąd podczas pobierania paragonu do zamówienia: {0} Szczegóły: Paragon nie zwraca zamówienia w API Baselinkera, prawdopodobnie brak zamówienia.", order.order_id.ToString()),
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = string.Empty,
                                        Type = EventType.Error
                                    });
                                }
                            }

                            //Oznaczanie paragonów jako pobranych.
                            var newOrdersToCheck = result.orders.Where(a => a.date_add < dateFrom).ToList();

                            // Receipts dated before the window start are acknowledged through
                            // SetReceipt, without being downloaded. They are sent with the current
                            // date, OrderStatus 0 so no status change, and no series filter. A
                            // receipt dated exactly at the window start falls into neither set.
                            foreach (var newOrderCeck in newOrdersToCheck)
                            {
                                SetReceipt(new InputReceipt()
                                {
                                    date = DateTime.Now,
                                    receipt_nr = newOrderCeck.receipt_full_nr,
                                    order_id = newOrderCeck.order_id,
                                    OrderStatus = 0,
                                    printer_error = false,
                                    receipt_id = newOrderCeck.receipt_id,
                                });
                            }
                        }
                    }
                }
            }


            return response;
        }
        
        // Pobiera faktury.
        private List<Invoice> DownloadInvoices(int? orderID = null)
        {
            // Builds the getInvoices filter: the series when positive; then an order id from the
            // argument or the single-order settings. Otherwise date_from is set from a parseable
            // Data, or ZamowieniaZPrzed days back.
            var ileTakDni = (-1 * Wejscie.Zam.ZamowieniaZPrzed);

            var data = new SellRocketDefinitions.Input.GetInvoices();
            if (Wejscie.Zam.Series > 0)
            {
                data.series_id = Wejscie.Zam.Series;
            }
            if (orderID.HasValue)
            {
                data.order_id = orderID;
            }
            else
            {
                if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID.HasValue && Wejscie.Zam.OneOrderID.Value > 0)
                {
                    orderID = Wejscie.Zam.OneOrderID;
                    data.order_id = orderID;
                }
                else
                {
                    DateTime parsedData;
                    if (DateTime.TryParse(Wejscie.Zam.Data, out parsedData))
                    {
                        data.date_from = DateTimeHelper.DateTimeToUnixTimestamp(parsedData);
                    }
                    else
                    {
                        data.date_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(ileTakDni));
                    }
                }


            }


            var result = new List<Invoice>();
            GetInvoices response;
            int howManyResult = 0;

            // Paging sets id_from to the last invoice id of each page. The loop continues while
            // the raw page, counted before any filtering, held exactly 100 invoices.
            var api = new ixraLio.Eksport.Shops.SellRocket();
            do
            {
                howManyResult = 0;
                response = api.Send<SellRocketDefinitions.Output.GetInvoices>
                ( new SellRocketApi.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    },
                    "getInvoices", data);


                if (response != null)
                {
                    if (response.invoices != null && response.invoices.Count > 0)
                    {
                        data.id_from = response.invoices[response.invoices.Count - 1].invoice_id;
                        howManyResult = response.invoices.Count;
                        //Usuwanie faktur ecomailowych.
                        var ecomails = response.invoices.Where(a => a.external_invoice_number != string.Empty).ToList();
                        // Removes in place every invoice whose external number is anything other
                        // than the empty string, null included, then ids listed in
                        // Wejscie.Downloaded, then every type other than normal.
                        foreach (var item in ecomails)
                        {
                            response.invoices.Remove(item);
                        }

                        //Usuwanie pobranych faktur.
                        var downLoadedIEnumerable = response.invoices.Where(a => Wejscie.Downloaded.Contains(a.invoice_id)).ToList();
                        foreach (var item in downLoadedIEnumerable)
                        {
                            response.invoices.Remove(item);
                        }

                        // Usuwanie korekt.
                        var corections = response.invoices.Where(a => a.type != "normal").ToList();
                        foreach (var item in corections)
                        {
                            response.invoices.Remove(item);
                        }
                        
                        foreach (Invoice invoice in response.invoices.Where(a => a.type == "normal"))
                        {
                            GetOrders.Order order = null;
                            // Each remaining invoice gets its order rebuilt by PobierzId and
                            // attached, even when the order is not found. Items are matched only
                            // when the order exists.
                            var orderErp = PobierzId(invoice.order_id, out order);
                            invoice.OrderEmo = orderErp;

                            if (order != null && invoice.items != null)
                            {

                                foreach (var item in invoice.items)
                                {
                                    // An item whose SKU matches no order product is treated as
                                    // delivery: its SKU becomes KOSZTYDOSTAWY. Every item gets the
                                    // unit szt.
                                    if (order.products
                                        .Where(a => a.sku == item.sku).FirstOrDefault() != null)
                                    {
                                        item.unit = "szt.";
                                    }
                                    else
                                    {
                                        item.sku = "KOSZTYDOSTAWY";
                                        item.unit = "szt.";
                                    }
                                }
                            }
                            
                        }

                        // Only invoices for orders not yet in result are added, so across pages
                        // each order keeps the first invoice collected. The comparison is with
                        // earlier pages only, not within the current page.
                        result.AddRange((from s in response.invoices.Where(a => a.type == "normal")
                                         join t in result on s.order_id equals t.order_id into ps
                                         from t in ps.DefaultIfEmpty()
                                         where t == null
                                         select s).ToList());
                    }
                }
                else
                {
                    break;
                }

            } while (howManyResult == 100);

            return result;
        }

        // To pobiera towary <(_ _)>
        private List<GetProductsDataWarehouse.Product> GetProductsData(IEnumerable<int> idsCollection)
        {
            // Reads inventory data for the given product ids from inventory MagazynId and flattens
            // the products dictionary into a list. A null reply is logged and gives an empty list.
            List<GetProductsDataWarehouse.Product> output = new List<GetProductsDataWarehouse.Product>();
            var api = new ixraLio.Eksport.Shops.SellRocket();
            GetProductsDataWarehouse response = api.Send<SellRocketDefinitions.Output.GetProductsDataWarehouse>(
                new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                    "getInventoryProductsData",
                    new SellRocketDefinitions.Input.GetProductsDataWarehouse
                    {
                        products = idsCollection,
                        inventory_id = (int)Wejscie.MagazynId
                    });

            if (response == null)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd podczas wyszukiwania produktów. " + response?.error_message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Success
                });
            }
            else
            {
                foreach (KeyValuePair<string, GetProductsDataWarehouse.Product> item in response.products)
                {
                    output.Add(item.Value);
                }
            }

            return output;
        }

        private newProduct ProductId(SellRocketDefinitions.Input.AddOrder.Product product, decimal netto, string symbolRodzica)
        {
            // Resolves the inventory product for an order product, and the variant when a parent
            // symbol is given. The product is created when the search does not return a usable
            // match. Storage starts as db with id 0 and takes the warehouse from SetStock when its
            // value has the type_id form.
            var api = new ixraLio.Eksport.Shops.SellRocket();
            newProduct created = new newProduct { ProductId = 0, Storage = "db", StorageId = 0 };
            var warehouseValue = string.Empty;
            var stock = SetStock(out warehouseValue);
            // A warehouse value "abc_5" gives Storage "abc" and StorageId 5. A value without
            // exactly one underscore keeps db and 0, and a non-numeric id gives 0.
            var warehouseSplitted = warehouseValue.Split('_');
            if (warehouseSplitted.Length == 2)
            {
                created.Storage = warehouseSplitted[0];
                int warehouseId = 0;
                int.TryParse(warehouseSplitted[1], out warehouseId);
                created.StorageId = warehouseId;
            }




            SellRocketSearch.ProductIdInfo result = null;
            // With a parent symbol, the parent is searched by symbol only and its variants are
            // scanned for the line's SKU. A match returns at once with VariantId set. Any other
            // search status throws, and Export catches and logs it.
            if (!string.IsNullOrEmpty(symbolRodzica))
            {
                result = SellRocketSearch.SearchProduct(new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                    (int)Wejscie.MagazynId,
                    symbolRodzica,
                    string.Empty,
                    false,
                    false);

                if (result.Status == SellRocketSearch.SearchStatus.OK)
                {
                    var variantIds = GetProductsData(new List<int>() { result.Id });
                    created.ProductId = result.Id;
                    // Variants of every returned product are scanned, and the first one whose SKU
                    // equals the order product's SKU is taken.
                    foreach (var variant in variantIds.SelectMany(a => a.variants))
                    {
                        if(variant.Value.sku == product.sku)
                        {
                            created.VariantId = variant.Key;
                            return created;
                        }
                    }
                }
                else
                {
                    throw new ArgumentException("Należy dodać wariant do sklepu! Rodzic: *" + symbolRodzica + "* , Symbol: *" + product.sku + "*.");
                }
                
            }
            else
            {
                // Without a parent symbol, the product is searched by its own SKU and EAN.
                result = SellRocketSearch.SearchProduct(new SellRocketApi.Input
                {
                    Ustawienia = Wejscie.IdUstawienia,
                    ApiKey = Wejscie.Login,
                    Url = Wejscie.Url,
                    ConnStr = Wejscie.ConnStrEmo,
                    TimeOut = Wejscie.CzasPostoju
                },
                (int)Wejscie.MagazynId,
                product.sku,
                product.ean,
                false,
                false);
            }

            // Search error, duplicate SKU or missing SKU lead to the create path. An OK parent
            // search with no matching variant reaches the else branch and returns the parent id
            // with VariantId 0.
            if (result.Status == SellRocketSearch.SearchStatus.SEARCH_ERROR ||
                    result.Status == SellRocketSearch.SearchStatus.SKU_DUPLICATION ||
                    result.Status == SellRocketSearch.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                // The category lookup runs only while the static cache is 0, and the first
                // category of the inventory is kept.
                if (FirstCategories == 0)
                {
                    var categories = api.Send<SellRocketDefinitions.Output.GetInventoryCategories>(
                        new SellRocketApi.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        },
                       "getInventoryCategories",
                       new SellRocketDefinitions.Input.GetInventoryCategories { inventory_id = (int)Wejscie.MagazynId });

                    if (categories != null)
                    {
                        var one = categories.categories.FirstOrDefault();
                        if (one != null)
                        {
                            FirstCategories = one.category_id;
                        }
                    }
                }

                var name = new Dictionary<string, string>();
                name.Add("name", product.name);

                // The new product carries only a name field, plus EAN, SKU, tax rate, weight,
                // category and a zero stock entry for the warehouse chosen by SetStock.
                var input = new SellRocketDefinitions.Input.AddProductWarehouse()
                {
                    category_id = FirstCategories,
                    inventory_id = Wejscie.MagazynId.ToString(),
                    ean = product.ean,
                    manufacturer_id = 0,
                    text_fields = name,
                    sku = product.sku,
                    tax_rate = product.tax_rate,
                    weight = product.weight,
                    stock = stock
                };

                // A positive id from the search is reused. Otherwise addInventoryProduct creates
                // the product and its id is taken, leaving 0 when the reply is null.
                if (result.Id > 0)
                    created.ProductId = result.Id;
                else
                {
                    var response = api.Send<SellRocketDefinitions.Output.AddProductWarehouse>(
                        new SellRocketApi.Input
                        {
                            Ustawienia = Wejscie.IdUstawienia,
                            ApiKey = Wejscie.Login,
                            Url = Wejscie.Url,
                            ConnStr = Wejscie.ConnStrEmo,
                            TimeOut = Wejscie.CzasPostoju
                        },
                        "addInventoryProduct",
                        input);

                    if (response != null)
                        created.ProductId = (int)response.product_id;
                }

            }
            else
            {
                created.ProductId = result.Id;
            }
            return created;
        }

        // Ustawia interfejsy dla Baselinkera, do wysy³ania towarów. 
        private Dictionary<string, int> SetStock(out string Warehouse)
        {
            // Returns a stock map with one warehouse key set to 0 and outputs that key. Settings
            // are cached per shop in BaseLinker2.lSettings, so the remote lookups run only while
            // no entry for IdUstawienia exists.
            var stock = new Dictionary<string, int>();
            var setting = ixraLio.Eksport.Interface.Produkt.BaseLinker2.lSettings
                    .Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();
            Warehouse = string.Empty;
            if (setting == null)
            {
                var api = new ixraLio.Eksport.Shops.SellRocket();
                var storages = api.Send<SellRocketDefinitions.Output.GetStoragesList>(
                   new SellRocketApi.Input
                   {
                       Ustawienia = Wejscie.IdUstawienia,
                       ApiKey = Wejscie.Login,
                       Url = Wejscie.Url,
                       ConnStr = Wejscie.ConnStrEmo,
                       TimeOut = Wejscie.CzasPostoju
                   },
                       "getInventories",
                       null);

                var warehouses = api.Send<SellRocketDefinitions.Output.GetInventoryWarehouses>(
                   new SellRocketApi.Input
                   {
                       Ustawienia = Wejscie.IdUstawienia,
                       ApiKey = Wejscie.Login,
                       Url = Wejscie.Url,
                       ConnStr = Wejscie.ConnStrEmo,
                       TimeOut = Wejscie.CzasPostoju
                   },
                       "getInventoryWarehouses",
                       null);

                if (storages != null)
                {
                    // Magazyn2, when positive, names the warehouse directly. Otherwise the
                    // inventory's default_warehouse string is matched against "type_id" built from
                    // each warehouse.
                    var xSetting = storages.inventories
                    .Where(a => a.inventory_id == Wejscie.MagazynId)
                    .FirstOrDefault();

                    if(Wejscie.Magazyn2 > 0)
                    {
                        var warehaouse = warehouses.warehouses
                        .Where(a => a.warehouse_id == Wejscie.Magazyn2)
                        .FirstOrDefault();
                        Warehouse = string.Format("{0}_{1}", warehaouse.warehouse_type, warehaouse.warehouse_id);

                    }
                    else
                    {
                        var warehaouse = warehouses.warehouses
                        .Where(a => string.Format("{0}_{1}", a.warehouse_type, a.warehouse_id.ToString())
                        == xSetting.default_warehouse).FirstOrDefault();
                        Warehouse = string.Format("{0}_{1}", warehaouse.warehouse_type, warehaouse.warehouse_id);
                    }
                    

                    // The stock entry is always zero. It only tells a newly created product which
                    // warehouse it belongs to.
                    stock.Add(Warehouse, decimal.ToInt32(decimal.Zero));
                    // The settings are cached only when inventory MagazynId was found, together
                    // with its default price group, so later calls skip both remote lookups.
                    if (xSetting != null)
                    {
                        ixraLio.Eksport.Interface.Produkt.BaseLinker2.lSettings.Add(new ixraLio.Eksport.Interface.Produkt.BaseLinker2.DefaultSettings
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
                Warehouse = setting.Warehouse;
                stock.Add(setting.Warehouse, 0);
            }

            return stock;
        }

        // Eksportuje zamówienie do bazylera lub wysy³a jego aktuicje.
        public bool Export(bralaVik.web.dok dok = null)
        {
            // Creates a remote order from an ERP document, or updates the one already linked to
            // it. An existing order is found by the remote id in KluczObcy or by the document id
            // stored in extra_field_1. Any exception is logged and yields false.
            var api = new ixraLio.Eksport.Shops.SellRocket();
            var done = true;

            try
            {
                // The status list is fetched once per process, using only the login and URL of the
                // first caller.
                if (Statuses == null)
                {
                    var flw = new ixraLio.Eksport.Interface.Status.SellRocket();
                    flw.Wejscie.Login = Wejscie.Login;
                    flw.Wejscie.Url = Wejscie.Url;
                    Statuses = flw.GETstatus();
                }
                var dateOne = DateTime.Now;
                DateTime.TryParse(dok.DataRz, out dateOne);

                bool orderTaken = false;
                bool iFindByNumber = true;
                int iKey = 0;
                int.TryParse(dok.KluczObcy, out iKey);
                var paymentChefcke = new SellRocketDefinitions.Input.GetOrders();
                // A positive numeric KluczObcy searches by remote order id. Otherwise, orders from
                // 12 hours before the document date that carry the document's e-mail are listed.
                if (iKey > 0)
                {
                    paymentChefcke.order_id = iKey;

                }
                else
                {
                    paymentChefcke.date_from = DateTimeHelper.DateTimeToUnixTimestamp(dateOne.AddHours(-12));
                    paymentChefcke.filter_email = dok.F_Mail;
                }

                var searchOrder = api.Send<SellRocketDefinitions.Output.GetOrders>(
                    new SellRocketApi.Input
                    {
                        Ustawienia = Wejscie.IdUstawienia,
                        ApiKey = Wejscie.Login,
                        Url = Wejscie.Url,
                        ConnStr = Wejscie.ConnStrEmo,
                        TimeOut = Wejscie.CzasPostoju
                    },
                    "getOrders",
                    paymentChefcke);

                var baza = (long)dok.Id;
                var searchBase = baza.ToString();
                if (searchOrder != null)
                {
                    foreach (SellRocketDefinitions.Output.GetOrders.Order order in searchOrder.orders)
                    {

                        // iFindByNumber is true throughout, so extra_field_1 is compared with the
                        // ERP document id written there when orders are created below.
                        if ((iFindByNumber == true && order.extra_field_1 == searchBase)
                            || (iFindByNumber == false && order.extra_field_2 == searchBase))
                        {
                            // A match stores the remote order id in KluczObcy and switches the
                            // method to the update branch.
                            dok.KluczObcy = order.order_id.ToString();
                            orderTaken = true;
                        }
                        else if (iKey == order.order_id)
                        {
                            dok.KluczObcy = order.order_id.ToString();
                            orderTaken = true;
                        }

                    }
                }

                var customFields = new Dictionary<string, string>();
                if (dok.CustomFields != null)
                    customFields = dok.CustomFields;

                if (orderTaken == false)
                {
                    var countProducts = 0;
                    var paymentId = 0;
                    if(Statuses != null)
                    {
                        // The default status for new orders is the first status whose name
                        // contains this text. If none is found, the default is 0.
                        var ssss = Statuses.Where(a => a.Name.Contains("Nowe zamówienia")).FirstOrDefault();
                        if(ssss != null)
                        {
                            paymentId = ssss.Id;
                        }
                    }

                    const string akcja = "addOrder";
                    // Index 1 is the customer address. The delivery address is index 2 only when
                    // exactly three addresses exist, otherwise the customer address is reused,
                    // following the order of the download builders.
                    var invoiceAddress = (bralaVik.web.adres)dok.Adresy[1];
                    bralaVik.web.adres deliveryAdress = null;
                    if (dok.Adresy.Count == 3)
                    {
                        deliveryAdress = (bralaVik.web.adres)dok.Adresy[2];
                    }
                    else
                    {
                        deliveryAdress = (bralaVik.web.adres)dok.Adresy[1];
                    }


                    SellRocketDefinitions.Input.AddOrder data;
                    var order = new List<SellRocketDefinitions.Input.AddOrder.Product>();
                    decimal delivery_price = 0;
                    // Number format for delivery_price: en-US, two decimals, no grouping, so
                    // 1234.5 becomes "1234.50".
                    var nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                    nfi.NumberDecimalDigits = 2;
                    nfi.NumberGroupSeparator = "";

                    #region Dodaj Produkt jeœli nie istnieje

                    foreach (bralaVik.web.dok_line line in dok.Linie)
                    {

                        // A line whose symbol, ignoring spaces and case, is kosztydostawy supplies
                        // the delivery price as gross × quantity, and the last such line wins.
                        // Every other line becomes a product.
                        if (line.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            var prod = new SellRocketDefinitions.Input.AddOrder.Product();
                            decimal rabat = 0;
                            decimal.TryParse(line.Rabat, out rabat);
                            var netto = line.CenaBrutto;
                            if (rabat > 0)
                            {
                                // Rabat is a percentage taken off the gross price, so 100.00 with
                                // Rabat 10 gives 90.00. An unparseable Rabat counts as 0.
                                netto = line.CenaBrutto * (1 - (rabat / 100));
                            }
                            prod.ean = line.EAN;
                            prod.name = line.Nazwa;
                            prod.quantity = (int)line.Ilosc;
                            prod.sku = line.Symbol;
                            prod.weight = line.Waga;
                            // The tax rate is VatW × 100 truncated to a whole number, so 0.23
                            // gives 23.
                            prod.tax_rate = (decimal)((int)(line.VatW * 100));
                            prod.price_brutto = (float)(float)netto;
                            prod.product_id = "0";
                            prod.storage = "db";
                            prod.storage_id = countProducts;
                            prod.variant_id = 0;
                            if(Wejscie.Zam.Attribut2Description)
                                prod.attributes = line.Opis;
                            else
                                prod.attributes = string.Empty;

                            // ProductId finds or creates the inventory product and replaces the
                            // placeholder product id, storage and variant set above.
                            var newProduct = ProductId(prod, line.CenaNetto, line.SymbolRodzica);
                            prod.product_id = newProduct.ProductId.ToString();
                            prod.storage = newProduct.Storage;
                            prod.storage_id = newProduct.StorageId;
                            prod.variant_id = newProduct.VariantId;
                            //tak s¹ dodawane do produktu
                            order.Add(prod);
                        }
                        else
                        {
                            delivery_price = line.CenaBrutto * line.Ilosc;
                        }
                    }

                    data = new SellRocketDefinitions.Input.AddOrder();
                    data.admin_comments = dok.Uwaga;
                    data.currency = dok.Waluta;
                    data.date_add = DateTimeHelper.DateTimeToUnixTimestamp(dateOne).ToString();
                    data.delivery_address = string.Format("{0} {1}", deliveryAdress.Ulica, deliveryAdress.Numer);
                    if(!string.IsNullOrEmpty(deliveryAdress.Lokal))
                    {
                        data.delivery_address = string.Format("{0} {1} / {2}", deliveryAdress.Ulica, deliveryAdress.Numer, deliveryAdress.Lokal);
                    }
                    data.delivery_city = deliveryAdress.Miasto;
                    if (deliveryAdress.Company || !string.IsNullOrEmpty(dok.F_NIP))
                    {
                        data.delivery_company = deliveryAdress.Nazwa;
                    }
                    else
                    {
                        data.delivery_company = string.Empty;
                    }
                    data.delivery_country_code = deliveryAdress.Kraj;
                    data.delivery_fullname = deliveryAdress.Nazwa;
                    data.delivery_method = dok.Dok_DostawaTekst;
                    data.delivery_point_address = string.Empty;
                    data.delivery_point_city = string.Empty;
                    data.delivery_point_id = dok.Dok_Paczkomat;
                    data.delivery_point_name = dok.Dok_Paczkomat;
                    data.delivery_point_postcode = string.Empty;
                    data.delivery_postcode = deliveryAdress.Kod;
                    data.delivery_price = delivery_price.ToString("N", nfi);
                    data.email = dok.F_Mail;
                    // A positive document status is sent as is; otherwise the default new-order
                    // status found above is used.
                    data.order_status_id = (dok.Status > 0) ? dok.Status.ToString() : paymentId.ToString();
                    // Storing the ERP document id here is what lets a later Export find this order
                    // again.
                    data.extra_field_1 = (iFindByNumber) ? searchBase : string.Empty;
                    data.extra_field_2 = (!iFindByNumber) ? searchBase : string.Empty;
                    data.invoice_address = string.Format("{0} {1}", invoiceAddress.Ulica, invoiceAddress.Numer);
                    if (!string.IsNullOrEmpty(invoiceAddress.Lokal))
                    {
                        data.invoice_address = string.Format("{0} {1} / {2}", invoiceAddress.Ulica, invoiceAddress.Numer, invoiceAddress.Lokal);
                    }
                    data.invoice_city = invoiceAddress.Miasto;

                    if (invoiceAddress.Company || !string.IsNullOrEmpty(dok.F_NIP))
                    {
                        data.invoice_company = invoiceAddress.Nazwa;
                    }
                    else
                    {
                        data.invoice_company = string.Empty;
                    }

                    data.invoice_country_code = invoiceAddress.Kraj;
                    // Companies, or documents with a NIP, get the person's first and last name as
                    // full name; others get the address name.
                    data.invoice_fullname = (invoiceAddress.Company || !string.IsNullOrEmpty(dok.F_NIP)) ? string.Format("{0} {1}", invoiceAddress.Imie, invoiceAddress.Nazwisko) : invoiceAddress.Nazwa;
                    data.invoice_nip = invoiceAddress.NIP;

                    data.invoice_postcode = invoiceAddress.Kod;
                    data.paid = (dok.Dok_Zaplacono > 0) ? "1" : "0";

                    data.phone = dok.F_Telefon;
                    data.payment_method = dok.PlatnoscTekst;
                    data.user_login = dok.F_Mail;
                    // want_invoice follows the Company flag of the invoice address only, while COD
                    // is detected by the payment text containing "pobranie".
                    data.want_invoice = (invoiceAddress.Company == false) ? "0" : "1";
                    data.payment_method_cod = (dok.PlatnoscTekst.ToLower().Contains("pobranie") ? true : false);
                    data.products = order.ToArray();
                    data.custom_extra_fields = customFields;

                    #endregion

                    #region Zak³adanie nowego zamówienia lub wys³anie aktualziacji.

                    // Only the new-document action creates an order; any other action is logged as
                    // an error and returns false.
                    if (dok.Action == bralaVik.web.dok.TypAction.Nowe)
                    {
                        var response = api.Send<SellRocketDefinitions.Output.AddOrder>(
                         new SellRocketApi.Input
                         {
                             Ustawienia = Wejscie.IdUstawienia,
                             ApiKey = Wejscie.Login,
                             Url = Wejscie.Url,
                             ConnStr = Wejscie.ConnStrEmo,
                             TimeOut = Wejscie.CzasPostoju
                         },
                         akcja,
                         data);

                        if (response != null)
                        {
                            if (response.status.ToLower() == "success")
                            {
                                // The new remote order id is written back into the document's
                                // KluczObcy for the caller.
                                dok.KluczObcy = response.order_id.ToString();
                                return true;
                            }

                            else
                            {
                                evLog.Add(api.SetError(response?.error_code, response?.error_message));
                                return false;
                            }

                        }
                        else
                        {
                            evLog.Add(api.SetError(response?.error_code, response?.error_message));
                            return false;
                        }
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Akcja aktualizacji dla dokumentu nie została zaimplmentowana.",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                        return false;
                    }
                    #endregion
                }
                else
                {
                    // Update branch for an order that already exists: remote products are
                    // synchronised with the ERP lines by SKU, then the header fields are
                    // rewritten.
                    var invoiceAddress = (bralaVik.web.adres)dok.Adresy[1];
                    bralaVik.web.adres deliveryAdress = null;
                    if (dok.Adresy.Count == 3)
                    {
                        deliveryAdress = (bralaVik.web.adres)dok.Adresy[2];
                    }
                    else
                    {
                        deliveryAdress = (bralaVik.web.adres)dok.Adresy[1];
                    }

                    decimal delivery_price = 0;
                    var nfi = new System.Globalization.CultureInfo("en-US", false).NumberFormat;
                    nfi.NumberDecimalDigits = 2;
                    nfi.NumberGroupSeparator = "";

                    var ids = 0;
                    int.TryParse(dok.KluczObcy, out ids);
                    var getOrder = new SellRocketDefinitions.Input.GetOrders();
                    getOrder.order_id = ids;
                    api.Send<SellRocketDefinitions.Output.GetOrders>(
                         new SellRocketApi.Input
                         {
                             Ustawienia = Wejscie.IdUstawienia,
                             ApiKey = Wejscie.Login,
                             Url = Wejscie.Url,
                             ConnStr = Wejscie.ConnStrEmo,
                             TimeOut = Wejscie.CzasPostoju
                         },
                    "getOrders", getOrder);

                    // The products come from the order in the earlier search result whose id
                    // equals the one in KluczObcy.
                    var products = searchOrder.orders.FirstOrDefault(a => a.order_id == ids).products.ToList();
                    var regularErpLines = dok.Linie.Cast<bralaVik.web.dok_line>().ToList();
                    foreach (var prodCurrent in products)
                    {
                        var prod = regularErpLines
                            .Where(a => a.Symbol == prodCurrent.sku).FirstOrDefault();

                        if (prod != null)
                        {
                            // A difference in gross price, quantity, weight or whole-number tax
                            // rate triggers an update. A location difference counts only when the
                            // ERP line has a location, because && binds tighter than ||.
                            if (prodCurrent.price_brutto != prod.CenaBrutto ||
                                prodCurrent.quantity != prod.Ilosc ||
                                prodCurrent.weight != prod.Waga ||
                                prodCurrent.tax_rate != (int)(prod.VatW * 100)
                                || prodCurrent.location != prod.Lokalizacja && !string.IsNullOrEmpty(prod.Lokalizacja))
                            {
                                var orderProduct = new SellRocketDefinitions.Input.SetOrderProductFields();
                                orderProduct.price_brutto = prod.CenaBrutto;
                                orderProduct.order_product_id = prodCurrent.order_product_id;
                                orderProduct.order_id = ids;
                                orderProduct.name = prod.Nazwa;
                                orderProduct.product_id = prodCurrent.product_id;
                                orderProduct.auction_id = prodCurrent.auction_id;
                                orderProduct.attributes = prodCurrent.attributes;
                                orderProduct.ean = prodCurrent.ean;
                                orderProduct.quantity = prod.Ilosc;
                                orderProduct.sku = prodCurrent.sku;
                                orderProduct.storage = "";
                                orderProduct.storage_id = prodCurrent.storage_id;
                                orderProduct.tax_rate = (decimal)(int)(prod.VatW * 100);
                                orderProduct.variant_id = prodCurrent.variant_id;
                                orderProduct.weight = prod.Waga;
                                if (!string.IsNullOrEmpty(prod.Lokalizacja))
                                {
                                    orderProduct.location = prod.Lokalizacja;
                                }

                                var prodData = api.Send<SellRocketDefinitions.Output.Status>(
                                    new SellRocketApi.Input
                                    {
                                        Ustawienia = Wejscie.IdUstawienia,
                                        ApiKey = Wejscie.Login,
                                        Url = Wejscie.Url,
                                        ConnStr = Wejscie.ConnStrEmo,
                                        TimeOut = Wejscie.CzasPostoju
                                    },
                               "setOrderProductFields", orderProduct);
                                // A failed product update logs the error and stops the export with
                                // false, before any adds or header change.
                                if (prodData == null || prodData.status.ToLower() != "success")
                                {
                                    evLog.Add(api.SetError(prodData?.error_code, prodData?.error_message));
                                    return false;
                                }
                            }
                            // Matched lines are removed from the working list, so only ERP lines
                            // without a remote product remain to be added.
                            regularErpLines.Remove(prod);
                            continue;
                        }
                        else
                        {
                            // A remote product with no ERP line of the same SKU is deleted from
                            // the order, and the reply is not checked.
                            var product = new SellRocketDefinitions.Input.DeleteOrderProduct();
                            product.order_id = ids;
                            product.order_product_id = prodCurrent.order_product_id;
                            api.Send<SellRocketDefinitions.Output.Status>(
                                    new SellRocketApi.Input
                                    {
                                        Ustawienia = Wejscie.IdUstawienia,
                                        ApiKey = Wejscie.Login,
                                        Url = Wejscie.Url,
                                        ConnStr = Wejscie.ConnStrEmo,
                                        TimeOut = Wejscie.CzasPostoju
                                    },
                               "deleteOrderProduct", product);

                        }
                    }
                    // The remaining ERP lines are added to the order, resolved through ProductId
                    // exactly as for a new order, and including a location when one is set.
                    var countProducts = 0;
                    foreach (bralaVik.web.dok_line line in regularErpLines)
                    {
                        if (line.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            var newprod = new SellRocketDefinitions.Input.AddOrder.Product();
                            decimal rabat = 0;
                            decimal.TryParse(line.Rabat, out rabat);
                            var netto = line.CenaBrutto;
                            if (rabat > 0)
                            {
                                netto = line.CenaBrutto * (1 - (rabat / 100));
                            }
                            newprod.ean = line.EAN;
                            newprod.name = line.Nazwa;
                            newprod.quantity = (int)line.Ilosc;
                            newprod.sku = line.Symbol;
                            newprod.weight = line.Waga;
                            newprod.tax_rate = (decimal)((int)(line.VatW * 100));
                            newprod.price_brutto = (float)(float)netto;
                            newprod.product_id = "0";
                            newprod.storage = "db";
                            newprod.storage_id = countProducts;
                            newprod.variant_id = 0;
                            newprod.attributes = Wejscie.Zam.Attribut2Description ? line.Opis : string.Empty;

                            if (!string.IsNullOrEmpty(line.Lokalizacja))
                            {
                                newprod.location = line.Lokalizacja;
                            }

                            var newProduct = ProductId(newprod, line.CenaNetto, line.SymbolRodzica);
                            newprod.variant_id = newProduct.VariantId;
                            newprod.product_id = newProduct.ProductId.ToString();
                            newprod.storage = newProduct.Storage;
                            newprod.storage_id = newProduct.StorageId;

                            var prodDat = new SellRocketDefinitions.Input.SetOrderFields.Product();
                            prodDat.order_id = ids;
                            prodDat.auction_id = string.Empty;
                            prodDat.location = line.Lokalizacja;
                            prodDat.attributes = newprod.attributes;
                            prodDat.ean = newprod.ean;
                            prodDat.name = newprod.name;
                            prodDat.price_brutto = newprod.price_brutto;
                            prodDat.product_id = newprod.product_id;
                            prodDat.quantity = newprod.quantity;
                            prodDat.sku = newprod.sku;
                            prodDat.storage = newprod.storage;
                            prodDat.storage_id = newprod.storage_id;
                            prodDat.tax_rate = newprod.tax_rate;
                            prodDat.variant_id = newprod.variant_id;
                            prodDat.weight = newprod.weight;


                            var prodData = api.Send<SellRocketDefinitions.Output.AddOrderProduct>(
                                 new SellRocketApi.Input
                                 {
                                     Ustawienia = Wejscie.IdUstawienia,
                                     ApiKey = Wejscie.Login,
                                     Url = Wejscie.Url,
                                     ConnStr = Wejscie.ConnStrEmo,
                                     TimeOut = Wejscie.CzasPostoju
                                 },
                            "addOrderProduct", prodDat);
                            // Any failed add ends the export with false. Products added or changed
                            // before that stay in the remote order.
                            if (prodData == null)
                            {
                                evLog.Add(api.SetError(prodData?.error_code, prodData?.error_message));
                                return false;
                            }
                            if (prodData.status.ToLower() != "success")
                            {
                                evLog.Add(api.SetError(prodData?.error_code, prodData?.error_message));
                                return false;
                            }
                        }
                        else
                        {
                            delivery_price = line.CenaBrutto * line.Ilosc;
                        }
                    }
                    // The header update repeats the address and contact mapping used for new
                    // orders. It writes comments, delivery price and custom fields, but not the
                    // status, paid flag or currency.
                    var data = new SellRocketDefinitions.Input.SetOrderFields();
                    data.order_id = ids;
                    data.admin_comments = dok.Uwaga;
                    data.delivery_address = (!string.IsNullOrEmpty(deliveryAdress.Lokal)) ? string.Format("{0} {1} / {2}", deliveryAdress.Ulica, deliveryAdress.Numer, deliveryAdress.Lokal) : string.Format("{0} {1}", deliveryAdress.Ulica, deliveryAdress.Numer);
                    
                    data.delivery_city = deliveryAdress.Miasto;

                    if (deliveryAdress.Company || !string.IsNullOrEmpty(dok.F_NIP))
                    {
                        data.delivery_company = deliveryAdress.Nazwa;
                    }
                    else
                    {
                        data.delivery_company = string.Empty;
                    }

                    data.delivery_country_code = deliveryAdress.Kraj;
                    data.delivery_fullname = deliveryAdress.Nazwa;
                    data.delivery_method = dok.Dok_DostawaTekst;
                    data.delivery_point_address = string.Empty;
                    data.delivery_point_city = string.Empty;
                    data.delivery_point_id = dok.Dok_Paczkomat;
                    data.delivery_point_name = dok.Dok_Paczkomat;
                    data.delivery_point_postcode = string.Empty;
                    data.delivery_postcode = deliveryAdress.Kod;
                    data.delivery_price = delivery_price.ToString("N", nfi);
                    data.email = dok.F_Mail;
                    data.invoice_address = (!String.IsNullOrEmpty(invoiceAddress.Lokal)) ? String.Format("{0} {1} / {2}", invoiceAddress.Ulica, invoiceAddress.Numer, invoiceAddress.Lokal) : String.Format("{0} {1}", invoiceAddress.Ulica, invoiceAddress.Numer);
                    
                    data.invoice_city = invoiceAddress.Miasto;

                    if (invoiceAddress.Company || !string.IsNullOrEmpty(dok.F_NIP))
                    {
                        data.invoice_company = invoiceAddress.Nazwa;
                    }
                    else
                    {
                        data.invoice_company = string.Empty;
                    }

                    data.invoice_country_code = invoiceAddress.Kraj;
                    data.invoice_fullname = (invoiceAddress.Company || !string.IsNullOrEmpty(dok.F_NIP)) ? string.Format("{0} {1}", invoiceAddress.Imie, invoiceAddress.Nazwisko) : invoiceAddress.Nazwa;
                    data.invoice_nip = invoiceAddress.NIP;
                    data.invoice_postcode = invoiceAddress.Kod;
                    data.phone = dok.F_Telefon;
                    data.user_comments = string.Empty;
                    data.payment_method = dok.PlatnoscTekst;
                    data.user_login = dok.F_Mail;
                    data.want_invoice = (invoiceAddress.Company == false) ? "0" : "1";
                    data.payment_method_cod = (dok.PlatnoscTekst.ToLower().Contains("pobranie") ? true : false);
                    data.custom_extra_fields = customFields;


                    var response = api.Send<SellRocketDefinitions.Output.Status>(
                      new SellRocketApi.Input
                      {
                          Ustawienia = Wejscie.IdUstawienia,
                          ApiKey = Wejscie.Login,
                          Url = Wejscie.Url,
                          ConnStr = Wejscie.ConnStrEmo,
                          TimeOut = Wejscie.CzasPostoju
                      },
                      "setOrderFields", data);

                    if (response != null)
                    {
                        // Success returns true. A non-success status only clears done, so the
                        // method ends through the common return with false.
                        if (response.status.ToLower() == "success")
                        {
                            return true;
                        }
                        else
                        {
                            evLog.Add(api.SetError(response?.error_code, response?.error_message));
                            done = false;
                        }
                    }
                    else
                    {
                        evLog.Add(api.SetError(response?.error_code, response?.error_message));
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                // Exceptions, including the one ProductId throws for a missing variant, are logged
                // with their message and stack trace and make the result false.
                this.evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy ekportowaniu zamówienia. Opis błędu: {0}", ee.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ee.StackTrace,
                    Type = EventType.Error
                });
                done = false;
            }

            return done;

        }

        // Usuwa zamówienie z baseLInkera
        public bool Remove(string doUsuniecia)
        {
            // Logs an error and returns false; nothing is removed remotely.
            this.evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda usuwania zamówień nie jest zaimplementowana!",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = bralaVik.Helpers.New.EventType.Error
            });

            return false;
        }

        // Funkcja sprawdzaj¹ca dokument
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // Delegates to CheckOrderImplementation with the current and ERP order lists, adding
            // the remote id when one is given.
            if (id.HasValue)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        #region Local classes.

        /// <summary>
        /// Carries ProductId's result back to Export: the product id, the variant id (0 when none),
        /// and the storage type and id that go into the order product.
        /// </summary>
        public class newProduct
        {
            public int VariantId { get; set; }
            public int ProductId { get; set; }
            public string Storage { get; set; }
            public int StorageId { get; set; }
        }
        #endregion
    }
}
