/*
 * Connects the order export layer to an IAI shop through its SOAP gates. It pulls orders page by
 * page and turns each one into a dok with lines, addresses and totals. It also pushes receipt and
 * invoice documents back onto shop orders. DownloadOrders is a lazy iterator that builds one
 * filtered request from Wejscie.Zam. Pobierz, GetInvoice and GetReceipts enumerate it and pass
 * each result through GetOrderId, which does all the field mapping. Wejscie must hold Login, Pwd
 * and Url before any network call, and results and problems come back through Wyjscie and evLog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using calbetro.Connection;
using ixraLio.objekty;
using ixraLio.objekty.Action;

using bralaVik.Helpers.New;
using ixraLio.Eksport.Interface.Status;

using bralaVik.web;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Implements IZamowienia for one shop configuration held in Wejscie. It inherits the static
    /// order lookup from CheckOrderImplementation, which the instance Check method at the end wraps
    /// with this object's CurrentOrders and ErpOrders.
    /// </summary>
    class IAIShop : CheckOrderImplementation, IZamowienia
    {
        /// <summary>
        /// Run settings: the credentials and base Url used to build every gate address and key,
        /// plus the Zam filters and flags read by DownloadOrders and GetOrderId. The constructor
        /// sets only an empty instance, so the caller must fill it before any network method runs.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Output container. Pobierz appends each accepted dok to ListaZam.Dokumenty, and nothing
        /// else in this class writes to it.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Collects warnings, API fault strings and caught exceptions, each tagged with
        /// Wejscie.IdUstawienia. SetReceipt, SetInvoice, GetPayments and Pobierz report failures
        /// here instead of throwing, so callers read this list after a call.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Orders already known locally. It is passed with ErpOrders to
        /// CheckOrderImplementation.Check to decide whether an incoming serial number already has
        /// an id. Both lists start empty from the constructor.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Shop id that DownloadOrders looks up on each enumeration and sends as the only entry of
        /// orderSource.shopsIds, so only that shop's orders are requested.
        /// </summary>
        private int ShopId;

        /// <summary>
        /// Creates empty containers so evLog and the lists can be appended to at once. Wejscie
        /// still has to be filled in by the caller.
        /// </summary>
        public IAIShop()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<Documents.ERPOrders>();
        }

        /// <summary>
        /// Returns are not handled here: this logs a warning and gives an empty list, so callers
        /// get no items rather than null.
        /// </summary>
        public List<Documents.Invoice> GetReturns()
        {
            this.evLog.Add(new EventLogHelper() { ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.", ShopId = this.Wejscie.IdUstawienia, StackTrace = string.Empty, Type = EventType.Warning });
            return new List<Documents.Invoice>();
        }
        /// <summary>
        /// Returns false, so this shop sends no order file.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }
        /// <summary>
        /// Offers one series with Id 0, name "Brak" and empty Documents, so callers always get a
        /// one-element list.
        /// </summary>
        public List<Documents.Series> GetSeries()
        {
            List<Documents.Series> series = new List<Documents.Series>();

            series.Add(new Documents.Series() { Id = 0, Name = "Brak", Documents = string.Empty });

            return series;
        }
        /// <summary>
        /// Goods-receipt documents are not supported: this logs a warning and reports failure with
        /// false.
        /// </summary>
        public bool SetPZ(Documents.InputPZ input)
        {
            this.evLog.Add(new EventLogHelper() { ErrMsg = "Metoda nie jest zaimplementowana.", Type = EventType.Warning, ShopId = this.Wejscie.IdUstawienia });
            return false;
        }
        /// <summary>
        /// Returns true, marking receipts as supported. SetReceipt and GetReceipts do that work.
        /// </summary>
        public bool IsReceipts()
        {
            return true;
        }

        /// <summary>
        /// Attaches a receipt to shop order input.order_id in two requests. First, createDocuments
        /// asks the shop to create a Paragon document dated input.date. Then, only when ContentFile
        /// is present, insertDocuments uploads the PDF. A fault string from either call is logged
        /// but does not stop the second call or change the result. The method returns false only
        /// when an exception is caught.
        /// </summary>
        public bool SetReceipt(Documents.InputReceipt input)
        {
            bool status = true;

            try
            {
                // The createDocuments gate takes system_login and system_key, while the insert
                // gate below takes userLogin and authenticateKey. Each generated request namespace
                // has its own authenticateType, so the key is built again for each request.
                calbetro.WSDL.IAI_OrderCreateDocuments.authenticateType writeAuth = new calbetro.WSDL.IAI_OrderCreateDocuments.authenticateType()
                {
                    system_login = Wejscie.Login,
                    system_key = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };

                calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentsRequestType createDocRequest = new calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentsRequestType();
                createDocRequest.authenticate = writeAuth;

                createDocRequest.@params = new calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentParamType[1];
                createDocRequest.@params[0] = new calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentParamType();
                // order_id is narrowed to int to fill the order_sn array, which here holds just
                // this one order.
                createDocRequest.@params[0].order_sn = new[] { (int)input.order_id };
                // Generated SOAP types send an optional value only when its matching Specified
                // flag is true, so actualize needs actualizeSpecified set as well.
                createDocRequest.@params[0].actualize = true;
                createDocRequest.@params[0].actualizeSpecified = true;
                createDocRequest.@params[0].document_type = calbetro.WSDL.IAI_OrderCreateDocuments.allowedDocumentType.Paragon;
                // Both dates come from ToShortDateString, so their text format follows the current
                // culture of the process.
                createDocRequest.@params[0].document_issued_date = input.date.ToShortDateString();
                createDocRequest.@params[0].document_purchase_date = input.date.ToShortDateString();
                // With printerIdSpecified false, printerId is left out of the request entirely.
                createDocRequest.@params[0].printerId = 0;
                createDocRequest.@params[0].printerIdSpecified = false;

                using (calbetro.WSDL.IAI_OrderCreateDocuments.ApiOrdersDocumentsPortTypeClient apiDocsClient = new calbetro.WSDL.IAI_OrderCreateDocuments.ApiOrdersDocumentsPortTypeClient())
                {
                    // The gate address is the shop base Url followed by "/api/?gate=..."; a Url
                    // that ends with a slash would produce a double slash in the address.
                    apiDocsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(String.Format("{0}/api/?gate=ordersdocuments/createDocuments/{1}/soap", this.Wejscie.Url, 221)));

                    var createDoResult = apiDocsClient.createDocuments(createDocRequest);

                    // A fault is logged as an Error and execution continues to the file upload.
                    // errors is read without a null check, so a response lacking it throws and
                    // ends in the catch block with status false.
                    if (!string.IsNullOrWhiteSpace(createDoResult.errors.faultString))
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ErrMsg = string.Format("Błąd podczas dodawania paragonu do zamówienia. Paragon: *{0}*. Opis : {1}", input.receipt_nr, createDoResult.errors.faultString),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                    }
                }

                calbetro.WSDL.IAI_OrderInsertDocuments.authenticateType insertAuth = new calbetro.WSDL.IAI_OrderInsertDocuments.authenticateType()
                {
                    userLogin = Wejscie.Login,
                    authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };

                // Without ContentFile, only the shop-side document is created and no file is
                // uploaded.
                if (input.ContentFile != null)
                {
                    // The whole byte array is encoded, from offset 0 to its full length, into the
                    // pdfBase64 field.
                    var base64 = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);

                    calbetro.WSDL.IAI_OrderInsertDocuments.insertDocumentsRequestType insertDocRequest = new calbetro.WSDL.IAI_OrderInsertDocuments.insertDocumentsRequestType();
                    insertDocRequest.authenticate = insertAuth;
                    insertDocRequest.@params = new calbetro.WSDL.IAI_OrderInsertDocuments.paramsType();
                    insertDocRequest.@params.documents = new calbetro.WSDL.IAI_OrderInsertDocuments.documentType[1];
                    insertDocRequest.@params.documents[0] = new calbetro.WSDL.IAI_OrderInsertDocuments.documentType();
                    insertDocRequest.@params.documents[0].orderSerialNumber = (int)input.order_id;
                    // The file name is the receipt number with ".pdf" appended; for example,
                    // receipt_nr "R12" gives "R12.pdf".
                    insertDocRequest.@params.documents[0].name = String.Format("{0}.pdf", input.receipt_nr);
                    insertDocRequest.@params.documents[0].pdfBase64 = base64;
                    // The upload uses type InvoiceCopy with returnedInOrderDetails set to yes, the
                    // same type SetInvoice uses for its file.
                    insertDocRequest.@params.documents[0].type = calbetro.WSDL.IAI_OrderInsertDocuments.typeType.InvoiceCopy;
                    insertDocRequest.@params.documents[0].returnedInOrderDetails = calbetro.WSDL.IAI_OrderInsertDocuments.returnedInOrderDetailsType.yes;
                    insertDocRequest.@params.documents[0].additionalData = new calbetro.WSDL.IAI_OrderInsertDocuments.additionalDataType();
                    insertDocRequest.@params.documents[0].additionalData.documentId = input.receipt_nr;
                    insertDocRequest.@params.documents[0].additionalData.documentIssuedDate = input.date.ToShortDateString();

                    using (calbetro.WSDL.IAI_OrderInsertDocuments.ApiOrdersDocumentsPortTypeClient apiDocsClient = new calbetro.WSDL.IAI_OrderInsertDocuments.ApiOrdersDocumentsPortTypeClient())
                    {
                        apiDocsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(String.Format("{0}/api/?gate=ordersdocuments/insertDocuments/{1}/soap", this.Wejscie.Url, 221)));

                        var insertDoResult = apiDocsClient.insertDocuments(insertDocRequest);

                        if (!string.IsNullOrWhiteSpace(insertDoResult.errors.faultString))
                        {
                            this.evLog.Add(new EventLogHelper()
                            {
                                SKU = String.Empty,
                                ErrMsg = string.Format("Błąd podczas dodawania pliku paragonu. Paragon: *{0}*. Opis : {1}", input.receipt_nr, insertDoResult.errors.faultString),
                                ShopId = this.Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                    }
                }
               
            }
            catch (Exception e)
            {
                // This is the only place status becomes false; API faults logged above leave it
                // true.
                status = false;

                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy aktualizacji paragonów. Dokument : {1} Opis błędu: {0}", e.Message, input.receipt_nr),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Exception
                });
            }

            return status;
        }

        /// <summary>
        /// Looks up one order payment by its payment number and returns its externalPaymentId. It
        /// returns an empty string when the API reports a fault or any exception is caught. Pobierz
        /// calls it with the order serial number plus suffix 1; for example, serial 1234 gives
        /// "1234-1".
        /// </summary>
        public string GetPayments(string payment)
        {
            string externalId = String.Empty;

            try
            {
                calbetro.WSDL.IAI_Payments.authenticateType _auth = new calbetro.WSDL.IAI_Payments.authenticateType()
                {
                    userLogin = Wejscie.Login,
                    authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };

                calbetro.WSDL.IAI_Payments.getRequestType getPaymentTypeRequest = new calbetro.WSDL.IAI_Payments.getRequestType();
                getPaymentTypeRequest.authenticate = _auth;

                getPaymentTypeRequest.@params = new calbetro.WSDL.IAI_Payments.getParamsType();
                // sourceType order tells the gate that paymentNumber refers to an order payment.
                getPaymentTypeRequest.@params.sourceType = calbetro.WSDL.IAI_Payments.sourceTypeType.order;
                getPaymentTypeRequest.@params.paymentNumber = payment;

                using (calbetro.WSDL.IAI_Payments.ApiPaymentsPortTypeClient apiPaymentClient = new calbetro.WSDL.IAI_Payments.ApiPaymentsPortTypeClient())
                {
                    apiPaymentClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(String.Format("{0}/api/?gate=payments/get/{1}/soap", this.Wejscie.Url, 221)));

                    var getResult = apiPaymentClient.get(getPaymentTypeRequest);

                    // A fault is logged with the payment number and leaves externalId empty;
                    // result is read only when no fault string came back.
                    if (!string.IsNullOrWhiteSpace(getResult.errors.faultString))
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ErrMsg = string.Format("Błąd podczas pobieraniu płatności. Paragon: *{0}*. Opis : {1}", payment, getResult.errors.faultString),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                    }
                    else
                    {
                        externalId = getResult.result.externalPaymentId;
                    }
                }
            }
            catch (Exception e)
            {
                // Resets the value so a partial result never escapes once an exception has been
                // thrown.
                externalId = String.Empty;

                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu płatności. Dokument : {1} Opis błędu: {0}", e.Message, payment),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Exception
                });
            }

            return externalId;
        }

        /// <summary>
        /// Returns true, marking invoice upload through SetInvoice as supported.
        /// </summary>
        public bool IsAddInvoice()
        {
            return true;
        }
        /// <summary>
        /// Follows the same two-step flow as SetReceipt. The created document is InvoiceVAT dated
        /// invoice_date. The uploaded file is named invoice_number as is, with no ".pdf" added.
        /// Faults are logged, and false is returned only when an exception is caught.
        /// </summary>
        public bool SetInvoice(Documents.InputInvoice input)
        {
            bool status = true;

            try
            {
                calbetro.WSDL.IAI_OrderCreateDocuments.authenticateType writeAuth = new calbetro.WSDL.IAI_OrderCreateDocuments.authenticateType()
                {
                    system_login = Wejscie.Login,
                    system_key = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };

                calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentsRequestType createDocRequest = new calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentsRequestType();
                createDocRequest.authenticate = writeAuth;

                createDocRequest.@params = new calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentParamType[1];
                createDocRequest.@params[0] = new calbetro.WSDL.IAI_OrderCreateDocuments.createDocumentParamType();
                createDocRequest.@params[0].order_sn = new[] { (int)input.order_id };
                createDocRequest.@params[0].actualize = true;
                createDocRequest.@params[0].actualizeSpecified = true;
                // InvoiceVAT here is the one difference in the create request from SetReceipt,
                // which sends Paragon.
                createDocRequest.@params[0].document_type = calbetro.WSDL.IAI_OrderCreateDocuments.allowedDocumentType.InvoiceVAT;
                createDocRequest.@params[0].document_issued_date = input.invoice_date.ToShortDateString();
                createDocRequest.@params[0].document_purchase_date = input.invoice_date.ToShortDateString();
                createDocRequest.@params[0].printerId = 0;
                createDocRequest.@params[0].printerIdSpecified = false;

                using (calbetro.WSDL.IAI_OrderCreateDocuments.ApiOrdersDocumentsPortTypeClient apiDocsClient = new calbetro.WSDL.IAI_OrderCreateDocuments.ApiOrdersDocumentsPortTypeClient())
                {
                    apiDocsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(String.Format("{0}/api/?gate=ordersdocuments/createDocuments/{1}/soap", this.Wejscie.Url, 221)));

                    var createDoResult = apiDocsClient.createDocuments(createDocRequest);

                    if (!string.IsNullOrWhiteSpace(createDoResult.errors.faultString))
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                            ErrMsg = string.Format("Błąd podczas dodawania faktury do zamówienia. Faktura: *{0}*. Opis : {1}", input.invoice_number, createDoResult.errors.faultString),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });
                    }
                }

                calbetro.WSDL.IAI_OrderInsertDocuments.authenticateType insertAuth = new calbetro.WSDL.IAI_OrderInsertDocuments.authenticateType()
                {
                    userLogin = Wejscie.Login,
                    authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
                };

                if (input.ContentFile != null)
                {
                    var base64 = Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);

                    calbetro.WSDL.IAI_OrderInsertDocuments.insertDocumentsRequestType insertDocRequest = new calbetro.WSDL.IAI_OrderInsertDocuments.insertDocumentsRequestType();
                    insertDocRequest.authenticate = insertAuth;
                    insertDocRequest.@params = new calbetro.WSDL.IAI_OrderInsertDocuments.paramsType();
                    insertDocRequest.@params.documents = new calbetro.WSDL.IAI_OrderInsertDocuments.documentType[1];
                    insertDocRequest.@params.documents[0] = new calbetro.WSDL.IAI_OrderInsertDocuments.documentType();
                    insertDocRequest.@params.documents[0].orderSerialNumber = (int)input.order_id;
                    // Unlike SetReceipt, the file name is the document number alone, with no
                    // extension added.
                    insertDocRequest.@params.documents[0].name = input.invoice_number;
                    insertDocRequest.@params.documents[0].pdfBase64 = base64;
                    insertDocRequest.@params.documents[0].type = calbetro.WSDL.IAI_OrderInsertDocuments.typeType.InvoiceCopy;
                    insertDocRequest.@params.documents[0].returnedInOrderDetails = calbetro.WSDL.IAI_OrderInsertDocuments.returnedInOrderDetailsType.yes;
                    insertDocRequest.@params.documents[0].additionalData = new calbetro.WSDL.IAI_OrderInsertDocuments.additionalDataType();
                    insertDocRequest.@params.documents[0].additionalData.documentId = input.invoice_number;
                    insertDocRequest.@params.documents[0].additionalData.documentIssuedDate = input.invoice_date.ToShortDateString();

                    using (calbetro.WSDL.IAI_OrderInsertDocuments.ApiOrdersDocumentsPortTypeClient apiDocsClient = new calbetro.WSDL.IAI_OrderInsertDocuments.ApiOrdersDocumentsPortTypeClient())
                    {
                        apiDocsClient.Endpoint.Address = new System.ServiceModel.EndpointAddress(new Uri(String.Format("{0}/api/?gate=ordersdocuments/insertDocuments/{1}/soap", this.Wejscie.Url, 221)));

                        var insertDoResult = apiDocsClient.insertDocuments(insertDocRequest);

                        if (!string.IsNullOrWhiteSpace(insertDoResult.errors.faultString))
                        {
                            this.evLog.Add(new EventLogHelper()
                            {
                                SKU = Wejscie.Produkt.Wlasciwosci.p_PN,
                                ErrMsg = string.Format("Błąd podczas dodawania pliku z fakturą. Faktura: *{0}*. Opis : {1}", input.invoice_number, insertDoResult.errors.faultString),
                                ShopId = this.Wejscie.IdUstawienia,
                                Type = EventType.Error
                            });
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // API faults logged above do not reach this line; only a thrown exception makes
                // the result false.
                status = false;

                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy aktualizacji faktur. Dokument : {1} Opis błędu: {0}", e.Message, input.invoice_number),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Exception
                });
            }

            return status;
        }
        /// <summary>
        /// Returns true, marking GetInvoice as available for this shop.
        /// </summary>
        public bool IsInvoice()
        {
            return true;
        }
        /// <summary>
        /// Builds one invoice record per downloaded order. DownloadOrders(true) adds
        /// clientRequestInvoice "y" unless AllInvoice is set, in which case every order in range is
        /// read. Each order is mapped by GetOrderId first; its lines and totals feed the invoice,
        /// while address fields come straight from the billing address. There is no catch here, so
        /// a failed download or parse reaches the caller.
        /// </summary>
        public List<Documents.Invoice> GetInvoice()
        {
            // The exchange rate is fixed at 1, and the other exchange fields stay empty.
            int constValidrate = 1;
            List<Documents.Invoice> invoices = new List<Documents.Invoice>();

            var orders = this.DownloadOrders(true);
            // The status list is fetched once and reused for each order's status mapping.
            var statusy = ixraLio.Eksport.Interface.Status.IAIShop.IAIStatus();
            foreach (var order in orders)
            {
                // DateTime.Parse uses the current culture; an orderAddDate it cannot read throws
                // out of this method.
                DateTime date = DateTime.Parse(order.orderDetails.orderAddDate);

                var o = this.GetOrderId(order, statusy);
                // Items are copied from the dok lines built by GetOrderId, so the delivery-cost
                // line it may add appears here as an item too.
                var items = o.Linie.Cast<dok_line>().Select(a => new Documents.Item()
                {
                    ean = a.EAN,
                    name = a.Nazwa,
                    price_brutto = a.CenaBrutto,
                    price_netto = a.CenaNetto,
                    quantity = a.Ilosc,
                    sku = a.Symbol,
                    tax_rate = a.VatW,
                    unit = a.Jms
                }).ToArray();

                decimal price_netto = 0;
                // GetOrderId writes SumaNetto with decimal.ToString, and TryParse reads it back in
                // the same culture. A failed parse leaves total_price_netto at 0.
                decimal.TryParse(o.SumaNetto, out price_netto);

                // Creation, payment-due and sale dates all take the order add date as a Unix
                // timestamp. invoice_id and order_id both hold the serial number, while number
                // holds orderId. invoice_fullname prefers the company name and otherwise falls
                // back to "first last".
                Documents.Invoice invoice = new Documents.Invoice()
                {
                    OrderEmo = o,
                    correcting_data = false,
                    correcting_items = false,
                    correcting_reason = String.Empty,
                    correcting_to_invoice_id = 0,
                    currency = o.Waluta,
                    date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(date),
                    date_pay_to = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(date),
                    date_sell = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(date),
                    exchange_currency = String.Empty,
                    exchange_date = String.Empty,
                    exchange_info = String.Empty,
                    exchange_rate = constValidrate,
                    external_id = null,
                    external_invoice_number = String.Empty,
                    invoice_address = order.clientResult.clientBillingAddress.clientStreet,
                    invoice_city = order.clientResult.clientBillingAddress.clientCity,
                    invoice_company = order.clientResult.clientBillingAddress.clientFirm,
                    invoice_country = order.clientResult.clientBillingAddress.clientCountryName,
                    invoice_country_code = order.clientResult.clientBillingAddress.clientCountryId,
                    invoice_fullname = !String.IsNullOrEmpty(order.clientResult.clientBillingAddress.clientFirm) ? order.clientResult.clientBillingAddress.clientFirm : String.Format("{0} {1}", order.clientResult.clientBillingAddress.clientFirstName, order.clientResult.clientBillingAddress.clientLastName),
                    invoice_nip = order.clientResult.clientBillingAddress.clientNip,
                    invoice_id = order.orderSerialNumber,
                    invoice_postcode = order.clientResult.clientBillingAddress.clientZipCode,
                    month = date.Month,
                    number = order.orderId,
                    order_id = order.orderSerialNumber,
                    payment = order.orderDetails.payments.orderPaymentType,
                    total_price_brutto = o.Suma,
                    postfix = String.Empty,
                    seller = String.Empty,
                    sub_id = 0,
                    total_price_netto = price_netto,
                    type = String.Empty,
                    year = date.Year,
                    ErpId = 0,
                    items = items
                };

                invoices.Add(invoice);
            }

            return invoices;
        }
        /// <summary>
        /// Follows the same flow as GetInvoice but calls DownloadOrders(false). Unless AllInvoice
        /// is set, only orders without an invoice request are read. The products carry no net
        /// price, and invoice_country holds the country id rather than the country name. Exceptions
        /// are not caught here.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            var orders = new List<Documents.Order>();

            var downloadOrders = this.DownloadOrders(false);
            var statusy = ixraLio.Eksport.Interface.Status.IAIShop.IAIStatus();
            foreach (var order in downloadOrders)
            {
                // The order add date is parsed in the current culture, as in GetInvoice.
                DateTime date = DateTime.Parse(order.orderDetails.orderAddDate);

                var o = this.GetOrderId(order, statusy);
                var items = o.Linie.Cast<dok_line>().Select(a => new Documents.Product()
                {
                    ean = a.EAN,
                    name = a.Nazwa,
                    price_brutto = a.CenaBrutto,
                    quantity = a.Ilosc,
                    sku = a.Symbol,
                    tax_rate = a.VatW,
                    unit = a.Jms
                }).ToArray();

                decimal price_netto = 0;
                decimal.TryParse(o.SumaNetto, out price_netto);

                // receipt_id and order_id both take the shop serial number, and receipt_full_nr
                // takes orderId.
                var orderEmo = new Documents.Order()
                {
                    OrderEmo = o,
                    date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(date),
                    ErpId = null,
                    invoice_address = order.clientResult.clientBillingAddress.clientStreet,
                    invoice_city = order.clientResult.clientBillingAddress.clientCity,
                    invoice_company = order.clientResult.clientBillingAddress.clientFirm,
                    invoice_country = order.clientResult.clientBillingAddress.clientCountryId,
                    invoice_fullname = !String.IsNullOrEmpty(order.clientResult.clientBillingAddress.clientFirm) ? order.clientResult.clientBillingAddress.clientFirm : String.Format("{0} {1}", order.clientResult.clientBillingAddress.clientFirstName, order.clientResult.clientBillingAddress.clientLastName),
                    invoice_nip = order.clientResult.clientBillingAddress.clientNip,
                    invoice_postcode = order.clientResult.clientBillingAddress.clientZipCode,
                    nip = order.clientResult.clientBillingAddress.clientNip,
                    order_id = order.orderSerialNumber,
                    payment_method = order.orderDetails.payments.orderPaymentType,
                    receipt_full_nr = order.orderId,
                    receipt_id = order.orderSerialNumber,
                    products = items
                };

                orders.Add(orderEmo);
            }

            return orders;
        }
        /// <summary>
        /// Maps one shop order into a dok. It fills the header, client, up to three addresses,
        /// payment and source, then adds one line per product plus an optional delivery line. The
        /// totals are then rebuilt from those lines. statusies must hold the ShopStatus list so the
        /// shop status code can be translated.
        /// </summary>
        private dok GetOrderId(calbetro.WSDL.IAI_GetOrders.ResultType o, List<ShopStatus> statusies)
        {
            var orderId = o.orderSerialNumber;
            this.Check(orderId.ToString(), this.Wejscie.Zam.CheckERPNumber, this.Wejscie.Zam.OrderPrefix);

            dok doc = new dok();

            doc.Id = o.orderSerialNumber;
            doc.Data = o.orderDetails.orderAddDate;
            // Matches the shop status code against ShopStatus.SKU. With no match, doc.Status keeps
            // its default.
            var status = statusies.Where(a => a.SKU == o.orderDetails.orderStatus).FirstOrDefault();
            if (status != null)
            {
                doc.Status = status.Id;
            }
            // auctionInfo may be null; the null-conditional then yields null, and the nick becomes
            // an empty string.
            doc.Allegro_nick = !String.IsNullOrEmpty(o.orderDetails.auctionInfo?.auctionClientLogin) ? o.orderDetails.auctionInfo?.auctionClientLogin : String.Empty;
            // Only "y" selects "faktura"; any other value, including null, gives "paragon".
            doc.Dok_Dokument = o.orderDetails.clientRequestInvoice == "y" ? "faktura" : "paragon";
            doc.DataRz = o.orderDetails.orderAddDate;
            doc.Uwaga = o.orderDetails.clientNoteToOrder;
            
            if (!String.IsNullOrEmpty(o.orderDetails.clientNoteToCourier))
            {
                // A courier note is appended on a new line after the client note.
                doc.Uwaga += string.Format("{1}Notatka dla kuriera: {0}", o.orderDetails.clientNoteToCourier, System.Environment.NewLine);
            }
            doc.UwagaHandlowiec = o.orderDetails.orderNote;
            doc.Waluta = o.orderDetails.payments.orderCurrency.currencyId;
            
            // The document number prefers the external id from the order source and falls back to
            // the shop serial number.
            if (!String.IsNullOrWhiteSpace(o.orderDetails?.orderSourceResults?.orderSourceDetails?.orderExternalId))
            {
                doc.Numer = o.orderDetails.orderSourceResults.orderSourceDetails.orderExternalId;
            }
            else
            {
                doc.Numer = o.orderSerialNumber.ToString();
            }
            // Both totals are overwritten at the end of the method with sums built from the lines,
            // so these values hold only in between.
            doc.SumaNetto = o.orderDetails.payments.orderCurrency.orderCurrencyValue.ToString();
            doc.Suma = (decimal)o.orderDetails.payments.orderCurrency.orderCurrencyValue;
            doc.PlatnoscDni = 0;
            doc.F_Mail = o.clientResult.clientAccount.clientEmail;
            doc.F_NIP = o.clientResult.clientBillingAddress.clientNip;

            // Names come from the billing address. When both are blank, they are taken from the
            // delivery address if one exists; otherwise they stay empty.
            var imie = o.clientResult.clientBillingAddress.clientFirstName ?? string.Empty;
            var nazwisko = o.clientResult.clientBillingAddress.clientLastName ?? string.Empty;

            if (string.IsNullOrWhiteSpace(imie) && string.IsNullOrWhiteSpace(nazwisko))
            {
                if (o.clientResult.clientDeliveryAddress != null)
                {
                    imie = o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName ?? string.Empty;
                    nazwisko = o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName ?? string.Empty;
                }
            }

            // With a NIP, the name is the company name, or empty if no company is given. Without a
            // NIP, it is "first last" trimmed, so a missing first name leaves just the last name.
            doc.F_Nazwa = !String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientNip)
                ? String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientFirm)
                    ? String.Empty
                    : o.clientResult.clientBillingAddress.clientFirm
                : String.Format("{0} {1}", imie, nazwisko).Trim();
            
            doc.Uzytkownik = new usr()
            {
                Id = o.clientResult.clientAccount.clientId,
                Imie = imie,
                Nazwisko = nazwisko,
                User = o.clientResult.clientAccount.clientEmail
            };
            
            // A pickup point is stored only when it exists and has a non-blank id; its name is
            // copied with it.
            if (o.clientResult.clientPickupPointAddress != null)
            {
                if (!String.IsNullOrWhiteSpace(o.clientResult.clientPickupPointAddress?.pickupPointId))
                {
                    doc.Dok_Paczkomat = o.clientResult.clientPickupPointAddress.pickupPointId;
                    doc.PunktOdbioruNazwa = o.clientResult.clientPickupPointAddress.name;
                }
            }
            
            // The billing phone is used unless a delivery address is added below, which replaces
            // it with the delivery phone.
            doc.F_Telefon = o.clientResult.clientBillingAddress.clientPhone1;
            // Address Typ "1" copies the billing fields and turns a missing zip, country or city
            // into an empty string. The country code is kept exactly as received.
            doc.Adresy.Add(new adres()
            {
                Dokument = o.orderSerialNumber.ToString(),
                Id = doc.Id,
                Imie = imie,
                Nazwisko = nazwisko,
                Kod = String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientZipCode) ? String.Empty : o.clientResult.clientBillingAddress.clientZipCode,
                Kraj = String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientCountryId) ? String.Empty : o.clientResult.clientBillingAddress.clientCountryId,
                Miasto = String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientCity) ? String.Empty : o.clientResult.clientBillingAddress.clientCity,
                Lokal = String.Empty,
                Nazwa = String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientNip) ? String.Format("{0} {1}", imie, nazwisko).Trim() : String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientFirm) ? String.Empty : o.clientResult.clientBillingAddress.clientFirm ?? string.Empty,
                Numer = String.Empty,
                Telefon = o.clientResult.clientBillingAddress.clientPhone1,
                Ulica = o.clientResult.clientBillingAddress.clientStreet,
                Typ = "1",
                NIP = o.clientResult.clientBillingAddress.clientNip
            });
            // Address Typ "2" uses the same billing data but upper-cases the country code,
            // defaults it to "PL" when missing, and turns a null zip, city, phone, street or NIP
            // into an empty string.
            doc.Adresy.Add(new adres()
            {
                Dokument = o.orderSerialNumber.ToString(),
                Id = doc.Id,
                Imie = imie,
                Nazwisko = nazwisko,
                Kod = o.clientResult.clientBillingAddress.clientZipCode ?? string.Empty,
                Kraj = !String.IsNullOrEmpty(o.clientResult?.clientBillingAddress?.clientCountryId)
                    ? o.clientResult.clientBillingAddress.clientCountryId.ToUpper()
                    : "PL",
                Miasto = o.clientResult.clientBillingAddress.clientCity ?? string.Empty,
                Lokal = String.Empty,
                Nazwa = String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientNip) ? String.Format("{0} {1}", imie, nazwisko).Trim() : String.IsNullOrEmpty(o.clientResult.clientBillingAddress.clientFirm) ? String.Empty : o.clientResult.clientBillingAddress.clientFirm ?? string.Empty,
                Numer = String.Empty,
                Telefon = o.clientResult.clientBillingAddress.clientPhone1??string.Empty,
                Ulica = o.clientResult.clientBillingAddress.clientStreet??string.Empty,
                Typ = "2",
                NIP = o.clientResult.clientBillingAddress.clientNip??string.Empty
            });
            // A delivery address Typ "3" is added only when the courier name differs from "Odbiór
            // osobisty" and the delivery address exists with zip and street not equal to the empty
            // string. A null zip or street still passes this test.
            if (o.orderDetails.dispatch.courierName != "Odbiór osobisty" && o.clientResult.clientDeliveryAddress != null && o.clientResult.clientDeliveryAddress.clientDeliveryAddressZipCode != String.Empty && o.clientResult.clientDeliveryAddress.clientDeliveryAddressStreet != String.Empty)
            {
                doc.F_Telefon = o.clientResult.clientDeliveryAddress.clientDeliveryAddressPhone1;
                // Its Nazwa prefers the delivery company name and otherwise joins the delivery
                // first and last names, trimmed; a null country defaults to "PL".
                doc.Adresy.Add(new adres()
                {
                    Dokument = o.orderSerialNumber.ToString(),
                    Id = doc.Id,
                    Imie = String.IsNullOrEmpty(o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName) ? String.Empty : o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName,
                    Nazwisko = String.IsNullOrEmpty(o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName) ? String.Empty : o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName,
                    Kod = o.clientResult.clientDeliveryAddress.clientDeliveryAddressZipCode ?? string.Empty,
                    Kraj = !String.IsNullOrEmpty(o.clientResult?.clientDeliveryAddress?.clientDeliveryAddressCountryId)
                        ? o.clientResult.clientDeliveryAddress.clientDeliveryAddressCountryId.ToUpper()
                        : "PL",
                    Miasto = o.clientResult.clientDeliveryAddress.clientDeliveryAddressCity ?? string.Empty,
                    Lokal = String.Empty,
                    Nazwa = !String.IsNullOrEmpty(o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirm) ? o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirm ?? string.Empty : String.Format("{0} {1}", o.clientResult.clientDeliveryAddress.clientDeliveryAddressFirstName, o.clientResult.clientDeliveryAddress.clientDeliveryAddressLastName).Trim(),
                    Numer = String.Empty,
                    Ulica = o.clientResult.clientDeliveryAddress.clientDeliveryAddressStreet??string.Empty,
                    Telefon = o.clientResult.clientDeliveryAddress.clientDeliveryAddressPhone1??string.Empty,
                    Typ = "3"
                });
            }

            // Platnosc is always 0 here; the payment is described by text only.
            doc.Platnosc = 0;
            // With prepaids, PlatnoscTekst ends as the payform name of the last entry, because
            // each pass overwrites it. Without prepaids, the payment type is used, and
            // "cash_on_delivery" also sets CzyDostawaPobranie to "TAK".
            if (o.orderDetails.prepaids != null && o.orderDetails.prepaids.Length > 0)
            {
                foreach (var prepaid in o.orderDetails.prepaids)
                {
                    doc.PlatnoscTekst = prepaid.payformName;
                }
            }
            else
            {
                doc.PlatnoscTekst = o.orderDetails.payments.orderPaymentType;
                if (o.orderDetails.payments.orderPaymentType == "cash_on_delivery")
                {
                    doc.CzyDostawaPobranie = "TAK";
                }
            }
            // The source id is appended only when OrderSourceId is enabled, e.g. "allegro-5".
            // orderSourceResults is null-checked here, as in the document-number check above.
            if (this.Wejscie.Zam.OrderSourceId && !String.IsNullOrEmpty(o.orderDetails?.orderSourceResults?.orderSourceDetails?.orderSourceName))
            {
                doc.ZrodloDokumentu = string.Format("{0}-{1}", o.orderDetails.orderSourceResults.orderSourceDetails.orderSourceName, o.orderDetails.orderSourceResults.orderSourceDetails.orderSourceId);
            }
            else if (!String.IsNullOrEmpty(o.orderDetails?.orderSourceResults?.orderSourceDetails?.orderSourceName))
            {
                // Without the OrderSourceId flag, only the source name is stored.
                doc.ZrodloDokumentu = o.orderDetails.orderSourceResults.orderSourceDetails.orderSourceName;
            }

            // The courier name is stored as the delivery text and is also reused as the delivery
            // line's Opis.
            doc.Dok_DostawaTekst = o.orderDetails.dispatch.courierName;

            dok_line line = null;
            decimal priceBrutto = 0;
            decimal priceNetto = 0;
            // Each product becomes one line. priceBrutto and priceNetto add up unit price times
            // quantity for use in the totals below.
            foreach (var product in o.orderDetails.productsResults)
            {
                // The VAT rate is rounded to two places. VatS keeps the percentage as text in the
                // current culture and VatW the fraction; for example, 23 gives "23" and 0.23.
                var depth = (decimal)Math.Round((double)product.productVat, 2);
                // Symbol is the product id when SymbolToId is set, otherwise
                // productSizeCodeExternal, which also starts Opis. Wartosc is the net unit price
                // times quantity.
                line = new dok_line()
                {
                    Dokument = doc.Id,
                    Produkt = product.productId,
                    Id = product.productId,
                    Ilosc = (int)product.productQuantity,
                    Nazwa = product.productName,
                    Symbol = this.Wejscie.Zam.SymbolToId ? product.productId.ToString() : product.productSizeCodeExternal,
                    Jms = "szt.",
                    JM = 1,
                    Opis = product.productSizeCodeExternal,
                    Waga = (decimal)product.productWeight,
                    Pomin = false,
                    VatS = depth.ToString(),
                    VatW = (decimal)(depth / 100),
                    CenaNetto = (decimal)product.productOrderPriceNet,
                    CenaBrutto = (decimal)product.productOrderPrice,
                    Wartosc = (decimal)(product.productOrderPriceNet * product.productQuantity)
                };

                // Product remarks are appended to Opis after the size code.
                if (!String.IsNullOrEmpty(product.remarksToProduct))
                {
                    line.Opis += string.Format(" Uwagi: {0}", product.remarksToProduct);
                }

                // For example, 2 units at 12.30 gross and 10.00 net add 24.60 and 20.00 to the
                // sums.
                priceBrutto += (decimal)(product.productOrderPrice * product.productQuantity);
                priceNetto += (decimal)(product.productOrderPriceNet * product.productQuantity);

                doc.Linie.Add(line);
            }
            // The delivery cost from orderCurrency becomes an extra line only when it is above
            // zero. Its net value removes VAT taken from orderBaseCurrency; for example, 24.60 at
            // 23 gives 24.60 / 1.23, about 20.00.
            if (o.orderDetails.payments.orderCurrency.orderDeliveryCost > 0)
            {
                float depth = o.orderDetails.payments.orderBaseCurrency.orderDeliveryVat / 100f;

                decimal netCost = (decimal)((o.orderDetails.payments.orderCurrency.orderDeliveryCost / (1 + depth)));
                priceNetto += netCost;
                priceBrutto += (decimal)o.orderDetails.payments.orderCurrency.orderDeliveryCost;
                // Symbol is "0" under SymbolToId, in line with the id-style symbols of product
                // lines, and otherwise the fixed delivery name. VatW holds the fraction, such as
                // 0.23.
                line = new dok_line()
                {
                    Symbol = this.Wejscie.Zam.SymbolToId ? "0" : "Koszty Dostawy",
                    Nazwa = "Koszty Dostawy",
                    Opis = o.orderDetails.dispatch.courierName,
                    Wartosc = netCost,
                    Ilosc = 1,
                    Produkt = 0,
                    CenaNetto = netCost,
                    CenaBrutto = (decimal)o.orderDetails.payments.orderCurrency.orderDeliveryCost,
                    VatS = "23%",
                    Vat = 0,
                    Jms = "szt.",
                    JM = 1,
                    VatW = (decimal)depth
                };

                doc.Linie.Add(line);
            }

            // The totals come only from the lines. For example, the product above plus a 24.60 /
            // 20.00 delivery gives Suma 49.20, SumaNetto about 40.00 and SumaVat about 9.20, with
            // both strings written in the current culture.
            doc.SumaNetto = priceNetto.ToString();
            doc.Suma = priceBrutto;
            doc.SumaVat = (priceBrutto - priceNetto).ToString();

            return doc;
        }
        /// <summary>
        /// Works as a lazy iterator: nothing runs until the caller starts enumerating, not even the
        /// ShopId lookup, and each new enumeration repeats all the requests. A null invoice leaves
        /// the invoice filter off, while true or false asks for orders with or without an invoice
        /// request.
        /// </summary>
        private IEnumerable<calbetro.WSDL.IAI_GetOrders.ResultType> DownloadOrders(bool? invoice = null)
        {
            // Looks up the shop id from the same credentials and Url, and stores it in the ShopId
            // field for the source filter below.
            this.ShopId = ixraLio.Eksport.Interface.Produkt.IAIShop.GetSklepId(this.Wejscie.Login, this.Wejscie.Pwd, this.Wejscie.Url);

            calbetro.WSDL.IAI_GetOrders.authenticateType authenticate = new calbetro.WSDL.IAI_GetOrders.authenticateType()
            {
                userLogin = Wejscie.Login,
                authenticateKey = session_iaiShop.GenerateKey(session_iaiShop.HashPassword(Wejscie.Pwd))
            };

            // resultsPage starts at -1 because the loop increments it before each request, so the
            // first page sent is 0.
            calbetro.WSDL.IAI_GetOrders.requestType requset = new calbetro.WSDL.IAI_GetOrders.requestType()
            {
                authenticate = authenticate,
                @params = new calbetro.WSDL.IAI_GetOrders.paramsType()
                {
                    resultsPage = -1,
                    resultsPageSpecified = true
                }
            };
            // Filters are chosen in this order: a single OneOrderID when OneOrder is set,
            // otherwise the OneOrderIDs list, otherwise a status and a date range. Requests by
            // serial number send no date range.
            if (Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null)
            {
                requset.@params.ordersSerialNumbers = new int[] { Wejscie.Zam.OneOrderID.Value };
            }
            else
            {
                if (Wejscie.Zam.OneOrderIDs.Count > 0)
                {
                    requset.@params.ordersSerialNumbers = Wejscie.Zam.OneOrderIDs.ToArray();
                }
                else
                {
                    // A configured status id other than empty or "0" is turned into the shop's
                    // status code. If no ShopStatus has that id, no status filter is sent, and
                    // LastOrDefault takes the last match if ids repeat.
                    if (Wejscie.Zam.Status != string.Empty && Wejscie.Zam.Status != "0")
                    {
                        List<ShopStatus> statusies = ixraLio.Eksport.Interface.Status.IAIShop.IAIStatus();
                        string statusSKU = string.Empty;

                        var status = statusies.Where(a => a.Id.ToString() == Wejscie.Zam.Status).LastOrDefault();
                        if (status != null)
                        {
                            statusSKU = status.SKU;
                        }

                        if (statusSKU != string.Empty)
                        {
                            requset.@params.ordersStatuses = new string[] { statusSKU };
                        }
                    }

                    string from = string.Empty;

                    // A fixed Data day starts the range at 00:00:01 of that day. Otherwise the
                    // range starts ZamowieniaZPrzed days before now; for example, 3 gives the
                    // moment three days ago. Either way, the range ends at the current time.
                    if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
                    {
                        from = Wejscie.Zam.Data + " 00:00:01";
                    }
                    else
                    {
                        from = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now.AddDays(-1 * Wejscie.Zam.ZamowieniaZPrzed));
                    }

                    requset.@params.ordersRange = new calbetro.WSDL.IAI_GetOrders.ordersRangeType()
                    {
                        ordersDateRange = new calbetro.WSDL.IAI_GetOrders.ordersDateRangeType()
                        {
                            ordersDateBegin = from,
                            ordersDateEnd = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now),
                            ordersDatesTypes = new calbetro.WSDL.IAI_GetOrders.ordersDatesTypeType[1],
                            ordersDateType = calbetro.WSDL.IAI_GetOrders.ordersDateTypeType.add,
                            ordersDateTypeSpecified = true
                        }
                    };
                }
            }

            // The shop filter is sent on every request, whatever other filters were chosen.
            requset.@params.orderSource = new calbetro.WSDL.IAI_GetOrders.orderSourceType()
            {
                shopsIds = new[] { ShopId }
            };

            // A stock filter is added only for a positive MagazynId.
            if (Wejscie.MagazynId > 0)
            {
                requset.@params.stocks = new calbetro.WSDL.IAI_GetOrders.stockType[]
                {
                    new calbetro.WSDL.IAI_GetOrders.stockType(){
                        stockId = (int)this.Wejscie.MagazynId,
                        stockIdSpecified = true
                    }
                };
            }

            // AllInvoice turns the invoice filter off, so both invoice and receipt downloads see
            // every order in range.
            if (invoice != null && !this.Wejscie.Zam.AllInvoice)
            {
                if (invoice.Value)
                {
                    requset.@params.clientRequestInvoice = "y";
                }
                else
                {
                    requset.@params.clientRequestInvoice = "n";
                }
            }

            using (calbetro.WSDL.IAI_GetOrders.ApiOrdersPortTypeClient service = new calbetro.WSDL.IAI_GetOrders.ApiOrdersPortTypeClient())
            {
                // The orders gate address is built from the base Url, the same way as the document
                // and payment gates.
                string endpointAddress = string.Format("{0}/api/?gate=orders/get/{1}/soap", this.Wejscie.Url, "193");
                service.Endpoint.Address = new System.ServiceModel.EndpointAddress(endpointAddress);

                int orderCount;

                do
                {
                    // Moves to the next page before each request, so successive loop passes ask
                    // for pages 0, 1, 2 and so on.
                    requset.@params.resultsPage++;
                    var response = service.get(requset);

                    // A fault is logged and sets orderCount to 0, which ends the loop. Orders
                    // already yielded from earlier pages stay with the caller.
                    if (!String.IsNullOrWhiteSpace(response.errors.faultString))
                    {
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = response.errors.faultString,
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Error
                        });

                        orderCount = 0;
                    }
                    else
                    {
                        // A full page of 100 results leads to another request; fewer ends the
                        // loop. A total that is an exact multiple of 100 therefore costs one more
                        // request for an empty page.
                        orderCount = response.Results.Length;

                        for (int i = 0; i < orderCount; i++)
                            yield return response.Results[i];
                    }

                } while (orderCount == 100);

            }
        }

        /// <summary>
        /// Sending a dok to the shop is not supported: this logs a warning and returns false.
        /// </summary>
        public bool Export(dok dok = null)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = this.Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }
        /// <summary>
        /// Removing a document is not supported: this logs a warning and returns false.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Not implemented",
                ShopId = this.Wejscie.IdUstawienia,
                Type = EventType.Warning
            });
            return false;
        }
        /// <summary>
        /// Downloads orders with no invoice filter and checks each serial number with Check. An
        /// order is added to the output when no existing id is found, or always when a fixed Data
        /// day is configured. Returns true once enumeration finishes. Any exception, including one
        /// thrown in the middle of the download, is logged and gives false, while documents already
        /// added stay in the output.
        /// </summary>
        public bool Pobierz()
        {
            bool status = false;

            try
            {
                var downloadOrders = this.DownloadOrders();
                var statusy = ixraLio.Eksport.Interface.Status.IAIShop.IAIStatus();

                foreach (var o in downloadOrders)
                {
                    var check = this.Check(o.orderSerialNumber.ToString(), this.Wejscie.Zam.CheckERPNumber, this.Wejscie.Zam.OrderPrefix);
                    // Example: with Data empty or "0", an order whose check.Id is 57 is skipped.
                    // With a Data day set, it is downloaded again.
                    if (check.Id == 0 || (this.Wejscie.Zam.Data != string.Empty && this.Wejscie.Zam.Data != "0"))
                    {
                        var order = GetOrderId(o, statusy);

                        // The payment number passed is the serial number with suffix 1. An empty
                        // result from GetPayments leaves the transaction field empty.
                        if (this.Wejscie.Zam.OrderPaymentsHistory)
                        {
                            order.PlatnoscTransakcja = GetPayments(string.Format("{0}-{1}", o.orderSerialNumber.ToString(), 1));
                        }

                        // A re-downloaded order that already exists keeps its id in KluczObcy.
                        if (check.Id > 0)
                        {
                            order.KluczObcy = check.Id.ToString();
                        }
                        this.Wyjscie.ListaZam.Dokumenty.Add(order);
                    }
                }

                status = true;
            }
            catch (Exception e)
            {
                evLog.Add(new EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", e.Message),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = e.StackTrace,
                    Type = EventType.Exception
                });
            }

            return status;
        }

        /// <summary>
        /// Delegates to the base static Check, choosing the overload that takes an id when one is
        /// given. CurrentOrders and ErpOrders are passed as the known orders.
        /// </summary>
        public Documents.ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                var item = CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), this.CurrentOrders, this.ErpOrders);

                return item;
            }
            else
            {
                var item = CheckOrderImplementation.Check(Number, checkERP, prefiks, this.CurrentOrders, this.ErpOrders);

                return item;
            }
        }
    }
}
