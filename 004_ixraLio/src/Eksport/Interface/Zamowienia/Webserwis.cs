/*
 * Exchanges orders, invoices and receipts between the program and an online shop's web service,
 * using form POST requests whose replies are mostly XML envelopes. Webserwis implements
 * IZamowienia. Callers fill Wejscie with credentials, the base Url, the Webserwis platform string
 * and order filters, call a method, then read its bool or list result together with evLog, ErrMsg
 * and, after downloads, Wyjscie. Pobierz pulls orders, either page by page or in one request, into
 * Wyjscie.ListaZam. SetInvoice and SetReceipt send documents, some through an FTP upload followed
 * by a notifying POST, while DownloadInvoices and DownloadRecepts map downloaded documents into
 * Invoice and Order objects. GenerateUrl maps each Metody value to an endpoint, and in most
 * replies a /koperta/error element equal to "0" means success while /koperta/msg carries the error
 * text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using bralaVik.Helpers.New;

using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using ixraLio.Helpers;
using ixraLio.objekty;

using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// The class keeps no state besides its public properties, so one instance can serve several
    /// calls in a row. Log entries and error text from those calls accumulate in evLog and ErrMsg
    /// until the caller clears them.
    /// </summary>
    class Webserwis : IZamowienia
    {
        /// <summary>
        /// Configuration read by every request method: Login and Pwd for authentication, Url as the
        /// base for GenerateUrl, Webserwis as the platform string that picks a branch, FTP
        /// settings, Zam filters and Opcje flags. It must be filled before any call.
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Receives results. Pobierz and both download methods replace Wyjscie.xmlDoc with the
        /// parsed reply of their request, and Pobierz also sets ListaZam, so a later call
        /// overwrites what an earlier one left there.
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Collects log entries tagged with Wejscie.IdUstawienia. Methods here only add to this
        /// list and never remove entries, so the caller decides when to read and clear it.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Passed unchanged to CheckOrderImplementation.Check by Check. Nothing in this class adds
        /// to it, so the caller must fill it before calling Check.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }

        /// <summary>
        /// Like CurrentOrders, handed as-is to CheckOrderImplementation.Check and never filled by
        /// this class.
        /// </summary>
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Set by SetInvoice and SetReceipt to the /koperta/msg text of a rejected reply, to the
        /// JSON Msg in one branch, or to a caught exception's message. It is not reset when a call
        /// starts, so after a successful call it can still hold text from an earlier failure.
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// Every property starts non-null, so methods can call evLog.Add and read ErrMsg without
        /// null checks. Wejscie still has to be filled with real settings before use.
        /// </summary>
        public Webserwis()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<ERPOrders>();
            this.ErrMsg = string.Empty;
        }

        #region obsługa zwrotów
        /// <summary>
        /// Sends no request at all. It adds one Informacja entry with the shop id and an empty
        /// StackTrace, then returns a new empty list, so a caller looping over returns simply does
        /// nothing.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = this.Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Informacja
            });
            return new List<Invoice>();
        }
        #endregion

        #region Metody zwracające informację o obsłudze metod

        /// <summary>
        /// Metoda zwracająca informację czy interface wspiera wysyłany pliku z OrderStatus.
        /// </summary>
        public bool IsSendOrderFile()
        {
            // A constant false: callers asking this implementation for the order-status file
            // feature always get "no".
            return false;
        }

        /// <summary>
        /// Ignores input, performs no network call, logs one Informacja entry and returns false, so
        /// a caller treating false as failure sees every call fail.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            this.evLog.Add(new EventLogHelper()
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Informacja,
                ShopId = this.Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// A constant false.
        /// </summary>
        public bool IsAddInvoice()
        {
            return false;
        }

        /// <summary>
        /// Returns a fresh list holding a single series with Id 0 and empty Documents. A caller
        /// that lets the user pick a series gets only this one entry.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>() {
                new Series() { Id = 0,  Name = "Brak", Documents = string.Empty }
            };
        }

        /// <summary>
        /// Chooses one of six branches by comparing Wejscie.Webserwis with fixed strings, with a
        /// catch-all branch for any other value. Every branch posts the invoice to
        /// GenerateUrl(Metody.WyslijFaktury). They differ in how the PDF travels (FTP upload,
        /// base64 form field, or optional field), in parameter names, and in how the reply is read
        /// (XML envelope or JSON). The result is the final value of wynik, and the matching evLog
        /// and ErrMsg entries explain it.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            // Starts as true. Each branch turns it false only on the specific failures it checks,
            // so paths that set nothing keep it true.
            bool wynik = true;
            // Any exception not caught inside a branch, such as writing a null ContentFile to disk
            // or an unreachable host, ends in the outer catch. That catch logs the message with
            // its stack trace and returns false.
            try
            {
                // First branch: the PDF is uploaded over FTP or SFTP under a new GUID name, and
                // then a POST tells the shop the order, invoice number, status, date, sum and that
                // GUID so it can attach the stored file.
                if (this.Wejscie.Webserwis == "selly.pl")
                {
                    // ftpconnect takes its host, password, user and port from Wejscie.FTP.
                    // Katalog_img is the remote folder and also serves as the prefix of the upload
                    // path built below.
                    ftpconnect fpp = new ftpconnect();
                    fpp.Host = this.Wejscie.FTP.Host;
                    fpp.Password = this.Wejscie.FTP.Pwd;
                    fpp.User = this.Wejscie.FTP.User;
                    fpp.Katalog_img = "/faktury_subiekt/";
                    fpp.Port = this.Wejscie.FTP.Port;
                    // Copies the passive-mode flag straight from the settings.
                    if (this.Wejscie.FTP.Passive)
                    {
                        fpp.UsePasive = true;
                    }
                    else
                    {
                        fpp.UsePasive = false;
                    }
                    // Only the exact strings "FTP" and "SFTP" set UseSFTP, to false or true. Any
                    // other value, null or blank, leaves UseSFTP as it was when ftpconnect was
                    // created, because this code does not assign it.
                    string ftpublic = this.Wejscie.FTP.Type;
                    if (!(String.IsNullOrEmpty(ftpublic)) && ftpublic == "FTP")
                    {
                        fpp.UseSFTP = false;
                    }
                    else if (!(String.IsNullOrWhiteSpace(ftpublic)) && ftpublic == "SFTP")
                    {
                        fpp.UseSFTP = true;
                    }
                    // SSL is switched off whichever protocol was chosen above.
                    fpp.UseSSL = false;

                    // The same GUID names the uploaded file and is later posted as "guid", and
                    // that shared value is what links the stored PDF to the notification. Example:
                    // a GUID g gives the name "g.pdf" and the path Katalog_img followed by
                    // "g.pdf".
                    Guid newGuidFile = Guid.NewGuid();
                    string newNameFile = string.Format("{0}.pdf", newGuidFile.ToString());
                    string newPathFile = string.Format("{0}{1}", fpp.Katalog_img, newNameFile);

                    //temp
                    string temp = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");
                    // The bytes are written to the temporary .pdf path so UploadFile can read them
                    // from disk. If ContentFile is null, WriteAllBytes throws and the outer catch
                    // returns false.
                    File.WriteAllBytes(temp, input.ContentFile);
                    // Upload is attempted when at least one of Password, the port's text or User
                    // is non-blank. When all three are blank it falls through to the log entry
                    // asking for FTP details, and no request is sent.
                    if (!(string.IsNullOrWhiteSpace(fpp.Password)) || (!(string.IsNullOrWhiteSpace(fpp.Port.ToString()))) || !(string.IsNullOrWhiteSpace(fpp.User)))
                    {
                        // UploadFile returns a bool. Only a true result leads to the notifying
                        // POST; false leads to the FTP error log entry further down.
                        if (fpp.UploadFile(temp, string.Empty, newPathFile))
                        {
                            NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                            string invoice_data = string.Empty;
                            string invoice_order = string.Empty;
                            string invoice_number = string.Empty;
                            string invoice_sum = string.Empty;
                            string ordery = string.Empty;
                            // Every value is sent as the text its own ToString produces. The
                            // server receives these strings exactly as formatted here, with no
                            // fixed format applied.
                            invoice_number = input.invoice_number;
                            invoice_sum = input.sum.ToString();
                            invoice_data = input.invoice_date.ToString();
                            invoice_order = input.order_id.ToString();
                            ordery = input.OrderStatus.ToString();
                            // The request is built with a collection initializer on a fresh
                            // NewWebservice and posted at once. Only BodyStr of the returned
                            // message is kept, so the HTTP status and the message's ErrMsg are not
                            // checked in this branch.
                            string zwrot = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
                            {
                                POSTParams = {
                                    new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login },
                                    new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd },
                                    new SendHelper.Params() { paramName = "action", paramValue = "faktury" },
                                    new SendHelper.Params() { paramName = "orderId", paramValue = invoice_order },
                                    new SendHelper.Params() { paramName = "invoiceNumber", paramValue = invoice_number },
                                    new SendHelper.Params() { paramName = "orderStatus", paramValue = ordery },
                                    new SendHelper.Params() { paramName = "date", paramValue = invoice_data },
                                    new SendHelper.Params() { paramName = "sumOrder", paramValue = invoice_sum },
                                    new SendHelper.Params() { paramName = "guid", paramValue = newGuidFile.ToString() }
                                }
                            }.POST(GenerateUrl(Metody.WyslijFaktury)).BodyStr;
                            string strXmlResult = zwrot;
                            try
                            {
                                XmlDocument elementXml = new XmlDocument();
                                // An empty or non-XML body makes LoadXml throw, and the inner
                                // catch then sets wynik false with the exception text in ErrMsg.
                                elementXml.LoadXml(strXmlResult);
                                XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                                // Success needs both a /koperta/error element and the exact text
                                // "0". A missing element counts as failure as well, and then
                                // ErrMsg is set only if a /koperta/msg element exists.
                                if (xmlWynik != null && xmlWynik.InnerText == "0")
                                {
                                    wynik = true;
                                }
                                else
                                {
                                    wynik = false;
                                    XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                                    if (xmlBlad != null)
                                    {
                                        this.ErrMsg = xmlBlad.InnerText;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                wynik = false;
                                this.ErrMsg = ex.Message;
                            }
                            // The temporary PDF is removed once the reply has been handled,
                            // whether the shop accepted the invoice or not.
                            if (File.Exists(temp))
                            {
                                File.Delete(temp);
                            }
                        }
                        else
                        {
                            // Reached when UploadFile returned false. No notification is sent, and
                            // the entry names the order id and invoice number.
                            this.evLog.Add(new EventLogHelper()
                            {
                                ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na serwer FTP.", input.order_id.ToString(), input.invoice_number),
                                ShopId = this.Wejscie.IdUstawienia,
                                Type = EventType.Blad
                            });
                        }
                    }
                    else
                    {
                        // Reached when the FTP user, password and port text are all blank. The
                        // entry asks for the shop's FTP connection settings, and nothing is
                        // uploaded.
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na serwer FTP. Opis: Uzupełnij dane w zakładce Sklep --> Połączenie FTP", input.order_id.ToString(), input.invoice_number),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Blad
                        });
                    }
                }
                //PrestaShop
                else if (this.Wejscie.Webserwis == "PrestaShop 1.6" || this.Wejscie.Webserwis == "PrestaShop 8.x" || this.Wejscie.Webserwis == "PrestaShop 9.x")
                {
                    // Branch for three platform version strings: the PDF is not uploaded but sent
                    // inline as a base64 "File" field. The reply is read as JSON into
                    // PrestaInvoices instead of an XML envelope, and this endpoint's URL comes
                    // from the module path that GenerateUrl substitutes.
                    Guid newGuidFile = Guid.NewGuid();

                    //temp
                    string temp = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");

                    File.WriteAllBytes(temp, input.ContentFile);
                    byte[] base64 = File.ReadAllBytes(temp);
                    string encoded = string.Empty;
                    // Base64 turns every 3 bytes into 4 characters, so a 300,000-byte PDF becomes
                    // a 400,000-character form field. Large invoices noticeably enlarge the
                    // request.
                    encoded = System.Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                    NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                    string invoice_data = string.Empty;
                    string invoice_order = string.Empty;
                    string invoice_number = string.Empty;
                    string invoice_sum = string.Empty;
                    string ordery = string.Empty;
                    invoice_number = input.invoice_number;
                    invoice_sum = input.sum.ToString();
                    invoice_data = input.invoice_date.ToString();
                    invoice_order = input.order_id.ToString();
                    ordery = input.OrderStatus.ToString();
                    // This endpoint uses its own field names (Login, Password, OrderID, Number,
                    // Amount, GUID). It also receives the customer email, shopInvoice as "1" or
                    // "0" from isInvoiceFromShop, the document name and the ERP document id.
                    NewWebservice.Msg zwrot = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
                    {
                        POSTParams = {
                                new SendHelper.Params() { paramName = "Login", paramValue = Wejscie.Login },
                                new SendHelper.Params() { paramName = "Password", paramValue = Wejscie.Pwd },
                                new SendHelper.Params() { paramName = "OrderID", paramValue = invoice_order },
                                new SendHelper.Params() { paramName = "Number", paramValue = invoice_number },
                                new SendHelper.Params() { paramName = "File", paramValue = encoded.ToString() },
                                new SendHelper.Params() { paramName = "Date", paramValue = invoice_data },
                                new SendHelper.Params() { paramName = "Amount", paramValue = invoice_sum},
                                new SendHelper.Params() { paramName = "GUID", paramValue = newGuidFile.ToString() },
                                new SendHelper.Params() { paramName = "orderStatus", paramValue = ordery },
                                new SendHelper.Params() { paramName = "email", paramValue = input.email },
                                new SendHelper.Params() { paramName = "shopInvoice", paramValue = input.isInvoiceFromShop ? "1" : "0" },
                                new SendHelper.Params() { paramName = "documentName", paramValue = input.document_name },
                                new SendHelper.Params() { paramName = "docERPID", paramValue = input.invoice_ERPID.ToString() }
                            }
                    }.POST(GenerateUrl(Metody.WyslijFaktury));
                    if (!string.IsNullOrWhiteSpace(zwrot.ErrMsg))
                    {
                        // DeserializeObject runs before the inner try, so a body that is not valid
                        // JSON throws to the outer catch, which logs the error and returns false.
                        // Valid JSON missing fields leaves Id at 0 and Msg at null.
                        PrestaInvoices result = JsonConvert.DeserializeObject<PrestaInvoices>(zwrot.BodyStr);
                        try
                        {
                            // A null result counts as failure without setting ErrMsg or adding a
                            // log entry.
                            if (result == null)
                            {
                                wynik = false;
                            }
                            else if (result.Id > 0 && result.Msg.ToLower() == "ok")
                            {
                                // Success needs a positive Id and a Msg equal to "ok" in any
                                // letter case. Example: {"Id":15,"Msg":"OK"} gives true, while
                                // {"Id":0,"Msg":"ok"} falls to the else branch, and there ErrMsg
                                // becomes "ok". A null Msg throws at ToLower and is handled by the
                                // catch below.
                                wynik = true;
                            }
                            else
                            {
                                wynik = false;
                                // The shop's Msg goes both to ErrMsg for the caller and into an
                                // error log entry naming the invoice number.
                                this.ErrMsg = result.Msg;
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} na sklep internetowy. Opis: {1}", input.invoice_number, result.Msg),
                                    ShopId = this.Wejscie.IdUstawienia,
                                    Type = EventType.Blad
                                });
                            }
                        }
                        catch (Exception ex)
                        {
                            wynik = false;
                            // Exceptions from reading the result, such as ToLower on a null Msg,
                            // give false with the exception text in ErrMsg.
                            this.ErrMsg = ex.Message;

                        }
                        // The temporary PDF is deleted after the reply has been evaluated.
                        if (File.Exists(temp))
                        {
                            File.Delete(temp);
                        }
                    }
                    else
                    {
                        // Adds an error entry for the invoice. wynik is not changed here.
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wgrywania faktury: {1} sklep internetowy.", input.order_id.ToString(), input.invoice_number),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Blad
                        });
                    }
                }
                else if (this.Wejscie.Webserwis == "EGSystem")
                {
                    // Branch that sends the PDF as base64 together with billing company fields,
                    // currency, paid amount, prepayment flag, payment method, document type and
                    // warehouse ids. The reply is read as an XML envelope.
                    Guid newGuidFile = Guid.NewGuid();

                    //temp
                    string temp = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");

                    File.WriteAllBytes(temp, input.ContentFile);
                    byte[] base64 = File.ReadAllBytes(temp);
                    string encoded = string.Empty;
                    encoded = System.Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                    NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                    string invoice_data = string.Empty;
                    string invoice_order = string.Empty;
                    string invoice_number = string.Empty;
                    string invoice_sum = string.Empty;
                    string email = string.Empty;
                    string datecrh = string.Empty;
                    string currency = string.Empty;
                    string ListNumber = string.Empty;
                    string CompanyName = string.Empty;
                    string VatNumber = string.Empty;
                    string Country = string.Empty;
                    string companyStreet = string.Empty;
                    string CompanyCity = string.Empty;
                    string companyCityCode = string.Empty;
                    string companyState = string.Empty;
                    string invoicePaidSum = string.Empty;
                    string isPrePaymentInvoice = string.Empty;
                    string invoice_id = string.Empty;

                    // A null or blank order_number is sent as an empty orderNumber field.
                    ListNumber = !string.IsNullOrWhiteSpace(input.order_number) ? input.order_number : string.Empty;
                    invoice_number = input.invoice_number;
                    invoice_sum = input.sum.ToString();
                    // payment_date is sent under both "Date" and "PaymentDate", while invoice_date
                    // goes separately as "dateInvoice" through datecrh.
                    invoice_data = input.payment_date.ToString();
                    invoice_order = input.order_id.ToString();
                    email = input.email;
                    datecrh = input.invoice_date.ToString();
                    // An empty currency string falls back to "PLN". A null currency throws at
                    // Length and ends in the outer catch, returning false.
                    currency = input.currency.Length > 0 ? input.currency : "PLN";
                    companyStreet = input.companyStreet;
                    companyState = input.companyState;
                    CompanyName = input.companyName;
                    VatNumber = input.companyVatNumber;
                    CompanyCity = input.companyCity;
                    companyCityCode = input.companyCityCode;
                    Country = input.companyCountry;
                    invoicePaidSum = input.invoice_paidSum.ToString();
                    // The boolean is sent as the text "1" or "0", the same convention as the
                    // shopInvoice and DebugMode fields elsewhere.
                    isPrePaymentInvoice = input.isPrePayment ? "1" : "0";
                    invoice_id = input.invoice_id.ToString();


                    // The request carries around thirty fields. The order id, invoice number and
                    // guid use the same names as the branch above, while the login fields and
                    // "action" use the names of the other XML branches.
                    NewWebservice.Msg zwrot = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
                    {
                        POSTParams = {
                                new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login },
                                new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd },
                                new SendHelper.Params() { paramName = "action", paramValue = "faktury" },
                                new SendHelper.Params() { paramName = "OrderID", paramValue = invoice_order },
                                new SendHelper.Params() { paramName = "Number", paramValue = invoice_number },
                                new SendHelper.Params() { paramName = "File", paramValue = encoded.ToString() },
                                new SendHelper.Params() { paramName = "Date", paramValue = invoice_data },
                                new SendHelper.Params() { paramName = "PaymentDate", paramValue = invoice_data },
                                new SendHelper.Params() { paramName = "Amount", paramValue = invoice_sum},
                                new SendHelper.Params() { paramName = "GUID", paramValue = newGuidFile.ToString() },
                                new SendHelper.Params() { paramName = "email", paramValue = email },
                                new SendHelper.Params() { paramName = "dateInvoice", paramValue = datecrh },
                                new SendHelper.Params() { paramName = "currency", paramValue = currency },
                                new SendHelper.Params() { paramName = "companyName", paramValue = CompanyName },
                                new SendHelper.Params() { paramName = "companyVatNumber", paramValue = VatNumber },
                                new SendHelper.Params() { paramName = "companyStreet", paramValue = companyStreet },
                                new SendHelper.Params() { paramName = "companyCity", paramValue = CompanyCity },
                                new SendHelper.Params() { paramName = "companyCityCode", paramValue = companyCityCode },
                                new SendHelper.Params() { paramName = "companyState", paramValue = companyState },
                                new SendHelper.Params() { paramName = "companyCountry", paramValue = Country },
                                new SendHelper.Params() { paramName = "invoicePaidSum", paramValue = invoicePaidSum },
                                new SendHelper.Params() { paramName = "isPrePaymentInvoice", paramValue = isPrePaymentInvoice },
                                new SendHelper.Params() { paramName = "invoiceID", paramValue = invoice_id },
                                new SendHelper.Params() { paramName = "paymentName", paramValue = input.payment_method },
                                new SendHelper.Params() { paramName = "dokType", paramValue = input.DokType.ToString() },
                                new SendHelper.Params() { paramName = "WarehouseId", paramValue = input.WarehouseId.ToString() },//Magazyn dokumentu FS
                                new SendHelper.Params() { paramName = "WarehouseWZId", paramValue = input.WarehouseWZId.ToString() },//Magazyn dokumentu WZ
                                new SendHelper.Params() { paramName = "orderNumber", paramValue = ListNumber }
                            }
                    }.POST(GenerateUrl(Metody.WyslijFaktury));
                    if (!string.IsNullOrWhiteSpace(zwrot.ErrMsg))
                    {
                        // The body is parsed as an XML envelope. Success needs /koperta/error
                        // equal to "0", and otherwise /koperta/msg, if present, goes to ErrMsg.
                        string strXmlResult = zwrot.BodyStr;

                        try
                        {
                            XmlDocument elementXml = new XmlDocument();
                            elementXml.LoadXml(strXmlResult);
                            XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                            if (xmlWynik != null && xmlWynik.InnerText == "0")
                            {
                                wynik = true;
                            }
                            else
                            {
                                wynik = false;
                                XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                                if (xmlBlad != null)
                                {
                                    this.ErrMsg = xmlBlad.InnerText;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // An empty or malformed body throws in LoadXml and is turned into
                            // false with the exception message in ErrMsg.
                            wynik = false;
                            this.ErrMsg = ex.Message;
                        }
                        // The temporary PDF is removed after the reply has been read.
                        if (File.Exists(temp))
                        {
                            File.Delete(temp);
                        }
                    }
                    else
                    {
                        // Adds an error entry naming the order id and invoice number. wynik is not
                        // changed here.
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na sklep internetowy.", input.order_id.ToString(), input.invoice_number),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Blad
                        });
                    }
                }
                else if (this.Wejscie.Webserwis == "Ebexo")
                {
                    // Branch that sends the PDF inline as base64 under "File" with the same fields
                    // as the first branch. It differs from the other XML branches by checking the
                    // HTTP status before parsing and by logging failures to evLog instead of
                    // ErrMsg.
                    Guid newGuidFile = Guid.NewGuid();

                    //temp
                    string temp = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");

                    File.WriteAllBytes(temp, input.ContentFile);
                    byte[] base64 = File.ReadAllBytes(temp);
                    string encoded = string.Empty;
                    encoded = System.Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                    NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                    string invoice_data = string.Empty;
                    string invoice_order = string.Empty;
                    string invoice_number = string.Empty;
                    string invoice_sum = string.Empty;
                    string ordery = string.Empty;
                    invoice_number = input.invoice_number;
                    invoice_sum = input.sum.ToString();
                    invoice_data = input.invoice_date.ToString();
                    invoice_order = input.order_id.ToString();
                    ordery = input.OrderStatus.ToString();
                    // The full NewWebservice.Msg is kept here, not just BodyStr, because HttpCode
                    // is read below.
                    NewWebservice.Msg zwrot = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
                    {
                        POSTParams = {
                                new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login },
                                new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd },
                                new SendHelper.Params() { paramName = "action", paramValue = "faktury" },
                                new SendHelper.Params() { paramName = "File", paramValue = encoded.ToString() },
                                new SendHelper.Params() { paramName = "orderId", paramValue = invoice_order },
                                new SendHelper.Params() { paramName = "invoiceNumber", paramValue = invoice_number },
                                new SendHelper.Params() { paramName = "orderStatus", paramValue = ordery },
                                new SendHelper.Params() { paramName = "date", paramValue = invoice_data },
                                new SendHelper.Params() { paramName = "sumOrder", paramValue = invoice_sum},
                                new SendHelper.Params() { paramName = "guid", paramValue = newGuidFile.ToString() }
                            }
                    }.POST(GenerateUrl(Metody.WyslijFaktury));
                    if (!string.IsNullOrWhiteSpace(zwrot.ErrMsg))
                    {
                        string strXmlResult = zwrot.BodyStr;

                        // Only status 200 leads to parsing the body. Any other code, for example
                        // 500, gives false and an error entry that includes the numeric code.
                        if (zwrot.HttpCode == 200)
                        {
                            try
                            {
                                XmlDocument elementXml = new XmlDocument();
                                elementXml.LoadXml(strXmlResult);
                                XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                                if (xmlWynik != null && xmlWynik.InnerText == "0")
                                {
                                    wynik = true;
                                }
                                else
                                {
                                    // A reply with an error element other than "0", or none at
                                    // all, gives false, and the shop's message, if any, is copied
                                    // into ErrMsg.
                                    wynik = false;
                                    XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                                    if (xmlBlad != null)
                                    {
                                        this.ErrMsg = xmlBlad.InnerText;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                wynik = false;
                                // Unlike the other branches, a parse failure here goes into evLog
                                // with the order id, invoice number and exception text, and ErrMsg
                                // is left untouched.
                                evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na sklep internetowy. Opis: {2}", input.order_id.ToString(), input.invoice_number, ex.Message), ShopId = Wejscie.IdUstawienia, Type = EventType.Blad });

                            }
                        }
                        else
                        {
                            wynik = false;
                            // The log entry records zwrot.HttpCode so a non-200 status can be told
                            // apart from a rejected envelope.
                            evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na sklep internetowy. Kod błędu: {2}", input.order_id.ToString(), input.invoice_number, zwrot.HttpCode), ShopId = Wejscie.IdUstawienia, Type = EventType.Blad });
                        }
                        // The temporary PDF is deleted whichever of the status and parse outcomes
                        // occurred.
                        if (File.Exists(temp))
                        {
                            File.Delete(temp);
                        }
                    }
                    else
                    {
                        // Adds an error entry naming the order id and invoice number. wynik keeps
                        // its earlier value.
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na sklep internetowy.", input.order_id.ToString(), input.invoice_number),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Blad
                        });
                    }
                }
                else if (this.Wejscie.Webserwis == "shopGold")
                {
                    // FTP branch: Host, User and Pwd must all be non-blank, or the only effect is
                    // an error entry asking for the FTP settings. Port is not checked here.
                    if (string.IsNullOrWhiteSpace(Wejscie.FTP.Host) || string.IsNullOrWhiteSpace(Wejscie.FTP.User) || string.IsNullOrWhiteSpace(Wejscie.FTP.Pwd))
                    {
                        this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na serwer FTP. Opis: Uzupełnij dane w zakładce Sklep --> Połączenie FTP", input.invoice_number, input.order_id.ToString()), ShopId = Wejscie.IdUstawienia, Type = EventType.Blad });
                    }
                    else
                    {
                        // ftpNew gets its host, credentials, port and passive flag from
                        // Wejscie.FTP, and SSL is always off.
                        ftpNew ftpclient_invoice = new ftpNew()
                        {
                            Host = Wejscie.FTP.Host,
                            Password = Wejscie.FTP.Pwd,
                            User = Wejscie.FTP.User,
                            Port = Wejscie.FTP.Port,
                            UsePasive = Wejscie.FTP.Passive,
                            UseSSL = false
                        };
                        // The file goes into a folder per order under a new GUID name. Example:
                        // order 1234 gives "/pobieranie/dokumenty/1234/" followed by the GUID and
                        // ".pdf", and the same GUID is posted later so the shop can find the file.
                        Guid newGuidFileInvoice = Guid.NewGuid();
                        string newNameFileInvoice = string.Format("{0}.pdf", newGuidFileInvoice.ToString());
                        string newPathFileInvoice = string.Format(@"/pobieranie/dokumenty/{0}/{1}", input.order_id, newNameFileInvoice);
                        //temp
                        string tempInvoice = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");

                        // The PDF is written before the try, so the finally block below can delete
                        // it whatever happens during listing, upload or the request.
                        File.WriteAllBytes(tempInvoice, input.ContentFile);
                        try
                        {
                            // Before uploading, the FTP root listing must contain all three
                            // folders "pobieranie", "ustawienia" and "zarzadzanie", compared
                            // case-insensitively through ToLower. Example: a root listing with
                            // only "Pobieranie" and "ustawienia" fails the check, logs the
                            // configuration error and returns false without uploading.
                            var rootDirectories = ftpclient_invoice.TryGetRootDirectories();
                            if (!rootDirectories.Any(d => d.ToLower() == "pobieranie") ||
                                !rootDirectories.Any(d => d.ToLower() == "ustawienia") ||
                                !rootDirectories.Any(d => d.ToLower() == "zarzadzanie"))
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = "Błąd konfiguracji FTP: katalog główny nie wygląda jak katalog sklepu shopGold (brak folderów 'pobieranie', 'ustawienia' lub 'zarzadzanie'). Upewnij się, że konto FTP wskazuje na katalog główny sklepu.",
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Blad
                                });
                                wynik = false;
                            }
                            else if (ftpclient_invoice.TryUpload(tempInvoice, newPathFileInvoice))
                            {
                                NewWebservice wsInvoice = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                                string invoice_number = input.invoice_number;
                                // The invoice date is sent as Unix seconds through a cast to
                                // DateTimeOffset. A DateTime of kind Local or Unspecified is
                                // treated as local time by that cast, so the number is the
                                // matching UTC instant counted from the epoch.
                                string invoice_data = ((DateTimeOffset)input.invoice_date).ToUnixTimeSeconds().ToString();
                                string invoice_order = input.order_id.ToString();
                                string orderStatus = input.OrderStatus.ToString();
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "action", paramValue = "faktury" });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "orderId", paramValue = invoice_order });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "invoiceNumber", paramValue = invoice_number });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "orderStatus", paramValue = orderStatus });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "date", paramValue = invoice_data });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "guid", paramValue = newGuidFileInvoice.ToString() });
                                // DebugMode is "1" when Opcje.CzyDebugMode is set and "0"
                                // otherwise. The same flag is sent by Pobierz, SetReceipt and the
                                // download methods.
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "DebugMode", paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
                                // Only the body text of the reply is used; it is parsed as an
                                // envelope just below.
                                string zwrot = wsInvoice.POST(GenerateUrl(Metody.WyslijFaktury)).BodyStr;
                                string strXmlResult = zwrot;
                                try
                                {
                                    XmlDocument elementXml = new XmlDocument();
                                    elementXml.LoadXml(strXmlResult);
                                    XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                                    // Success needs /koperta/error equal to "0". Any other outcome
                                    // gives false, with the shop's /koperta/msg copied into ErrMsg
                                    // when present.
                                    if (xmlWynik != null && xmlWynik.InnerText == "0")
                                    {
                                        wynik = true;
                                    }
                                    else
                                    {
                                        wynik = false;
                                        XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                                        if (xmlBlad != null)
                                        {
                                            this.ErrMsg = xmlBlad.InnerText;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An empty or malformed body is turned into false with the
                                    // exception text in ErrMsg.
                                    wynik = false;
                                    this.ErrMsg = ex.Message;
                                }
                            }
                            else
                            {
                                // Upload failure adds an error entry that includes the FTP
                                // client's own Error text. wynik is not changed here.
                                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas wgrywania faktury: {0} do zamówienia {1} na serwer FTP. Opis: {2}", input.invoice_number, input.order_id.ToString(), ftpclient_invoice.Error), ShopId = Wejscie.IdUstawienia, Type = EventType.Blad });
                            }
                        }
                        finally
                        {
                            //delete temp
                            if (File.Exists(tempInvoice))
                            {
                                // This runs from the finally block, so the temporary PDF is
                                // removed whether the folder check, upload or request succeeded or
                                // threw.
                                File.Delete(tempInvoice);
                            }
                        }
                    }
                }
                else
                {
                    // Catch-all branch for any other Webserwis value: no FTP and no temp file. The
                    // PDF is optional and, when present, goes as base64 under "invoiceFile".
                    NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                    string invoice_data = string.Empty;
                    string invoice_order = string.Empty;
                    string invoice_number = string.Empty;
                    string invoice_sum = string.Empty;
                    string ordery = string.Empty;
                    invoice_number = input.invoice_number;
                    invoice_sum = input.sum.ToString();
                    invoice_data = input.invoice_date.ToString();
                    invoice_order = input.order_id.ToString();
                    ordery = input.OrderStatus.ToString();
                    string encoded = string.Empty;
                    // ContentFile may be null in this branch. encoded then stays empty and the
                    // invoiceFile field below is left out of the request.
                    if (input.ContentFile != null)
                    {
                        encoded = System.Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                    }

                    Guid newGuidFile = Guid.NewGuid();

                    ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "action", paramValue = "faktury" });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "orderId", paramValue = invoice_order });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "invoiceNumber", paramValue = invoice_number });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "orderStatus", paramValue = ordery });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "date", paramValue = invoice_data });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "sumOrder", paramValue = invoice_sum });
                    // A fresh GUID is sent here even though no file is stored under that name.
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "guid", paramValue = newGuidFile.ToString() });
                    // The field is added only when there was content to encode, so an invoice
                    // without a PDF still sends its number, date, sum and status.
                    if (!(string.IsNullOrWhiteSpace(encoded)))
                    {
                        ws.POSTParams.Add(new SendHelper.Params() { paramName = "invoiceFile", paramValue = encoded });
                    }
                    // The reply is parsed as an envelope. Success needs /koperta/error equal to
                    // "0", and otherwise /koperta/msg goes to ErrMsg.
                    string zwrot = ws.POST(GenerateUrl(Metody.WyslijFaktury)).BodyStr;
                    string strXmlResult = zwrot;
                    try
                    {
                        XmlDocument elementXml = new XmlDocument();
                        elementXml.LoadXml(strXmlResult);
                        XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                        if (xmlWynik != null && xmlWynik.InnerText == "0")
                        {
                            wynik = true;
                        }
                        else
                        {
                            wynik = false;
                            XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                            if (xmlBlad != null)
                            {
                                this.ErrMsg = xmlBlad.InnerText;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        wynik = false;
                        // An empty or malformed body turns into false with the exception message
                        // in ErrMsg.
                        this.ErrMsg = ex.Message;
                    }
                }
            }
            catch (Exception ee)
            {
                // The outer catch is reached only by exceptions outside the inner try blocks, for
                // example file writes, base64 encoding, FTP setup or JSON deserialization. It logs
                // the message and stack trace and returns false.
                wynik = false;
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy aktualizacji faktur. Opis błędu: {0}", ee.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ee.StackTrace, Type = EventType.Blad });
            }

            return wynik;
        }

        /// <summary>
        /// Builds each endpoint by appending a fixed page name to Wejscie.Url. For the three
        /// platform version strings, invoices and settlements instead replace the "webserwis/" part
        /// of Url with a module script path. Example: "base/webserwis/" with WyslijFaktury becomes
        /// "base/" followed by that module's api.php path. A Url without "webserwis/" is returned
        /// unchanged by Replace. The method is virtual, so a subclass can redirect every request.
        /// </summary>
        protected virtual string GenerateUrl(Metody metoda)
        {
            var tmp = Wejscie.Url;
            // The same three version strings select a branch in SetInvoice, and all three must be
            // kept in step with that branch when versions are added.
            var isPrestashop = Wejscie.Webserwis == "PrestaShop 1.6" || Wejscie.Webserwis == "PrestaShop 8.x" || Wejscie.Webserwis == "PrestaShop 9.x";
            switch (metoda)
            {
                case Metody.PobierzZamowienia:
                    // Order download uses plik,4.htm, the same page as receipt and invoice
                    // download and as receipt upload. The POSTed fields ("module", "action") tell
                    // these requests apart.
                    return tmp + "plik,4.htm";

                case Metody.WyslijZamowienie:
                    // Order export posts here. Remove builds the same address itself from
                    // Wejscie.Url instead of calling this method.
                    return tmp + "plik,241.htm";

                case Metody.WyslijRozrachunki:
                    if (isPrestashop)
                    {
                        // Settlements for the three version strings go to the module's settlements
                        // script. Every other platform uses plik,242.htm.
                        return tmp.Replace("webserwis/", "modules/emo_invoices/settlements.php");
                    }
                    return tmp + "plik,242.htm";

                case Metody.PobierzParagony:
                case Metody.PobierzFaktury:
                case Metody.WyslijParagony:
                    return tmp + "plik,4.htm";

                case Metody.WyslijFaktury:
                    if (isPrestashop)
                    {
                        // Invoices for the three version strings go to the module's api script;
                        // the other platforms share plik,4.htm.
                        return tmp.Replace("webserwis/", "modules/emo_invoices/api.php");
                    }
                    return tmp + "plik,4.htm";
                default:
                    // A Metody value not listed gives an empty string, so a request would be
                    // posted to an empty address.
                    return string.Empty;
            }
        }

        public bool IsReceipts()
        {
            // A constant false. SetReceipt still sends receipts when called; this only answers the
            // capability question.
            return false;
        }

        public bool IsInvoice()
        {
            // A constant true, matching SetInvoice being able to send invoices.
            return true;
        }

        /// <summary>
        /// Sends a receipt through one of three branches chosen by Wejscie.Webserwis: a base64
        /// upload to the invoice endpoint, an FTP upload followed by a notifying POST, or a
        /// metadata-only POST. It returns wynik, which starts true, and it fills ErrMsg and evLog
        /// like SetInvoice.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            bool wynik = true;
            try
            {
                if (this.Wejscie.Webserwis == "Ebexo")
                {
                    // This branch reuses the invoice endpoint and action "faktury". The receipt
                    // number is sent under "invoiceNumber", and the PDF is sent as base64 under
                    // "File".
                    Guid newGuidFile = Guid.NewGuid();

                    //temp
                    string temp = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");

                    // A null ContentFile throws here and the outer catch returns false.
                    File.WriteAllBytes(temp, input.ContentFile);
                    byte[] base64 = File.ReadAllBytes(temp);
                    string encoded = string.Empty;
                    encoded = System.Convert.ToBase64String(input.ContentFile, 0, input.ContentFile.Length);
                    NewWebservice ws = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                    string invoice_data = string.Empty;
                    string invoice_order = string.Empty;
                    string invoice_number = string.Empty;
                    string invoice_sum = string.Empty;
                    string ordery = string.Empty;
                    invoice_number = input.receipt_nr;
                    invoice_sum = input.sum.ToString();
                    // The date sent is the current local time as text, not input.date.
                    invoice_data = DateTime.Now.ToString();
                    invoice_order = input.order_id.ToString();
                    ordery = input.OrderStatus.ToString();


                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "action", paramValue = "faktury" });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "File", paramValue = encoded.ToString() });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "orderId", paramValue = invoice_order });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "invoiceNumber", paramValue = invoice_number });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "orderStatus", paramValue = ordery });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "date", paramValue = invoice_data });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "sumOrder", paramValue = invoice_sum });
                    ws.POSTParams.Add(new SendHelper.Params() { paramName = "guid", paramValue = newGuidFile.ToString() });

                    // The full Msg is kept, but unlike SetInvoice's similar branch the HTTP status
                    // is not checked before parsing.
                    NewWebservice.Msg zwrot = ws.POST(GenerateUrl(Metody.WyslijFaktury));
                    if (!string.IsNullOrWhiteSpace(zwrot.ErrMsg))
                    {
                        string strXmlResult = zwrot.BodyStr;
                        try
                        {
                            XmlDocument elementXml = new XmlDocument();
                            elementXml.LoadXml(strXmlResult);
                            XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                            if (xmlWynik != null && xmlWynik.InnerText == "0")
                            {
                                wynik = true;
                            }
                            else
                            {
                                // A missing or non-"0" error element gives false, and
                                // /koperta/msg, when present, goes into ErrMsg.
                                wynik = false;
                                XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                                if (xmlBlad != null)
                                {
                                    this.ErrMsg = xmlBlad.InnerText;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            wynik = false;
                            // An empty or malformed body gives false with the exception text in
                            // ErrMsg.
                            this.ErrMsg = ex.Message;
                        }
                        // The temporary PDF is removed after the reply has been handled.
                        if (File.Exists(temp))
                        {
                            File.Delete(temp);
                        }
                    }
                    else
                    {
                        // Adds an error entry naming the receipt number and order id; wynik is not
                        // changed here.
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = string.Format("Błąd podczas wgrywania paragonu: {0} do zamówienia {1} na sklep internetowy.", invoice_number, invoice_order),
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Blad
                        });
                    }
                }
                else if (this.Wejscie.Webserwis == "shopGold")
                {
                    // FTP receipt branch: Host, User and Pwd must all be non-blank, otherwise one
                    // error entry is added and nothing is uploaded.
                    if (string.IsNullOrWhiteSpace(Wejscie.FTP.Host) || string.IsNullOrWhiteSpace(Wejscie.FTP.User) || string.IsNullOrWhiteSpace(Wejscie.FTP.Pwd))
                    {
                        this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas wgrywania paragonu: {0} do zamówienia {1} na serwer FTP. Opis: Uzupełnij dane w zakładce Sklep --> Połączenie FTP", input.receipt_nr, input.order_id.ToString()), ShopId = Wejscie.IdUstawienia, Type = EventType.Blad });
                    }
                    else
                    {
                        // The FTP client is set up exactly as in SetInvoice's FTP branch,
                        // including SSL off and the passive flag from settings.
                        ftpNew ftpclient_invoice = new ftpNew()
                        {
                            Host = Wejscie.FTP.Host,
                            Password = Wejscie.FTP.Pwd,
                            User = Wejscie.FTP.User,
                            Port = Wejscie.FTP.Port,
                            UsePasive = Wejscie.FTP.Passive,
                            UseSSL = false
                        };
                        Guid newGuidFileInvoice = Guid.NewGuid();
                        string newNameFileInvoice = string.Format("{0}.pdf", newGuidFileInvoice.ToString());
                        // Receipts share the per-order folder with invoices. Example: order 1234
                        // stores the file under "/pobieranie/dokumenty/1234/" with a new GUID
                        // name.
                        string newPathFileInvoice = string.Format(@"/pobieranie/dokumenty/{0}/{1}", input.order_id, newNameFileInvoice);
                        //temp
                        string tempInvoice = Path.ChangeExtension(Path.GetTempFileName(), ".pdf");

                        // The PDF is written before the try, so the finally block can always
                        // delete it.
                        File.WriteAllBytes(tempInvoice, input.ContentFile);
                        try
                        {
                            // The same three root folders must be present, compared
                            // case-insensitively; if any is missing, the configuration error is
                            // logged, wynik is false and no upload happens.
                            var rootDirectories = ftpclient_invoice.TryGetRootDirectories();
                            if (!rootDirectories.Any(d => d.ToLower() == "pobieranie") ||
                                !rootDirectories.Any(d => d.ToLower() == "ustawienia") ||
                                !rootDirectories.Any(d => d.ToLower() == "zarzadzanie"))
                            {
                                evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = "Błąd konfiguracji FTP: katalog główny nie wygląda jak katalog sklepu shopGold (brak folderów 'pobieranie', 'ustawienia' lub 'zarzadzanie'). Upewnij się, że konto FTP wskazuje na katalog główny sklepu.",
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.Blad
                                });
                                wynik = false;
                            }
                            else if (ftpclient_invoice.TryUpload(tempInvoice, newPathFileInvoice))
                            {
                                NewWebservice wsInvoice = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                                string receipt_order = input.order_id.ToString();
                                string receipt_number = input.receipt_nr;
                                string orderStatus = input.OrderStatus.ToString();
                                // input.date is sent as Unix seconds; the DateTimeOffset cast
                                // treats Local or Unspecified values as local time.
                                string receipt_data = ((DateTimeOffset)input.date).ToUnixTimeSeconds().ToString();
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "action", paramValue = "paragony" });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "orderId", paramValue = receipt_order });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "receiptNumber", paramValue = receipt_number });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "orderStatus", paramValue = orderStatus });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "date", paramValue = receipt_data });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "guid", paramValue = newGuidFileInvoice.ToString() });
                                wsInvoice.POSTParams.Add(new SendHelper.Params() { paramName = "DebugMode", paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
                                // The notification uses action "paragony", "receiptNumber" and the
                                // WyslijParagony endpoint, which GenerateUrl maps to plik,4.htm.
                                string zwrot = wsInvoice.POST(GenerateUrl(Metody.WyslijParagony)).BodyStr;
                                string strXmlResult = zwrot;
                                try
                                {
                                    XmlDocument elementXml = new XmlDocument();
                                    elementXml.LoadXml(strXmlResult);
                                    XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                                    // Success needs /koperta/error equal to "0"; otherwise ErrMsg
                                    // gets /koperta/msg when present.
                                    if (xmlWynik != null && xmlWynik.InnerText == "0")
                                    {
                                        wynik = true;
                                    }
                                    else
                                    {
                                        wynik = false;
                                        XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                                        if (xmlBlad != null)
                                        {
                                            this.ErrMsg = xmlBlad.InnerText;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    wynik = false;
                                    // An empty or malformed body gives false with the exception
                                    // text in ErrMsg.
                                    this.ErrMsg = ex.Message;
                                }
                            }
                            else
                            {
                                // Upload failure logs the FTP client's Error text; wynik is not
                                // changed here.
                                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd podczas wgrywania paragonu: {0} do zamówienia {1} na serwer FTP. Opis: {2}", input.receipt_nr, input.order_id.ToString(), ftpclient_invoice.Error), ShopId = Wejscie.IdUstawienia, Type = EventType.Blad });
                            }
                        }
                        finally
                        {
                            //delete temp
                            if (File.Exists(tempInvoice))
                            {
                                // This runs from the finally block, so the temporary PDF is
                                // removed on every path, including exceptions.
                                File.Delete(tempInvoice);
                            }
                        }
                    }
                }
                else
                {

                    // Metadata-only branch: no file and no temp path. It sends order id, receipt
                    // number, status, date and the DebugMode flag with action "paragony".
                    string receipt_data = string.Empty;
                    string receipt_order = string.Empty;
                    string receipt_number = string.Empty;
                    string ordery = string.Empty;

                    // input.date is sent as its ToString text here, not as Unix seconds as in the
                    // FTP branch.
                    receipt_data = input.date.ToString();
                    receipt_order = input.order_id.ToString();
                    receipt_number = input.receipt_nr;
                    ordery = input.OrderStatus.ToString();

                    string zwrot = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia)
                    {
                        POSTParams = {
                                new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login },
                                new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd },
                                new SendHelper.Params() { paramName = "action", paramValue = "paragony" },
                                new SendHelper.Params() { paramName = "orderId", paramValue = receipt_order },
                                new SendHelper.Params() { paramName = "receiptNumber", paramValue = receipt_number },
                                new SendHelper.Params() { paramName = "orderStatus", paramValue = ordery },
                                new SendHelper.Params() { paramName = "date", paramValue = receipt_data },
                                new SendHelper.Params() { paramName = "DebugMode", paramValue = Wejscie.Opcje.CzyDebugMode ? "1":"0" }
                            }
                    }.POST(GenerateUrl(Metody.WyslijParagony)).BodyStr;

                    string strXmlResult = zwrot;
                    try
                    {
                        XmlDocument elementXml = new XmlDocument();
                        elementXml.LoadXml(strXmlResult);
                        XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                        // Success needs /koperta/error equal to "0". Otherwise /koperta/msg, if
                        // present, is copied into ErrMsg and the result is false.
                        if (xmlWynik != null && xmlWynik.InnerText == "0")
                        {
                            wynik = true;
                        }
                        else
                        {
                            wynik = false;
                            XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                            if (xmlBlad != null)
                            {
                                this.ErrMsg = xmlBlad.InnerText;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        wynik = false;
                        // An empty or malformed body throws in LoadXml and gives false with the
                        // exception message in ErrMsg.
                        this.ErrMsg = ex.Message;
                    }
                }
            }
            catch (Exception ee)
            {
                // Exceptions outside the inner parse blocks, such as file writes or FTP setup, are
                // logged with their stack trace, and the method returns false.
                wynik = false;
                this.evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Błąd przy aktualizacji paragonów. Opis błędu: {0}", ee.Message), ShopId = Wejscie.IdUstawienia, StackTrace = ee.StackTrace, Type = EventType.Blad });
            }
            return wynik;
        }

        public System.Collections.Generic.List<Invoice> GetInvoice()
        {
            // Delegates to DownloadInvoices, which logs its own errors and returns whatever it
            // mapped before any failure.
            return DownloadInvoices();
        }

        public System.Collections.Generic.List<Order> GetReceipts()
        {
            // Delegates to DownloadRecepts, which returns Order objects for documents classed as
            // receipts.
            return DownloadRecepts();
        }

        #endregion

        #region Zamówienia

        /// <summary>
        /// Downloads orders into Wyjscie.ListaZam. With Opcje.NowyAlgorymtPobieraniaProduktow set,
        /// pages are requested one after another and their documents stitched into one envelope.
        /// Otherwise a single request is made, and the reply is checked for zero-sum orders, an
        /// error flag and empty VAT rates, with one platform's shipping lines reworked. It returns
        /// false when a check or Serializacja.Zam reports an error.
        /// </summary>
        public bool Pobierz()
        {
            bool rtn = true;
            NewWebservice webserwis = new NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);

            if (Wejscie.Opcje.NowyAlgorymtPobieraniaProduktow)
            {
                // The envelope is built as a string; each page's documents are appended inside
                // <dokumenty> and the closing tags are added after the loop.
                string xml = $"<?xml version=\"1.0\" encoding=\"UTF-8\"?><koperta><webserwis>Webserwis</webserwis><dokumenty>";
                bool czyPobieracNastepne = true;
                // limit is the page index sent to the server, starting at 0 and increased after
                // every request. limitSzt is the expected page size. Example: pages of 100, 100
                // and 37 documents mean requests with limit 0, 1 and 2, and the third stops the
                // loop because 37 is less than 100, leaving 237 documents.
                int limit = 0;
                int limitSzt = 100;
                do
                {
                    try
                    {

                        // A new NewWebservice per page gives each request its own POSTParams list
                        // instead of adding a second set of fields to the previous page's object.
                        webserwis = new NewWebservice(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia);
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = this.Wejscie.Login });
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "data", paramValue = this.Wejscie.Zam.Data });
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "dbName", paramValue = this.Wejscie.DBName });
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "wyroznik", paramValue = this.Wejscie.Zam.Wyroznik });
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "status", paramValue = this.Wejscie.Zam.Status });
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "lastDay", paramValue = this.Wejscie.Zam.ZamowieniaZPrzed.ToString() });
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "limit", paramValue = limit.ToString() });
                        // orderPaymentHistory is "1" or "0" from Zam.OrderPaymentsHistory and is
                        // sent only by this paged path.
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "orderPaymentHistory", paramValue = this.Wejscie.Zam.OrderPaymentsHistory ? "1" : "0" });
                        // A single order is requested when OneOrder is set and OneOrderID is
                        // positive. Its id then goes both as "oneOrderId" and as a one-element
                        // JSON array under "OrderIds", for example 42 gives [42]. Otherwise a
                        // non-empty OneOrderIDs list is serialized into "OrderIds".
                        if (this.Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID.Value > 0)
                        {
                            int[] ids = { Wejscie.Zam.OneOrderID.Value };
                            webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "oneOrderId", paramValue = Wejscie.Zam.OneOrderID.Value.ToString() });
                            webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "OrderIds", paramValue = Newtonsoft.Json.JsonConvert.SerializeObject(ids) });
                        }
                        else
                        {
                            if (Wejscie.Zam.OneOrderIDs.Count > 0)
                            {
                                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "OrderIds", paramValue = Newtonsoft.Json.JsonConvert.SerializeObject(Wejscie.Zam.OneOrderIDs) });
                            }
                        }
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "DebugMode", paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0" });
                        // An empty body ends paging below without adding anything.
                        string result = webserwis.POST(GenerateUrl(Metody.PobierzZamowienia)).BodyStr;
                        if (result != string.Empty)
                        {
                            // Each page overwrites Wyjscie.xmlDoc; the body passes through
                            // zleZnaki.XmlString before LoadXml.
                            this.Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                            this.Wyjscie.xmlDoc.LoadXml(zleZnaki.XmlString(result));
                            XmlNodeList nodeList = Wyjscie.xmlDoc.SelectNodes("//koperta/dokumenty/dokument");
                            if (nodeList == null)
                            {
                                XmlNode package = Wyjscie.xmlDoc.SelectSingleNode("//koperta/package");
                                if (package != null)
                                {
                                    // If a package element holds a number, that number becomes the
                                    // page size, and a value of 100 or more stops paging. A
                                    // non-number or a missing element also stops it.
                                    if (int.TryParse(package.InnerText, out limitSzt))
                                    {
                                        if (limitSzt >= 100)
                                        {
                                            czyPobieracNastepne = false;
                                        }
                                    }
                                    else
                                    {
                                        czyPobieracNastepne = false;
                                    }
                                }
                                else
                                {
                                    czyPobieracNastepne = false;
                                }
                            }
                            else
                            {
                                // A page shorter than limitSzt is taken as the last one.
                                if (nodeList.Count < limitSzt)
                                {
                                    czyPobieracNastepne = false;
                                }
                            }
                            // Only each document's inner XML is copied into a new <dokument>
                            // element, so attributes on the server's dokument element are dropped.
                            foreach (XmlNode item in nodeList)
                            {
                                xml +=
                                    $"<dokument>{item.InnerXml}</dokument>";
                            }
                        }
                        else
                        {
                            czyPobieracNastepne = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception, such as a malformed page, stops paging. Documents from
                        // earlier pages stay in xml and are still parsed after the loop.
                        czyPobieracNastepne = false;
                        this.evLog.Add(new EventLogHelper()
                        {
                            ErrMsg = $"Błąd przy pobieraniu zamówień wg nowego algorutmu. Opis: {ex.Message}",
                            ShopId = this.Wejscie.IdUstawienia,
                            Type = EventType.Blad,
                            StackTrace = ex.Message
                        });
                    }
                    limit += 1;
                } while (czyPobieracNastepne);
                // The stitched envelope is parsed and handed to Serializacja.Zam. This path skips
                // the zero-sum, error-flag, VAT and shipping-line handling that the single-request
                // path performs.
                xml +=
                        $"</dokumenty></koperta>";
                this.Wyjscie.xmlDoc = new XmlDocument();
                this.Wyjscie.xmlDoc.LoadXml(zleZnaki.XmlString(xml));
                this.Wyjscie.ListaZam = Serializacja.Zam(this.Wyjscie.xmlDoc);
                // A non-empty ErrMsg from Serializacja.Zam makes the result false and adds a
                // BladKrytyczny entry carrying that text.
                if (this.Wyjscie.ListaZam.ErrMsg != string.Empty) { rtn = false; this.evLog.Add(new EventLogHelper()
                                            {
                                                ErrMsg = this.Wyjscie.ListaZam.ErrMsg,
                                                ShopId = this.Wejscie.IdUstawienia,
                                                Type = EventType.BladKrytyczny
                                            });}
            }
            else
            {
                // The single-request path sends the same filters as the paged one, but without
                // "limit" or "orderPaymentHistory".
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = this.Wejscie.Login });
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = this.Wejscie.Pwd });
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "data", paramValue = this.Wejscie.Zam.Data });
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "dbName", paramValue = this.Wejscie.DBName });
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "wyroznik", paramValue = this.Wejscie.Zam.Wyroznik });
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "status", paramValue = this.Wejscie.Zam.Status });
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "lastDay", paramValue = this.Wejscie.Zam.ZamowieniaZPrzed.ToString() });

                // The same single-order and id-list rules as in the paged loop apply: OneOrder
                // with a positive OneOrderID wins, and otherwise a non-empty OneOrderIDs list is
                // sent as JSON.
                if (this.Wejscie.Zam.OneOrder && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID.Value > 0)
                {
                    int[] ids = { Wejscie.Zam.OneOrderID.Value };
                    webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "oneOrderId", paramValue = Wejscie.Zam.OneOrderID.Value.ToString() });
                    webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "OrderIds", paramValue = Newtonsoft.Json.JsonConvert.SerializeObject(ids) });
                }
                else
                {
                    if (Wejscie.Zam.OneOrderIDs.Count > 0)
                    {
                        webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "OrderIds", paramValue = Newtonsoft.Json.JsonConvert.SerializeObject(Wejscie.Zam.OneOrderIDs) });
                    }
                }
                webserwis.POSTParams.Add(new SendHelper.Params() { paramName = "DebugMode", paramValue = Wejscie.Opcje.CzyDebugMode ? "1" : "0" });

                // The whole Msg is kept so that its ErrMsg can be logged when the body comes back
                // empty.
                NewWebservice.Msg synchro = webserwis.POST(GenerateUrl(Metody.PobierzZamowienia));
                string result = synchro.BodyStr;
                if (result != string.Empty)
                {
                    try
                    {
                        // XML 1.0 does not allow control characters below 0x20 other than tab, CR
                        // and LF, so LoadXml would reject a body containing char 28. Each one is
                        // replaced with a space first.
                        var replaceChar = (char)28; // FS
                        this.Wyjscie.xmlDoc = new XmlDocument();
                        this.Wyjscie.xmlDoc.LoadXml(zleZnaki.XmlString(result.Replace(replaceChar, ' ')));

                        // The XPath compares dok_Suma as a number, so "0", "0.00" and "0.0" all
                        // match. Each match adds an Uwaga entry with the order's dok_Id but does
                        // not change the result.
                        XmlNodeList xmlNodeList = Wyjscie.xmlDoc.SelectNodes("/koperta/dokumenty/dokument[dok_Suma=0]");
                        if (xmlNodeList != null && xmlNodeList.Count > 0)
                        {
                            foreach (XmlNode item in xmlNodeList)
                            {
                                string zamowienieId = string.Empty;
                                foreach (XmlNode node in item.ChildNodes)
                                {
                                    if (node.Name == "dok_Id")
                                    {
                                        zamowienieId = node.InnerText;
                                        evLog.Add(new EventLogHelper() { ErrMsg = string.Format("Opis: Zamówienie o numerze {0} posiada kwotę zamówienia równą 0. Prosimy o poprawienie takiego zamówienia", zamowienieId), ShopId = Wejscie.IdUstawienia, Type = EventType.Uwaga });
                                    }
                                }
                            }
                        }

                        XmlNode xmlWynik = Wyjscie.xmlDoc.SelectSingleNode("/koperta/error");
                        XmlNode xmlBlad = Wyjscie.xmlDoc.SelectSingleNode("/koperta/msg");
                        // Failure is recorded only when /koperta/error is "1" and a /koperta/msg
                        // element exists. Any other error value, or "1" without a message, leaves
                        // rtn unchanged.
                        if (xmlWynik != null)
                        {
                            if (xmlWynik.InnerText == "1")
                            {
                                if (xmlBlad != null)
                                {
                                    rtn = false;
                                    this.evLog.Add(new EventLogHelper() { ErrMsg = String.Format("Błąd podczas ściągania zamówień. Opis: {0}", xmlBlad.InnerText), ShopId = this.Wejscie.IdUstawienia, Type = EventType.BladKrytyczny });
                                }
                            }
                        }

                        // Looks for VAT rate elements on every order line. The first blank one
                        // stops the scan through break, so at most one such entry is logged per
                        // call.
                        XmlNodeList xmlStawkiVAT = Wyjscie.xmlDoc.SelectNodes("/koperta/dokumenty/dokument/linie/linia/dl_VatS");
                        foreach (XmlNode item in xmlStawkiVAT)
                        {
                            if (item.InnerText.Trim() == string.Empty)
                            {
                                try
                                {
                                    // The message takes dok_Numer from the dokument three levels
                                    // up (linia, linie, dokument) and dl_Nazwa and dl_Symbol from
                                    // the same line. If any of those elements is missing, the
                                    // indexer gives null, the exception is caught below, and rtn
                                    // is still set to false.
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = String.Format("Wartość pola dl_VatS nie może być wartością pustą! Prawdopodobna przyczyna to produkt bez zadeklarowanej stawki VAT. Błąd dotyczy zamówienia nr: {0}, produkt: {1}, symbol: {2}.", item.ParentNode.ParentNode.ParentNode["dok_Numer"].InnerText, item.ParentNode["dl_Nazwa"].InnerText, item.ParentNode["dl_Symbol"].InnerText),
                                        ShopId = Wejscie.IdUstawienia,
                                        Type = EventType.BladKrytyczny
                                    });
                                    rtn = false;
                                    break;
                                }
                                catch (Exception ee)
                                {
                                    evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = ee.Message,
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = ee.StackTrace,
                                        Type = EventType.Blad
                                    });

                                    rtn = false;
                                    break;
                                }
                            }
                        }

                        // Applies to one platform only, compared case-insensitively. Lines whose
                        // dl_Symbol is "-5" are reworked: their name becomes the order's
                        // dok_DostawaTekst when that element is missing, and a line with a zero
                        // net price is removed.
                        if (Wejscie.Webserwis.ToLower() == "ebexo")
                        {
                            //Przerabiamy linię transportową.
                            XmlNodeList transportowe = Wyjscie.xmlDoc.SelectNodes("/koperta/dokumenty/dokument/linie/linia[dl_Symbol='-5']");
                            foreach (XmlNode linia in transportowe)
                            {
                                string nazwa = string.Empty;
                                string zamowienie = string.Empty;
                                decimal cenaNetto = 0;
                                foreach (XmlNode elem in linia)
                                {
                                    switch (elem.Name)
                                    {
                                        case "dl_Nazwa":
                                            nazwa = elem.InnerText;
                                            break;
                                        case "dl_Dokument":
                                            zamowienie = elem.InnerText;
                                            break;
                                        case "dl_CenaNetto":
                                            // The dot is swapped for a comma before parsing, which
                                            // matches a culture that uses a comma as the decimal
                                            // separator; there "12.50" becomes "12,50" and parses
                                            // to 12.5. If parsing fails, cenaNetto stays 0 and the
                                            // line is removed below.
                                            decimal.TryParse(elem.InnerText.Replace('.', ','), out cenaNetto);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // dl_Dokument is inserted into the XPath without quotes, so it
                                // matches dok_Id numerically. An id with no matching dokument
                                // gives a null zam, and the exception goes to the catch at the end
                                // of this block.
                                if (Wyjscie.xmlDoc.SelectSingleNode(string.Format("/koperta/dokumenty/dokument[dok_Id={0}]/dok_DostawaTekst", zamowienie)) == null)
                                {
                                    XmlNode zam = Wyjscie.xmlDoc.SelectSingleNode(String.Format("/koperta/dokumenty/dokument[dok_Id={0}]", zamowienie));
                                    XmlElement newElement = Wyjscie.xmlDoc.CreateElement("dok_DostawaTekst");
                                    newElement.InnerText = nazwa;
                                    zam.AppendChild(newElement);
                                }
                                if (cenaNetto == 0)
                                {
                                    XmlNode zam = Wyjscie.xmlDoc.SelectSingleNode(string.Format("/koperta/dokumenty/dokument[dok_Id={0}]/linie", zamowienie));
                                    // The line is removed from its parent linie node, so the order
                                    // keeps only the shipping name added above.
                                    zam.RemoveChild(linia);
                                }
                            }
                        }
                        // Serialization runs only if no earlier check set rtn to false; otherwise
                        // ListaZam keeps whatever it held before this call.
                        if (rtn)
                        {
                            this.Wyjscie.ListaZam = Serializacja.Zam(this.Wyjscie.xmlDoc);
                            if (this.Wyjscie.ListaZam.ErrMsg != String.Empty)
                            {
                                rtn = false;
                                this.evLog.Add(new EventLogHelper()
                                                {
                                                    ErrMsg = String.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", this.Wyjscie.ListaZam.ErrMsg),
                                                    ShopId = this.Wejscie.IdUstawienia,
                                                    Type = EventType.BladKrytyczny
                                                });
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception in parsing or post-processing makes the result false and
                        // logs its message and stack trace.
                        rtn = false;
                        this.evLog.Add(new EventLogHelper()
                                        {
                                            ErrMsg = String.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", ex.Message),
                                            ShopId = this.Wejscie.IdUstawienia,
                                            StackTrace = ex.StackTrace,
                                            Type = EventType.Blad
                                        });
                    }
                }
                else
                {
                    // An empty body is logged as BladKrytyczny with the request's ErrMsg, and no
                    // parsing is attempted.
                    rtn = false;
                    this.evLog.Add(new EventLogHelper()
                                    {
                                        ErrMsg = String.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", synchro.ErrMsg),
                                        ShopId = this.Wejscie.IdUstawienia,
                                        Type = EventType.BladKrytyczny
                                    });
                }
            }
            return rtn;
        }

        /// <summary>
        /// Sends the order held in Wejscie.Zam.Zamowienie to the shop. It serializes the order with
        /// XmlSerializer into a UTF-8 buffer, posts it as the "zam" form field through
        /// objekty.webserwis, and reads an XML envelope back. rtn starts false, so only an explicit
        /// "0" error value makes it true.
        /// </summary>
        public bool Export(bralaVik.web.dok dok = null)
        {
            bool rtn = false;
            string data = null;
            try
            {
                // XmlSerializer for the bralaVik.zam.Eksport.zamowienie type writes into a
                // MemoryStream. The bytes are then turned into a string by
                // Serializacja.UTF8ByteArrayToString.
                System.Xml.Serialization.XmlSerializer xmlSer = new System.Xml.Serialization.XmlSerializer(typeof(bralaVik.zam.Eksport.zamowienie));
                XmlTextWriter xmlT = new XmlTextWriter(new System.IO.MemoryStream(), Encoding.UTF8);
                xmlSer.Serialize(xmlT, this.Wejscie.Zam.Zamowienie);
                data = Serializacja.UTF8ByteArrayToString(((System.IO.MemoryStream)xmlT.BaseStream).ToArray());
            }
            catch (Exception)
            {
            }

            objekty.webserwis ws = new objekty.webserwis();

            // The body is built by hand as form-encoded fields. Every "&" in the XML is sent as
            // "::amp::" for the server.
            string dane = string.Format("&auth_user={0}&auth_pwd={1}&zam={2}", System.Net.WebUtility.UrlEncode(this.Wejscie.Login), System.Net.WebUtility.UrlEncode(this.Wejscie.Pwd), System.Net.WebUtility.UrlEncode(data.Replace("&", "::amp::")));

            // The body goes to GenerateUrl(Metody.WyslijZamowienie), which is Url followed by
            // plik,241.htm, and the raw reply string is parsed below.
            string result = ws.POST(GenerateUrl(Metody.WyslijZamowienie), dane);
            try
            {
                XmlDocument elementXml = new XmlDocument();
                elementXml.LoadXml(result);
                XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                if (xmlWynik != null)
                {
                    // Only an error value of "0" counts as success. A missing error element leaves
                    // rtn false without a log entry.
                    if (xmlWynik.InnerText == "0")
                    {
                        rtn = true;
                    }
                    else
                    {
                        if (xmlWynik != null)
                        {
                            rtn = false;
                            XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                            if (xmlBlad != null)
                            {
                                // A rejected export logs the shop's msg text as BladKrytyczny.
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = xmlBlad.InnerText,
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.BladKrytyczny
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                rtn = false;
                // An empty or malformed reply is logged with its stack trace and gives false.
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = ex.Message,
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Blad
                });
            }
            return rtn;
        }

        /// <summary>
        /// Asks the shop to delete orders by posting usun=1 and doUsuniecia. Login and password are
        /// URL-encoded, but doUsuniecia is inserted exactly as given, so the caller must pass text
        /// that is already safe inside a form body; an unescaped "&amp;" would split it into
        /// another field.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            // rtn starts true here, so a reply without an error element counts as success; this
            // differs from Export.
            bool rtn = true;
            objekty.webserwis ws = new objekty.webserwis();

            string dane = string.Format("&auth_user={0}&auth_pwd={1}&usun={2}&doUsuniecia={3}", System.Net.WebUtility.UrlEncode(this.Wejscie.Login), System.Net.WebUtility.UrlEncode(this.Wejscie.Pwd), "1", doUsuniecia);

            // Builds the address directly from Wejscie.Url, and it is the same page GenerateUrl
            // uses for WyslijZamowienie.
            string result = ws.POST(Wejscie.Url + "plik,241.htm", dane);
            try
            {
                XmlDocument elementXml = new XmlDocument();
                elementXml.LoadXml(result);
                XmlNode xmlWynik = elementXml.SelectSingleNode("/koperta/error");
                if (xmlWynik != null)
                {
                    // Success needs an error value of "0". Any other value gives false, with
                    // /koperta/msg logged as BladKrytyczny when present.
                    if (xmlWynik.InnerText == "0")
                    {
                        rtn = true;
                    }
                    else
                    {
                        if (xmlWynik != null)
                        {
                            rtn = false;
                            XmlNode xmlBlad = elementXml.SelectSingleNode("/koperta/msg");
                            if (xmlBlad != null)
                            {
                                this.evLog.Add(new EventLogHelper()
                                {
                                    ErrMsg = xmlBlad.InnerText,
                                    ShopId = Wejscie.IdUstawienia,
                                    Type = EventType.BladKrytyczny
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An empty or malformed reply gives false, and the exception is logged with its
                // stack trace.
                rtn = false;
                this.evLog.Add(new EventLogHelper()
                {
                    ErrMsg = String.Format("Błąd przy usuwaniu zamówienia. Opis błędu: {0}", ex.Message),
                    ShopId = this.Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Blad
                });
            }
            return rtn;
        }

        #endregion

        #region Check
        /// <summary>
        /// Delegates to CheckOrderImplementation.Check with CurrentOrders and ErpOrders. When id
        /// has a value, the overload that also takes the id is used, otherwise only the number and
        /// prefix are passed.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), CurrentOrders, ErpOrders);
            }
            else
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
            }
        }
        #endregion

        #region Download methods
        /// <summary>
        /// Downloads documents in one request with module=receipt and turns those classed as
        /// receipts into Order objects. On any exception it logs the error and returns what it had
        /// mapped so far.
        /// </summary>
        private List<Order> DownloadRecepts()
        {
            // The start date is today minus ZamowieniaZPrzed days, sent in the current culture's
            // short date format. Example: ZamowieniaZPrzed 7 gives the date seven days before now.
            int dni = -1 * Wejscie.Zam.ZamowieniaZPrzed;
            DateTime checkDate = DateTime.Now.AddDays(dni);
            List<Order> rtn = new List<Order>();
            NewWebservice webserwis = new Shops.NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            int limit = 0;

            try
            {
                NewWebservice.Msg synchro = new Shops.NewWebservice(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia)
                {
                    POSTParams = {
                        new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login },
                        new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd },
                        new SendHelper.Params() { paramName = "data", paramValue =  checkDate.ToShortDateString() },
                        new SendHelper.Params() { paramName = "dbName", paramValue = Wejscie.DBName },
                        new SendHelper.Params() { paramName = "wyroznik", paramValue = Wejscie.Zam.Wyroznik },
                        new SendHelper.Params() { paramName = "status", paramValue = Wejscie.Zam.Status },
                        new SendHelper.Params() { paramName = "lastDay", paramValue = Wejscie.Zam.ZamowieniaZPrzed.ToString() },
                        new SendHelper.Params() { paramName = "limit", paramValue = limit.ToString() },
                        new SendHelper.Params() { paramName = "module", paramValue = "receipt" },
                        new SendHelper.Params() { paramName = "DebugMode", paramValue = this.Wejscie.Opcje.CzyDebugMode ? "1" : "0" }
                    }
                }.POST(GenerateUrl(Metody.PobierzParagony));

                string result = synchro.BodyStr;
                if (result != string.Empty)
                {
                    this.Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                    this.Wyjscie.xmlDoc.LoadXml(zleZnaki.XmlString(result));
                    // The count is taken from the cleaned xmlDoc, but the object mapping below
                    // deserializes the raw BodyStr through ConversionHelper, which does not pass
                    // through zleZnaki.XmlString.
                    int ilosc = Wyjscie.xmlDoc.SelectNodes("//koperta/dokumenty/dokument").Count;
                    if (ilosc > 0)
                    {
                        bralaVik.web.zamowienia zamowienie = ixraLio.Helpers.ConversionHelper.XMLStringToObject<bralaVik.web.zamowienia>(synchro.BodyStr);
                        List<bralaVik.web.dok> list = zamowienie.Dokumenty.Cast<bralaVik.web.dok>().ToList();
                        if (list != null && list.Count > 0)
                        {
                            foreach (bralaVik.web.dok item in list)
                            {
                                DateTime data;
                                // A date that cannot be parsed leaves data at DateTime.MinValue,
                                // and that value is then used for date_add.
                                DateTime.TryParse(item.Data, out data);

                                // For one platform, a document becomes a receipt when F_NIP is
                                // blank. It also becomes one when the billing country is "pl",
                                // "polska" or blank and TAXEU.IsValidNIP rejects the NIP after
                                // '-', ' ' and ':' are stripped. A foreign document with any NIP
                                // is skipped here, and DownloadInvoices picks it up instead.
                                if (Wejscie.Webserwis == "Ebexo")
                                {
                                    // The address with Typ "2" is used for the invoice data. If no
                                    // such address exists, an empty address is used.
                                    bralaVik.web.adres adres = item.Adresy.Cast<bralaVik.web.adres>().Where(x => x.Typ == "2").FirstOrDefault() ?? new bralaVik.web.adres();
                                    bool czyParagon = string.IsNullOrWhiteSpace(item.F_NIP) ? true : false;
                                    if (!czyParagon)
                                    {
                                        if (adres.Kraj.ToLower() == "pl" || string.IsNullOrWhiteSpace(adres.Kraj) || adres.Kraj.ToLower() == "polska")
                                        {
                                            if (!TAXEU.IsValidNIP(item.F_NIP.Replace("-", string.Empty).Replace(" ", string.Empty).Replace(":", string.Empty).Trim()))
                                            {
                                                // A NIP judged invalid is cleared on the document
                                                // itself, so the receipt is issued without it.
                                                // Example: "123-456" for a Polish address that fails
                                                // validation ends up empty.
                                                czyParagon = true;
                                                item.F_NIP = string.Empty;
                                            }
                                        }
                                    }


                                    if (czyParagon)
                                    {
                                        // invoice_company is the company Nazwa when the address
                                        // NIP is longer than one character, otherwise "Imie
                                        // Nazwisko". receipt_id, receipt_full_nr and order_id all
                                        // come from item.Id, cast to int.
                                        ixraLio.Eksport.Interface.Documents.Order order = new ixraLio.Eksport.Interface.Documents.Order()
                                        {
                                            OrderEmo = item,
                                            invoice_address = adres.Ulica.Trim(),
                                            invoice_city = adres.Miasto.Trim(),
                                            invoice_company = !string.IsNullOrWhiteSpace(adres.NIP) && adres.NIP.Length > 1 ? adres.Nazwa.Trim() : string.Format("{0} {1}", adres.Imie.Trim(), adres.Nazwisko.Trim()),
                                            invoice_country = adres.Kraj.Trim(),
                                            invoice_fullname = adres.Nazwa.Trim(),
                                            invoice_nip = adres.NIP.Trim(),
                                            invoice_postcode = adres.Kod,
                                            receipt_full_nr = item.Id.ToString(),
                                            receipt_id = (int)item.Id,
                                            products = new Product[item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0).Count()],
                                            order_id = (int)item.Id,
                                            ErpId = 0,
                                            date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(data),
                                            payment_method = item.PlatnoscTekst
                                        };

                                        int p = 0;

                                        foreach (bralaVik.web.dok_line line in item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0))
                                        {
                                            order.products[p] = new Eksport.Interface.Documents.Product()
                                            {
                                                ean = line.EAN,
                                                name = line.Nazwa,
                                                price_brutto = line.CenaBrutto,
                                                quantity = line.Ilosc,
                                                sku = line.Symbol,
                                                tax_rate = line.VatW * 100,
                                                unit = line.Jms
                                            };
                                            p++;
                                        }
                                        rtn.Add(order);
                                    }
                                }
                                else
                                {
                                    // For other platforms any document whose Dok_Dokument is not
                                    // "faktura" (ignoring case and surrounding spaces) and is not
                                    // blank becomes a receipt; no NIP check is made.
                                    bool usage = item.Dok_Dokument.ToLower().Trim() != "faktura" && !string.IsNullOrWhiteSpace(item.Dok_Dokument);
                                    if (usage)
                                    {
                                        // The Typ "2" address is chosen, or an empty one when
                                        // absent, as in the branch above.
                                        bralaVik.web.adres adres = item.Adresy.Cast<bralaVik.web.adres>().Where(x => x.Typ == "2").FirstOrDefault() ?? new bralaVik.web.adres();

                                        // The same field mapping as above is used: company name or
                                        // personal name, ids from item.Id, and products from lines
                                        // with a positive net price.
                                        ixraLio.Eksport.Interface.Documents.Order order = new ixraLio.Eksport.Interface.Documents.Order()
                                        {
                                            OrderEmo = item,
                                            invoice_address = adres.Ulica.Trim(),
                                            invoice_city = adres.Miasto.Trim(),
                                            invoice_company = !string.IsNullOrWhiteSpace(adres.NIP) && adres.NIP.Length > 1 ? adres.Nazwa.Trim() : string.Format("{0} {1}", adres.Imie.Trim(), adres.Nazwisko.Trim()),
                                            invoice_country = adres.Kraj.Trim(),
                                            invoice_fullname = adres.Nazwa.Trim(),
                                            invoice_nip = adres.NIP.Trim(),
                                            invoice_postcode = adres.Kod,
                                            receipt_full_nr = item.Id.ToString(),
                                            receipt_id = (int)item.Id,
                                            products = new Product[item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0).Count()],
                                            order_id = (int)item.Id,
                                            ErpId = 0,
                                            date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(data),
                                            payment_method = item.PlatnoscTekst
                                        };

                                        int p = 0;

                                        // The filter matches the one used to size products, so the
                                        // indices stay aligned.
                                        foreach (bralaVik.web.dok_line line in item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0))
                                        {
                                            order.products[p] = new Eksport.Interface.Documents.Product()
                                            {
                                                ean = line.EAN,
                                                name = line.Nazwa,
                                                price_brutto = line.CenaBrutto,
                                                quantity = line.Ilosc,
                                                sku = line.Symbol,
                                                tax_rate = line.VatW * 100,
                                                unit = line.Jms
                                            };
                                            p++;
                                        }
                                        rtn.Add(order);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the request, XML parsing or mapping are logged. Orders already
                // added to rtn are still returned.
                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy pobieraniu paragonów. Opis: " + ex.Message, ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = ex.StackTrace, Type = EventType.Blad });
            }
            limit++;
            return rtn;
        }

        /// <summary>
        /// Counterpart of DownloadRecepts for invoices: one request with module=invoice, and
        /// documents are mapped into Invoice objects, including totals, dates and lines with a
        /// positive net price.
        /// </summary>
        private List<Invoice> DownloadInvoices()
        {
            // nr is always 1 and is used as exchange_rate for every invoice.
            int nr = 1;
            int dni = -1 * Wejscie.Zam.ZamowieniaZPrzed;
            // The start date is today minus ZamowieniaZPrzed days, formatted as a short date in
            // the current culture.
            DateTime checkDate = DateTime.Now.AddDays(dni);
            List<Invoice> rtn = new List<Invoice>();
            NewWebservice webserwis = new Shops.NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
            int limit = 0;

            try
            {
                NewWebservice.Msg synchro = new Shops.NewWebservice(this.Wejscie.ConnStrEmo, this.Wejscie.IdUstawienia)
                {
                    POSTParams = {
                        new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login },
                        new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd },
                        new SendHelper.Params() { paramName = "data", paramValue =  checkDate.ToShortDateString() },
                        new SendHelper.Params() { paramName = "dbName", paramValue = Wejscie.DBName },
                        new SendHelper.Params() { paramName = "wyroznik", paramValue = Wejscie.Zam.Wyroznik },
                        new SendHelper.Params() { paramName = "status", paramValue = Wejscie.Zam.Status },
                        new SendHelper.Params() { paramName = "lastDay", paramValue = Wejscie.Zam.ZamowieniaZPrzed.ToString() },
                        new SendHelper.Params() { paramName = "limit", paramValue = limit.ToString() },
                        new SendHelper.Params() { paramName = "module", paramValue = "invoice" },
                        new SendHelper.Params() { paramName = "DebugMode", paramValue = this.Wejscie.Opcje.CzyDebugMode ? "1" : "0" }
                    }
                }.POST(GenerateUrl(Metody.PobierzFaktury));

                string result = synchro.BodyStr;
                if (result != string.Empty)
                {
                    this.Wyjscie.xmlDoc = new System.Xml.XmlDocument();
                    this.Wyjscie.xmlDoc.LoadXml(zleZnaki.XmlString(result));
                    int ilosc = Wyjscie.xmlDoc.SelectNodes("//koperta/dokumenty/dokument").Count;
                    if (ilosc > 0)
                    {
                        bralaVik.web.zamowienia zamowienie = ixraLio.Helpers.ConversionHelper.XMLStringToObject<bralaVik.web.zamowienia>(synchro.BodyStr);
                        List<bralaVik.web.dok> list = zamowienie.Dokumenty.Cast<bralaVik.web.dok>().ToList();
                        if (list != null && list.Count > 0)
                        {
                            foreach (bralaVik.web.dok item in list)
                            {
                                DateTime data;
                                // Unparseable dates leave data and dataTransakcji at
                                // DateTime.MinValue, and both are still converted to timestamps.
                                DateTime.TryParse(item.Data, out data);

                                DateTime dataTransakcji;
                                DateTime.TryParse(item.DataTransakcji, out dataTransakcji);

                                decimal sumNetto = 0;
                                // The net total is parsed after swapping '.' for ','; a failed
                                // parse leaves 0 in total_price_netto.
                                decimal.TryParse(item.SumaNetto.Replace('.', ','), out sumNetto);

                                if (Wejscie.Webserwis == "Ebexo")
                                {
                                    // For one platform only documents with a NIP are invoices. The
                                    // NIP is first stripped of '-', ' ' and ':' and written back
                                    // to the document.
                                    if (!string.IsNullOrWhiteSpace(item.F_NIP))
                                    {
                                        item.F_NIP = item.F_NIP.Replace("-", string.Empty).Replace(" ", string.Empty).Replace(":", string.Empty).Trim();

                                        bralaVik.web.adres adres = item.Adresy.Cast<bralaVik.web.adres>().Where(x => x.Typ == "2").FirstOrDefault() ?? new bralaVik.web.adres();

                                        // Accepted when the billing country is neither "pl",
                                        // "polska" nor blank, or when TAXEU.IsValidNIP accepts the
                                        // cleaned NIP. Example: a German address with any NIP is
                                        // accepted, while a Polish address with an invalid NIP is
                                        // skipped and its document appears as a receipt in
                                        // DownloadRecepts.
                                        if (!(adres.Kraj.ToLower() == "pl" || string.IsNullOrWhiteSpace(adres.Kraj) || adres.Kraj.ToLower() == "polska") || TAXEU.IsValidNIP(item.F_NIP))
                                        {
                                            // Here invoice_nip comes from the Typ "2" address,
                                            // while the other branch uses the document's F_NIP.
                                            // date_add and date_sell both use the document date,
                                            // and date_pay_to uses DataTransakcji.
                                            ixraLio.Eksport.Interface.Documents.Invoice invoice = new ixraLio.Eksport.Interface.Documents.Invoice()
                                            {
                                                OrderEmo = item,
                                                invoice_address = adres.Ulica.Trim(),
                                                invoice_city = adres.Miasto.Trim(),
                                                invoice_company = !string.IsNullOrWhiteSpace(adres.NIP) && adres.NIP.Length > 1 ? adres.Nazwa.Trim() : string.Format("{0} {1}", adres.Imie.Trim(), adres.Nazwisko.Trim()),
                                                invoice_country = adres.Kraj.Trim(),
                                                invoice_fullname = adres.Nazwa.Trim(),
                                                invoice_nip = adres.NIP.Trim(),
                                                invoice_postcode = adres.Kod,
                                                invoice_country_code = adres.Kraj.ToString(),
                                                invoice_id = (int)item.Id,
                                                order_id = (int)item.Id,
                                                correcting_data = false,
                                                correcting_items = false,
                                                correcting_reason = string.Empty,
                                                correcting_to_invoice_id = 0,
                                                currency = item.Waluta,
                                                date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(data),
                                                date_pay_to = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(dataTransakcji),
                                                date_sell = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(data),
                                                ErpId = 0,
                                                exchange_currency = "",
                                                exchange_date = "",
                                                exchange_info = "",
                                                exchange_rate = nr,
                                                items = new Item[item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0).Count()],
                                                month = data.Month,
                                                number = item.Numer.ToString(),
                                                payment = item.PlatnoscTekst,
                                                postfix = string.Empty,
                                                seller = string.Empty,
                                                sub_id = 0,
                                                total_price_brutto = item.Suma,
                                                total_price_netto = sumNetto,
                                                type = "",
                                                year = data.Year
                                            };
                                            int p = 0;

                                            foreach (bralaVik.web.dok_line line in item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0))
                                            {
                                                invoice.items[p] = new Item()
                                                {
                                                    ean = line.EAN,
                                                    name = line.Nazwa,
                                                    price_brutto = line.CenaBrutto,
                                                    quantity = line.Ilosc,
                                                    sku = line.Symbol,
                                                    tax_rate = line.VatW * 100,
                                                    unit = line.Jms
                                                };
                                                p++;
                                            }
                                            rtn.Add(invoice);
                                        }
                                    }
                                }
                                else
                                {
                                    // For other platforms every non-blank Dok_Dokument other than
                                    // "paragon" (ignoring case and spaces) is treated as an
                                    // invoice, with no NIP check.
                                    bool usage = item.Dok_Dokument.ToLower().Trim() != "paragon" && !string.IsNullOrWhiteSpace(item.Dok_Dokument);
                                    if (usage)
                                    {
                                        bralaVik.web.adres adres = item.Adresy.Cast<bralaVik.web.adres>().Where(x => x.Typ == "2").FirstOrDefault() ?? new bralaVik.web.adres();

                                        // The mapping matches the branch above except that
                                        // invoice_nip comes from item.F_NIP unchanged.
                                        ixraLio.Eksport.Interface.Documents.Invoice invoice = new ixraLio.Eksport.Interface.Documents.Invoice()
                                        {
                                            OrderEmo = item,
                                            invoice_address = adres.Ulica.Trim(),
                                            invoice_city = adres.Miasto.Trim(),
                                            invoice_company = !string.IsNullOrWhiteSpace(adres.NIP) && adres.NIP.Length > 1 ? adres.Nazwa.Trim() : string.Format("{0} {1}", adres.Imie.Trim(), adres.Nazwisko.Trim()),
                                            invoice_country = adres.Kraj.Trim(),
                                            invoice_fullname = adres.Nazwa.Trim(),
                                            invoice_nip = item.F_NIP,
                                            invoice_postcode = adres.Kod,
                                            invoice_country_code = adres.Kraj.ToString(),
                                            invoice_id = (int)item.Id,
                                            order_id = (int)item.Id,
                                            correcting_data = false,
                                            correcting_items = false,
                                            correcting_reason = string.Empty,
                                            correcting_to_invoice_id = 0,
                                            currency = item.Waluta,
                                            date_add = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(data),
                                            date_pay_to = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(dataTransakcji),
                                            date_sell = bralaVik.Helpers.DateTimeHelper.DateTimeToUnixTimestamp(data),
                                            ErpId = 0,
                                            exchange_currency = "",
                                            exchange_date = "",
                                            exchange_info = "",
                                            exchange_rate = nr,
                                            items = new Item[item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0).Count()],
                                            month = data.Month,
                                            number = item.Numer.ToString(),
                                            payment = item.PlatnoscTekst,
                                            postfix = string.Empty,
                                            seller = string.Empty,
                                            sub_id = 0,
                                            total_price_brutto = item.Suma,
                                            total_price_netto = sumNetto,
                                            type = "",
                                            year = data.Year
                                        };
                                        int p = 0;

                                        foreach (bralaVik.web.dok_line line in item.Linie.Cast<bralaVik.web.dok_line>().Where(x => x.CenaNetto > 0))
                                        {

                                            invoice.items[p] = new Item()
                                            {
                                                ean = line.EAN,
                                                name = line.Nazwa,
                                                price_brutto = line.CenaBrutto,
                                                quantity = line.Ilosc,
                                                sku = line.Symbol,
                                                tax_rate = line.VatW * 100,
                                                unit = line.Jms
                                            };
                                            p++;

                                        }
                                        rtn.Add(invoice);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their stack trace, and invoices mapped before the
                // failure are still returned.
                evLog.Add(new EventLogHelper() { ErrMsg = "Błąd przy pobieraniu faktur. Opis: " + ex.Message, ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = ex.StackTrace, Type = EventType.Blad });
            }
            limit++;
            return rtn;
        }
        #endregion

        /// <summary>
        /// Shape of the JSON reply read in SetInvoice's JSON branch: a positive Id with Msg "ok" in
        /// any case means the invoice was accepted.
        /// </summary>
        public class PrestaInvoices
        {
            public int Id { get; set; }

            public string Msg { get; set; }
        }
    }
}
