/*
 * Reads orders and returns from a Shopware 6 shop through its REST search API, turns them into the
 * internal dok and Invoice documents, and uploads invoice PDFs back to the shop. Every API call
 * builds a fresh Shopware6 client from the connection data in Wejscie and authorizes it before any
 * request. Pobierz is the main path: DownloadOrders fetches the raw orders, and then the Ustaw
 * helpers fill one dok per order, in a fixed order. That order matters because later helpers read
 * fields or the highest VAT rate set by earlier ones. Results collect in Wyjscie.ListaZam, and
 * failures are written to evLog rather than thrown to the caller.
 */
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Definitions.Shopware6;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.AddInvoice;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderStatuses;
using ixraLio.Eksport.Shops.Definitions.Shopware6.ReturnLine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mime;
using Order = ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST.Order;
using static ixraLio.Eksport.SendHelperREST;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.AddInvoice;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GetOrdersPOST;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    // Implementacja interfejsu IZamowienia dla Shopware 6
    internal class ShopWare6 : IZamowienia
    {
        /// <summary>
        /// Holds the connection settings (ConnStrEmo, IdUstawienia, Login, Pwd, Url) and the Zam
        /// filter options that every download and upload in this class reads.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Wyjscie.ListaZam is replaced with a fresh list at the start of each Pobierz call, so
        /// documents from an earlier run are not carried over.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects information, error and exception entries, each tagged with IdUstawienia.
        /// Methods here log to it and return false instead of letting exceptions escape.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Passed to CheckOrderImplementation.Check together with ErpOrders to find whether a shop
        /// order already exists locally. This class never fills it itself.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Starts every collection empty so that the callers and the Check method can use them
        /// without null checks.
        /// </summary>
        public ShopWare6()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Tworzy dokument zwrotu (Invoice) na podstawie obiektu zwrotu (OrderReturn) z Shopware 6.
        /// Typ dokumentu ustawiany jest na "return", a suma wartości liczona jest z pozycji zwrotu.
        /// </summary>
        /// <exception cref="ArgumentNullException">Rzucany, gdy parametr src jest null.</exception>
        private Invoice InvoiceConvertToInvoice(OrderReturn src) =>
            InvoiceConvertToInvoice(src, line => new Item());

        /// <summary>
        /// Maps a shop return to an Invoice of type "return" (TypeDocInput 3, TypeDoc "Zwrot"). The
        /// caller supplies mapItem to turn each return line into an Item. Most buyer, seller and
        /// currency fields stay empty, and ids stay 0 or null.
        /// </summary>
        private Invoice InvoiceConvertToInvoice(OrderReturn src, Func<OrderReturnLineItem, Item> mapItem)
        {
            // A null return is rejected up front, so the Items and Order accesses below can rely
            // on src.
            if (src == null) throw new ArgumentNullException(nameof(src));

            // Przygotowanie daty oraz obliczenie sumy wartości zwróconych produktów
            DateTimeOffset? dt = src.CreatedAt;
            // With no CreatedAt, year and month fall back to 0 rather than to the current date.
            int year = dt.HasValue ? dt.Value.Year : 0;
            int month = dt.HasValue ? dt.Value.Month : 0;
            decimal totalPriceSum = 0m;

            if (src.Items != null)
            {
                // Null items and items with no TotalPrice are skipped. For example, totals of
                // 10.00, missing and 5.50 give 15.50, and that sum becomes both the net and the
                // gross total.
                totalPriceSum = src.Items
                    .Where(i => i != null && i.TotalPrice.HasValue)
                    .Sum(i => i.TotalPrice.Value);
            }

            // TimeUnix.ToUnix turns a missing date into 0, so a return without its parent Order
            // gets a date_sell of 0.
            var dateAddUnix = TimeUnix.ToUnix(src.CreatedAt);
            var dateSellUnix = TimeUnix.ToUnix(src.Order?.CreatedAt);

            // Only the first return line decides correcting_reason: its Reason if present, else
            // its Comment, else an empty string. The return number fills both number and
            // external_invoice_number. A null Items list or a null mapItem yields an empty items
            // array.
            var final = new Invoice
            {
                TypeDocInput = 3,
                TypeDocId = null,
                TypeDoc = "Zwrot",
                UserTypeName = null,
                WithOutOrderEmo = null,
                InventoryEffect = null,
                EndState = null,
                IdFAZal = null,
                IsFAZal = null,
                FlagID = 0,
                OrderEmo = null,
                invoice_id = 0,
                ErpId = null,
                order_id = 0,
                type = "return",

                number = src.ReturnNumber ?? string.Empty,
                year = year,
                month = month,
                sub_id = 0,
                postfix = string.Empty,

                date_add = dateAddUnix,
                date_sell = dateSellUnix,
                date_pay_to = 0,

                currency = string.Empty,
                total_price_netto = totalPriceSum,
                total_price_brutto = totalPriceSum,

                invoice_fullname = string.Empty,
                invoice_company = string.Empty,
                invoice_nip = string.Empty,
                invoice_address = string.Empty,
                invoice_city = string.Empty,
                invoice_postcode = string.Empty,
                invoice_country = string.Empty,
                invoice_country_code = string.Empty,

                seller = string.Empty,
                payment = string.Empty,
                correcting_to_invoice_id = 0,

                correcting_reason =
                    (src.Items?.FirstOrDefault()?.Reason) ??
                    (src.Items?.FirstOrDefault()?.Comment) ??
                    string.Empty,

                correcting_items = true,
                correcting_data = false,

                exchange_currency = null,
                exchange_rate = null,
                exchange_date = null,
                exchange_info = null,

                external_invoice_number = src.ReturnNumber ?? string.Empty,
                external_id = null,

                items = src.Items == null || mapItem == null
                    ? Array.Empty<Item>()
                    : src.Items
                        .Where(i => i != null)
                        .Select(mapItem)
                        .ToArray()
            };
            return final;
        }

        /// <summary>
        /// Builds return documents for the caller: it chooses a state filter, downloads returns
        /// through DownloadReturn, and converts each with a mapper that copies the SKU, name,
        /// quantity and unit price.
        /// </summary>
        public List<Documents.Invoice> GetReturns()
        {
            List<Documents.Invoice> getOrderReturns = new List<Documents.Invoice>();
            string status = string.Empty; // Mozna zadac zwroty ze wszystkimi statusami
            // The non-short-circuit | evaluates both tests. status stays empty when the SKU is
            // null or empty. The ?. means a missing StatusSKU does not throw, but Wejscie.Zam
            // itself must be set.
            if (!(Wejscie.Zam.StatusSKU?.SKU == null | string.IsNullOrEmpty(Wejscie.Zam.StatusSKU?.SKU)))
            {
                status = Wejscie.Zam.StatusSKU.SKU;
            }

            // ZamowieniaZPrzed is passed as the day range. order_id is left at its default, so
            // returns are not limited to one order.
            List<OrderReturn> orderReturns = DownloadReturn(status, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed);
            foreach (var returnOrder in orderReturns)
            {
                // Missing quantity or unit price become 0. Net and gross prices on the item both
                // take the same unit price, and no VAT is split out here.
                var ret = InvoiceConvertToInvoice(returnOrder, line =>
                    new Item
                    {
                        sku = line.Product?.ProductNumber,
                        name = line.Product?.Name,
                        quantity = line.Quantity ?? 0,

                        price_netto = line.UnitPrice ?? 0,
                        price_brutto = line.UnitPrice ?? 0
                    }
                );

                getOrderReturns.Add(ret);
            }

            return getOrderReturns;
        }

        /// <summary>
        /// Reports that this shop does not receive order files.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// Logs an information entry and returns false, so callers treat PZ documents as
        /// unsupported for this shop.
        /// </summary>
        public bool SetPZ(ixraLio.Eksport.Interface.Documents.InputPZ input)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// Uses the overload that also matches on the numeric id when one is given. Pobierz always
        /// passes the order's autoIncrement here.
        /// </summary>
        public Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            return id.HasValue  ? CheckOrderImplementation.Check(Number, checkERP, prefiks,id.Value, CurrentOrders, ErpOrders) :CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }

        /// <summary>
        /// Like SetPZ, this only logs an information entry and reports failure.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        /// <summary>
        /// Invoices are not downloaded from this shop; an empty list is returned every time.
        /// </summary>
        public List<Documents.Invoice> GetInvoice()
        {
            return new List<Documents.Invoice>();
        }

        /// <summary>
        /// Receipts are not downloaded either; the list is always empty.
        /// </summary>
        public List<Documents.Order> GetReceipts()
        {
            return new List<Documents.Order>();
        }

        /// <summary>
        /// Offers exactly one document series, with Id 0.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>
            {
                new Series { Id = 0, Name = "Seria główna" }
            };
        }

        /// <summary>
        /// These two flags tell callers that SetInvoice may be used to push invoices to the shop.
        /// </summary>
        public bool IsAddInvoice()
        {
            return true;
        }
        public bool IsInvoice()
        {
            return true;
        }

        /// <summary>
        /// Pushes one invoice to the shop in two steps. First it creates an invoice document on the
        /// order given by order_GUID. Then it uploads ContentFile into that document. The method
        /// returns true only when the service answers with HTTP 200 and the path ends in a success
        /// branch; every other outcome is logged.
        /// </summary>
        public bool SetInvoice(ixraLio.Eksport.Interface.Documents.InputInvoice input)
        {
            bool response = false;

            try
            {
                // The client is created, given credentials and then authorized against Url, in
                // this order, before the first DoRequest.
                Shopware6 srv = new Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                srv.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                srv.ForceAuthorizationIfNecessary(Wejscie.Url);

                // A null or empty file stops the method before any request is sent, and it is
                // logged as an empty invoice.
                if ((input.ContentFile != null) && input.ContentFile.Count() > 0)
                {
                    // The hyphens are removed from this GUID below, giving a 32-character hex name
                    // for the uploaded file.
                    Guid guid = Guid.NewGuid();

                    List<AddInvoiceFile> invfile = new List<AddInvoiceFile>();
                    AddInvoiceFile checkInvoiceExists = new AddInvoiceFile();
                    
                    // The document is tied to the shop order by its GUID and is created as a pdf
                    // invoice with sent set to false.
                    checkInvoiceExists.orderId = input.order_GUID;
                    checkInvoiceExists.type = "invoice";
                    checkInvoiceExists.fileType = "pdf";
                    checkInvoiceExists._static = true;
                    checkInvoiceExists.referencedDocumentId = null;
                    checkInvoiceExists.config = new Config();
                    // Slashes in the invoice number are replaced with underscores both here and in
                    // custom.invoiceNumber, so "A/1/B" is sent as "A_1_B".
                    checkInvoiceExists.config.documentNumber = input.invoice_number.Replace("/","_");
                    checkInvoiceExists.config.documentDate = input.invoice_date;
                    checkInvoiceExists.config.documentComment = "import s2s";
                    checkInvoiceExists.config.custom = new Custom();
                    checkInvoiceExists.config.custom.invoiceNumber = input.invoice_number.Replace("/", "_");
                    checkInvoiceExists.sent = false;

                    // The create endpoint takes a list, so the single document request is wrapped
                    // in a one-item list.
                    invfile.Add(checkInvoiceExists);

                    AddInvoice checkInvoice = srv.DoRequest<AddInvoice>("api/_action/order/document/invoice/create", TypeREST.POST, invfile);
                    // Any status other than 200 goes to the else branch below, which logs the raw
                    // response body.
                    if (srv.LastStatusCode == 200)
                    {
                        // The file is uploaded only when the answer has data and an empty errors
                        // list; any other 200 answer ends with true and no upload. An empty data
                        // array makes FirstOrDefault return null, so the documentId access throws,
                        // the catch logs it and false is returned.
                        if (checkInvoice != null && checkInvoice.data != null && checkInvoice.errors.Count() == 0)
                        {
                            if (!string.IsNullOrWhiteSpace(checkInvoice?.data.FirstOrDefault().documentId))
                            {
                                // The file goes to the documentId returned by the create call,
                                // under the GUID-based name.
                                var filecheck = srv.DoRequestInvoice(Wejscie.Url, input.ContentFile, checkInvoice.data.FirstOrDefault()?.documentId, guid.ToString().Replace("-", ""));

                                // Success needs both a non-null upload result and a 200 status on
                                // that second request.
                                if ((filecheck != null) && srv.LastStatusCode == 200)
                                {
                                    response = true;
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper { ErrMsg = String.Format("Błąd podczas tworzenia faktury. Opis: {0}", srv.ErrMsg), Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                                    response = false;
                                }
                            }
                            else
                            {
                                evLog.Add(new EventLogHelper { ErrMsg = "Błąd podczas tworzenia faktury. Opis: Brak utworzonego documentMediaId", Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                                response = false;
                            }
                        }
                        else
                        {
                            response = true;
                        }
                    }
                    else
                    {
                        // LastResponseBody is logged verbatim, so the shop's own error text
                        // appears in the event log.
                        evLog.Add(new EventLogHelper { ErrMsg = "Błąd podczas tworzenia faktury. Opis: " + srv.LastResponseBody, Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                        response = false;
                    }
                }
                else
                {
                    // The invoice number is included in the log entry to identify the empty file.
                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Faktura jest pusta. Numer: {0}", input.invoice_number), Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                    response = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a missing invoice_number, is logged with its
                // message and stack trace. response keeps its last value, which is false on every
                // path before a success.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Wyjątek serwera przy dodawaniu faktury *{0}*. Opis: {1} {2}{3}", input.invoice_number, ex.Message, Environment.NewLine, ex.StackTrace),
                    Type = EventType.Exception,
                    ShopId = Wejscie.IdUstawienia
                });
            }

            return response;
        }

        /// <summary>
        /// Reports that receipts are not supported.
        /// </summary>
        public bool IsReceipts()
        {
            return false;
        }

        /// <summary>
        /// Downloads the selected orders and builds one dok per order in Wyjscie.ListaZam. It
        /// returns false on the first order that throws, or when the download stage throws.
        /// Documents added before that point stay in the list.
        /// </summary>
        public bool Pobierz()
        {
            // The Webserwis label is fixed text and does not come from the shop settings.
            Wyjscie.ListaZam = new bralaVik.web.zamowienia { Webserwis = "BaseLinker (Magazyn)" };

            try
            {
                int? id = null;
                bool idFiltr = false;

                //Stara logika gdzie bylo jedno id ktore zbieralem
                if (Wejscie.Zam.OneOrder == true)
                {
                    // The single OneOrderID is appended to the OneOrderIDs list stored on Wejscie,
                    // so it stays there after this call returns.
                    if (Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID > 0)
                    {
                        Wejscie.Zam.OneOrderIDs.Add(Wejscie.Zam.OneOrderID.Value);
                    }
                }

                List<Order> allOrders = new List<Order>();

                // Only one source of orders is used. Explicit ids win over order numbers, and
                // order numbers win over the status and date search.
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    foreach(int orderId in Wejscie.Zam.OneOrderIDs)
                    {
                        // Each id is sent as an orderNumber filter with onlyID true, so
                        // ZamowieniaZPrzed does not narrow the lookup. An id that finds nothing is
                        // logged and the loop goes on.
                        List<Order> orders = DownloadOrders(null, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, orderId.ToString(), true);
                        if (orders != null && orders.Count > 0)
                        {
                            allOrders.AddRange(orders);
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper { ErrMsg = "Zamówienie nie istnieje. ID: " + orderId, ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, SKU = orderId.ToString(), Type = EventType.Logistyczny });
                        }
                    }
                }
                else if (Wejscie.Zam.OrderNumbers.Count > 0)
                {
                    foreach (string orderId in Wejscie.Zam.OrderNumbers)
                    {
                        // Order numbers are handled the same way as ids: one search per number,
                        // and misses are logged as logistics events.
                        List<Order> orders = DownloadOrders(null, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, orderId, true);
                        if (orders != null && orders.Count > 0)
                        {
                            allOrders.AddRange(orders);
                        }
                        else
                        {
                            evLog.Add(new EventLogHelper { ErrMsg = "Zamówienie nie istnieje. ID: " + orderId, ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, SKU = orderId.ToString(), Type = EventType.Logistyczny });
                        }
                    }
                }
                else
                {
                    // The bulk path sends StatusSKU.SKU as the stateId filter and ZamowieniaZPrzed
                    // as the day range, so StatusSKU must be set here.
                    allOrders = DownloadOrders(Wejscie.Zam.StatusSKU.SKU, Wejscie.Zam.Data, Wejscie.Zam.ZamowieniaZPrzed, null, idFiltr);

                    if (idFiltr && id.HasValue && allOrders.Count == 0)
                    {
                        evLog.Add(new EventLogHelper { ErrMsg = "Zamówienie nie istnieje. ID: " + id.ToString(), ShopId = Wejscie.IdUstawienia, StackTrace = string.Empty, SKU = id.ToString(), Type = EventType.Logistyczny });
                    }
                }

                // Shop statuses are loaded once per run. UstawPodstawoweInformacje uses them to
                // turn a status name into its numeric id.
                List<ShopStatus> statusy = new ixraLio.Eksport.Interface.Status.ShopWare6 { Wejscie = Wejscie }.GETstatus();

                foreach (Order order in allOrders)
                {
                    // The orderNumber and autoIncrement are checked against the local orders so
                    // that existing documents can be recognised.
                    ItIsOrder _idZamBaza = Check(order.orderNumber.ToString(), Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, order.autoIncrement);
                    long zamID = order.autoIncrement;
                    
                    // Pomijamy jeśli zamówienie istnieje w bazie i nie wymuszamy aktualizacji (Data == "0")
                    if (_idZamBaza.Id != 0 && Wejscie.Zam.Data == "0") continue;

                    try
                    {
                        // An order without lines is logged as an error and skipped, but processing
                        // of the other orders continues.
                        if (order.lineItems == null || order.lineItems.Count() <= 0) 
                        {
                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Pominięto zamówienie numer:{0}, Brak linii zamówienia.", zamID), ShopId = Wejscie.IdUstawienia, Type = EventType.Error });
                            continue;
                        }

                        dok _doc = new dok();
                        dok_line _docLine = new dok_line();
                        dok_cecha _docCechy = new dok_cecha();
                        adres _adres = new adres();

                        // The helpers must run in this order. UstawPlatnosci reads Suma set here,
                        // UstawAdresDostawy reads the pick-up point set by UstawDostawce, and
                        // UstawKosztyWysylki needs the maxVatRate found by UstawProdukty.
                        UstawPodstawoweInformacje(_doc, zamID, order, _idZamBaza, statusy);
                        UstawDostawce(_doc, order);
                        UstawInformacjeKlient(_doc, order);
                        UstawPlatnosci(_doc, order);
                        UstawUzytkownika(_doc, order);
                        UstawAdresKlienta(_doc, zamID, order);
                        UstawAdresDostawy(_doc, zamID, order);

                        // maxVatRate is passed by ref, so UstawProdukty raises it to the highest
                        // line VAT rate, and the shipping line then uses that rate.
                        decimal maxVatRate = 0;
                        int pi = 0;

                        UstawProdukty(_doc, zamID, order.lineItems.ToList(), pi, ref maxVatRate);
                        UstawKosztyWysylki(_doc, zamID, order, pi, maxVatRate);

                        _doc.Uwaga = (string.IsNullOrWhiteSpace(order.customerComment)) ? string.Empty : order.customerComment;
                        Wyjscie.ListaZam.Dokumenty.Add(_doc);
                    }
                    catch (Exception sqlEx)
                    {
                        evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy przetwarzaniu zamówienia nr {1}. Opis błędu: {0}", sqlEx.Message, zamID), ShopId = Wejscie.IdUstawienia, StackTrace = sqlEx.StackTrace, Type = EventType.Exception });
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in the download stage, such as a null StatusSKU in the bulk path, are
                // logged here as errors.
                evLog.Add(new EventLogHelper { ErrMsg = "Błąd podczas pobierania zamówień. Opis: " + ex.Message, Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                return false;
            }

            return true;
        }

        #region Metody UstawPrivate (Get Order)

        /// <summary>
        /// Fills the header of the document: identity, number, dates, customer id, gift card,
        /// status, currency and total.
        /// </summary>
        private void UstawPodstawoweInformacje(dok _doc, long zamID, Order order, ItIsOrder _idZamBaza, List<ShopStatus> statusy)
        {
            _doc.Prefix = string.Empty;
            // KluczObcy holds the local id from Check when the order already exists, and is empty
            // otherwise.
            _doc.KluczObcy = _idZamBaza.Id > 0 ? _idZamBaza.Id.ToString() : string.Empty;
            _doc.Id = zamID;
            _doc.GUID = order.id;
            _doc.Licznik = "0";
            _doc.Numer = order.orderNumber;
            _doc.NumerReplace = order.orderNumber;

            // When the sales channel has a technical name, it is added to the visible number. For
            // example, order "10042" with "b2b" becomes "10042/b2b", while NumerReplace keeps
            // "10042".
            if (order.salesChannel?.customFields != null)
            {
                if (!string.IsNullOrWhiteSpace(order.salesChannel?.customFields.technical_name))
                {
                    _doc.Numer = string.Format("{0}/{1}", order.orderNumber, order.salesChannel?.customFields.technical_name);
                }
            }

            _doc.Referencja = "0";
            // The date text comes from ToString, so its format follows the current culture.
            _doc.Data = order.orderDate.ToString();
            _doc.DataRz = order.orderDate.ToString();

            int orderCustId = 0;
            // The customer id is parsed as an int. Any value that does not parse leaves Klient,
            // User and F_Id at 0.
            if (order.orderCustomer != null) int.TryParse(order.orderCustomer.id.ToString(), out orderCustId);

            _doc.Klient = orderCustId;
            _doc.User = orderCustId;
            _doc.Platnosc = 0;
            _doc.PlatnoscDni = 0;
            _doc.Bank = "-";
            _doc.Konto = "-";
            _doc.Host = "127.0.0.1";

            // Gift-card data is copied only when a card number is present. A missing discount
            // becomes 0.
            if (!(string.IsNullOrEmpty(order.customFields?.giftCard?.cardNumber)))
            {
                _doc.PayGiftCard = order.customFields?.giftCard?.discount ?? 0;
                _doc.PayGiftCardNumber = order.customFields.giftCard.cardNumber;
            }

            _doc.Status = 0;
            _doc.StatusName = (order.stateMachineState != null && !string.IsNullOrWhiteSpace(order.stateMachineState.name)) ? order.stateMachineState.name : string.Empty;
            // The status id is found by an exact, case-sensitive name match. With no match, or no
            // shop statuses, Status stays 0.
            if (statusy.Count > 0 && !string.IsNullOrEmpty(_doc.StatusName))
            {
                var finder = statusy.Where(a => a.Name == _doc.StatusName).FirstOrDefault();
                if (finder != null) _doc.Status = finder.Id;
            }

            _doc.Widok = 1;
            // Currency defaults to PLN when the order has no ISO code, and the rate is fixed at 1.
            _doc.Waluta = (order.currency != null && !string.IsNullOrWhiteSpace(order.currency.isoCode)) ? order.currency.isoCode : "PLN";
            _doc.Kurs = 1;
            // amountTotal is rounded to 2 decimals, so 99.999 becomes 100.00.
            _doc.Suma = Math.Round((decimal)order.amountTotal, 2);
        }

        /// <summary>
        /// Uses the last delivery of the order to set the delivery text and an optional pick-up
        /// point id from the shipping address custom fields.
        /// </summary>
        private void UstawDostawce(dok _doc, Order order)
        {
            bool ustawDostawce = false;
            // When there are several deliveries, only the last one is used.
            var delivery = order.deliveries.LastOrDefault();

            if (delivery != null && delivery.shippingMethod != null)
            {
                if (!(string.IsNullOrEmpty(delivery?.shippingMethod?.technicalName)))
                {
                    _doc.Dok_DostawaTekst = delivery.shippingMethod.technicalName;

                    if (!string.IsNullOrEmpty(delivery.shippingOrderAddress?.customFields?.crehler_place_to_place_point_id))
                    {
                        _doc.Dok_PunktOdbioru = delivery.shippingOrderAddress.customFields.crehler_place_to_place_point_id;
                    }

                    ustawDostawce = true;
                }
            }

            // Without a shipping method technical name, the delivery becomes id 0 with the text
            // "Brak informacji", and no pick-up point is set.
            if (!ustawDostawce)
            {
                _doc.Dok_DostawaId = 0;
                _doc.Dok_DostawaTekst = "Brak informacji";
            }
        }

        /// <summary>
        /// Fills the buyer fields (company or person name, NIP, mail, phones and fixed
        /// placeholders) from the billing address and the order customer.
        /// </summary>
        private void UstawInformacjeKlient(dok _doc, Order order)
        {
            int orderCustId = 0;
            if (order.orderCustomer != null) int.TryParse(order.orderCustomer.id.ToString(), out orderCustId);

            if (order.billingAddress != null)
            {
                if (string.IsNullOrWhiteSpace(order.billingAddress.vatId))
                {
                    // With no billing VAT id, customer VAT ids decide the NIP: one id is used as
                    // F_NIP, while several are added to Uwaga, e.g. "Wiele nipów: A,B". Without
                    // customer VAT ids the buyer is treated as a person named "first last" with an
                    // empty NIP.
                    if (order.orderCustomer?.vatIds != null && order.orderCustomer.vatIds.Length > 0)
                    {
                        // Pobranie firmy
                        _doc.F_Nazwa = !string.IsNullOrEmpty(order.billingAddress.company)
                            ? order.billingAddress.company
                            : (!string.IsNullOrEmpty(order.billingAddress.company) ? order.orderCustomer.company.ToString() : string.Empty);

                        // Logika NIP
                        if (!string.IsNullOrEmpty(order.billingAddress.vatId))
                        {
                            _doc.F_NIP = order.billingAddress.vatId;
                        }
                        else if (order.orderCustomer.vatIds.Length == 1)
                        {
                            _doc.F_NIP = order.orderCustomer.vatIds[0];
                        }
                        else
                        {
                            _doc.Uwaga += "Wiele nipów: " + string.Join(",", order.orderCustomer.vatIds);
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(order.billingAddress.vatId))
                        {
                            _doc.F_Nazwa = !string.IsNullOrEmpty(order.billingAddress.company) ? order.billingAddress.company : string.Empty;
                            _doc.F_NIP = order.billingAddress.vatId;
                        }
                        else
                        {
                            _doc.F_Nazwa = $"{ order.billingAddress.firstName} {order.billingAddress.lastName}";
                            _doc.F_NIP = string.Empty;
                        }
                    }
                }
                else
                {
                    // With a billing VAT id, the billing company and that VAT id are used
                    // directly.
                    _doc.F_Nazwa = order.billingAddress.company.ToString();
                    _doc.F_NIP = order.billingAddress.vatId;
                }
            }

            _doc.F_Mail = order.orderCustomer?.email ?? string.Empty;

            // The phone from the last delivery's shipping address goes to F_Telefon2. F_Telefon is
            // set again below from the billing address, so it ends up holding the billing phone or
            // an empty string.
            var firstDelivery = order.deliveries?.LastOrDefault();
            if (firstDelivery != null && !string.IsNullOrWhiteSpace(firstDelivery.shippingOrderAddress?.phoneNumber))
            {
                _doc.F_Telefon = firstDelivery.shippingOrderAddress.phoneNumber;
                _doc.F_Telefon2 = firstDelivery.shippingOrderAddress.phoneNumber;
            }

            _doc.F_Id = orderCustId;
            _doc.F_REGON = string.Empty;
            _doc.F_Telefon = order.billingAddress?.phoneNumber ?? string.Empty;
            _doc.F_Faks = string.Empty;
            _doc.F_Zrodlo = "0";
            _doc.F_KluczObcy = "0";
            _doc.F_Modyfikacja = string.Empty;
            _doc.F_Dodanie = string.Empty;
        }

        /// <summary>
        /// Walks all payment transactions. Paid amounts are added up, while the payment name,
        /// status and cash-on-delivery flag end up taken from the last transaction.
        /// </summary>
        private void UstawPlatnosci(dok _doc, Order order)
        {
            if (order.transactions != null)
            {
                foreach (var tran in order.transactions)
                {
                    _doc.PlatnoscTekst = tran.paymentMethod?.name ?? string.Empty;

                    if (tran.stateMachineState.technicalName == "paid")
                    {
                        // Only transactions whose technical state is "paid" count. For example, 40
                        // paid and 60 open adds 40 to Dok_Zaplacono.
                        _doc.Dok_Zaplacono = _doc.Dok_Zaplacono + (tran.amount?.totalPrice ?? 0);
                    }

                    _doc.PlatnoscStatus = tran.stateMachineState?.name ?? string.Empty;

                    // For the cash payment method, the amount to collect on delivery is the whole
                    // order total Suma, which UstawPodstawoweInformacje must already have set.
                    if (tran.paymentMethod.technicalName == "payment_cashpayment")
                    {
                        _doc.CzyDostawaPobranie = "Tak";
                        _doc.Dok_KwotaPobrania = _doc.Suma;
                    }
                    else
                    {
                        _doc.CzyDostawaPobranie = "Nie";
                    }
                }
            }
            else
            {
                // With no transaction list, the document is marked as having no payment, with 0
                // paid.
                _doc.Platnosc = 0;
                _doc.PlatnoscTekst = "Brak płatności";
                _doc.Dok_Zaplacono = 0;
            }
        }

        /// <summary>
        /// Sets the document user. It normally takes the billing first and last names, but a
        /// company name of several words is split into these two fields instead.
        /// </summary>
        private void UstawUzytkownika(dok _doc, Order order)
        {
            string[] FullName = new string[0];
            if (!string.IsNullOrWhiteSpace(order.billingAddress?.company))
            {
                FullName = order.billingAddress?.company.Trim().Split(' ');
            }

            // The local names are crossed, with nazwisko holding firstName, and they are crossed
            // back below, so Uzytkownik.Imie receives the first name. A one-word company name
            // leaves the billing names in place.
            string nazwisko = order.billingAddress?.firstName ?? string.Empty;
            string imie = order.billingAddress?.lastName ?? string.Empty;

            // A company name with more than one word is split. The first word goes into Imie and
            // the rest into Nazwisko, so "Alfa Beta Gamma" gives "Alfa" and "Beta Gamma".
            if (FullName.Length > 1)
            {
                nazwisko = FullName[0].Trim();
                imie = string.Join(" ", FullName.Skip(1)).Trim();
            }

            _doc.Uzytkownik.Imie = nazwisko;
            _doc.Uzytkownik.Nazwisko = imie;
            _doc.Uzytkownik.User = order.orderCustomer?.email ?? string.Empty;
        }

        /// <summary>
        /// Adds two addresses built from the billing address: type "1" and type "2". Both use the
        /// company name if present, else "first last", and Company is true when a VAT id exists.
        /// </summary>
        private void UstawAdresKlienta(dok _doc, long zamID, Order order)
        {
            string name = string.Empty;

            // The exception raised here is caught in Pobierz, which makes the whole run return
            // false.
            if (order.billingAddress == null)
            {
                // Można logować błąd, bo to nietypowe dla Shopware
                throw new Exception("Brak adresu rozliczeniowego (billingAddress) w zamówieniu.");
            }

            if (!string.IsNullOrWhiteSpace(order.billingAddress?.company))
            {
                name = order.billingAddress?.company.Trim();
            }
            else
            {
                name = string.Format("{0} {1}", order.billingAddress.firstName.Trim(), order.billingAddress.lastName.Trim());
            }

            adres address = new adres
            {
                Typ = "1",
                Id = zamID,
                Dokument = zamID.ToString(),

                Company = !string.IsNullOrWhiteSpace(order.billingAddress.vatId),
                Nazwa = name,
                Imie = !string.IsNullOrEmpty(order.billingAddress.firstName) ? order.billingAddress.firstName : string.Empty,
                Nazwisko = !string.IsNullOrEmpty(order.billingAddress.lastName) ? order.billingAddress.lastName : string.Empty,

                Ulica = !string.IsNullOrEmpty(order.billingAddress.street) ? order.billingAddress.street : string.Empty,
                Kod = !string.IsNullOrEmpty(order.billingAddress.zipcode) ? order.billingAddress.zipcode.Trim() : string.Empty,
                Miasto = order.billingAddress.city.Trim(),

                NIP = order.billingAddress?.vatId ?? string.Empty,
                Telefon = !string.IsNullOrEmpty(order.billingAddress.phoneNumber) ? order.billingAddress.phoneNumber.Trim() : string.Empty,

                Numer = string.Empty,
                Lokal = string.Empty,
                Kraj = order.billingAddress?.country?.iso ?? "PL"
            };
            _doc.Adresy.Add(address);

            // Adres korespondencyjny (często taki sam jak billing w podstawowym widoku Shopwarowym)
            adres addressK = new adres
            {
                Typ = "2",
                Id = zamID,
                Dokument = zamID.ToString(),

                Imie = !string.IsNullOrEmpty(order.billingAddress.firstName) ? order.billingAddress.firstName : string.Empty,
                Nazwisko = !string.IsNullOrEmpty(order.billingAddress.lastName) ? order.billingAddress.lastName : string.Empty,

                Company = !string.IsNullOrWhiteSpace(order.billingAddress?.vatId),
                Nazwa = name,
                Ulica = !string.IsNullOrEmpty(order.billingAddress.street) ? order.billingAddress.street : string.Empty,
                Kod = !string.IsNullOrEmpty(order.billingAddress.zipcode) ? order.billingAddress.zipcode.Trim() : string.Empty,
                Miasto = !string.IsNullOrWhiteSpace(order.billingAddress.city) ? order.billingAddress.city.Trim() : string.Empty,

                NIP = order.billingAddress?.vatId ?? string.Empty,
                Telefon = !string.IsNullOrEmpty(order.billingAddress.phoneNumber) ? order.billingAddress.phoneNumber.Trim() : string.Empty,

                Numer = string.Empty,
                Lokal = string.Empty,
                Kraj = order.billingAddress?.country?.iso ?? "PL"
            };

            // When billing has no VAT id but the customer has VAT ids, only the type "2" address
            // takes the first one and is marked as a company. For example, ["X","Y"] gives NIP
            // "X".
            if (string.IsNullOrWhiteSpace(order.billingAddress?.vatId))
            {
                if (order.orderCustomer?.vatIds != null && order.orderCustomer?.vatIds.Length > 0)
                {
                    addressK.Company = order.orderCustomer?.vatIds != null;
                    addressK.NIP = order.orderCustomer?.vatIds != null ? order.orderCustomer.vatIds[0] : string.Empty;
                }
            }

            _doc.Adresy.Add(addressK);
        }

        /// <summary>
        /// Adds the delivery address. It uses the last delivery's shipping address as type "3" when
        /// present; otherwise it builds a type "2" address from the billing data, which gives the
        /// document a second type "2" entry.
        /// </summary>
        private void UstawAdresDostawy(dok _doc, long zamID, Order order)
        {
            if (order.deliveries != null)
            {
                // Only the last delivery is used, matching UstawDostawce, so the address and the
                // pick-up point come from the same delivery.
                var shippingAddr = order.deliveries.LastOrDefault()?.shippingOrderAddress;
                if (shippingAddr != null)
                {
                    // DeliveryPoint prefers Dok_Paczkomat and otherwise uses the pick-up point id
                    // set earlier by UstawDostawce.
                    adres addrDos = new adres
                    {
                        Typ = "3",
                        Id = zamID,
                        Dokument = zamID.ToString(),
                        Ulica = !string.IsNullOrWhiteSpace(shippingAddr.street) ? shippingAddr.street.Trim() : string.Empty,
                        Kod = !string.IsNullOrWhiteSpace(shippingAddr.zipcode) ? shippingAddr.zipcode.Trim() : string.Empty,
                        Miasto = !string.IsNullOrWhiteSpace(shippingAddr.city) ? shippingAddr.city.Trim() : string.Empty,
                        Company = !string.IsNullOrWhiteSpace(shippingAddr.vatId),
                        Nazwa = (!string.IsNullOrWhiteSpace(shippingAddr.company)) ? shippingAddr.company.Trim() : string.Format("{0} {1}", shippingAddr.firstName.Trim(), shippingAddr.lastName.Trim()),
                        Telefon = !string.IsNullOrEmpty(shippingAddr.phoneNumber) ? shippingAddr.phoneNumber : string.Empty,
                        Imie = !string.IsNullOrEmpty(shippingAddr.firstName) ? shippingAddr.firstName.Trim() : string.Empty,
                        Nazwisko = !string.IsNullOrEmpty(shippingAddr.lastName) ? shippingAddr.lastName.Trim() : string.Empty,
                        NIP = !string.IsNullOrWhiteSpace(shippingAddr.vatId) ? shippingAddr.vatId : string.Empty,
                        Numer = string.Empty,
                        Lokal = string.Empty,
                        Kraj = shippingAddr?.country?.iso ?? "PL",
                        DeliveryPoint = !string.IsNullOrWhiteSpace(_doc.Dok_Paczkomat) ? _doc.Dok_Paczkomat : _doc.Dok_PunktOdbioru
                    };
                    _doc.Adresy.Add(addrDos);
                }
                else
                {
                    // Fallback: adres dostawy taki sam jak rozliczeniowy
                    adres addrDosK = new adres
                    {
                        Typ = "2",
                        Id = zamID,
                        Dokument = zamID.ToString(),
                        Company = !string.IsNullOrWhiteSpace(order.billingAddress?.vatId),
                        Nazwa = (order.billingAddress?.company?.Trim() ?? string.Format("{0} {1}", order.billingAddress.firstName.Trim(), order.billingAddress.lastName.Trim())),
                        Ulica = order.billingAddress.additionalAddressLine1.Trim(),
                        Kod = !string.IsNullOrWhiteSpace(order.billingAddress.zipcode) ? order.billingAddress.zipcode.Trim() : string.Empty,
                        Miasto = !string.IsNullOrWhiteSpace(order.billingAddress.city) ? order.billingAddress.city.Trim() : string.Empty,
                        NIP = order.billingAddress?.vatId ?? string.Empty,
                        Telefon = !string.IsNullOrWhiteSpace(order.billingAddress.phoneNumber) ? order.billingAddress.phoneNumber.Trim() : string.Empty,
                        Numer = string.Empty,
                        Lokal = string.Empty,
                        Kraj = order.billingAddress?.country?.iso ?? "PL"
                    };
                    _doc.Adresy.Add(addrDosK);
                }
            }
            else
            {
                // With no delivery list at all, the same type "2" address is built without
                // empty-string guards, so any null among these billing fields throws.
                adres addrDosK = new adres
                {
                    Typ = "2",
                    Id = zamID,
                    Dokument = zamID.ToString(),
                    Company = !string.IsNullOrWhiteSpace(order.billingAddress?.vatId),
                    Nazwa = (order.billingAddress?.company?.Trim() ?? string.Format("{0} {1}", order.billingAddress.firstName.Trim(), order.billingAddress.lastName.Trim())),
                    Ulica = order.billingAddress.additionalAddressLine1.Trim(),
                    Kod = order.billingAddress.zipcode.Trim(),
                    Miasto = order.billingAddress.city.Trim(),
                    NIP = order.billingAddress?.vatId ?? string.Empty,
                    Telefon = order.billingAddress.phoneNumber.Trim(),
                    Numer = string.Empty,
                    Lokal = string.Empty,
                    Kraj = order.billingAddress?.country?.iso ?? "PL"
                };
                _doc.Adresy.Add(addrDosK);
            }
        }

        /// <summary>
        /// Adds product lines and then coupon lines to the document. It numbers them from pi upward
        /// and raises maxVatRate to the highest rate it meets.
        /// </summary>
        private void UstawProdukty(dok _doc, long zamID, List<Lineitem> orderLines, int pi, ref decimal maxVatRate)
        {
            // Positive prices are kept, plus the bonus-system type at any price. Other lines
            // priced 0 or below are left to the coupon loop, which takes only the coupon type.
            var lines = orderLines.Where(x => x.unitPrice > 0 || x.type == "prems_bonus_system");

            foreach (Lineitem orderLine in lines)
            {
                // quantity must be set on every line that is kept.
                var ilosc = orderLine.quantity.Value;

                dok_line _docLine = new dok_line();

                _docLine.Id = pi++;
                _docLine.Dokument = zamID;
                _docLine.Produkt = 0;
                _docLine.Nazwa = orderLine.label;

                // Without a product number the symbol falls back to the line id, e.g. "Brak
                // symbolu - 3".
                if (orderLine.payload != null && !string.IsNullOrWhiteSpace(orderLine.payload.productNumber))
                {
                    _docLine.Symbol = orderLine.payload.productNumber;
                }
                else
                {
                    _docLine.Symbol = "Brak symbolu - " + _docLine.Id;
                }

                _docLine.Ilosc = ilosc;
                _docLine.EAN = string.Empty;

                // The rate defaults to 23 and is replaced by the first tax rule of the line when
                // one exists.
                decimal vatRate = 23;
                if (orderLine.price != null && orderLine.price.taxRules != null)
                {
                    var taxRule = orderLine.price.taxRules.FirstOrDefault();
                    if (taxRule != null) vatRate = taxRule.taxRate.Value;
                }

                _docLine.Vat = 0;
                _docLine.VatS = vatRate.ToString();
                _docLine.VatW = vatRate / 100;

                // Net price is the gross price rounded to 2 decimals and divided by 1 + rate. For
                // example, 12.30 at 23 gives 10.00. The quotient is not rounded, so 10.00 at 23
                // gives 8.1300813...
                _docLine.CenaNetto = Math.Round((decimal)orderLine.unitPrice, 2) / (1 + _docLine.VatW);
                _docLine.CenaBrutto = (decimal)orderLine.unitPrice;
                _docLine.CenaZakupu = 0;
                // Line value is gross times quantity, e.g. 12.30 × 3 = 36.90.
                _docLine.Wartosc = _docLine.CenaBrutto * ilosc;

                // With lines at 8 and 23, maxVatRate ends at 23. With no lines it stays at the
                // caller's 0.
                if (vatRate > maxVatRate) maxVatRate = vatRate;

                _docLine.JM = 0;
                _docLine.Jms = "szt.";
                _docLine.Rabat = "0";
                _doc.Linie.Add(_docLine);
            }

            // Obsługa kuponów (easy-coupon)
            var ujemneLiniePrice = orderLines.Where(x => x.unitPrice < 0);

            // Only negative lines of the coupon type become document lines. Their prices stay
            // negative, so -12.30 at 23 gives a net of -10.00.
            foreach (Lineitem orderLine in ujemneLiniePrice)
            {
                if (orderLine.type == "easy-coupon") // Kupony koszyk
                {
                    var ilosc = orderLine.quantity.Value;

                    dok_line _docLine = new dok_line();

                    _docLine.Id = pi++;
                    _docLine.Dokument = zamID;
                    _docLine.Produkt = 0;
                    _docLine.Nazwa = orderLine.label;

                    if (orderLine.payload != null && !string.IsNullOrWhiteSpace(orderLine.payload.productNumber))
                    {
                        _docLine.Symbol = orderLine.payload.productNumber;
                    }
                    else
                    {
                        _docLine.Symbol = "Brak symbolu - " + _docLine.Id;
                    }

                    _docLine.Ilosc = ilosc;
                    _docLine.EAN = string.Empty;

                    decimal vatRate = 23;
                    if (orderLine.price != null && orderLine.price.taxRules != null)
                    {
                        var taxRule = orderLine.price.taxRules.FirstOrDefault();
                        if (taxRule != null) vatRate = taxRule.taxRate.Value;
                    }

                    _docLine.Vat = 0;
                    _docLine.VatS = vatRate.ToString();
                    _docLine.VatW = vatRate / 100;

                    _docLine.CenaNetto = Math.Round((decimal)orderLine.unitPrice, 2) / (1 + _docLine.VatW);
                    _docLine.CenaBrutto = (decimal)orderLine.unitPrice;
                    _docLine.CenaZakupu = 0;
                    _docLine.Wartosc = _docLine.CenaBrutto * ilosc;

                    if (vatRate > maxVatRate) maxVatRate = vatRate;

                    _docLine.JM = 0;
                    _docLine.Jms = "szt.";
                    _docLine.Rabat = "0";
                    _doc.Linie.Add(_docLine);
                }
            }
        }

        /// <summary>
        /// Adds one service line for shipping. This happens when DostawaZero is set, or when the
        /// order has a positive shippingTotal and shippingCosts are present. The gross price comes
        /// from shippingCosts.unitPrice.
        /// </summary>
        private void UstawKosztyWysylki(dok _doc, long zamID, Order order, int pi, decimal maxVatRate)
        {
            decimal vatDostawa = 23;
            bool vatDostawaMam = Wejscie.Zam.VATDostawa;

            // With DostawaZero set, the line is added even for free shipping, and shippingCosts is
            // still read below.
            if (Wejscie.Zam.DostawaZero || (order.shippingTotal > 0 && order.shippingCosts != null))
            {
                // When VATDostawa is set and tax rules exist, vatDostawa takes the highest
                // shipping tax rate. Otherwise it takes maxVatRate from the product lines.
                if (vatDostawaMam && order.shippingCosts.taxRules != null)
                {
                    var taxRule = order.shippingCosts.taxRules.OrderByDescending(a => a.taxRate).FirstOrDefault();
                    if (taxRule != null)
                    {
                        vatDostawa = taxRule.taxRate.Value;
                    }
                    else
                    {
                        vatDostawa = maxVatRate;
                    }
                }
                else
                {
                    vatDostawa = maxVatRate;
                }

                dok_line _docLineDostawa = new dok_line
                {
                    Id = pi,
                    Dokument = zamID,
                    Produkt = 0,
                    Ilosc = 1,
                    CzyUsluga = true,
                    CzyUslugaJednorazowa = false,
                    JM = 0,
                    Jms = "szt.",
                    Rabat = "0"
                };

                // The name gets a suffix whenever vatDostawa is not 23, but the suffix shows
                // maxVatRate. With only 8% products and VATDostawa off, the line becomes "Koszty
                // dostawy 8%" with symbol "Koszty Dostawy_8".
                if (vatDostawa != 23)
                {
                    _docLineDostawa.Nazwa = $"Koszty dostawy {maxVatRate.ToString()}%";
                    _docLineDostawa.Symbol = $"Koszty Dostawy_{maxVatRate.ToString()}";
                }
                else
                {
                    _docLineDostawa.Nazwa = $"Koszty dostawy";
                    _docLineDostawa.Symbol = $"Koszty Dostawy";
                }

                // With VATDostawa on, the VAT rate is maxVatRate and the symbol is replaced with
                // "Koszty Dostawy {rate}". For example, a 23 shipping rule and 8% products give
                // the name "Koszty dostawy" and the symbol "Koszty Dostawy 8" at 8%.
                if (Wejscie.Zam.VATDostawa == true)
                {
                    _docLineDostawa.VatS = maxVatRate.ToString();
                    _docLineDostawa.VatW = maxVatRate / 100;

                    _docLineDostawa.Symbol = $"Koszty Dostawy {maxVatRate}";
                }
                else
                {
                    _docLineDostawa.Vat = 0;
                    _docLineDostawa.VatS = vatDostawa.ToString();
                    _docLineDostawa.VatW = vatDostawa / 100;
                }

                // The net price is found the same way as for products, e.g. 15.00 at 23 gives
                // 12.1951...; Ilosc is 1, so Wartosc equals the gross price.
                _docLineDostawa.CenaNetto = Math.Round((decimal)order.shippingCosts.unitPrice, 2) / (1 + _docLineDostawa.VatW);
                _docLineDostawa.CenaBrutto = (decimal)order.shippingCosts.unitPrice;
                _docLineDostawa.CenaZakupu = 0;
                _docLineDostawa.Wartosc = _docLineDostawa.CenaBrutto * _docLineDostawa.Ilosc;
                // KosztyDostawy is set only for a positive shippingTotal, so under DostawaZero it
                // keeps its previous value.
                if (order.shippingTotal > 0) _doc.KosztyDostawy = order.shippingTotal;
                _doc.Linie.Add(_docLineDostawa);
            }
        }
        #endregion

        /// <summary>
        /// Pobiera listę zwrotów (OrderReturn) z Shopware 6 przy użyciu wyszukiwania (Search) w API,
        /// filtrując po stanie "done", a następnie dla każdego znalezionego rekordu pobiera szczegóły i linie zwrotu.
        /// </summary>
        /// <param name="ileDni">
        /// Zakres czasowy filtrowania. Nakłada filtr 'range' na pole 'createdAt' (data utworzenia zwrotu), 
        /// pobierając tylko rekordy nowsze niż zadana liczba dni od obecnej chwili.
        /// </param>
        /// <param name="order_id">
        /// Opcjonalny numer zamówienia (orderNumber). Jeśli podany, filtruje zwroty wyłącznie dla tego konkretnego zamówienia.
        /// </param>
        private List<OrderReturn> DownloadReturn(string status, string date, int? ileDni = null, string order_id = "", bool onlyID = false)
        {
            List<OrderReturn> getOrderReturns = new List<OrderReturn>();

            try
            {
                // A new authorized client is made for each call, and all requests in this method
                // share it.
                Shopware6 srv = new Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                srv.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                srv.ForceAuthorizationIfNecessary(Wejscie.Url);

                // 1. Pobranie ID stanu "done" ze słownika stanów maszyny stanów
                var state = new
                {
                    filter = new[]
                    {
                        new
                        {
                            // This filter limits the state search to the state machine for order
                            // returns.
                            type = "equals",
                            field = "stateMachine.technicalName",
                            value = "order_return.state"
                        }
                    }
                };

                // The state whose name is "done", compared without case, supplies stateId. If the
                // request fails or no state matches, stateId stays empty and returns of every
                // state are searched.
                OrderStatuses statuses = srv.DoRequest<OrderStatuses>("api/search/state-machine-state", TypeREST.POST, state, "application/json");

                string stateId = string.Empty;
                if (srv.LastStatusCode == 200)
                {
                    var o = statuses.data.FirstOrDefault(a => a.name.ToLower() == "done");
                    if (o != null)
                    {
                        stateId = o.id;
                    }
                }

                // 2. Pobieranie listy zwrotów z paginacją (POST /search/order-return)
                int page = 1;
                // Paging goes on while a page comes back full. For example, 120 returns take pages
                // of 50, 50 and 20, and exactly 100 takes a third request that returns 0. A
                // non-200 answer stops the loop.
                int nowPageCount;
                List<OrderReturn> allSearchReturns = new List<OrderReturn>();

                do
                {
                    var requestData = new GetOrderReturnsPOST
                    {
                        Limit = 50,
                        Page = page,
                        Filter = new List<Filter>()
                    };

                    // An order number limits the search to returns of that one order.
                    if (!string.IsNullOrWhiteSpace(order_id))
                    {
                        requestData.Filter.Add(new Filter { Type = "equals", Field = "order.orderNumber", Value = order_id });
                    }

                    if (ileDni != null)
                    {
                        // The cutoff is the current UTC time minus ileDni days, formatted with
                        // literal T and Z. ileDni 7 keeps returns created in the last 7 days.
                        string dateFrom = DateTime.UtcNow.AddDays(-ileDni.Value).ToString("yyyy-MM-ddTHH:mm:ssZ");
                        requestData.Filter.Add(new Filter { Type = "range", Field = "createdAt", Parameters = new Shops.Definitions.Shopware6.Parameters { Gte = dateFrom } });
                    }

                    if (!string.IsNullOrEmpty(stateId))
                    {
                        requestData.Filter.Add(new Filter { Type = "equals", Field = "stateId", Value = stateId });
                    }

                    // Newest returns come first in each page.
                    requestData.Sort = new List<Sort> { new Sort { Field = "createdAt", Order = "DESC", NaturalSorting = false } };

                    var response = srv.DoRequest<OrderReturnListPOST>($"api/search/order-return", TypeREST.POST, requestData, "application/json");

                    if (srv.LastStatusCode == 200)
                    {
                        nowPageCount = response.Data.Count();
                        allSearchReturns.AddRange(response.Data);
                    }
                    else
                    {
                        nowPageCount = 0;
                    }

                    page++;
                }
                while (nowPageCount == 50);

                foreach (OrderReturn returnObj in allSearchReturns)
                {
                    // Each search hit is loaded again by id to get its full record, including
                    // orderId.
                    string detail_url = $"api/order-return/{returnObj.Id}";

                    Shops.Definitions.Shopware6.ReturnId.OrderReturn detailed = srv.DoRequest<Shops.Definitions.Shopware6.ReturnId.OrderReturn>(detail_url, TypeREST.GET, null, "application/json");

                    // 3.1 Pobieranie linii zwrotu z API
                    if (srv.LastStatusCode == 200)
                    {
                        // Return lines are searched by orderReturnId, up to 50 in a single page.
                        var details = new GetOrderReturnsPOST
                        {
                            Limit = 50,
                            Page = 1,
                            Filter = new List<Filter>
                    {
                        // Szukamy wszystkich linii należących do przeszukiwanego zwrotu
                        new Filter { Type = "equals", Field = "orderReturnId", Value = detailed.data.id }
                    }
                        };
                        var response = srv.DoRequest<Lines>($"api/search/order-return-line-item", TypeREST.POST, details, "application/json");
                    }

                    string requestJson = string.Empty;
                    string responseJson = string.Empty;
                    string order_id_other = detailed.data.orderId;

                    DownloadOrders(requestJson, responseJson, null, order_id_other);
                }
            }
            catch (Exception ex)
            {
                // An exception at any step is logged. The method then returns its list instead of
                // throwing.
                evLog.Add(new EventLogHelper { ErrMsg = "Wyjątek przy pobieraniu zwrotów. Opis: " + ex.Message, Type = EventType.Exception, ShopId = Wejscie.IdUstawienia });
            }
            return getOrderReturns;
        }

        /// <summary>
        /// Pobiera listę zamówień (Orders) ze Shopware 6 przy użyciu API wyszukiwania (Search API).
        /// Filtruje po numerze zamówienia (orderNumber), dacie złożenia (orderDateTime, filtr range)
        /// oraz statusie (stateId); wyniki są sortowane rosnąco po dacie zamówienia.
        /// </summary>
        private List<Order> DownloadOrders(string status, string date, int? ileDni = null, string order_id = "", bool onlyID = false)
        {
            // Always returns a list, which is empty when nothing is found or an exception occurs,
            // so callers can test Count without a null check.
            var orders = new List<Order>();
            try
            {
                // As in the other methods, a new client is created, given credentials and
                // authorized before the search.
                Shopware6 srv = new Shopware6(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                srv.SetAuthorizationParams(Wejscie.Login, Wejscie.Pwd);
                srv.ForceAuthorizationIfNecessary(Wejscie.Url);

                GetOrdersPOST order = new GetOrdersPOST();
                order.limit = 50;
                order.page = 1;
                order.filter = new List<FilterOrder>();

                int id;
                int.TryParse(order_id, out id);

                // Any non-empty order_id adds an exact orderNumber filter with the string as
                // given, so Pobierz's numeric ids are compared as text.
                if (!string.IsNullOrEmpty(order_id) || id > 0)
                {
                    FilterOrder fO = new FilterOrder
                    {
                        type = "equals",
                        field = "orderNumber",
                        value = order_id
                    };

                    order.filter.Add(fO);
                }

                string dateFrom = string.Empty;
                // The date range applies only to list searches (onlyID false). ileDni 3 keeps
                // orders dated within the last 3 days by UTC time.
                if (!onlyID && ileDni.HasValue)
                {
                    int addDays = -1 * ileDni.Value;
                    dateFrom = DateTime.UtcNow.AddDays(addDays).ToString("yyyy-MM-ddTHH:mm:ssZ");

                    FilterOrder fO = new FilterOrder
                    {
                        type = "range",
                        field = "orderDateTime",
                        parameters = new Shops.Definitions.Shopware6.Input.GetOrdersPOST.Parameters { gte = dateFrom }
                    };

                    order.filter.Add(fO);
                }

                // Blank or "0" means no state filter. Any other value is sent as stateId, so the
                // status must be a shop state id, not a name.
                if (!string.IsNullOrWhiteSpace(status) && status != "0")
                {
                    FilterOrder fO = new FilterOrder
                    {
                        type = "equals",
                        field = "stateId",
                        value = status
                    };

                    order.filter.Add(fO);
                }

                order.sort = new List<SortOrder>();
                // Orders are sorted oldest first by order date.
                SortOrder so = new SortOrder { field = "orderDateTime", order = "ASC", naturalSorting = false };

                order.sort.Add(so);

                string url = "api/search/order";

                List<Order> src = srv.DoListRequest<OrderListPOST, Order>(url, TypeREST.POST, order, false);

                if (src != null && src.Count() > 0)
                {
                    // The GroupJoin keeps only the results whose autoIncrement does not already
                    // appear in orders.
                    orders.AddRange(
                    src
                    .GroupJoin(
                            orders,
                            s => s.autoIncrement,
                            t => t.autoIncrement,
                            (s, t) => new { newOrd = s, old = t.FirstOrDefault() }
                        )
                    .Where(a => a.old == null)
                    .Select(a => a.newOrd));
                }
                else if(!string.IsNullOrEmpty(srv.ErrMsg))
                {
                    evLog.Add(new EventLogHelper { ErrMsg = srv.ErrMsg, Type = EventType.Error, ShopId = Wejscie.IdUstawienia });
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including those from authorization, are logged here, and the empty
                // or partial list is returned.
                evLog.Add(new EventLogHelper { ErrMsg = "Wyjątek przy zamówieniach. Opis: " + ex.Message, Type = EventType.Exception, ShopId = Wejscie.IdUstawienia });
            }
            return orders;
        }

        // --- Inne metody interfejsu ---

        public bool Remove(string doUsuniecia)
        {
            // Reports success without sending any request to the shop.
            return true;
        }

        public bool SetReceipt(InputReceipt input)
        {
            // Receipt upload is not supported; it logs an information entry and returns false.
            evLog.Add(new EventLogHelper { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Information, ShopId = Wejscie.IdUstawienia });
            return false;
        }

        // Pomocnik do konwersji dat na Unix (.NET 4.8)
        internal static class TimeUnix
        {
            /// <summary>
            /// Converts to whole seconds since the Unix epoch and casts to int, so one minute after
            /// the epoch gives 60. A null date gives 0.
            /// </summary>
            public static int ToUnix(DateTimeOffset? dto) => dto.HasValue ? (int)dto.Value.ToUnixTimeSeconds() : 0;
        }

    }
}
