/*
 * Connects the order interface to the BaseLinker API. Each remote call builds a fresh sender from
 * Wejscie, and failures go into evLog instead of being thrown. Pobierz pages through getOrders and
 * waits until freshly confirmed orders are a few seconds old. It skips orders Check already knows,
 * unless a date filter is set, and turns the rest into dok documents by running header, buyer
 * data, three address builders, lines and delivery cost in that order. GetInvoice and GetReceipts
 * fetch documents and rebuild each related order through PobierzId, while SetInvoice and
 * SetReceipt push files, numbers and statuses back. Export adds a dok as a new order or syncs an
 * existing one.
 */
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia for BaseLinker. Callers fill Wejscie, and CurrentOrders and ErpOrders
    /// for Check, before calling any method. Results go to Wyjscie or to return values, and every
    /// problem is recorded in evLog. This class never clears evLog, so one instance gathers entries
    /// across all its calls.
    /// </summary>
    internal class BaseLinker2 : IZamowienia
    {
        #region Zmienne i właściwości (public | private)
        /// <summary>
        /// Pobierz replaces ListaZam on each call, so documents from an earlier call on the same
        /// instance are not kept.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Read by almost every method. IdUstawienia, Url (sent as the API key), ConnStrEmo and
        /// CzasPostoju make up each request, and Zam holds the import options. The constructor
        /// creates the object but does not fill Zam, so the caller must set it before Pobierz,
        /// GetInvoice or GetReceipts.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Collects errors, warnings and notices from every method. Most failures add an entry and
        /// return false or an empty list rather than throwing, so callers must read this list to
        /// learn why something was skipped.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Passed with ErpOrders to CheckOrderImplementation.Check; this class only reads it
        /// through Check.
        /// </summary>
        public List<ixraLio.Data.zamowienia> CurrentOrders { get; set; }

        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Currency of the price group found by DodajLinieZamowienia. Once it is non-empty, this
        /// instance does not look it up again, so later orders in the same run reuse the currency
        /// of the first matching group.
        /// </summary>
        private string Currency = string.Empty;
        /// <summary>
        /// Static, so the first inventory category found is cached for every instance, and looked
        /// up again when the inventory changes. A value of 0 means it has not been looked up yet.
        /// </summary>
        static int FirstCategories;
        /// <summary>
        /// Inventory id that FirstCategories was fetched for. ProductId compares it with
        /// Wejscie.MagazynId and fetches the category again when they differ.
        /// </summary>
        static int FirstCategoriesInventory;

        /// <summary>
        /// Static cache of shop statuses, filled on Export and refreshed when the shop changes.
        /// Later instances for the same shop reuse the list.
        /// </summary>
        private static List<ixraLio.Eksport.Interface.Status.ShopStatus> Statuses;
        /// <summary>
        /// Settings id the cached Statuses belong to. It is held as object and compared with
        /// Equals, so a stored value matches by value, not by reference.
        /// </summary>
        private static object StatusesShopId;
        #endregion

        #region Metody (public | private)
        /// <summary>
        /// Konstruktor klasy BaseLinker2
        /// </summary>
        public BaseLinker2()
        {
            // Creates empty containers so evLog.Add and the order lists work at once. Wejscie
            // still needs its settings and Zam filled by the caller before any request is made.
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();

            CurrentOrders = new List<ixraLio.Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }
        /// <summary>
        /// Metoda zwraca listę zwrotów zarejestrowane w systemie BaseLinker
        /// </summary>
        /// <returns></returns>
        public List<Invoice> GetReturns()
        {
            // Returns are not handled here. The call only records an Information entry and gives
            // back an empty list, so callers see no returns rather than an error.
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Information
            });

            return new List<Invoice>();
        }
        /// <summary>
        /// Tells the caller that this interface does not send order files.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }
        /// <summary>
        /// PZ documents are not handled. For any input, an Information entry is logged and false is
        /// returned.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// Pobiera listę dostępnych serii.
        /// </summary>
        /// <returns></returns>
        public List<Series> GetSeries()
        {
            // The list always starts with an entry with Id 0 named "Brak", so callers get at least
            // one option even when the request fails. Remote series follow it, with their type
            // copied into Documents.
            var lSeries = new List<Series>();
            lSeries.Add(new Series { Documents = string.Empty, Id = 0, Name = "Brak" });
            try
            {
                Shops.Baselinker baselinker = new Shops.Baselinker();
                var toSend = new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju };
                // getSeries is sent without parameters. A null reply, or a reply without a series
                // list, is logged through SetError with whatever error code and message it
                // carried.
                Shops.Definitions.Baselinker.Output.GetSeries getSeries = baselinker.Send<Shops.Definitions.Baselinker.Output.GetSeries>(toSend, "getSeries", null);

                if (getSeries != null && getSeries.series != null)
                {
                    foreach (Shops.Definitions.Baselinker.Output.GetSeries.Series item in getSeries.series)
                    {
                        lSeries.Add(new Series { Documents = item.type, Id = item.id, Name = item.name });
                    }
                }
                else
                {
                    evLog.Add(baselinker.SetError(getSeries?.error_code, getSeries?.error_message, null));
                }
            }
            catch (Exception e)
            {
                // Exceptions from the request are caught and logged, so the method still returns
                // the list, with at least the Id 0 entry.
                evLog.Add(new EventLogHelper { ErrMsg = e.Message, ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Error });
            }
            return lSeries;
        }
        /// <summary>
        /// Reports receipt support; SetReceipt and GetReceipts do the work.
        /// </summary>
        public bool IsReceipts()
        {
            return true;
        }
        /// <summary>
        /// Reports that SetInvoice may create invoices remotely through its AddInvoice path.
        /// </summary>
        public bool IsAddInvoice()
        {
            return true;
        }

        /// <summary>
        /// Reports that invoices can be read through GetInvoice and written through SetInvoice.
        /// </summary>
        public bool IsInvoice()
        {
            return true;
        }

        /// <summary>
        /// Ustawia fakturę.
        /// Jeżeli AddInvoice == true to tworzy fakturę i ustawia na nią PDF. Jeżeli AddInvoice == false to ustawia PDF faktury i jeżeli OnlyStatus == true to tylko ustawia status zamówienia. 
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public bool SetInvoice(InputInvoice input)
        {
            // Three paths choose invoice_id before the shared PDF step. AddInvoice creates a
            // remote invoice or finds the one that already exists. IsCorrectionDocument takes the
            // first correcting invoice for the order. Otherwise the invoice_id the caller supplied
            // is used as given.
            var baselinker = new Shops.Baselinker();
            if (input.AddInvoice == true)
            {
                // Cleared so that the id can only come from the addInvoice reply or from the
                // getInvoices lookup below.
                input.invoice_id = 0;
                var addInvoice = new Shops.Definitions.Baselinker.Input.AddInvoice();
                addInvoice.order_id = (int)input.order_id;
                addInvoice.series_id = input.SeriesId;
                var inputAddInvoice = baselinker.Send<Shops.Definitions.Baselinker.Output.AddInvoice>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addInvoice", addInvoice);
                if (inputAddInvoice != null && inputAddInvoice.invoice_id != null)
                {
                    input.invoice_id = inputAddInvoice.invoice_id.Value;
                }
                else if (inputAddInvoice?.error_message == "Zamówienie już posiada wystawioną fakturę.")
                {
                    #region pobranie identyfikatora faktury z series, ustawienie tego na input i kontynuacja ustawienia AddInvoice i PDF
                    // When the API refuses because the order already has an invoice, getInvoices
                    // is asked for that order's invoices and the first one's id is used. The
                    // refusal is recognized by exact message text. The PDF is then attached to the
                    // existing invoice instead of the method failing.
                    var getInvoice = new Shops.Definitions.Baselinker.Input.GetInvoices();
                    getInvoice.order_id = (int)input.order_id;
                    var response = baselinker.Send<Shops.Definitions.Baselinker.Output.GetInvoices>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInvoices", getInvoice);

                    if (response != null && response.invoices != null)
                    {
                        if (response.invoices.Count > 0)
                        {
                            input.invoice_id = response.invoices.FirstOrDefault().invoice_id;
                        }
                        else
                        {
                            // An empty invoice list counts as not found and stops the method
                            // before any file is uploaded.
                            evLog.Add(baselinker.SetError("NOT_FOUND", "Nie znaleziono zamówienia: " + input.order_id, null));
                            return false;
                        }
                    }
                    else
                    {
                        evLog.Add(baselinker.SetError(response?.error_code, response?.error_message, null));
                        return false;
                    }
                    #endregion
                }
                else
                {
                    evLog.Add(baselinker.SetError(inputAddInvoice?.error_code, inputAddInvoice?.error_message, null));
                    return false;
                }
            }
            else if (input.IsCorrectionDocument == true)
            {
                // Wydruk PDF do dokumentu korekty

                // 1.) Ustalenie najpierw statusu zamówienia (jeżeli zaplanowano zmianę statusu zamóweinia)
                if (input.CorrectingStatus > 0)
                {
                    // For a correction the status change comes first. Only a null reply is treated
                    // as failure, and that is only logged, so the PDF upload still goes ahead.
                    var setStatus = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderStatus", new Shops.Definitions.Baselinker.Input.SetOrderStatus { order_id = (int)input.order_id, status_id = input.CorrectingStatus });
                    if (setStatus == null)
                    {
                        evLog.Add(baselinker.SetError(setStatus?.error_code, "Nie zmienono statusu zamówienia porzy korekcie", null));
                    }
                }

                // 2.) Pobranie listy dostępnych dokumentów tutaj znajduje się korekta
                var documents = DownloadInvoices(orderID: (int)input.order_id, correcting: true);
                // DownloadInvoices with correcting true uses SeriesCorrecting, keeps only invoices
                // of type "correcting" and leaves out ids in Wejscie.Downloaded. The first invoice
                // left becomes the target of the PDF.
                if (documents != null && documents.Count > 0)
                {
                    input.invoice_id = documents.FirstOrDefault().invoice_id;
                }
                else
                {
                    evLog.Add(baselinker.SetError("NOT_FOUND", "Nie znaleziono faktury do korekty", null));
                    return false;
                }
            }

            #region PDF
            // PDF step shared by all paths. The file is sent only when ContentFile is present;
            // otherwise the only thing that can happen is a status-only change.
            var addInvoiceFile = new Shops.Definitions.Baselinker.Input.AddOrderInvoiceFile();
            addInvoiceFile.external_invoice_number = input.invoice_number;

            if (input.ContentFile != null)
            {
                string jpg = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                // The bytes are sent as base64 after a "data:" prefix with no media type. The
                // three bytes 1, 2, 3 give "data:AQID".
                addInvoiceFile.file = $"data:{jpg}";
                addInvoiceFile.invoice_id = input.invoice_id;
                var response = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addOrderInvoiceFile", addInvoiceFile);
                // The status text is compared without regard to case. After success, the optional
                // status change and the extra_field_2 update are sent without checking their
                // replies, and true is returned whatever they say.
                if (response != null && response.status.ToLower() == "SUCCESS".ToLower())
                {
                    if (input.OrderStatus > 0)
                    {
                        baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderStatus", new Shops.Definitions.Baselinker.Input.SetOrderStatus { order_id = (int)input.order_id, status_id = input.OrderStatus });
                    }
                    if (input.ChangeField2 == true)
                    {
                        baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderFields", new Shops.Definitions.Baselinker.Input.SetField2 { order_id = (int)input.order_id, extra_field_2 = input.invoice_number });
                    }
                    return true;
                }
                else if (response != null && response.error_message.Contains("nie znaleziono dokumentu"))
                {
                    // A reply whose message contains the not-found text gets a clearer log entry.
                    // Any other failed reply falls through to the generic SetError entry below.
                    evLog.Add(baselinker.SetError(response?.error_code, "Nie znaleziono dokumentu. Prawdopodobnie został on anulowany / skasowany po stronie BaseLinkera", null));
                    return false;
                }
                else
                {
                    evLog.Add(baselinker.SetError(response?.error_code, response?.error_message, null));
                    return false;
                }
            }
            else
            {
                // Without a file, OnlyStatus with a positive OrderStatus sends just the status
                // change. With neither, no request is made in this block and the method still
                // reports true.
                if (input.OnlyStatus == true && input.OrderStatus > 0)
                {
                    baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderStatus", new Shops.Definitions.Baselinker.Input.SetOrderStatus { order_id = (int)input.order_id, status_id = input.OrderStatus });
                    return true;
                }
            }
            #endregion

            // Reached when no file was supplied and no status-only change was asked for; nothing
            // failed, so the result is true.
            return true;
        }
        /// <summary>
        /// Attaches a receipt file when one is given, then records the receipt number, printer flag
        /// and date through setOrderReceipt, and optionally changes the order status and
        /// extra_field_2. The result follows the setOrderReceipt reply. A failed file upload is
        /// logged, but its false is overwritten when the later call succeeds. The status and field
        /// updates run only after a successful setOrderReceipt.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            bool isStatus = false;
            // A receipt_id of 0 is logged but does not stop the method; the requests below are
            // still sent with id 0. This entry carries no ShopId or Type.
            if (input.receipt_id == 0)
            {
                evLog.Add(new EventLogHelper { ErrMsg = "Brak identyfikatora paragonu z systemu Baselinker. Na chwilę Baselinker nie obsługuje możliwości dodawania paragonów przez API." });
            }

            var baselinker = new Shops.Baselinker();
            if (input.ContentFile != null)
            {
                var addOrderFile = new Shops.Definitions.Baselinker.Input.AddOrderReceiptFile();
                addOrderFile.receipt_id = input.receipt_id;
                addOrderFile.external_receipt_number = input.receipt_nr;
                string jpg = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                addOrderFile.file = $"data:{jpg}";
                var response = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addOrderReceiptFile", addOrderFile);
                if (response != null && response.status.ToLower() == "SUCCESS".ToLower())
                {
                    isStatus = true;
                }
                else
                {
                    evLog.Add(baselinker.SetError(response?.error_code, response?.error_message, null));
                    isStatus = false;
                }
            }
            var receipt = new Shops.Definitions.Baselinker.Input.SetOrderReceipt();
            receipt.receipt_id = input.receipt_id;
            receipt.printer_error = input.printer_error;
            receipt.receipt_nr = input.receipt_nr;
            // The date is sent as a Unix timestamp built by DateTimeHelper.
            receipt.date = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(input.date);
            var inputAddInvoice = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderReceipt", receipt);
            if (inputAddInvoice != null && inputAddInvoice.status.ToLower() == "SUCCESS".ToLower())
            {
                isStatus = true;
            }
            else
            {
                evLog.Add(baselinker.SetError(inputAddInvoice?.error_code, inputAddInvoice?.error_message, null));
                isStatus = false;
            }
            // Both follow-up calls need isStatus true, so they are skipped when setOrderReceipt
            // failed. A failure of either one is only logged and leaves isStatus true.
            if (input.OrderStatus > 0 && isStatus == true)
            {
                var setStatus = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderStatus", new Shops.Definitions.Baselinker.Input.SetOrderStatus { order_id = (int)input.order_id, status_id = input.OrderStatus });
                if (setStatus == null || setStatus.status.ToLower() != "success")
                {
                    evLog.Add(baselinker.SetError(setStatus?.error_code, setStatus?.error_message, null));
                }
                else
                {
                    isStatus = true;
                }
            }
            if (input.ChangeField2 == true && isStatus == true)
            {
                var setStatus = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderFields", new Shops.Definitions.Baselinker.Input.SetField2 { order_id = (int)input.order_id, extra_field_2 = input.receipt_nr });
                if (setStatus == null || setStatus.status.ToLower() != "success")
                {
                    evLog.Add(baselinker.SetError(setStatus?.error_code, setStatus?.error_message, null));
                }
                else
                {
                    isStatus = true;
                }
            }

            return isStatus;
        }
        /// <summary>
        /// Pobranie faktur z systemu BaseLinker
        /// </summary>
        /// <returns></returns>
        public List<Invoice> GetInvoice()
        {
            // Collects normal invoices first and, when WithCorrecting is set, correcting invoices
            // after them. A non-empty OneOrderIDs list makes both passes send one request per
            // order id. Otherwise DownloadInvoices itself applies OneOrder, the Data date or the
            // ZamowieniaZPrzed window.
            var lInvoices = new List<Invoice>();

            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (int orderId in Wejscie.Zam.OneOrderIDs)
                {
                    lInvoices.AddRange(DownloadInvoices(orderID: orderId, correcting: false));
                }
            }
            else
            {
                lInvoices.AddRange(DownloadInvoices(correcting: false));
            }
            if (Wejscie.Zam.WithCorrecting)
            {
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    foreach (int orderId in Wejscie.Zam.OneOrderIDs)
                    {
                        lInvoices.AddRange(DownloadInvoices(orderID: orderId, correcting: true));
                    }
                }
                else
                {
                    lInvoices.AddRange(DownloadInvoices(correcting: true));
                }
            }
            return lInvoices;
        }

        /// <summary>
        /// Pobiera listę paragonów zarejestrowaną w systemie baselinker
        /// </summary>
        /// <returns></returns>
        public List<Order> GetReceipts()
        {
            // With OneOrderIDs, receipts are fetched order by order and joined into one list.
            // Otherwise DownloadRecepts chooses between the single OneOrderID and all new
            // receipts.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                var lRtns = new List<Order>();
                foreach (int orderId in Wejscie.Zam.OneOrderIDs)
                {
                    lRtns.AddRange(DownloadRecepts(orderId));
                }

                return lRtns;
            }
            else
            {
                return DownloadRecepts();
            }
        }

        /// <summary>
        /// Rebuilds the ERP document for one BaseLinker order id, for receipts and invoices. The
        /// out parameter gets the first order found, or null. The returned dok is never null but
        /// stays empty when no order came back. Unlike Pobierz, it does not check whether the order
        /// was imported before, and it passes 0 as the foreign key.
        /// </summary>
        private dok PobierzId(int id, out Shops.Definitions.Baselinker.Output.GetOrders.Order _baselinkerOrder)
        {
            var sku = string.Empty;
            var ean = string.Empty;
            // The empty status and date strings switch off both filters in DownloadOrders, so only
            // order_id limits the query even though onlyID is false.
            List<Shops.Definitions.Baselinker.Output.GetOrders.Order> orders = DownloadOrders(sku, ean, order_id: id, onlyID: false);
            _baselinkerOrder = orders.FirstOrDefault();

            var Dok = new bralaVik.web.dok();

            foreach (var order in orders)
            {
                try
                {
                    // A missing product list is replaced with an empty one because the header step
                    // (Suma) and the delivery-cost step both go through it.
                    if (order.products == null)
                    {
                        order.products = new List<Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct>();
                    }

                    if (Wejscie.Zam.OrderPaymentsHistory)
                    {
                        var history = DownloadHistory(order.order_id);
                        // history can be null when the request failed completely.
                        if (history != null && history.status.ToLower() == "success")
                        {
                            if (history.payments?.Count() > 0)
                            {
                                // Each pass overwrites PlatnoscTransakcja, so it ends with the
                                // last payment's external id, plus a comma when there are two or
                                // more payments. Payments A and B give "B,"; a single payment A
                                // gives "A". DataTransakcji likewise keeps the last positive
                                // payment date.
                                string dodatek = ",";
                                if (history.payments?.Count() == 1)
                                {
                                    dodatek = string.Empty;
                                }
                                foreach (var payment in history.payments)
                                {
                                    if (payment.date > 0)
                                    {
                                        Dok.DataTransakcji = DateTimeHelper.UnixTimestampToDateTime(payment.date).ToString();
                                    }
                                    Dok.PlatnoscTransakcja = payment.external_payment_id + dodatek;
                                }
                            }
                        }
                    }

                    // Order matters here. The header sets Id, Numer and Suma, which the address
                    // builders and DodajLinieZamowienia read. WypelnijDaneFaktury sets F_NIP
                    // before the addresses copy it. The three address calls add types 1, 2 and 3
                    // in that order.
                    WypelnijNaglowekDokumentu(Dok, order, 0);
                    WypelnijDaneFaktury(Dok, order);

                    DodajAdresPodstawowy(Dok, order);
                    DodajAdresKlienta(Dok, order);
                    DodajAdresDostawy(Dok, order);

                    int priceLevel = 0;
                    // A price level applies only when Zam.Sources has an entry whose ShopId equals
                    // the order's order_source_id as text. Otherwise it stays 0 and only
                    // PriceProductForShop can override prices.
                    if (Wejscie.Zam.Sources?.Count() > 0)
                    {
                        var soruce = Wejscie.Zam.Sources.Where(a => a.ShopId == order.order_source_id.ToString()).FirstOrDefault();
                        if (soruce != null)
                        {
                            priceLevel = soruce.LevelPrice;
                        }
                    }
                    // The returned last line number lets the delivery line continue the numbering:
                    // with three product lines, the delivery line gets Id 4.
                    var lastNumber = DodajLinieZamowienia(Dok, order.products, order.delivery_price, priceLevel);
                    DodajKosztyWysylki(Dok, order, lastNumber);

                    if (order.custom_extra_fields != null)
                    {
                        try
                        {
                            // custom_extra_fields is turned back into text and read as a
                            // string-to-string map. The empty catch ignores any shape that does
                            // not fit, so no extra fields are added for that order.
                            Dictionary<string, string> customExtraFields = JsonConvert.DeserializeObject<Dictionary<string, string>>(order.custom_extra_fields.ToString());

                            if (customExtraFields != null)
                            {
                                foreach (var field in customExtraFields)
                                {
                                    Dok.AdditionalFields.Add(new bralaVik.web.dok.Fields { SKU = field.Key, ValueField = field.Value });
                                }
                            }
                        }
                        catch { }
                    }
                }
                catch (Exception e)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr. {order.order_id}. Szczegóły: {e.Message}",
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = e.StackTrace,
                        Type = EventType.Error
                    });
                    // The first order that fails ends the loop, and the dok filled so far is still
                    // returned.
                    break;
                }
            }

            return Dok;
        }

        /// <summary>
        /// Downloads orders that match Zam and turns new ones into dok entries in Wyjscie.ListaZam.
        /// Ids from OneOrderIDs are fetched one by one without status or date filters. OneOrder
        /// with a positive OneOrderID fetches that order alone. Otherwise Status, Data or
        /// ZamowieniaZPrzed filter the list. Every path returns true; problems with single orders
        /// only go to evLog.
        /// </summary>
        public bool Pobierz()
        {
            bool isStatus = true;
            // Webserwis labels the batch. The new list replaces any earlier result on this
            // instance.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia { Webserwis = "BaseLinker (Magazyn)" };

            int? _onlyOrderId = null;
            bool onlyOrder = false;
            if (Wejscie.Zam.OneOrder)
            {
                if (Wejscie.Zam.OneOrderID.HasValue)
                {
                    if (Wejscie.Zam.OneOrderID.Value > 0)
                    {
                        _onlyOrderId = Wejscie.Zam.OneOrderID.Value;
                        onlyOrder = true;
                    }
                }
            }
            List<Shops.Definitions.Baselinker.Output.GetOrders.Order> orders = new List<Shops.Definitions.Baselinker.Output.GetOrders.Order>();
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (var orderId in Wejscie.Zam.OneOrderIDs)
                {
                    // onlyID true makes DownloadOrders ignore the status and date arguments, so a
                    // listed order is found whatever its status or date.
                    var _orders = DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, ileDni: Wejscie.Zam.ZamowieniaZPrzed, order_id: orderId, onlyID: true);
                    if (_orders != null && _orders.Count > 0)
                    {
                        orders.AddRange(_orders);
                    }
                    else
                    {
                        // A missing id is logged as a warning with the id in SKU, and the other
                        // ids are still processed.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Zamówienie nie istnieje. ID: {orderId}",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            SKU = orderId.ToString(),
                            Type = EventType.Warning
                        });
                    }
                }
            }
            else
            {
                orders = DownloadOrders(Wejscie.Zam.Status, Wejscie.Zam.Data, ileDni: Wejscie.Zam.ZamowieniaZPrzed, order_id: _onlyOrderId, onlyID: onlyOrder);

                // Only a requested single order that did not come back gets a warning; an empty
                // filtered list is a normal result.
                if (onlyOrder && _onlyOrderId != null && orders.Count == 0)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = $"Zamówienie nie istnieje. ID: {_onlyOrderId}",
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        SKU = _onlyOrderId.ToString(),
                        Type = EventType.Warning
                    });
                }
            }

            foreach (var order in orders)
            {
                // Age of the order since confirmation, measured by the server clock. It decides
                // below whether to wait before importing.
                var dataZamowienia = DateTimeHelper.UnixTimestampToDateTime(order.date_confirmed);
                var roznica = DateTime.Now - dataZamowienia;
                bool dataWPrzyszlosci = roznica.TotalSeconds < -10; // Data potwierdzenia jest w przyszłości względem zegara sklepu — to rozjazd zegarów, nie świeże zamówienie.

                if (dataWPrzyszlosci)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = string.Format("Zamówienie {0}: data potwierdzenia w BaseLinkerze wyprzedza zegar serwera o {1:N0} s. To rozjazd zegarów, nie świeże zamówienie - pominięto oczekiwanie. Warto zsynchronizować czas na serwerze.", order.order_id, Math.Abs(roznica.TotalSeconds)),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        SKU = order.order_id.ToString(),
                        Type = EventType.Notice
                    });
                }
                else if (roznica.TotalSeconds <= 5)
                {
                    // Orders at most 5 s old, or up to 10 s in the future, are held until about 6
                    // s have passed. An age of 2 s gives (6 - 2) * 1000 = 4000 ms of sleep; an age
                    // of -3 s gives 9000 ms. Thread.Sleep blocks the calling thread for each such
                    // order in turn. The age is measured again afterwards for the test below.
                    var czekaj = (int)(Math.Max(6 - roznica.TotalSeconds, 0) * 1000);

                    if (czekaj > 0)
                    {
                        Thread.Sleep(czekaj);

                        // Ponowne pobranie daty różnicy
                        roznica = DateTime.Now - dataZamowienia;
                    }
                }

                // Go on with orders that are dated in the future or are older than 5 s; the wait
                // above normally pushes the age past 5 s.
                if (dataWPrzyszlosci || roznica.TotalSeconds > 5)
                {
                    // Check is given the external order id, the ERP-number option, the prefix and
                    // the BaseLinker order id. A non-zero Id means the order is already known.
                    var itIsOrder = Check(order.external_order_id.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, order.order_id);
                    // With a date filter set (Data not empty and not "0"), orders that already
                    // exist are imported again. Their existing ERP id goes into KluczObcy.
                    if (itIsOrder.Id == 0 || (!string.IsNullOrEmpty(Wejscie.Zam.Data) && Wejscie.Zam.Data != "0"))
                    {
                        // An error while building one order is logged without a stack trace, and
                        // the loop goes on with the next order.
                        try
                        {
                            // An order without products produces neither a document nor a log
                            // entry.
                            if (order.products != null && order.products.Count() > 0)
                            {
                                var dok = new bralaVik.web.dok();

                                // Wypełnienie faktury o daty RRR
                                if (Wejscie.Zam.OrderTransactionData)
                                {
                                    // Transaction dates are set only when the reply status is
                                    // exactly "SUCCESS"; this comparison is case-sensitive.
                                    var transactionData = DownloadTransactionData(order.order_id);
                                    if (transactionData != null && transactionData.status == "SUCCESS")
                                    {
                                        dok.ShipDateFrom = (DateTime?)DateTimeHelper.UnixTimestampToDateTime(transactionData.ship_date_from);
                                        dok.DeliveryDateFrom = (DateTime?)DateTimeHelper.UnixTimestampToDateTime(transactionData.delivery_date_from);

                                        dok.ShipDateTo = (DateTime?)DateTimeHelper.UnixTimestampToDateTime(transactionData.ship_date_to);
                                        dok.DeliveryDateTo = (DateTime?)DateTimeHelper.UnixTimestampToDateTime(transactionData.delivery_date_to);
                                    }
                                }

                                if (Wejscie.Zam.OrderPaymentsHistory)
                                {
                                    var history = DownloadHistory(order.order_id);
                                    if (history.status.ToLower() == "success")
                                    {
                                        if (history.payments?.Count() > 0)
                                        {
                                            foreach (var payment in history.payments)
                                            {
                                                // Every payment becomes a dok.Payment. A payment
                                                // without an external id uses its Unix date as ID
                                                // and is marked External false.
                                                dok.Payments.Add(new bralaVik.web.dok.Payment { ID = !string.IsNullOrWhiteSpace(payment.external_payment_id) ? payment.external_payment_id : payment.date.ToString(), External = !string.IsNullOrWhiteSpace(payment.external_payment_id), Total = payment.total_price, Currency = payment.currency = payment.currency, Before = payment.paid_before, After = payment.paid_after, Date = DateTimeHelper.UnixTimestampToDateTime(payment.date), Comment = payment.comment, OrderID = order.order_id.ToString() });
                                            }

                                            string dodatek = ",";
                                            if (history.payments?.Count() == 1)
                                            {
                                                dodatek = string.Empty;
                                            }

                                            // Only payments with an external id feed
                                            // PlatnoscTransakcja, but the comma rule counts all
                                            // payments: payment A plus one without an id gives
                                            // "A,".
                                            foreach (var payment in history.payments.Where(a => !string.IsNullOrEmpty(a.external_payment_id)))
                                            {
                                                if (payment.date > 0)
                                                {
                                                    dok.DataTransakcji = DateTimeHelper.UnixTimestampToDateTime(payment.date).ToString();
                                                }
                                                dok.PlatnoscTransakcja = payment.external_payment_id + dodatek;
                                            }
                                        }
                                    }
                                }

                                // With DownloadAllPackage and a package number on the order, all
                                // courier numbers are joined with commas, such as "P1,P2". The
                                // header step keeps this value because it only fills
                                // Dok_NumerPrzesylki when it is empty.
                                if (Wejscie.Zam.DownloadAllPackage == true && string.IsNullOrEmpty(order.delivery_package_nr) == false)
                                {
                                    var package = DownloadOrderPackages(order.order_id);
                                    if (package.status.ToLower() == "success")
                                    {
                                        if (package.packages?.Count() > 0)
                                        {
                                            dok.Dok_NumerPrzesylki = string.Join(",", package.packages.Select(a => a.courier_package_nr));
                                        }
                                    }
                                }

                                if (order.custom_extra_fields != null)
                                {
                                    try
                                    {
                                        Dictionary<string, string> customExtraFields = JsonConvert.DeserializeObject<Dictionary<string, string>>(order.custom_extra_fields.ToString());

                                        if (customExtraFields != null)
                                        {
                                            foreach (var field in customExtraFields)
                                            {
                                                dok.AdditionalFields.Add(new bralaVik.web.dok.Fields { SKU = field.Key, ValueField = field.Value });
                                            }
                                        }
                                    }
                                    catch { }
                                }

                                // extra_field_1 and extra_field_2 are added under SKU "1" and "2",
                                // the same keys Export reads back from CustomFields.
                                if (!string.IsNullOrWhiteSpace(order.extra_field_1))
                                {
                                    dok.AdditionalFields.Add(new bralaVik.web.dok.Fields { SKU = "1", ValueField = order.extra_field_1 });
                                }
                                if (!string.IsNullOrWhiteSpace(order.extra_field_2))
                                {
                                    dok.AdditionalFields.Add(new bralaVik.web.dok.Fields { SKU = "2", ValueField = order.extra_field_2 });
                                }

                                // Same order of steps as in PobierzId, but here the header also
                                // sees the package, payment and transaction fields set above.
                                WypelnijNaglowekDokumentu(dok, order, itIsOrder.Id);
                                WypelnijDaneFaktury(dok, order);

                                DodajAdresPodstawowy(dok, order);
                                DodajAdresKlienta(dok, order);
                                DodajAdresDostawy(dok, order);

                                int priceLevel = 0;
                                if (Wejscie.Zam.Sources?.Count() > 0)
                                {
                                    var soruce = Wejscie.Zam.Sources.Where(a => a.ShopId == order.order_source_id.ToString()).FirstOrDefault();
                                    if (soruce != null)
                                    {
                                        priceLevel = soruce.LevelPrice;
                                    }
                                }
                                var lastNumber = DodajLinieZamowienia(dok, order.products, order.delivery_price, priceLevel);
                                DodajKosztyWysylki(dok, order, lastNumber);

                                // Only documents built without an exception reach the output list.
                                Wyjscie.ListaZam.Dokumenty.Add(dok);
                            }
                        }
                        catch (Exception e)
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas kompletowania danych zamówienia nr. {order.order_id}. Szczegóły: {e.Message}",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }
                }

            }

            return isStatus;
        }

        /// <summary>
        /// Turns BaseLinker order products into dok lines and returns the last line Id. Products
        /// with a positive gross price become lines; zero or negative ones count as vouchers. The
        /// symbol and unit can come from product extra fields (OtherSKU, OtherJM), and the price
        /// can be replaced by a price group. All three options share one getInventoryProductsData
        /// call.
        /// </summary>
        private int DodajLinieZamowienia(dok erpDok, IEnumerable<Shops.Definitions.Baselinker.Output.GetOrders.Order.OrderProduct> orderProducts, decimal deliveryPrice, int priceLevel)
        {
            int lastNumber = 0;
            // Reset so that only an order with vouchers ends with a non-zero value here.
            erpDok.WartoscPoRabacieBrutto = 0;
            decimal orderVouchers = 0;
            var isThereVoucher = false;

            string otherSKUField = string.Empty;
            string otherJMField = string.Empty;

            var lProductExtended = new List<Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product>();

            // OtherSKU holds the number of the text field to read: "3" reads "extra_field_3", and
            // "0" turns the option off. Product ids that do not parse as positive integers are
            // left out of the lookup.
            if (Wejscie.Zam.OtherSKU != "0")
            {
                // Kolekcja do przechkonania symboli
                otherSKUField = $"extra_field_{Wejscie.Zam.OtherSKU}";
                var collection = new List<int>();
                foreach (var orderLine in orderProducts)
                {
                    int productId = 0;
                    int.TryParse(orderLine.product_id, out productId);
                    if (productId > 0)
                    {
                        collection.Add(productId);
                    }
                }
                // The product data is fetched at most once per call while it returns products. The
                // later options reuse lProductExtended when it already holds some.
                if ((lProductExtended.Count == 0 && collection.Count > 0))
                {
                    lProductExtended = GetProductsData(idsCollection: collection);
                }
            }
            if (Wejscie.Zam.OtherJM != "0")
            {
                // Kolekcja do przechkonania symboli
                otherJMField = $"extra_field_{Wejscie.Zam.OtherJM}";
                var collection = new List<int>();
                foreach (var orderLine in orderProducts)
                {
                    int productId = 0;
                    int.TryParse(orderLine.product_id, out productId);
                    if (productId > 0)
                    {
                        collection.Add(productId);
                    }
                }
                if (lProductExtended.Count == 0 && collection.Count > 0)
                {
                    lProductExtended = GetProductsData(idsCollection: collection);
                }
            }

            bool setOrderPrice = false;
            // Nadpisanie ceny w zamówieniu wg ceny z SHOP (wg poziomu klienta / poziomu ogólnego)
            if (Wejscie.Zam.PriceProductForShop > 0 || priceLevel > 0)
            {
                // The price-group currency is fetched once per instance. The first group whose id
                // matches PriceProductForShop or priceLevel supplies it.
                if (string.IsNullOrEmpty(Currency))
                {
                    var shopBase = new Shops.Baselinker();
                    var inputShop = shopBase.Send<Shops.Definitions.Baselinker.Output.GetInventoryPriceGroups>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryPriceGroups", null);
                    if (inputShop.price_groups != null)
                    {
                        foreach (var price in inputShop.price_groups)
                        {
                            if (price.price_group_id == Wejscie.Zam.PriceProductForShop || price.price_group_id == priceLevel)
                            {
                                Currency = price.currency;
                                break;
                            }
                        }
                    }
                }

                if (string.IsNullOrEmpty(Currency) == false)
                {
                    // The group currency replaces the order currency that the header step set on
                    // the document.
                    erpDok.Waluta = Currency;
                }

                var collection = new List<int>();
                foreach (var orderLine in orderProducts)
                {
                    int productId = 0;
                    int.TryParse(orderLine.product_id, out productId);
                    if (productId > 0)
                    {
                        collection.Add(productId);
                    }
                }

                if (lProductExtended.Count == 0 && collection.Count > 0)
                {
                    lProductExtended = GetProductsData(idsCollection: collection);
                }
            }

            foreach (var orderLine in orderProducts)
            {
                if (orderLine.price_brutto > 0)
                {
                    string symbol = orderLine.sku;
                    string jm = "szt.";

                    if (Wejscie.Zam.OtherSKU != "0" || Wejscie.Zam.OtherJM != "0")
                    {
                        // Products are matched by product_id as text. With no match, the order's
                        // sku and "szt." stay.
                        var prod = lProductExtended.Where(a => a.product_id.HasValue == true && a.product_id.Value.ToString() == orderLine.product_id).FirstOrDefault();

                        if (prod != null)
                        {
                            // When both options name the same field, only the symbol is taken from
                            // it, because the checks form an else-if chain.
                            foreach (var field in prod.text_fields)
                            {
                                if (!string.IsNullOrEmpty(otherSKUField) && field.Key == otherSKUField && field.Value != null)
                                {
                                    symbol = field.Value.ToString();
                                }
                                else if (!string.IsNullOrEmpty(otherJMField) && field.Key == otherJMField && field.Value != null)
                                {
                                    jm = field.Value.ToString();
                                }
                            }
                        }
                    }

                    var vat = orderLine.tax_rate;
                    var vatString = $"{vat}%";
                    // Negative rates are labels, not percentages: -1, -0.02 and -0.03 give VatW 0
                    // with VatS "zw", "np" and "oo". Any other rate is a percentage: 23 gives VatW
                    // 0.23 and VatS "23%", and 8 gives 0.08.
                    switch (orderLine.tax_rate)
                    {
                        case -1M:    // zw
                            vat = 0.00M;
                            vatString = "zw";
                            break;
                        case -0.02M: // np
                            vat = 0.00M;
                            vatString = "np";
                            break;
                        case -0.03M: // oo
                            vat = 0.00M;
                            vatString = "oo";
                            break;
                        default:
                            vat = orderLine.tax_rate / 100;
                            vatString = $"{orderLine.tax_rate}%";
                            break;
                    }

                    // Lines are numbered from 1 in order of appearance. A product_id of "-" marks
                    // a one-off service line.
                    var dokLine = new dok_line
                    {
                        Id = ++lastNumber,
                        Dokument = erpDok.Id,
                        Produkt = bralaVik.Helpers.LongHelper.ParseString(orderLine.product_id),
                        Symbol = symbol,
                        Nazwa = orderLine.name,
                        CenaBrutto = orderLine.price_brutto,
                        CenaZakupu = 0,
                        Ilosc = orderLine.quantity,
                        Vat = 0,
                        VatS = vatString,
                        VatW = vat,
                        JM = 0,
                        Jms = jm,
                        CzyUsluga = orderLine.product_id == "-" ? true : false,
                        CzyUslugaJednorazowa = orderLine.product_id == "-" ? true : false,
                        EAN = orderLine.ean,
                    };

                    // A price-group entry whose key equals PriceProductForShop or priceLevel
                    // overrides the price. A net price is grossed up when PriceProductForShopNet
                    // is set or a level applies: 100.00 at VatW 0.23 gives 123.00. The order line
                    // is changed too, so the total recomputed below uses the new price.
                    if (Wejscie.Zam.PriceProductForShop > 0 || priceLevel > 0)
                    {
                        var prod = lProductExtended.Where(a => a.product_id.HasValue == true && a.product_id.Value.ToString() == orderLine.product_id).FirstOrDefault();

                        if (prod != null)
                        {
                            foreach (var field in prod.prices)
                            {
                                if (field.Key == Wejscie.Zam.PriceProductForShop.ToString() || field.Key == priceLevel.ToString())
                                {
                                    var price = field.Value;
                                    if (Wejscie.Zam.PriceProductForShopNet == true || priceLevel > 0)
                                    {
                                        price = Math.Round(field.Value * (1.0M + dokLine.VatW), 2);
                                    }
                                    dokLine.CenaBrutto = price;
                                    orderLine.price_brutto = price;
                                    setOrderPrice = true;
                                    break;
                                }
                            }
                        }
                    }

                    // Net is derived from gross: 123.00 at 0.23 gives 100.00. Wartosc is net times
                    // quantity, without rounding.
                    dokLine.CenaNetto = dokLine.CenaBrutto / (1.0M + dokLine.VatW);
                    dokLine.Wartosc = dokLine.CenaNetto * dokLine.Ilosc;

                    if (Wejscie.Zam.KompletPlus == true)
                    {   // Dodatkowa obsługa zestawów poprzez znak "+"
                        // With KompletPlus, a SKU such as "A+B+C" becomes a set of three products,
                        // each with quantity 1. If neither KompletZaZero nor KompletGrosz is set,
                        // the set products get no prices.
                        if (orderLine.sku.Contains("+"))
                        {
                            var symbole = orderLine.sku.Split('+');
                            var zestawERP = new bralaVik.web.Zestaw
                            {
                                CenaNetto = dokLine.CenaNetto,
                                Ilosc = orderLine.quantity,
                            };

                            zestawERP.Produkty = new bralaVik.web.ZestawProdukt[symbole.Length];
                            int i = 0;
                            foreach (var symbol2 in symbole)
                            {
                                var produkt = new bralaVik.web.ZestawProdukt();
                                produkt.Ilosc = 1;
                                produkt.Symbol = symbol2;


                                // KompletZaZero puts the whole gross price on the first product
                                // and 0.00 on the rest, with a zero price explicitly allowed.
                                if (Wejscie.Zam.KompletZaZero == true)
                                {
                                    if (i == 0)
                                    {
                                        produkt.CenaBrutto = orderLine.price_brutto;
                                        produkt.CenaNetto = Math.Round(produkt.CenaBrutto / (1 + orderLine.tax_rate / 100), 2);
                                    }
                                    else
                                    {
                                        produkt.AllowPriceZero = true;
                                        produkt.CenaNetto = 0.00M;
                                        produkt.CenaBrutto = 0.00M;
                                    }
                                }
                                else
                                if (Wejscie.Zam.KompletGrosz == true)
                                {
                                    if (i == 0)
                                    {
                                        // KompletGrosz gives each product after the first 0.01 and
                                        // takes those cents from the first: 100.00 split over
                                        // "A+B+C" gives 99.98, 0.01 and 0.01, which sum to 100.00.
                                        produkt.CenaBrutto = orderLine.price_brutto - ((symbole.Length - 1) / 100M);
                                        produkt.CenaNetto = Math.Round(produkt.CenaBrutto / (1 + orderLine.tax_rate / 100), 2);
                                    }
                                    else
                                    {
                                        produkt.CenaNetto = 0.01M;
                                        produkt.CenaBrutto = 0.01M;
                                    }
                                }

                                zestawERP.Produkty[i] = produkt;
                                i++;
                            }

                            dokLine.Zestawy.Add(zestawERP);
                        }
                    }
                    // A service line with no symbol gets the symbol "Usługa".
                    if (dokLine.CzyUsluga == true && string.IsNullOrEmpty(dokLine.Symbol))
                    {
                        dokLine.Symbol = "Usługa";
                    }
                    // Attributes become the description when Attribut2Description is set.
                    // Otherwise they become a "Wariant" feature, unless they form a wooco_ list.
                    if (!string.IsNullOrWhiteSpace(orderLine.attributes))
                    {
                        if (Wejscie.Zam.Attribut2Description)
                        {
                            dokLine.Opis = orderLine.attributes;
                        }

                        bool wooco = false;
                        string wooco_value = string.Empty;

                        // A pipe-separated list containing "wooco_" is read as key:value pairs.
                        // The wooco_component value goes into the description, and other pairs
                        // whose keys lack wooco_ are added after it. Pairs are read only when
                        // Attribut2Description is set; otherwise the list still counts as wooco,
                        // so no Wariant feature is added.
                        if (orderLine.attributes.Contains("wooco_"))
                        {
                            var split = orderLine.attributes.Split('|');
                            if (split.Length > 1)
                            {
                                wooco = true;

                                foreach (var attribute in split)
                                {
                                    var attSplit = attribute.Trim().Split(':');

                                    if (attSplit.Length == 2 && Wejscie.Zam.Attribut2Description)
                                    {
                                        if (attSplit[0].Trim() == "wooco_component")
                                        {
                                            wooco_value = attSplit[1].Trim();
                                        }
                                        else if (!attSplit[0].Trim().Contains("wooco_"))
                                        {
                                            wooco_value += $"{attSplit[0].Trim()}:{attSplit[1].Trim()}, ";
                                        }
                                    }
                                }

                                wooco_value = wooco_value.TrimEnd(',');
                            }
                        }
                        if (!wooco)
                        {
                            dokLine.Cechy.Add(new dok_cecha { EAN = orderLine.ean, Nazwa = "Wariant", Wartosc = orderLine.attributes, Symbol = symbol });
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(wooco_value))
                            {
                                dokLine.Opis = wooco_value;
                            }
                        }
                    }

                    // Dopisanie nazwy pozycji do opisu
                    if (Wejscie.Zam.Name2Description)
                    {
                        // Name2Description appends the product name to whatever description was
                        // built, with one space between them when both exist.
                        if (!string.IsNullOrEmpty(dokLine.Opis))
                        {
                            dokLine.Opis = dokLine.Opis + " ";
                        }
                        dokLine.Opis = dokLine.Opis + orderLine.name;
                    }

                    erpDok.Linie.Add(dokLine);
                }
                else
                {
                    // Non-positive lines are not added as lines. A name containing "xxxx-xxxx" and
                    // ending in "-" plus four digits adds an entry to Vouchers: a name ending
                    // "-1234" adds "Nr:1234, kwota:" with the negated price and the document
                    // currency.
                    if (orderLine.name.Contains("xxxx-xxxx"))
                    {
                        Match m = Regex.Match(orderLine.name, @"-(\d{4})$");
                        if (m.Success)
                        {
                            var validate = m.Groups[1].Value;
                            erpDok.Vouchers += $"Nr:{validate}, kwota:{(orderLine.price_brutto * -1)} {erpDok.Waluta};";
                        }
                    }
                    isThereVoucher = true;
                    // orderVouchers grows by the absolute voucher value: quantity 1 at -20 adds
                    // 20.
                    orderVouchers = orderVouchers - (orderLine.quantity * orderLine.price_brutto);
                }
            }
            if (setOrderPrice)
            {
                // After a price override, the total is recomputed from the changed line prices
                // plus delivery, replacing the Suma set by the header step.
                erpDok.Suma = deliveryPrice + orderProducts.Select(x => x.price_brutto * x.quantity).Sum();
            }

            // With vouchers, the discounted total goes to WartoscPoRabacieBrutto and Suma is
            // raised by the voucher amount. Products 100, a voucher of -20 and delivery 10 give a
            // header Suma of 90, so WartoscPoRabacieBrutto is 90 and Suma becomes 110.
            if (isThereVoucher)
            {
                erpDok.WartoscPoRabacieBrutto = erpDok.Suma;
                erpDok.Suma = erpDok.Suma + orderVouchers;
            }

            return lastNumber;
        }

        /// <summary>
        /// Adds one service line for delivery when delivery_price is positive. Its VAT is 23%,
        /// unless VATDostawa is set and every product shares one rate other than 23; then that rate
        /// is used.
        /// </summary>
        private void DodajKosztyWysylki(dok erpDok, Shops.Definitions.Baselinker.Output.GetOrders.Order order, int lineNumber)
        {
            if (order.delivery_price > 0M)
            {
                // True only when all products share one tax rate. An empty list gives zero groups
                // and so false.
                bool oneDeliveryCost = order.products.GroupBy(a => a.tax_rate).Count() == 1;
                decimal? deliveryCostVat = null;

                if (order.products.Count > 0)
                {
                    // The highest product rate; with a single group, that group's rate.
                    deliveryCostVat = order.products.GroupBy(a => a.tax_rate).Max(a => a.Key);
                }

                // Delivery of 10.80 with all products at 8 gives the symbol "Koszty Dostawy 8",
                // VatS "8%" and net 10.80 / 1.08 = 10.00.
                if (Wejscie.Zam.VATDostawa == true && oneDeliveryCost == true && deliveryCostVat != null && deliveryCostVat.HasValue && deliveryCostVat.Value != 23)
                {
                    erpDok.Linie.Add(new dok_line
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Nazwa = order.delivery_method,
                        Opis = order.delivery_method,
                        Symbol = $"Koszty Dostawy {deliveryCostVat}",
                        CenaNetto = order.delivery_price / (1.0M + (deliveryCostVat.Value / 100)),
                        CenaBrutto = order.delivery_price,
                        CenaZakupu = 0,
                        Ilosc = 1.00M,
                        CzyUsluga = true,
                        CzyUslugaJednorazowa = false,
                        Vat = 0,
                        VatS = $"{deliveryCostVat}%",
                        VatW = deliveryCostVat.Value / 100,
                        JM = 0,
                        Jms = "szt.",
                    });
                }
                else
                {
                    // Default line: 12.30 gross gives 10.00 net at 23%. Export treats the symbol
                    // "Koszty Dostawy" as delivery once spaces are removed and case is ignored.
                    erpDok.Linie.Add(new dok_line
                    {
                        Id = ++lineNumber,
                        Dokument = erpDok.Id,
                        Nazwa = order.delivery_method,
                        Opis = order.delivery_method,
                        Symbol = "Koszty Dostawy",
                        CenaNetto = order.delivery_price / 1.23M,
                        CenaBrutto = order.delivery_price,
                        CenaZakupu = 0,
                        CzyUsluga = true,
                        CzyUslugaJednorazowa = false,
                        Ilosc = 1.00M,
                        Vat = 0,
                        VatS = "23%",
                        VatW = 0.23M,
                        JM = 0,
                        Jms = "szt.",
                    });
                }
            }
        }

        /// <summary>
        /// Adds the type "3" delivery address. A pickup point's address, postcode and city replace
        /// the home ones field by field when present. DeliveryPoint gets the point name only when a
        /// point address exists. A company name wins over the full name.
        /// </summary>
        private void DodajAdresDostawy(dok erpDok, Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            // A single-word name leaves both first and last name empty; only two or more words are
            // split.
            string[] split = order.delivery_fullname.Trim().Split(' ');
            string name = string.Empty, surname = string.Empty;
            if (split.Length > 1)
            {
                name = split[0].Trim();
                // The surname is every word after the first. For example, "A B C" gives first
                // name "A" and surname "B C".
                surname = string.Join(" ", split.Skip(1)).Trim();
            }

            erpDok.Adresy.Add(new bralaVik.web.adres
            {
                Typ = "3",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = !string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_company : order.delivery_fullname.Trim(),
                Kraj = order.delivery_country_code,
                Ulica = !string.IsNullOrWhiteSpace(order.delivery_point_address) ? order.delivery_point_address : order.delivery_address,
                Kod = !string.IsNullOrWhiteSpace(order.delivery_point_postcode) ? order.delivery_point_postcode : order.delivery_postcode,
                Miasto = !string.IsNullOrWhiteSpace(order.delivery_point_city) ? order.delivery_point_city : order.delivery_city,
                NIP = erpDok.F_NIP,
                Telefon = order.phone,
                Numer = string.Empty,
                Lokal = string.Empty,
                DeliveryPoint = !string.IsNullOrWhiteSpace(order.delivery_point_address) ? order.delivery_point_name : string.Empty,
                Imie = name,
                Nazwisko = surname
            });
        }

        /// <summary>
        /// Adds the type "2" customer address from the invoice data, filling empty parts from the
        /// delivery data.
        /// </summary>
        private void DodajAdresKlienta(dok erpDok, Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            // The first and last name come from the invoice name, or from the delivery name when
            // the invoice name is empty.
            string[] split = (string.IsNullOrWhiteSpace(order.invoice_fullname) ? order.delivery_fullname : order.invoice_fullname).Trim().Split(' ');
            string name = string.Empty, surname = string.Empty;
            if (split.Length > 1)
            {
                name = split[0].Trim();
                surname = string.Join(" ", split.Skip(1)).Trim();
            }

            // The company name is used only when both invoice_company and invoice_nip are filled.
            // A company without a NIP is named by the full name, while Company is still true.
            var adres = new bralaVik.web.adres
            {
                Typ = "2",
                Kraj = order.invoice_country_code,
                Nazwa = (string.IsNullOrWhiteSpace(order.invoice_company) || string.IsNullOrWhiteSpace(order.invoice_nip)) ? order.invoice_fullname.Trim() : order.invoice_company.Trim(),
                Id = erpDok.Id,
                Company = string.IsNullOrWhiteSpace(order.invoice_company) ? false : true,
                Dokument = erpDok.Numer,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = name,
                Nazwisko = surname,
                Wojewodztwo = order.invoice_state
            };

            // A blank name falls back to the delivery company, then to the delivery full name.
            if (string.IsNullOrWhiteSpace(adres.Nazwa))
            {
                adres.Nazwa = string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_fullname.Trim() : order.delivery_company.Trim();
            }
            // A blank country is filled from delivery_country.
            if (string.IsNullOrWhiteSpace(adres.Kraj))
            {
                adres.Kraj = order.delivery_country;
            }
            // The delivery street, postcode, city and state are copied only when city, postcode
            // and street are all blank, so a partly filled invoice address is kept as it is.
            if (string.IsNullOrWhiteSpace(adres.Miasto) && string.IsNullOrWhiteSpace(adres.Kod) && string.IsNullOrWhiteSpace(adres.Ulica))
            {
                adres.Ulica = order.delivery_address;
                adres.Kod = order.delivery_postcode;
                adres.Miasto = order.delivery_city;
                adres.Wojewodztwo = order.delivery_state;
            }

            // CzyZamienicNIPNaPusty clears the NIP on this address as well.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty == true)
            {
                adres.NIP = string.Empty;
            }

            erpDok.Adresy.Add(adres);
        }

        /// <summary>
        /// Adds the type "1" main address from the invoice fields. The only fallback to delivery
        /// data is for the first and last name. The company name is used whenever invoice_company
        /// is filled, with or without a NIP.
        /// </summary>
        private void DodajAdresPodstawowy(dok erpDok, Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            string[] split = (string.IsNullOrWhiteSpace(order.invoice_fullname) ? order.delivery_fullname : order.invoice_fullname).Trim().Split(' ');
            string name = string.Empty, surname = string.Empty;
            if (split.Length > 1)
            {
                name = split[0].Trim();
                surname = string.Join(" ", split.Skip(1)).Trim();
            }

            erpDok.Adresy.Add(new bralaVik.web.adres
            {
                Typ = "1",
                Id = erpDok.Id,
                Dokument = erpDok.Numer,
                Nazwa = string.IsNullOrWhiteSpace(order.invoice_company) ? order.invoice_fullname.Trim() : order.invoice_company.Trim(),
                Company = string.IsNullOrWhiteSpace(order.invoice_company) ? false : true,
                Kraj = order.invoice_country_code,
                Ulica = order.invoice_address,
                Kod = order.invoice_postcode,
                Miasto = order.invoice_city,
                NIP = Wejscie.Zam.CzyZamienicNIPNaPusty == true ? string.Empty : erpDok.F_NIP,
                Numer = string.Empty,
                Lokal = string.Empty,
                Imie = name,
                Nazwisko = surname,
                Wojewodztwo = order.invoice_state
            });
        }

        /// <summary>
        /// Fills the F_ buyer fields and the user's first and last name. The buyer name falls back
        /// to the delivery company or name only when both the invoice company and the invoice full
        /// name are blank.
        /// </summary>
        private void WypelnijDaneFaktury(dok erpDok, Shops.Definitions.Baselinker.Output.GetOrders.Order order)
        {
            if (string.IsNullOrWhiteSpace(order.invoice_company) && string.IsNullOrWhiteSpace(order.invoice_fullname))
            {
                erpDok.F_Nazwa = string.IsNullOrWhiteSpace(order.delivery_company) ? order.delivery_fullname.Trim() : order.delivery_company.Trim();
            }
            else
            {
                erpDok.F_Nazwa = string.IsNullOrWhiteSpace(order.invoice_company) ? order.invoice_fullname.Trim() : order.invoice_company.Trim();
            }

            // With CzyZamienicNIPNaPusty the NIP is emptied. The address builders that run next
            // copy F_NIP, so they see the same value.
            if (Wejscie.Zam.CzyZamienicNIPNaPusty == true)
            {
                erpDok.F_NIP = string.Empty;
            }
            else
            {
                erpDok.F_NIP = order.invoice_nip;
            }

            erpDok.F_Telefon = order.phone;
            erpDok.F_Mail = order.email;

            erpDok.F_REGON = string.Empty;
            erpDok.F_Faks = string.Empty;
            erpDok.F_Zrodlo = "0";
            erpDok.F_KluczObcy = "0";
            erpDok.F_Modyfikacja = string.Empty;
            erpDok.F_Dodanie = string.Empty;

            var splitName = order.invoice_fullname.Trim();
            if (string.IsNullOrEmpty(splitName))
            {
                splitName = order.delivery_fullname.Trim();
            }

            // "Anna Maria Nowak" gives Imie "Anna" and Nazwisko "Maria Nowak". A single word
            // "Anna" gives "Anna" for both, because the first and last word are the same.
            var split = splitName.Trim().Split(' ');
            var firstName = split.FirstOrDefault();
            var lastName = split.LastOrDefault();
            var imieINazwisko = string.Join(" ", split);

            if (firstName != null)
            {
                erpDok.Uzytkownik.Imie = firstName.Trim();
            }
            if (imieINazwisko != null && imieINazwisko.Length > 0)
            {
                if (firstName.Trim() == lastName.Trim())
                {
                    erpDok.Uzytkownik.Nazwisko = lastName;
                }
                else
                {
                    // The surname is every word after the first.
                    erpDok.Uzytkownik.Nazwisko = string.Join(" ", split.Skip(1)).Trim();
                }
            }
        }

        /// <summary>
        /// Fills the document header from the order. It chooses the document number (Numer) and the
        /// replacement number, and copies totals, payment, delivery and source data. subiektOrderId
        /// is stored as KluczObcy.
        /// </summary>
        private void WypelnijNaglowekDokumentu(dok erpDok, Shops.Definitions.Baselinker.Output.GetOrders.Order order, int subiektOrderId)
        {
            string key;
            bool numberOrderSource = false;

            // AlwaysOrderId with no selected sources numbers every order by its BaseLinker id.
            // With a comma-separated list, only orders from a listed source are numbered that way.
            if (Wejscie.Zam.AlwaysOrderId && string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                numberOrderSource = true;
            }
            else if (Wejscie.Zam.AlwaysOrderId && !string.IsNullOrEmpty(Wejscie.Zam.SelectedOrderSource))
            {
                var split = Wejscie.Zam.SelectedOrderSource.Split(',');
                for (int i = 0; i < split.Length; i++)
                {
                    var sel = split[i];

                    // Without OrderSourceId, the trimmed, lowercased entry is compared with the
                    // lowercased source name. With it, the entry is compared with the "source
                    // [id]" form, such as "shop [5]".
                    if (Wejscie.Zam.OrderSourceId == false && sel.Trim().ToLower() == order.order_source.Trim().ToLower())
                    {
                        numberOrderSource = true;
                        break;
                    }
                    else if (Wejscie.Zam.OrderSourceId == true && sel.Trim().ToLower() == $"{order.order_source} [{order.order_source_id}]")
                    {
                        numberOrderSource = true;
                        break;
                    }
                }
            }

            string newDocNumber = string.Empty;

            // Orders without an external id are also numbered by BaseLinker id. The replacement
            // number then takes shop_order_id first, then external_order_id (each skipped when
            // "0"), then the order id itself.
            if (numberOrderSource == true || string.IsNullOrWhiteSpace(order.external_order_id))
            {
                key = order.order_id.ToString();

                if (!string.IsNullOrWhiteSpace(order.shop_order_id) && order.shop_order_id != "0")
                {
                    newDocNumber = order.shop_order_id;
                }
                else if (!string.IsNullOrWhiteSpace(order.external_order_id) && order.external_order_id != "0")
                {
                    newDocNumber = order.external_order_id;
                }
                else
                {
                    newDocNumber = order.order_id.ToString();
                }
            }
            else
            {
                // Otherwise the number is shop_order_id when ShopNumber is set. If not, it is the
                // external id and source joined by "/": "123" from source "shop" gives "123/shop",
                // the form Export compares NumerZewnetrzny with. NumerReplace stays empty.
                if (Wejscie.Zam.ShopNumber == true && !string.IsNullOrWhiteSpace(order.shop_order_id))
                {
                    key = order.shop_order_id;
                }
                else
                {
                    key = order.external_order_id + "/" + order.order_source;
                }
            }

            erpDok.Id = order.order_id;
            // The barcode is "BLO_" plus the order id, such as "BLO_42".
            erpDok.KodKreskowy = $"BLO_{order.order_id}";
            erpDok.Licznik = "0";
            erpDok.Numer = key;
            erpDok.NumerReplace = newDocNumber;
            erpDok.Suffix = order.order_source;
            erpDok.Referencja = "0";
            // Document dates come from date_add, not date_confirmed, and are turned into text with
            // the current culture.
            erpDok.DataRz = erpDok.Data = DateTimeHelper.UnixTimestampToDateTime(order.date_add).ToString();
            erpDok.User = erpDok.F_Id = erpDok.Klient = 0;
            erpDok.Platnosc = 0;
            erpDok.PlatnoscTekst = order.payment_method;
            erpDok.Bank = string.Empty;
            erpDok.Konto = string.Empty;
            erpDok.Host = "127.0.0.1";
            // The gross total is delivery plus price times quantity of every product, voucher
            // lines included; DodajLinieZamowienia may later replace it.
            erpDok.Suma = order.delivery_price + order.products.Select(x => x.price_brutto * x.quantity).Sum();
            erpDok.Status = order.order_status_id;
            erpDok.Widok = 1;
            erpDok.SellerId = order.order_source_id;
            erpDok.SellerInfo = order.order_source_info;
            erpDok.KluczObcy = subiektOrderId.ToString();
            erpDok.Waluta = order.currency;
            erpDok.Uwaga = order.user_comments;
            erpDok.UwagaHandlowiec = order.admin_comments;
            erpDok.Allegro_nick = order.user_login;

            // A package list set earlier by Pobierz is kept; otherwise the order's own package
            // number is used.
            if (string.IsNullOrEmpty(erpDok.Dok_NumerPrzesylki))
            {
                erpDok.Dok_NumerPrzesylki = order.delivery_package_nr;
            }

            // want_invoice 1 selects an invoice; any other value selects a receipt.
            erpDok.Dok_Dokument = order.want_invoice == 1 ? "faktura" : "paragon";
            erpDok.Dok_Zaplacono = order.payment_done;
            // The cash-on-delivery amount is Suma as it stands now, before DodajLinieZamowienia
            // changes Suma for vouchers or price overrides.
            if (order.payment_method_cod == "1")
            {
                erpDok.Dok_KwotaPobrania = erpDok.Suma;
            }
            // A pickup point id goes into one of four fields, chosen by the first matching text in
            // the lowercased delivery method. A method that matches none of the texts fills
            // Dok_PunktOdbioru.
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
            if (!string.IsNullOrEmpty(order.external_order_id) && order.external_order_id != "0")
            {
                erpDok.NumerTransakcji = order.external_order_id;
            }
            // With OrderSourceId and a positive source id, the source text carries the id in
            // brackets. ZrodloDokumentuId keeps the bare id, which Export parses into
            // custom_source_id.
            if (Wejscie.Zam.OrderSourceId == true && order.order_source_id > 0)
            {
                erpDok.ZrodloDokumentu = $"{order.order_source} [{order.order_source_id}]";
                erpDok.ZrodloDokumentuId = $"{order.order_source_id}";
            }
            else
            {
                erpDok.ZrodloDokumentu = order.order_source;
            }
            erpDok.KosztyDostawy = order.delivery_price;

            #region Importowanie dodatkowych informacji
            erpDok.IdKontaSprzedajacego = order.order_source_id;
            erpDok.PoleDodatkowe1 = order.extra_field_1;
            erpDok.PoleDodatkowe2 = order.extra_field_2;
            erpDok.CzyDostawaPobranie = order.payment_method_cod == "1" ? "Tak" : "Nie";
            #endregion
        }

        /// <summary>
        /// Fetches the packages of one order. A failed reply is logged but still returned, so
        /// callers read its status themselves.
        /// </summary>
        private Shops.Definitions.Baselinker.Output.GetOrderPackages DownloadOrderPackages(int id)
        {
            var input = new Shops.Definitions.Baselinker.Input.GetOrderPackages();
            input.order_id = id;
            var baselinker = new Shops.Baselinker();
            var order = baselinker.Send<Shops.Definitions.Baselinker.Output.GetOrderPackages>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrderPackages", input);
            if (order == null || order.status.ToLower() != "success")
            {
                evLog.Add(baselinker.SetError(order?.error_code, order?.error_message, null));
            }

            return order;
        }

        /// <summary>
        /// Fetches the full payment history. Like the packages call, it logs failures and returns
        /// the reply, or null when nothing came back.
        /// </summary>
        private Shops.Definitions.Baselinker.Output.GetOrderPaymentsHistory DownloadHistory(int id)
        {
            var input = new Shops.Definitions.Baselinker.Input.GetOrderPaymentsHistory();
            input.order_id = id;
            input.show_full_history = true;
            var baselinker = new Shops.Baselinker();
            var order = baselinker.Send<Shops.Definitions.Baselinker.Output.GetOrderPaymentsHistory>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrderPaymentsHistory", input);
            if (order == null || order.status.ToLower() != "success")
            {
                evLog.Add(baselinker.SetError(order?.error_code, order?.error_message, null));
            }

            return order;
        }

        /// <summary>
        /// Dodatkowe daty RRR dla faktury (to tylko w zakładce dane transakcji)
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private Shops.Definitions.Baselinker.Output.GetOrderTransactionData DownloadTransactionData(int id)
        {
            // Sends the order id to getOrderTransactionData. Failures are logged and the reply,
            // possibly null, is returned; Pobierz uses it only when the status is SUCCESS.
            var input = new Shops.Definitions.Baselinker.Input.GetOrderPaymentsHistory();
            input.order_id = id;
            input.show_full_history = true;
            var baselinker = new Shops.Baselinker();
            var order = baselinker.Send<Shops.Definitions.Baselinker.Output.GetOrderTransactionData>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrderTransactionData", input);
            if (order == null || order.status.ToLower() != "success")
            {
                evLog.Add(baselinker.SetError(order?.error_code, order?.error_message, null));
            }

            return order;
        }

        /// <summary>
        /// Pobiera zamówienia o podanym statusie i daty lub względem ilości dni które minęły od złożenia zamówienia
        /// </summary>
        /// <param name="status">Status zamówienia - 0 wszystkie</param>
        /// <param name="date">Data od kiedy mają zostać pobrane zamówienia</param>
        /// <param name="ileDni">Ile dni w górę zamówienia mają zostać pobrane</param>
        /// <returns></returns>
        private List<Shops.Definitions.Baselinker.Output.GetOrders.Order> DownloadOrders(string status, string date, int? ileDni = null, int? order_id = null, bool onlyID = false)
        {
            // Always asks for custom extra fields, which Pobierz and PobierzId read into
            // AdditionalFields.
            var baselinker = new Shops.Baselinker();
            var input = new Shops.Definitions.Baselinker.Input.GetOrders();
            input.include_custom_extra_fields = true;

            if (order_id != null)
            {
                input.order_id = order_id;
            }

            // Filters apply only when onlyID is false. The status argument only gates the filter,
            // and the value comes from Zam.Status. A date that parses wins over ileDni; ileDni 7
            // starts the search seven days before now.
            if (onlyID == false)
            {
                if (string.IsNullOrWhiteSpace(status) == false && Wejscie.Zam.Status != "0")
                {
                    input.status_id = bralaVik.Helpers.IntHelper.ParseString(Wejscie.Zam.Status);
                }

                if (string.IsNullOrEmpty(date) == false && DateTime.TryParse(date, out DateTime rezDate) == true)
                {
                    input.date_confirmed_from = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(rezDate);
                }
                else if (ileDni != null)
                {
                    int ileDni2 = ileDni.Value * -1;
                    input.date_confirmed_from = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(ileDni2));
                }
            }

            List<Shops.Definitions.Baselinker.Output.GetOrders.Order> orders = new List<Shops.Definitions.Baselinker.Output.GetOrders.Order>();
            Shops.Definitions.Baselinker.Output.GetOrders getOrders;

            // Pages of up to 100 orders are requested until a page comes back with fewer than 100
            // orders.
            do
            {
                getOrders = baselinker.Send<Shops.Definitions.Baselinker.Output.GetOrders>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrders", input);
                if (getOrders != null && getOrders.orders != null && getOrders.orders.Count > 0)
                {
                    // Paging moves on by confirmation time. Each next page starts at the latest
                    // date_confirmed already seen, so boundary orders come back again; when the
                    // page does not move the start on, it goes one second further.
                    var maxConfirmed = getOrders.orders.Max(a => a.date_confirmed);
                    if (input.date_confirmed_from == maxConfirmed)
                    {
                        maxConfirmed++;
                    }
                    input.date_confirmed_from = maxConfirmed;
                    // Orders already collected from earlier pages are dropped by order_id, because
                    // pages overlap at the boundary date.
                    orders.AddRange(getOrders.orders.GroupJoin(orders, s => s.order_id, t => t.order_id, (s, t) => new { old = t.FirstOrDefault(), newOrd = s }).Where(a => a.old == null).Select(a => a.newOrd));
                }
                else
                {
                    // A reply that is not a success is logged and ends paging. An empty successful
                    // reply for a requested order id gets a warning listing the filters used. Any
                    // other empty reply just ends the loop.
                    if (getOrders != null && getOrders.status.ToLower().Trim() != "success")
                    {
                        evLog.Add(baselinker.SetError(getOrders?.error_code, getOrders?.error_message, null));
                        break;
                    }
                    else if (getOrders != null && order_id != null)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"BaseLinker odpowiedział poprawnie (status: {getOrders.status}), ale nie zwrócił zamówienia o ID {order_id.Value}. Filtry zapytania: status_id={(input.status_id != null ? input.status_id.Value.ToString() : "brak")}, date_confirmed_from={(input.date_confirmed_from != null ? input.date_confirmed_from.Value.ToString() : "brak")}. Pełną treść odpowiedzi zapisuje tryb debugowania (tabela request).",
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            SKU = order_id.Value.ToString(),
                            Type = EventType.Warning
                        });
                        break;
                    }
                    else
                    {
                        break;
                    }
                }
            } while (getOrders.orders.Count == 100);

            return orders;
        }

        private List<Order> DownloadRecepts(int? orderID = null)
        {
            // Works in two modes: one receipt for a given order (orderID, or OneOrderID when
            // OneOrder is set), or all new receipts. Each receipt is paired with its order through
            // PobierzId, which copies invoice fields and puts the rebuilt dok into OrderEmo.
            var baselinker = new Shops.Baselinker();
            // Negative day count for the age limit: ZamowieniaZPrzed 7 gives -7.
            var ileDni = Wejscie.Zam.ZamowieniaZPrzed * -1;

            var lRtns = new List<Order>();

            // Pobranie unikatowego paragonu
            if (orderID == null && Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID > 0)
            {
                orderID = Wejscie.Zam.OneOrderID;
            }

            if (orderID != null)
            {
                #region Eksport pojedynczego zamówienia
                var input = new Shops.Definitions.Baselinker.Input.GetReceipt();
                input.order_id = orderID;
                var receipt = baselinker.Send<Shops.Definitions.Baselinker.Output.GetReceipt>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getReceipt", input);
                if (receipt != null && receipt.status.ToLower() == "success")
                {
                    Shops.Definitions.Baselinker.Output.GetOrders.Order orderDetail = null;
                    dok erpDok = PobierzId(receipt.order_id, out orderDetail);

                    if (orderDetail != null)
                    {
                        var rtn = new Order
                        {
                            receipt_id = receipt.receipt_id,
                            receipt_full_nr = receipt.receipt_full_nr,
                            order_id = receipt.order_id,
                            payment_method = receipt.payment_method,
                            date_add = receipt.date_add,
                            nip = receipt.nip,
                        };

                        rtn.OrderEmo = erpDok;

                        rtn.invoice_address = orderDetail.invoice_address;
                        rtn.invoice_city = orderDetail.invoice_city;
                        rtn.invoice_company = orderDetail.invoice_company;
                        rtn.invoice_country = orderDetail.invoice_country;
                        rtn.invoice_fullname = orderDetail.invoice_fullname;
                        rtn.invoice_nip = orderDetail.invoice_nip;
                        rtn.invoice_postcode = orderDetail.invoice_postcode;

                        bool currencyFromOrder = false;
                        // When ReceiptCurrencyFromOrder is set and the order currency is filled
                        // and is not PLN, the receipt takes the order currency. Its items then
                        // take gross prices from the matching order lines.
                        if (Wejscie.Zam.ReceiptCurrencyFromOrder == true && string.IsNullOrEmpty(orderDetail.currency) == false && orderDetail.currency != "PLN")
                        {
                            rtn.currency = orderDetail.currency;
                            currencyFromOrder = true;
                        }

                        // A receipt without items makes the method return the empty list, so this
                        // receipt is left out.
                        if (receipt.items == null)
                        {
                            return lRtns;
                        }

                        rtn.products = new Documents.Product[receipt.items.Length];
                        int i = 0;
                        foreach (var product in receipt.items)
                        {
                            // Items are matched to order lines by name, then by SKU equal to the
                            // item name. An item matching neither counts as delivery: it gets SKU
                            // "KOSZTYDOSTAWY" and, in the order-currency case, the delivery cost
                            // as its price.
                            var orderLine = orderDetail.products.Where(a => a.name == product.name).FirstOrDefault();
                            if (orderLine == null)
                            {
                                orderLine = orderDetail.products.Where(a => a.sku == product.name).FirstOrDefault();
                            }

                            if (orderLine != null)
                            {
                                product.unit = "szt.";
                                if (currencyFromOrder)
                                {
                                    product.price_brutto = orderLine.price_brutto;
                                }
                            }
                            else
                            {
                                if (currencyFromOrder == true)
                                {
                                    product.price_brutto = erpDok.KosztyDostawy.GetValueOrDefault();
                                }

                                product.sku = "KOSZTYDOSTAWY";
                                product.unit = "szt.";
                            }
                            rtn.products[i] = product;
                            i++;
                        }

                        lRtns.Add(rtn);
                    }
                }
                #endregion
            }
            else
            {
                #region Eksport każdego zamówienia
                var input = new Shops.Definitions.Baselinker.Input.GetNewReceipts();

                // A positive Series limits getNewReceipts to that series.
                if (Wejscie.Zam.Series > 0)
                {
                    input.series_id = Wejscie.Zam.Series;
                }

                var receipts = baselinker.Send<Shops.Definitions.Baselinker.Output.GetReceipts>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getNewReceipts", input);

                // Age cut-off for receipts: now minus ZamowieniaZPrzed days, as a Unix timestamp.
                var filter = new { date_from = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(ileDni)) };

                if (receipts != null && receipts.orders != null && receipts.orders.Count > 0)
                {
                    // Dla paragonów o dacie większej niż date_from
                    foreach (var receiptRtn in receipts.orders.Where(a => a.date_add > filter.date_from).ToList())
                    {
                        // Newer receipts are rebuilt with their order. A receipt whose order
                        // cannot be fetched is logged as an error and left out.
                        Shops.Definitions.Baselinker.Output.GetOrders.Order orderDetail = null;
                        dok erpDok = PobierzId(receiptRtn.order_id, out orderDetail);

                        if (orderDetail != null)
                        {
                            receiptRtn.OrderEmo = erpDok;
                            receiptRtn.invoice_address = orderDetail.invoice_address;
                            receiptRtn.invoice_city = orderDetail.invoice_city;
                            receiptRtn.invoice_company = orderDetail.invoice_company;
                            receiptRtn.invoice_country = orderDetail.invoice_country;
                            receiptRtn.invoice_fullname = orderDetail.invoice_fullname;
                            receiptRtn.invoice_nip = orderDetail.invoice_nip;
                            receiptRtn.invoice_postcode = orderDetail.invoice_postcode;

                            bool currencyFromOrder = false;
                            if (Wejscie.Zam.ReceiptCurrencyFromOrder == true && string.IsNullOrEmpty(orderDetail.currency) == false && orderDetail.currency != "PLN")
                            {
                                receiptRtn.currency = orderDetail.currency;
                                currencyFromOrder = true;
                            }

                            // A receipt with no products is skipped, after its invoice fields and
                            // OrderEmo were already filled.
                            if (receiptRtn.products == null)
                            {
                                continue;
                            }

                            foreach (var product in receiptRtn.products)
                            {
                                var orderLine = orderDetail.products.Where(a => a.name == product.name).FirstOrDefault();
                                if (orderLine == null)
                                {
                                    orderLine = orderDetail.products.Where(a => a.sku == product.name).FirstOrDefault();
                                }

                                if (orderLine != null)
                                {
                                    product.unit = "szt.";
                                    if (currencyFromOrder)
                                    {
                                        product.price_brutto = orderLine.price_brutto;
                                    }
                                }
                                else
                                {
                                    if (currencyFromOrder == true)
                                    {
                                        product.price_brutto = erpDok.KosztyDostawy.GetValueOrDefault();
                                    }

                                    product.sku = "KOSZTYDOSTAWY";
                                    product.unit = "szt.";
                                }
                            }

                            lRtns.Add(receiptRtn);
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = $"Błąd podczas pobierania paragonu do zamówienia: {receiptRtn.order_id} Szczegóły: Paragon nie zwraca zamówienia w API Baselinkera, prawdopodobnie brak zamówienia.",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });
                        }
                    }

                    // Zmienienie statusu dla paragonów o dacie mniejszej niż date_from
                    var oldReceipts = receipts.orders.Where(a => a.date_add < filter.date_from).ToList();
                    // Receipts older than the cut-off are not returned. Each is passed to
                    // SetReceipt with OrderStatus 0, which records its number with the current
                    // date and makes no status change; the result is not checked. A receipt dated
                    // exactly at the cut-off is neither returned nor recorded.
                    foreach (var receipt in oldReceipts)
                    {
                        var setStatus = SetReceipt(new InputReceipt()
                        {
                            date = DateTime.Now,
                            receipt_nr = receipt.receipt_full_nr,
                            order_id = receipt.order_id,
                            OrderStatus = 0,
                            printer_error = false,
                            receipt_id = receipt.receipt_id
                        });
                    }
                }
                #endregion
            }

            return lRtns;
        }

        /// <summary>
        /// Pobiera listę faktur z podaną datą ileDni od dziś, zliczone wstecz.
        /// </summary>
        /// <param name="orderID"></param>
        /// <returns></returns>
        private List<Invoice> DownloadInvoices(int? orderID = null, bool correcting = false)
        {
            // Fetches invoices of one kind: normal, or correcting when correcting is true.
            // Zaliczkowe adds external invoices, for normal invoices only. The series comes from
            // Series or SeriesCorrecting, depending on the kind.
            var ileDni = Wejscie.Zam.ZamowieniaZPrzed * -1;
            var input = new Shops.Definitions.Baselinker.Input.GetInvoices();
            if (Wejscie.Zam.Zaliczkowe && correcting == false)
            {
                input.get_external_invoices = true;
            }
            else
            {
                input.get_external_invoices = false;
            }

            if (correcting == false && Wejscie.Zam.Series > 0)
            {
                input.series_id = Wejscie.Zam.Series;
            }
            else
            if (correcting == true && Wejscie.Zam.SeriesCorrecting > 0)
            {
                input.series_id = Wejscie.Zam.SeriesCorrecting;
            }

            // An explicit orderID wins. Then comes OneOrder with OneOrderID, then the Data date,
            // then a window of ZamowieniaZPrzed days back from now.
            if (orderID != null)
            {
                input.order_id = orderID;
            }
            else
            {
                if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID > 0)
                {
                    orderID = Wejscie.Zam.OneOrderID;
                    input.order_id = orderID;
                }
                else if (DateTime.TryParse(Wejscie.Zam.Data, out DateTime _pickDate))
                {
                    input.date_from = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(_pickDate);
                }
                else
                {
                    input.date_from = DateTimeHelper.DateTimeToUnixTimestamp(DateTime.Now.AddDays(ileDni));
                }
            }

            List<Invoice> lInvoice = new List<Invoice>();
            var i = 0;
            var baselinker = new Shops.Baselinker();

            // Each page starts after the last invoice id of the previous page. Paging goes on
            // while a page returns exactly 100 invoices. i holds the count before any filtering,
            // so removed invoices do not end paging early.
            do
            {
                i = 0;
                var getInvoices = baselinker.Send<Shops.Definitions.Baselinker.Output.GetInvoices>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInvoices", input);
                if (getInvoices != null)
                {
                    if (getInvoices.invoices != null && getInvoices.invoices.Count > 0)
                    {
                        input.id_from = getInvoices.invoices[getInvoices.invoices.Count - 1].invoice_id;
                        i = getInvoices.invoices.Count;

                        // Usunięcie faktur pobranych z wcześniej
                        var downloadId = getInvoices.invoices.Where(a => Wejscie.Downloaded.Contains(a.invoice_id)).ToList();
                        // Invoices whose ids are in Wejscie.Downloaded are removed first, so they
                        // are neither rebuilt nor returned.
                        foreach (var succ in downloadId)
                        {
                            getInvoices.invoices.Remove(succ);
                        }

                        // Fitrowanie tutaj typu dokumenty
                        string typeDoc = "normal";

                        if (correcting)
                        {
                            typeDoc = "correcting";
                        }

                        // Invoices of the other type are removed, so the next Where keeps every
                        // invoice still in the list.
                        var remove = getInvoices.invoices.Where(a => a.type != typeDoc).ToList();
                        foreach (var go in remove)
                        {
                            getInvoices.invoices.Remove(go);
                        }

                        var added = getInvoices.invoices.Where(a => a.type == typeDoc).ToList();
                        foreach (var go in added)
                        {
                            Shops.Definitions.Baselinker.Output.GetOrders.Order order = null;
                            // Each kept invoice costs one order request through PobierzId. The
                            // rebuilt dok is attached as OrderEmo even when the order was not
                            // found.
                            dok erpDok = PobierzId(go.order_id, out order);
                            go.OrderEmo = erpDok;

                            if (order != null && go.items != null)
                            {
                                foreach (var inv in go.items)
                                {
                                    // Invoice items are matched to order lines by SKU. An
                                    // unmatched item counts as delivery and gets SKU
                                    // "KOSZTYDOSTAWY"; every item gets the unit "szt.".
                                    var orderLine = order.products.Where(a => a.sku == inv.sku).FirstOrDefault();
                                    if (orderLine != null)
                                    {
                                        inv.unit = "szt.";
                                    }
                                    else
                                    {
                                        inv.sku = "KOSZTYDOSTAWY";
                                        inv.unit = "szt.";
                                    }
                                }
                            }
                        }

                        lInvoice.AddRange(getInvoices.invoices.GroupJoin(lInvoice, s => s.order_id, t => t.order_id, (s, t) => new { old = t.FirstOrDefault(), newOrd = s }).Where(a => a.old == null).Select(a => a.newOrd));
                    }
                    else
                    {
                        i = 0;
                    }
                }
                else
                {
                    i = 0;
                }
            } while (i == 100);

            return lInvoice;
        }

        /// <summary>
        /// Pobieranie listy odpowiadających produktów
        /// </summary>
        /// <param name="idsCollection"></param>
        /// <returns></returns>
        private List<Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product> GetProductsData(IEnumerable<int> idsCollection)
        {
            // Fetches inventory data for the given product ids from inventory Wejscie.MagazynId.
            // The reply maps ids as text to products, and each key is parsed back into product_id
            // so callers can match by id. A null reply is logged as an Alert and gives an empty
            // list.
            var lProducts = new List<Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse.Product>();

            var baseLinker = new Shops.Baselinker();
            var input = baseLinker.Send<Shops.Definitions.Baselinker.Output.GetProductsDataWarehouse>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryProductsData", new Shops.Definitions.Baselinker.Input.GetProductsDataWarehouse
            {
                products = idsCollection,
                inventory_id = (int)Wejscie.MagazynId
            });

            if (input == null)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd podczas wyszukiwania produktów. " + input?.error_message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Alert
                });
            }
            else
            {
                foreach (var data in input.products)
                {
                    var product = data.Value;

                    int productId = 0;
                    int.TryParse(data.Key, out productId);
                    product.product_id = (productId);

                    lProducts.Add(product);
                }
            }

            return lProducts;
        }

        /// <summary>
        /// Result of ProductId: the BaseLinker product and variant ids, and the storage and storage
        /// id taken from the default warehouse. Error and Msg describe a failed product creation.
        /// </summary>
        public class newProduct
        {
            public int VariantId { get; set; }
            public int ProductId { get; set; }
            public string Storage { get; set; }
            public int StorageId { get; set; }
            public string Msg { get; set; }
            public bool Error { get; set; }
        }

        /// <summary>
        /// Finds the BaseLinker product for an order line, or creates it in the inventory when the
        /// search reports an error, a duplicate SKU or a missing SKU. With a parent symbol, the
        /// parent is searched and the variant is chosen by SKU. A parent that is not found throws
        /// ArgumentException, which Export catches and logs.
        /// </summary>
        private newProduct ProductId(Shops.Definitions.Baselinker.Input.AddOrder.Product product, decimal netto, string symbolRodzica)
        {
            // Wyszukanie produktu w BaseLinker lub dodanie nowego
            var baselinker = new Shops.Baselinker();

            var val = new newProduct { ProductId = 0, Storage = "db", StorageId = 0 };

            var warehouse = string.Empty;
            var stock = SetStock(out warehouse);

            // The warehouse key has the form type_id: "type_7" gives Storage "type" and StorageId
            // 7. Any other shape keeps "db" and 0.
            var getWarehouse = warehouse.Split('_');
            if (getWarehouse.Length == 2)
            {
                val.Storage = getWarehouse[0];
                int tryParse = 0;
                int.TryParse(getWarehouse[1], out tryParse);
                val.StorageId = tryParse;
            }

            Interface.Produkt.BaseLinker2.ProductIdInfo productInfo = null;
            if (!string.IsNullOrEmpty(symbolRodzica))
            {
                productInfo = Interface.Produkt.BaseLinker2.SearchProduct(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, (int)Wejscie.MagazynId, symbolRodzica, string.Empty, false, false);
                if (productInfo.Status == Interface.Produkt.BaseLinker2.SearchStatus.OK)
                {
                    var fetchProductData = GetProductsData(new List<int>() { productInfo.Id });
                    val.ProductId = productInfo.Id;

                    // Variant ids are the keys of each product's variants map, and the first
                    // variant with the same SKU is returned at once. With no match, the code below
                    // keeps the parent id with VariantId 0.
                    foreach (var variant in fetchProductData.Where(a => a.variants != null).SelectMany(a => a.variants))
                    {
                        // Dla każdego sklepu - variant posiada własne id
                        if (variant.Value.sku == product.sku)
                        {
                            val.VariantId = variant.Key;
                            return val;
                        }
                    }
                }
                else
                {
                    throw new ArgumentException($"Należy dodać wariant do sklepu! Rodzic: *{symbolRodzica}* , Symbol: *{product.sku}*.");
                }
            }
            else
            {
                productInfo = Interface.Produkt.BaseLinker2.SearchProduct(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, (int)Wejscie.MagazynId, product.sku, product.ean, false, false);
            }

            if (productInfo.Status == Interface.Produkt.BaseLinker2.SearchStatus.SEARCH_ERROR
                || productInfo.Status == Interface.Produkt.BaseLinker2.SearchStatus.SKU_DUPLICATION
                || productInfo.Status == Interface.Produkt.BaseLinker2.SearchStatus.SKU_DOES_NOT_EXISTS)
            {
                #region Dodanie nowego produktu do bazy

                // The category is fetched again only when none is cached or the inventory has
                // changed. The first category returned is used for every new product, and 0 stays
                // when there are none.
                if (FirstCategories == 0 || FirstCategoriesInventory != (int)Wejscie.MagazynId)
                {
                    FirstCategories = 0;
                    FirstCategoriesInventory = (int)Wejscie.MagazynId;
                    var inventories = baselinker.Send<Shops.Definitions.Baselinker.Output.GetInventoryCategories>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryCategories", new Shops.Definitions.Baselinker.Input.GetInventoryCategories { inventory_id = (int)Wejscie.MagazynId });
                    if (inventories != null)
                    {
                        var cat = inventories.categories.FirstOrDefault();
                        if (cat != null)
                        {
                            FirstCategories = cat.category_id;
                        }
                    }
                }
                var textFields = new Dictionary<string, string>();
                textFields.Add("name", product.name);

                Shops.Definitions.Baselinker.Input.AddProductWarehouse addField = new Shops.Definitions.Baselinker.Input.AddProductWarehouse
                {
                    category_id = FirstCategories,
                    inventory_id = Wejscie.MagazynId.ToString(),
                    ean = product.ean,
                    manufacturer_id = 0,
                    text_fields = textFields,
                    sku = product.sku,
                    tax_rate = product.tax_rate,
                    weight = product.weight,
                    stock = stock
                };

                // A product the search reported with a positive id is reused instead of a new one
                // being created.
                if (productInfo.Id > 0)
                {
                    val.ProductId = productInfo.Id;
                }
                else
                {
                    var input2 = baselinker.Send<Shops.Definitions.Baselinker.Output.AddProductWarehouse>(new Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addInventoryProduct", addField);
                    // A failed add gives ProductId 0 with Error set and the API message. Export
                    // treats ProductId 0 as failure when adding a new order.
                    if (input2 == null || input2.product_id == null)
                    {
                        val.ProductId = 0;
                        val.Error = true;
                        val.Msg = input2?.error_message;
                    }
                    else
                    {
                        val.ProductId = (int)input2.product_id;
                    }
                }
                #endregion
            }
            else
            {
                val.ProductId = productInfo.Id;
            }
            return val;
        }

        /// <summary>
        /// Zwraca słownik stanów dla magazynu domyślnego. Identyfikator magazynu, stan
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, int> SetStock(out string Warehouse)
        {
            // Returns a one-entry stock map for the default warehouse, with stock 0, and passes
            // the warehouse key out. Settings cached per shop in Produkt.BaseLinker2.lSettings are
            // used when present. Otherwise getInventories and getInventoryWarehouses are queried.
            // A positive Magazyn2 picks the warehouse, else the inventory's default_warehouse
            // does, and the result is cached when the inventory is found.
            Dictionary<string, int> prices = new Dictionary<string, int>();

            var productInfo = Eksport.Interface.Produkt.BaseLinker2.lSettings.Where(a => a.SklepId == Wejscie.IdUstawienia).FirstOrDefault();

            Warehouse = string.Empty;
            if (productInfo == null)
            {
                var baseLinker = new Shops.Baselinker();
                var inventories = baseLinker.Send<Shops.Definitions.Baselinker.Output.GetStoragesList>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventories", null);
                var inventoriesWarehouse = baseLinker.Send<Shops.Definitions.Baselinker.Output.GetInventoryWarehouses>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getInventoryWarehouses", null);

                if (inventories != null)
                {
                    var xSetting = inventories.inventories.Where(a => a.inventory_id == Wejscie.MagazynId).FirstOrDefault();

                    if (Wejscie.Magazyn2 > 0)
                    {
                        var magazyn2 = inventoriesWarehouse.warehouses.Where(a => a.warehouse_id == Wejscie.Magazyn2).FirstOrDefault();
                        Warehouse = $"{magazyn2.warehouse_type}_{magazyn2.warehouse_id}";
                    }
                    else
                    {
                        var magazyn2 = inventoriesWarehouse.warehouses.Where(a => $"{a.warehouse_type}_{a.warehouse_id.ToString()}" == xSetting.default_warehouse).FirstOrDefault();
                        Warehouse = $"{magazyn2.warehouse_type}_{magazyn2.warehouse_id}";
                    }

                    // decimal.ToInt32(0M) is 0, so new products start with no stock.
                    prices.Add(Warehouse, decimal.ToInt32(0M));

                    if (xSetting != null)
                        Eksport.Interface.Produkt.BaseLinker2.lSettings.Add(new Eksport.Interface.Produkt.BaseLinker2.DefaultSettings { PriceGroup = xSetting.default_price_group.ToString(), SklepId = Wejscie.IdUstawienia, Warehouse = Warehouse });
                }
            }
            else
            {
                Warehouse = productInfo.Warehouse;
                prices.Add(productInfo.Warehouse, 0);
            }

            return prices;
        }

        /// <summary>
        /// Sends one dok to BaseLinker. It first looks for an existing order: by KluczObcy when it
        /// parses to a positive id, otherwise by buyer email in the 12 hours before DataRz, matched
        /// on NumerZewnetrzny. A found order is updated product by product, then field by field.
        /// Otherwise the dok is added with addOrder when Action is Dodawanie. Any exception,
        /// including from a null dok, is caught, logged and gives false.
        /// </summary>
        public bool Export(dok dok = null)
        {
            var baselinker = new Shops.Baselinker();
            bool isStatus = true;

            try
            {
                var tel = dok.F_Telefon;
                // A phone starting with "48" and without "+" gets a plus: "48123456789" becomes
                // "+48123456789". Numbers of two characters or fewer are left as they are.
                if (!string.IsNullOrEmpty(dok.F_Telefon) && dok.F_Telefon.Length > 2 && dok.F_Telefon.Trim().Substring(0, 1) != "+" && dok.F_Telefon.Trim().Substring(0, 2) == "48")
                {
                    tel = "+" + dok.F_Telefon;
                }

                #region Pobranie listy dostępnych statusów
                // The status list is loaded through the status interface on the first call, or
                // when the settings id differs from the cached one. All instances then share it.
                if (Statuses == null || !Equals(StatusesShopId, Wejscie.IdUstawienia))
                {
                    var baseLinkerBase = new Interface.Status.BaseLinker2();
                    baseLinkerBase.Wejscie.Url = Wejscie.Url;
                    baseLinkerBase.Wejscie.ConnStrEmo = Wejscie.ConnStrEmo;
                    baseLinkerBase.Wejscie.CzasPostoju = Wejscie.CzasPostoju;
                    baseLinkerBase.Wejscie.IdUstawienia = Wejscie.IdUstawienia;

                    Statuses = baseLinkerBase.GETstatus();
                    StatusesShopId = Wejscie.IdUstawienia;
                }
                #endregion

                var date = DateTime.Now;
                // If DataRz does not parse, the current time is used.
                if (!DateTime.TryParse(dok.DataRz, out date)) date = DateTime.Now;
                bool isOrder = false;

                int id = 0;
                // A KluczObcy that does not parse gives 0, so the email search is used instead.
                int.TryParse(dok.KluczObcy, out id);

                var getOrders = new Shops.Definitions.Baselinker.Input.GetOrders();
                if (id > 0)
                {
                    getOrders.order_id = id;
                }
                else
                {
                    // A DataRz of 10:00 searches orders from 22:00 the day before that have the
                    // same email.
                    getOrders.date_from = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(date.AddHours(-12));
                    getOrders.filter_email = dok.F_Mail;
                }

                var orders = baselinker.Send<Shops.Definitions.Baselinker.Output.GetOrders>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrders", getOrders);
                if (orders != null)
                {
                    foreach (var order in orders.orders)
                    {
                        string externalOrderId = string.Empty;

                        int intExternalOrderId = 0;
                        int.TryParse(order.external_order_id, out intExternalOrderId);
                        if (intExternalOrderId > 0)
                        {
                            externalOrderId = order.external_order_id + "/" + order.order_source;
                        }

                        // During the email search, an order matches when NumerZewnetrzny equals
                        // its order id or the "external/source" form that
                        // WypelnijNaglowekDokumentu builds. External ids that are not positive
                        // integers never form that key. The first match ends the loop.
                        if (id == 0)
                        {
                            if ((!string.IsNullOrEmpty(dok.NumerZewnetrzny) && dok.NumerZewnetrzny == order.order_id.ToString())
                            || (!string.IsNullOrEmpty(externalOrderId) && dok.NumerZewnetrzny == externalOrderId))
                            {
                                dok.KluczObcy = order.order_id.ToString();
                                isOrder = true;
                                id = order.order_id;
                                break;
                            }
                        }

                        // With a known id, the order is confirmed when it is among the returned
                        // orders.
                        if (id == order.order_id)
                        {
                            dok.KluczObcy = order.order_id.ToString();
                            isOrder = true;
                        }
                    }

                    // A stored id that BaseLinker does not return stops the export with an Alert,
                    // before anything is added.
                    if (id > 0 && isOrder == false)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Zamówienia nie można znależć pod identyfikatorem *{id}*, który został zarejestrowany w naszej bazie. Jeżeli jesteś pewien że chcesz wyeksportować to zamówienia skasuje je znaszej bazy (s2s->Sklep->Historia zamówień).",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.Alert
                        });
                        return false;
                    }
                }

                #region Przygotowanie pól dodatkowych RRR

                string extraField1 = string.Empty;
                string extraField2 = string.Empty;
                Dictionary<string, string> custom_extra_fields = new Dictionary<string, string>();

                if (dok.CustomFields != null)
                {
                    // CustomFields is cast to a string map. Keys "1" and "2" also fill
                    // extra_field_1 and extra_field_2, and the whole map is sent as
                    // custom_extra_fields.
                    custom_extra_fields = (Dictionary<string, string>)dok.CustomFields;

                    foreach (var field in custom_extra_fields)
                    {
                        if (field.Key == "1")
                        {
                            extraField1 = field.Value;
                        }
                        else if (field.Key == "2")
                        {
                            extraField2 = field.Value;
                        }
                    }
                }
                #endregion

                if (isOrder == false)
                {
                    #region Dodanie nowego zamówienia

                    int status = 0;

                    // Pobranie identyfikatora statusu nowego zamówienia
                    if (Statuses != null)
                    {
                        // The new order's status is the first cached status whose name contains
                        // "Nowe zamówienia", or 0 when there is none. A positive dok.Status
                        // overrides it.
                        var orderStatus = Statuses.Where(a => a.Name.Contains("Nowe zamówienia")).FirstOrDefault();
                        if (orderStatus != null)
                        {
                            status = orderStatus.Id;
                        }
                    }

                    // Addresses are read by position. Index 1 is the invoice address, and index 2
                    // is the receiver when exactly three addresses exist; otherwise the invoice
                    // address is also the receiver. Documents from Pobierz have types 1, 2 and 3
                    // at indexes 0, 1 and 2.
                    var invoice = (bralaVik.web.adres)dok.Adresy[1];
                    bralaVik.web.adres receiver = null;
                    if (dok.Adresy.Count == 3)
                    {
                        receiver = (bralaVik.web.adres)dok.Adresy[2];
                    }
                    else
                    {
                        receiver = (bralaVik.web.adres)dok.Adresy[1];
                    }

                    var products = new List<Shops.Definitions.Baselinker.Input.AddOrder.Product>();

                    decimal deliveryCost = 0.00M;

                    // en-US with no group separator writes delivery_price as, for example,
                    // "1234.50", whatever the machine culture is.
                    NumberFormatInfo numFormat = new CultureInfo("en-US", false).NumberFormat;
                    numFormat.NumberDecimalDigits = 2;
                    numFormat.NumberGroupSeparator = "";

                    foreach (dok_line line in dok.Linie)
                    {
                        // Lines whose symbol is "kosztydostawy", once spaces are removed and case
                        // is ignored, set the delivery cost to price times quantity. When there
                        // are several such lines, the last one wins.
                        if (line.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            decimal price = line.CenaBrutto;

                            decimal discount = 0;
                            // Rabat is a percentage held as text: "10" turns 100.00 into 90.00.
                            // Text that does not parse counts as no discount. Parsing uses the
                            // current culture.
                            decimal.TryParse(line.Rabat, out discount);
                            if (discount > 0)
                            {
                                price = line.CenaBrutto * (1 - (discount / 100));
                            }

                            // Quantity and tax rate are cut to int: quantity 1.5 becomes 1, and
                            // VatW 0.23 becomes 23. The price is sent as float.
                            var product = new Shops.Definitions.Baselinker.Input.AddOrder.Product()
                            {
                                ean = line.EAN,
                                name = line.Nazwa,
                                quantity = (int)line.Ilosc,
                                sku = line.Symbol,
                                weight = line.Waga,
                                tax_rate = (int)(line.VatW * 100),
                                price_brutto = (float)price,
                                product_id = "0",
                                storage = "db",
                                storage_id = 0,
                                variant_id = 0,
                                attributes = Wejscie.Zam.Attribut2Description ? line.Opis : string.Empty,
                            };

                            if (!string.IsNullOrEmpty(line.Lokalizacja))
                            {
                                product.location = line.Lokalizacja;
                            }
                            // ProductId may search, create a product or throw. A ProductId of 0
                            // aborts the whole export with false before any order is sent.
                            var GETproductId = ProductId(product, line.CenaNetto, line.SymbolRodzica);
                            if (GETproductId.ProductId == 0)
                            {
                                evLog.Add(new EventLogHelper { ErrMsg = $"Błąd przy dodawaniu produktu *{line.Symbol}*. Opis: {GETproductId.Msg}" });
                                return false;
                            }

                            product.product_id = GETproductId.ProductId.ToString();
                            product.storage = GETproductId.Storage;
                            product.storage_id = GETproductId.StorageId;
                            product.variant_id = GETproductId.VariantId;
                            products.Add(product);
                        }
                        else
                        {
                            deliveryCost = line.CenaBrutto * line.Ilosc;
                        }
                    }

                    // Names depend on the company flag and NIP. When either is present, the
                    // company field gets the address name and the full name gets first plus last
                    // name. Otherwise the full name is the address name. A local number is added
                    // as "street number / local".
                    var addOrder = new Shops.Definitions.Baselinker.Input.AddOrder
                    {
                        admin_comments = dok.Uwaga,
                        currency = dok.Waluta,
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(date).ToString(),
                        delivery_address = !string.IsNullOrEmpty(receiver.Lokal) ? $"{receiver.Ulica} {receiver.Numer} / {receiver.Lokal}" : $"{receiver.Ulica} {receiver.Numer}",
                        delivery_city = receiver.Miasto,
                        delivery_company = receiver.Company || !string.IsNullOrEmpty(dok.F_NIP) ? receiver.Nazwa : string.Empty,
                        delivery_country_code = receiver.Kraj,
                        delivery_fullname = !string.IsNullOrEmpty(receiver.Imie) && !string.IsNullOrEmpty(receiver.Nazwisko) ? $"{receiver.Imie} {receiver.Nazwisko}" : receiver.Nazwa,
                        delivery_method = dok.Dok_DostawaTekst,
                        delivery_point_address = string.Empty,
                        delivery_point_city = string.Empty,
                        delivery_point_id = dok.Dok_Paczkomat,
                        delivery_point_name = dok.Dok_Paczkomat,
                        delivery_point_postcode = string.Empty,
                        delivery_postcode = receiver.Kod,
                        delivery_price = deliveryCost.ToString("N", numFormat),
                        email = dok.F_Mail,
                        extra_field_1 = string.Empty,
                        extra_field_2 = string.Empty,
                        invoice_address = !string.IsNullOrEmpty(invoice.Lokal) ? $"{invoice.Ulica} {invoice.Numer} / {invoice.Lokal}" : $"{invoice.Ulica} {invoice.Numer}",
                        invoice_city = invoice.Miasto,
                        invoice_company = invoice.Company || !string.IsNullOrEmpty(dok.F_NIP) ? invoice.Nazwa : string.Empty,
                        invoice_country_code = invoice.Kraj,
                        invoice_fullname = invoice.Company || !string.IsNullOrEmpty(dok.F_NIP) ? $"{invoice.Imie} {invoice.Nazwisko}" : invoice.Nazwa,
                        invoice_nip = invoice.NIP,
                        invoice_postcode = invoice.Kod,
                        paid = dok.Dok_Zaplacono == null || dok.Dok_Zaplacono <= 0 ? "0" : "1",
                        phone = tel,
                        payment_method = dok.PlatnoscTekst,
                        user_login = dok.F_Mail,
                        want_invoice = invoice.Company ? "1" : "0",
                        payment_method_cod = dok.PlatnoscTekst.ToLower().Contains("pobranie") ? true : false,
                        order_status_id = dok.Status <= 0 ? status.ToString() : dok.Status.ToString(),
                        products = products.ToArray(),
                        custom_extra_fields = custom_extra_fields,
                    };
                    // ZrodloDokumentuId is parsed with int.Parse, so text that is not a number
                    // throws and is logged as an export error.
                    if (!string.IsNullOrWhiteSpace(dok.ZrodloDokumentuId))
                    {
                        addOrder.custom_source_id = int.Parse(dok.ZrodloDokumentuId);
                    }
                    if (!string.IsNullOrEmpty(extraField1))
                    {
                        addOrder.extra_field_1 = extraField1;
                    }
                    if (!string.IsNullOrEmpty(extraField2))
                    {
                        addOrder.extra_field_2 = extraField2;
                    }

                    // Only the Dodawanie action sends addOrder. On success the new id is stored in
                    // KluczObcy, so a later export of the same dok looks it up by id and takes the
                    // update path.
                    if (dok.Action == dok.TypAction.Dodawanie)
                    {
                        var inputAddOrder = baselinker.Send<Shops.Definitions.Baselinker.Output.AddOrder>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addOrder", addOrder);

                        if (inputAddOrder != null && inputAddOrder.status.ToLower() == "success")
                        {
                            dok.KluczObcy = inputAddOrder.order_id.ToString();
                            isStatus = true;
                        }
                        else
                        {
                            evLog.Add(baselinker.SetError(inputAddOrder?.error_code, inputAddOrder?.error_message, null));
                            isStatus = false;
                        }
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper { ErrMsg = "Akcja aktualizacji dla dokumentu nie została zaimplmentowana.", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
                        isStatus = false;
                    }

                    #endregion
                }
                else
                {
                    #region Aktualizacja istniejącego zamówienia

                    /* W aktualizacji istniejącego zamówienia jest update produktów !!!
                     * co może powodować wiele wad (status etc.)
                     */

                    var invoice = (bralaVik.web.adres)dok.Adresy[1];
                    bralaVik.web.adres receiver = null;
                    if (dok.Adresy.Count == 3)
                    {
                        receiver = (bralaVik.web.adres)dok.Adresy[2];
                    }
                    else
                    {
                        receiver = (bralaVik.web.adres)dok.Adresy[1];
                    }

                    decimal deliveryCost = 0.00M;

                    NumberFormatInfo numFormat = new CultureInfo("en-US", false).NumberFormat;
                    numFormat.NumberDecimalDigits = 2;
                    numFormat.NumberGroupSeparator = "";

                    // The order is read again by KluczObcy, which the lookup above set to the
                    // found order id.
                    int order_id = 0;
                    int.TryParse(dok.KluczObcy, out order_id);
                    var query = new Shops.Definitions.Baselinker.Input.GetOrders();
                    query.order_id = (int?)order_id;
                    var getOneOrder = baselinker.Send<Shops.Definitions.Baselinker.Output.GetOrders>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "getOrders", query);

                    var erpLineOrder = dok.Linie.Cast<dok_line>().ToList();
                    if (getOneOrder.orders.FirstOrDefault().products != null)
                    {
                        // Each remote product is matched to an ERP line by SKU equal to Symbol.
                        // Unmatched remote products are deleted without checking the reply. A
                        // matched product is rewritten only when its price, quantity, weight, tax
                        // rate or a given location differs. The matched ERP line is then taken out
                        // of the list.
                        foreach (var product in getOneOrder.orders.FirstOrDefault().products.ToList())
                        {
                            if (erpLineOrder.FirstOrDefault(a => a.Symbol == product.sku) == null)
                            {
                                var deleteOrderProduct = new Shops.Definitions.Baselinker.Input.DeleteOrderProduct { order_id = order_id, order_product_id = product.order_product_id };
                                baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "deleteOrderProduct", deleteOrderProduct);
                            }
                            else
                            {
                                var remainingProduct = erpLineOrder.FirstOrDefault(a => a.Symbol == product.sku);

                                if (product.price_brutto != remainingProduct.CenaBrutto
                                    || product.quantity != remainingProduct.Ilosc
                                    || product.weight != remainingProduct.Waga
                                    || product.tax_rate != (int)(remainingProduct.VatW * 100)
                                    || (product.location != remainingProduct.Lokalizacja && !string.IsNullOrEmpty(remainingProduct.Lokalizacja)))
                                {
                                    var productAdd = new Shops.Definitions.Baselinker.Input.SetOrderProductFields
                                    {
                                        price_brutto = remainingProduct.CenaBrutto,
                                        order_product_id = product.order_product_id,
                                        order_id = order_id,
                                        name = remainingProduct.Nazwa,
                                        product_id = product.product_id,
                                        auction_id = product.auction_id,
                                        attributes = product.attributes,
                                        ean = product.ean,
                                        quantity = remainingProduct.Ilosc,
                                        sku = product.sku,
                                        storage = "",
                                        storage_id = product.storage_id,
                                        tax_rate = (int)(remainingProduct.VatW * 100),
                                        variant_id = product.variant_id,
                                        weight = remainingProduct.Waga,
                                    };

                                    if (!string.IsNullOrEmpty(remainingProduct.Lokalizacja))
                                    {
                                        productAdd.location = remainingProduct.Lokalizacja;
                                    }
                                    // Edytowanie istniejącego produktu - oczekiwane pola w edycji to wszystkie pola produktu.
                                    var set = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderProductFields", productAdd);
                                    // A failed field update ends the export with false; products
                                    // already deleted or changed keep those changes.
                                    if (set == null || set.status.ToLower() != "success")
                                    {
                                        evLog.Add(baselinker.SetError(set?.error_code, set?.error_message, null));
                                        return false;
                                    }
                                }

                                erpLineOrder.Remove(remainingProduct);
                                continue;
                            }
                        }
                    }

                    // ERP lines left here had no remote product with the same SKU and are added
                    // with addOrderProduct. A delivery line only sets the delivery cost.
                    foreach (var line in erpLineOrder)
                    {
                        if (line.Symbol.Replace(" ", string.Empty).Trim().ToLower() != "kosztydostawy")
                        {
                            decimal price = line.CenaBrutto;

                            decimal discount = 0;
                            decimal.TryParse(line.Rabat, out discount);
                            if (discount > 0)
                            {
                                price = line.CenaBrutto * (1 - (discount / 100));
                            }

                            var product = new Shops.Definitions.Baselinker.Input.AddOrder.Product()
                            {
                                ean = line.EAN,
                                name = line.Nazwa,
                                quantity = (int)line.Ilosc,
                                sku = line.Symbol,
                                weight = line.Waga,
                                tax_rate = (int)(line.VatW * 100),
                                price_brutto = (float)price,
                                product_id = "0",
                                storage = "db",
                                storage_id = 0,
                                variant_id = 0,
                                attributes = Wejscie.Zam.Attribut2Description ? line.Opis : string.Empty,
                            };

                            if (!string.IsNullOrEmpty(line.Lokalizacja))
                            {
                                product.location = line.Lokalizacja;
                            }

                            var GETproductId = ProductId(product, line.CenaNetto, line.SymbolRodzica);
                            product.variant_id = GETproductId.VariantId;
                            product.product_id = GETproductId.ProductId.ToString();
                            product.storage = GETproductId.Storage;
                            product.storage_id = GETproductId.StorageId;

                            #region Add
                            var prod = new Shops.Definitions.Baselinker.Input.SetOrderFields.Product
                            {
                                order_id = order_id,
                                auction_id = string.Empty,
                                location = line.Lokalizacja,
                                attributes = product.attributes,
                                ean = product.ean,
                                name = product.name,
                                price_brutto = product.price_brutto,
                                product_id = product.product_id,
                                quantity = product.quantity,
                                sku = product.sku,
                                storage = product.storage,
                                storage_id = product.storage_id,
                                tax_rate = product.tax_rate,
                                variant_id = product.variant_id,
                                weight = product.weight
                            };
                            // Any failed add ends the export with false, before the order fields
                            // are updated.
                            var addProductToOR = baselinker.Send<Shops.Definitions.Baselinker.Output.AddOrderProduct>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "addOrderProduct", prod);
                            if (addProductToOR != null && addProductToOR.status.ToLower() == "success")
                            {
                            }
                            else
                            {
                                evLog.Add(baselinker.SetError(addProductToOR?.error_code, addProductToOR?.error_message, null));
                                return false;
                            }
                            #endregion
                        }
                        else
                        {
                            deliveryCost = line.CenaBrutto * line.Ilosc;
                        }
                    }


                    #region Update
                    // Payment method, delivery method, pickup point and extra fields are set only
                    // when non-empty, so blank values do not overwrite what the order already has.
                    // The order status and currency are not set in this update.
                    var setOrderField = new Shops.Definitions.Baselinker.Input.SetOrderFields
                    {
                        order_id = order_id,
                        admin_comments = dok.Uwaga,
                        delivery_address = !string.IsNullOrEmpty(receiver.Lokal) ? $"{receiver.Ulica} {receiver.Numer} / {receiver.Lokal}" : $"{receiver.Ulica} {receiver.Numer}",
                        delivery_city = receiver.Miasto,
                        delivery_company = receiver.Company || !string.IsNullOrEmpty(dok.F_NIP) ? receiver.Nazwa : string.Empty,
                        delivery_country_code = receiver.Kraj,
                        delivery_fullname = !string.IsNullOrEmpty(receiver.Imie) && !string.IsNullOrEmpty(receiver.Nazwisko) ? $"{receiver.Imie} {receiver.Nazwisko}" : receiver.Nazwa,
                        delivery_postcode = receiver.Kod,
                        delivery_price = deliveryCost.ToString("N", numFormat),
                        email = dok.F_Mail,
                        invoice_address = !string.IsNullOrEmpty(invoice.Lokal) ? $"{invoice.Ulica} {invoice.Numer} / {invoice.Lokal}" : $"{invoice.Ulica} {invoice.Numer}",
                        invoice_city = invoice.Miasto,
                        invoice_company = invoice.Company || !string.IsNullOrEmpty(dok.F_NIP) ? invoice.Nazwa : string.Empty,
                        invoice_country_code = invoice.Kraj,
                        invoice_fullname = invoice.Company || !string.IsNullOrEmpty(dok.F_NIP) ? $"{invoice.Imie} {invoice.Nazwisko}" : invoice.Nazwa,
                        invoice_nip = invoice.NIP,
                        invoice_postcode = invoice.Kod,
                        phone = tel,
                        user_login = dok.F_Mail,
                        want_invoice = invoice.Company ? "1" : "0",
                        payment_method_cod = dok.PlatnoscTekst.ToLower().Contains("pobranie") ? true : false,
                        custom_extra_fields = custom_extra_fields
                    };

                    if (!string.IsNullOrEmpty(dok.PlatnoscTekst))
                    {
                        setOrderField.payment_method = dok.PlatnoscTekst;
                    }
                    if (!string.IsNullOrEmpty(dok.Dok_DostawaTekst))
                    {
                        setOrderField.delivery_method = dok.Dok_DostawaTekst;
                    }
                    if (!string.IsNullOrEmpty(dok.Dok_Paczkomat))
                    {
                        setOrderField.delivery_point_id = dok.Dok_Paczkomat;
                        setOrderField.delivery_point_name = dok.Dok_Paczkomat;
                    }
                    if (!string.IsNullOrEmpty(extraField1))
                    {
                        setOrderField.extra_field_1 = extraField1;
                    }
                    if (!string.IsNullOrEmpty(extraField2))
                    {
                        setOrderField.extra_field_2 = extraField2;
                    }

                    // Aktualizacja danych zamówienia
                    var setOrders = baselinker.Send<Shops.Definitions.Baselinker.Output.Status>(new Shops.Baselinker.Input() { Ustawienia = Wejscie.IdUstawienia, ApiKey = Wejscie.Url, ConnStr = Wejscie.ConnStrEmo, TimeOut = Wejscie.CzasPostoju }, "setOrderFields", setOrderField);
                    if (setOrders == null || setOrders.status.ToLower() != "success")
                    {
                        evLog.Add(baselinker.SetError(setOrders?.error_code, setOrders?.error_message, null));
                        return false;
                    }

                    #endregion

                    isStatus = true;

                    #endregion
                }
            }
            catch (Exception e)
            {
                // Exceptions from any step end here with false, including the missing-parent case
                // from ProductId.
                evLog.Add(new EventLogHelper { ErrMsg = $"Błąd przy ekportowaniu zamówienia. Opis błędu: {e.Message}", ShopId = Wejscie.IdUstawienia, StackTrace = e.StackTrace, Type = EventType.Error });
                isStatus = false;
            }

            return isStatus;
        }

        /// <summary>
        /// Usuwa zamówienie o podanym identyfikatorze
        /// </summary>
        /// <param name="doUsuniecia">Identyfikator zamówienia</param>
        /// <returns></returns>
        public bool Remove(string doUsuniecia)
        {
            // Deleting orders is not handled: an Error entry is logged and false is returned.
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda usuwania zamówień nie jest zaimplementowana!", ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Error });
            return false;
        }

        /// <summary>
        /// Metoda sprawdza czy w bazie lokalnej istnieje zamówienie, jeżeli wskazane system ERP sprawdzi jego istnieninie po tablicy dok.
        /// </summary>
        /// <param name="Number">Numer zewnętrzny zamówienia</param>
        /// <param name="checkERP">Czy sprawdzić słownik ERP</param>
        /// <param name="prefiks">Prefiks w ERP</param>
        /// <returns></returns>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            // Passes the current order lists to CheckOrderImplementation. The overload that takes
            // the BaseLinker id is used when id is given.
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.Value, CurrentOrders, ErpOrders);
            }
            else
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
            }
        }

        #endregion
    }
}
