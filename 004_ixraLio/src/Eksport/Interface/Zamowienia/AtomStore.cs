/*
 * Pulls orders from an online shop's web service and pushes invoices and receipt numbers back to
 * it, optionally followed by an order status change. Orders come from GetOrdersSpecified, are
 * deserialized by ParseOrders and are rebuilt as dok documents with lines, attributes and three
 * addresses. Pobierz writes those documents into Wyjscie.ListaZam. PobierzFakturyParagony returns
 * them to GetInvoice and GetReceipts, which split them by the order's invoice flag and map them
 * onto Invoice and Order objects. The remote calls take endpoint, credentials and filters from
 * Wejscie, and duplicate detection goes through Check, which reads CurrentOrders and ErpOrders, so
 * all of these must be filled before orders are pulled. The service calls catch their exceptions,
 * add them to evLog and return false, an empty list or what they had built so far.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Serialization;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using calbetro.WSDL.AtomApiService;
using AtomApiServicePortTypeClient = calbetro.WSDL.AtomApiService.AtomApiServicePortTypeClient;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Keeps no connection between calls. Each remote operation opens its own
    /// AtomApiServicePortTypeClient, points it at Wejscie.Url and disposes it at the end of its
    /// using block. The only state that lasts from one call to the next is held in the public
    /// properties below.
    /// </summary>
    internal class AtomStore : IZamowienia
    {
        #region Public

        /// <summary>
        /// Settings read by every remote call. Url gives the endpoint, Login and Pwd the auth
        /// header, IdUstawienia is stamped on each log entry, and Zam holds the order filters
        /// (LastId, OneOrderID, OrderNumbers, Data, Status, ZamowieniaZPrzed and more). Changing it
        /// between calls changes the target and the filters of the next call.
        /// </summary>
        public input Wejscie { get; set; }
        /// <summary>
        /// Receives the documents built by Pobierz in ListaZam.Dokumenty. Pobierz replaces ListaZam
        /// each time it gets past the order request, so a caller must read the list before starting
        /// another run.
        /// </summary>
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects messages and errors from all methods in the order they occur. Nothing in this
        /// class clears it, so entries from several calls pile up until the caller empties the
        /// list.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }

        /// <summary>
        /// Handed to CheckOrderImplementation.Check with every order, together with ErpOrders. The
        /// constructor leaves both empty, so only what a caller loads here before Pobierz or
        /// PobierzFakturyParagony is seen by the duplicate check.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates every property, so none of them is null. Wejscie still needs Url, Login, Pwd and
        /// Zam before a remote call. new Uri throws on a null or malformed Url, and each caller
        /// catches and logs that.
        /// </summary>
        public AtomStore()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
            CurrentOrders = new List<Data.zamowienia>();
            ErpOrders = new List<ERPOrders>();
        }

        /// <summary>
        /// Returns are not fetched from the shop. The method logs an informational message and
        /// returns an empty list, so a caller that loops over the result does nothing.
        /// </summary>
        public List<Invoice> GetReturns()
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Obsługa zwrotów nie została jeszcze wdrożona.",
                ShopId = Wejscie.IdUstawienia,
                StackTrace = string.Empty,
                Type = EventType.Message
            });

            return new List<Invoice>();
        }

        /// <summary>
        /// Capability flag that is always false here. IsAddInvoice below is also false, while
        /// IsReceipts and IsInvoice report true.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }
        /// <summary>
        /// Ignores its input, logs an informational message with the shop id and reports false.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.Message,
                ShopId = Wejscie.IdUstawienia
            });
            return false;
        }

        /// <summary>
        /// Offers one fixed series with Id 0 and an empty Documents string. Nothing is read from
        /// the shop.
        /// </summary>
        public List<Series> GetSeries()
        {
            return new List<Series>
            {
                new Series() {Id = 0, Name = "Brak", Documents = string.Empty}
            };
        }

        public bool IsAddInvoice()
        {
            return false;
        }

        /// <summary>
        /// Sends one invoice to the shop as a hand-built XML document. If the upload answers ok and
        /// input.OrderStatus is positive, it then changes the order status. The result is true
        /// after a successful upload even if the status change fails, because that failure is only
        /// logged. It is false when the shop answers anything other than ok or when any step
        /// throws.
        /// </summary>
        public bool SetInvoice(InputInvoice input)
        {
            bool result = true;

            try
            {
                NumberFormatInfo nf = new NumberFormatInfo();
                nf = new CultureInfo("en-US", false).NumberFormat;
                nf.NumberDecimalDigits = 2;
                nf.NumberGroupSeparator = string.Empty;

                // Dates are written as yyyy-MM-dd. invoice_id goes into order_id, so it must hold
                // the shop's order id, the same id that SetOrderStatus receives below. The
                // pdf_base64 element is left out when ContentFile is null. Otherwise the bytes are
                // Base64 encoded, which makes them about a third larger in the message.
                string data = "<invoices>" +
                              "<invoice>" +
                              "<number>" + input.invoice_number + " </number>" +
                              "<order_id>" + input.invoice_id.ToString() + "</order_id> " +
                              "<date_created>" + input.invoice_date.ToString("yyyy-MM-dd") + "</date_created>" +
                              "<date_payment>" + input.payment_date.ToString("yyyy-MM-dd") + "</date_payment>" +
                              "<payment_method>" + input.payment_method + "</payment_method> " +
                              "<value>" + "0" + "</value>" +
                              "<currency>" + input.currency + "</currency>" +
                              (input.ContentFile == null ? string.Empty : "<pdf_base64>" + Convert.ToBase64String(input.ContentFile) + "</pdf_base64>") +
                              "</invoice>" +
                              "</invoices>";

                // The parameterless constructor takes its binding from the application's
                // configuration. Only the address is overridden, from Wejscie.Url. Leaving the
                // using block disposes the client and with it the connection.
                using (var client = new AtomApiServicePortTypeClient())
                {
                    client.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    // The reply is plain text. Success is an exact "ok" after lower-casing, so
                    // "OK" passes but "ok " with a trailing space does not. A null reply throws on
                    // ToLower and is handled by the catch as a failure.
                    string output_data = client.SetInvoices(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, new message { xml = data });

                    if (output_data.ToLower() == "ok")
                    {
                        result = true;
                        // A zero or negative OrderStatus means no status change. The status call
                        // reuses the open client and the same credentials.
                        if (input.OrderStatus > 0)
                        {
                            // invoice_id is cast to int for this call, and the literals "auto" and
                            // false are passed unchanged on every invoice. A reply other than ok
                            // is logged as an error but leaves result true.
                            string output_StatusErr = client.SetOrderStatus(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, (int)input.invoice_id, input.OrderStatus, "auto", false);
                            if (output_StatusErr.ToLower() != "ok")
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd przy zmianie statusu zamówienia dla faktur Opis błędu: {0}", output_StatusErr),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error
                                });
                            }
                        }
                    }
                    else
                    {
                        // Any reply other than ok is logged with its text. The method then returns
                        // false and tries no status change.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd przy aktualizacji faktur. Opis błędu: {0}", output_data),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches a malformed Url, transport faults and a null reply. Unlike the
                // reply-based errors above, this log entry keeps the stack trace.
                result = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy  aktualizacji faktur. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }

            return result;
        }

        /// <summary>
        /// The shop side accepts receipt numbers through SetReceipt, so this flag is true.
        /// </summary>
        public bool IsReceipts()
        {
            return true;
        }

        /// <summary>
        /// Stores a receipt number on a shop order through SetReceiptNumbers, then changes the
        /// order status if requested, following the same rules as SetInvoice. The result depends
        /// only on the upload. A failed status change is only logged.
        /// </summary>
        public bool SetReceipt(InputReceipt input)
        {
            bool result = true;

            try
            {
                // receipt_id becomes the order id and receipt_nr the receipt number, both inserted
                // as they are. Example: id 1234 and number PAR/5 give
                // <orders><order><id>1234</id><paragon>PAR/5</paragon></order></orders>.
                var data = string.Format("<orders><order><id>{0}</id><paragon>{1}</paragon></order></orders>", input.receipt_id, input.receipt_nr);

                using (var client = new AtomApiServicePortTypeClient())
                {
                    client.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));
                    // The reply uses the same lower-cased "ok" test as SetInvoice. A null reply
                    // throws and is logged by the catch, and the method returns false.
                    var output = client.SetReceiptNumbers(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, new message { xml = data });

                    if (output.ToLower() == "ok")
                    {
                        result = true;

                        if (input.OrderStatus > 0)
                        {
                            // receipt_id serves both as the order that holds the receipt and as
                            // the order whose status changes. Here it is passed without a cast.
                            string output_StatusErr = client.SetOrderStatus(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, input.receipt_id, input.OrderStatus, "auto", false);
                            if (output_StatusErr.ToLower() != "ok")
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd przy zmianie statusu zamówienia dla paragonów. Opis błędu: {0}", output_StatusErr),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = string.Empty,
                                    Type = EventType.Error
                                });
                            }
                        }
                    }
                    else
                    {
                        // The reply text goes into the log so the shop's own error description is
                        // kept. result turns false and no status change is attempted.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd przy aktualizacji paragonów. Opis błędu: {0}", output),
                            ShopId = Wejscie.IdUstawienia,
                            StackTrace = string.Empty,
                            Type = EventType.Error
                        });
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the Uri, the transport or a null reply end here with false and a
                // stack trace.
                result = false;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy aktualizacji paragonów. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }

            return result;
        }


        /// <summary>
        /// Invoices can be read through GetInvoice, so this flag is true.
        /// </summary>
        public bool IsInvoice()
        {

            return true;
        }

        /// <summary>
        /// Turns the documents returned by PobierzFakturyParagony(true), those whose order invoice
        /// flag is not 0, into Invoice objects. An exception stops the loop, and the invoices built
        /// before it are returned with the error in evLog. Example: if the third of five documents
        /// throws, two invoices come back.
        /// </summary>
        public List<Invoice> GetInvoice()
        {
            // Every invoice gets exchange rate 1, whatever currency and Kurs the document carries.
            var currencyValue = 1;

            var invoices = new List<Invoice>();

            try
            {
                // true selects orders whose invoice flag is not 0. The call also runs the
                // duplicate check and honours the Zam filters.
                var orders = PobierzFakturyParagony(true);

                foreach (var zamowienie in orders)
                {
                    DateTime dataGuthy;
                    // TryParse uses the current culture. If dok.Data does not parse, dataGuthy
                    // stays DateTime.MinValue, and that value then feeds date_add, date_sell,
                    // month and year.
                    DateTime.TryParse(zamowienie.Data, out dataGuthy);

                    DateTime payDate;
                    // If DataTransakcji does not parse, the order date is used instead, so
                    // date_pay_to then equals date_add.
                    if (!DateTime.TryParse(zamowienie.DataTransakcji, out payDate))
                    {
                        payDate = dataGuthy;
                    }

                    decimal sumaNetto = 0;
                    // SumaNetto is text. When it does not parse as a decimal, total_price_netto is
                    // 0.
                    decimal.TryParse(zamowienie.SumaNetto, out sumaNetto);

                    // Index 1 is the second address that PobierzFakturyParagony adds, the Typ "2"
                    // address. It is the one with Nazwa filled in. Reordering the Adresy.Add calls
                    // there would change the buyer data taken here.
                    var adres = zamowienie.Adresy[1] as adres;

                    // The correction fields are fixed to a plain, non-correcting invoice. Both
                    // date_add and date_sell come from the order date through
                    // DateTimeHelper.DateTimeToUnixTimestamp.
                    var invoice = new Invoice
                    {
                        correcting_data = false,
                        correcting_items = false,
                        correcting_reason = string.Empty,
                        correcting_to_invoice_id = 0,
                        currency = zamowienie.Waluta,
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(dataGuthy),
                        date_pay_to = DateTimeHelper.DateTimeToUnixTimestamp(payDate),
                        date_sell = DateTimeHelper.DateTimeToUnixTimestamp(dataGuthy),
                        ErpId = 0,
                        exchange_currency = "",
                        exchange_date = "",
                        exchange_info = "",
                        exchange_rate = currencyValue
                    };

                    #region Dane adresowe

                    // Calling ToString on a null address field throws NullReferenceException. The
                    // catch below then stops the loop at this document.
                    invoice.invoice_address = adres.Ulica.ToString() ?? string.Empty;
                    invoice.invoice_city = adres.Miasto.ToString();
                    // A company name is filled in only when the paying customer gave a company.
                    // Otherwise it stays empty, and invoice_fullname still carries "First Last"
                    // from Nazwa.
                    invoice.invoice_company = adres.Company ? adres.Nazwa : string.Empty;
                    invoice.invoice_postcode = adres.Kod.ToString();
                    invoice.invoice_country = adres.Kraj.ToString();
                    // Country and country code both receive the upper-cased code that
                    // PobierzFakturyParagony stored in Kraj.
                    invoice.invoice_country_code = adres.Kraj.ToString();
                    invoice.invoice_nip = adres.NIP.ToString() ?? string.Empty;
                    invoice.invoice_fullname = adres.Nazwa.ToString();

                    #endregion
                    #region Dane faktury

                    // Id is the shop order number parsed to Int64. The cast to int keeps it
                    // exactly for ids up to 2147483647.
                    invoice.invoice_id = (int)zamowienie.Id;
                    // The array has one slot per document line, including the shipping line when
                    // PobierzFakturyParagony added one. The counter below fills the slots in line
                    // order.
                    invoice.items = new Item[zamowienie.Linie.Count];
                    invoice.month = dataGuthy.Month;
                    invoice.number = zamowienie.Numer.ToString();
                    // Keeps a reference to the source dok, so later steps can still reach fields
                    // that the Invoice type lacks.
                    invoice.OrderEmo = zamowienie;
                    invoice.order_id = (int)zamowienie.Id;
                    invoice.payment = zamowienie.PlatnoscTekst;
                    invoice.postfix = string.Empty;
                    invoice.seller = string.Empty;
                    invoice.sub_id = 0;
                    // For a coupon order, Suma is order_sum plus the coupon, as set in
                    // PobierzFakturyParagony. The gross total here is therefore the value before
                    // discount.
                    invoice.total_price_brutto = zamowienie.Suma;
                    invoice.total_price_netto = sumaNetto;
                    invoice.type = string.Empty;
                    invoice.year = dataGuthy.Year;

                    #endregion
                    #region Pozycje tabelli

                    int licznik = 0;
                    foreach (var wiersz in zamowienie.Linie)
                    {
                        // tax_rate turns the stored fraction back into percent: VatW 0.23 gives 23
                        // and 0.08 gives 8. Prices, EAN, symbol and unit pass through unchanged.
                        invoice.items[licznik] = new Item
                        {
                            ean = wiersz.EAN,
                            name = wiersz.Nazwa,
                            price_brutto = wiersz.CenaBrutto,
                            quantity = wiersz.Ilosc,
                            price_netto = wiersz.CenaNetto,
                            sku = wiersz.Symbol,
                            tax_rate = wiersz.VatW * 100,
                            unit = wiersz.Jms,
                        };

                        licznik++;
                    }

                    #endregion

                    invoices.Add(invoice);
                }
            }
            catch (Exception ex)
            {
                // Logged with the stack trace. The list returned below still holds every invoice
                // finished before the failure.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu faktur. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }

            return invoices;
        }

        /// <summary>
        /// Counterpart of GetInvoice for documents whose order invoice flag is not 1, returned by
        /// PobierzFakturyParagony(false). They are mapped onto Order objects in which receipt_id
        /// and order_id both equal the shop order id, the id that SetReceipt expects.
        /// </summary>
        public List<Order> GetReceipts()
        {
            List<Order> orders = new List<Order>();

            try
            {
                var _dokuemnty = PobierzFakturyParagony(false);

                foreach (var dok in _dokuemnty)
                {

                    DateTime dataGuthy;
                    // If Data does not parse, date_add comes from DateTime.MinValue, just as in
                    // GetInvoice.
                    DateTime.TryParse(dok.Data, out dataGuthy);

                    DateTime payDate;
                    DateTime.TryParse(dok.DataTransakcji, out payDate);

                    decimal sumaNetto = 0;
                    decimal.TryParse(dok.SumaNetto, out sumaNetto);

                    // The same index 1 as in GetInvoice: the Typ "2" address with Nazwa set.
                    // ToString on a null field throws and ends the loop at this document.
                    var dokAdres = dok.Adresy[1] as adres;

                    // receipt_full_nr starts empty. products has one slot per line, the shipping
                    // line included.
                    var order = new Order
                    {
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(dataGuthy),
                        ErpId = 0,
                        invoice_address = dokAdres.Ulica.ToString(),
                        invoice_city = dokAdres.Miasto.ToString(),
                        invoice_company = dokAdres.Company ? dokAdres.Nazwa : string.Empty,
                        invoice_postcode = dokAdres.Kod.ToString(),
                        invoice_country = dokAdres.Kraj.ToString(),
                        invoice_fullname = dokAdres.Nazwa.ToString(),
                        products = new Product[dok.Linie.Count],
                        OrderEmo = dok,
                        order_id = (int)dok.Id,
                        payment_method = dok.PlatnoscTekst,
                        receipt_full_nr = string.Empty,
                        receipt_id = (int)dok.Id
                    };

                    var licznik = 0;

                    foreach (var wiersz in dok.Linie)
                    {
                        // Receipt products carry only the gross price. tax_rate is VatW times 100,
                        // so 0.23 becomes 23.
                        order.products[licznik] = new Product
                        {

                            ean = wiersz.EAN,
                            name = wiersz.Nazwa,
                            price_brutto = wiersz.CenaBrutto,
                            quantity = wiersz.Ilosc,
                            sku = wiersz.Symbol,
                            tax_rate = wiersz.VatW * 100,
                            unit = wiersz.Jms,
                        };

                        licznik++;
                    }

                    orders.Add(order);
                }
            }
            catch (Exception ex)
            {
                // Errors stop the loop. The orders mapped before the failure are still returned.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu paragonów. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }

            return orders;
        }
        /// <summary>
        /// Result of GetVat. vat_rate is in percent (23, not 0.23), and Name is the label written
        /// to dok_line.VatS.
        /// </summary>
        public class VatDict
        {
            public decimal vat_rate { get; set; }   
            public string Name { get; set; }
        }
        /// <summary>
        /// Derives a VAT rate from the shop's tax text, and digits take priority over letters. With
        /// no digits, the letters are matched against np, zw, eu, npo and ex, each giving rate 0
        /// with its lowercase label. Anything else, including an empty string, keeps 23 and "23%".
        /// A null taxStr throws from Where.
        /// </summary>
        public static VatDict GetVat(string taxStr)
        {
            var result = new VatDict { Name = "23%", vat_rate = 23m};

            // Digits are collected from anywhere in the text, so spaces and signs are dropped.
            // Example: "23 %" gives "23" and a rate of 23.
            var cyfry = new string(taxStr.Where(char.IsDigit).ToArray());
            var litery = new string(taxStr.Where(char.IsLetter).ToArray());

            if (!string.IsNullOrEmpty(cyfry))
            {
                var atomVat = 0;

                // If the joined digits exceed int range, TryParse fails and the defaults 23 and
                // "23%" remain.
                if (int.TryParse(cyfry, out atomVat))
                {
                    result.vat_rate = atomVat;
                    // The label is taxStr followed by %, so "8" gives Name "8%" and vat_rate 8.
                    result.Name = string.Format("{0}%", taxStr);
                }
            }
            else if (!string.IsNullOrEmpty(litery))
            {
                // Only letters are left at this point, so "ZW" and "z.w." both match "zw" after
                // lower-casing.
                switch (litery.ToLower().ToString())
                {
                    case "np":
                        result.vat_rate = 0m;
                        result.Name = "np";
                        break;
                    case "zw":
                        result.vat_rate = 0m;
                        result.Name = "zw";
                        break;
                    case "eu":
                        result.vat_rate = 0m;
                        result.Name = "eu";
                        break;
                    case "npo":
                        result.vat_rate = 0m;
                        result.Name = "npo";
                        break;
                    case "ex":
                        result.vat_rate = 0m;
                        result.Name = "ex";
                        break;
                    // Unknown letters set the rate back to 23 and leave Name at its initial "23%".
                    default:
                        result.vat_rate = 23m;
                        break;
                }
            }

            return result;
        }

        #endregion

        #region Private

        /// <summary>
        /// Downloads orders and turns each one whose invoice flag fits the request into a dok,
        /// which it returns instead of writing Wyjscie. It uses only LastId or a date to pick
        /// orders, and it fills fewer fields than Pobierz: no payments, gift cards, cash on
        /// delivery or tracking. A failing order is logged with its number and skipped. Failures
        /// outside the per-order try return what was collected so far.
        /// </summary>
        public List<dok> PobierzFakturyParagony(bool invoice)
        {
            List<dok> Dokumenty = new List<dok>();

            try
            {
                using (var client = new AtomApiServicePortTypeClient())
                {
                    client.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));

                    string orderStatus = string.Empty;
                    string lastUpdate = string.Empty;
                    // ZamowieniaZPrzed is a number of days back. Negating it lets AddDays step
                    // into the past, so 7 gives a start date 7 days before today.
                    int startId = (-1) * Wejscie.Zam.ZamowieniaZPrzed;
                    int startWith = 0;


                    // When ZamLastId is on and LastId is present, the request starts from that id
                    // and sends no date. Otherwise a date filter is used. OneOrderID and
                    // OrderNumbers play no part here.
                    if (Wejscie.Zam.ZamLastId && Wejscie.Zam.LastId != null)
                    {
                        startWith = (int)Wejscie.Zam.LastId;
                    }
                    else
                    {
                        // Zam.Data is inserted as given, followed by the midnight time part. Both
                        // "0" and an empty string mean no fixed date, and then the relative start
                        // date below is used.
                        if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
                        {
                            lastUpdate = string.Format("{0} 00:00:00", Wejscie.Zam.Data);
                        }
                        else
                        {
                            // The date text sent to the shop is year-month-day, whatever the
                            // machine's regional settings.
                            lastUpdate = string.Format("{0} 00:00:00", DateTime.Now.AddDays(startId).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                        }
                    }

                    // Status "0" means no status filter. Any other value is sent to the shop and
                    // applied again to the parsed orders below.
                    if (Wejscie.Zam.Status != "0")
                    {
                        orderStatus = Wejscie.Zam.Status;
                    }
                    // The two integer arguments after startWith are 0 here. Pobierz passes 1 as
                    // the first of them for single-order requests.
                    var output = client.GetOrdersSpecified(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, orderStatus, startWith, 0, 0, lastUpdate, string.Empty, string.Empty);
                    var orders = new List<ordersOrder>();
                    // An empty reply and the literal empty root both count as no orders, without
                    // calling ParseOrders. Any other text goes to ParseOrders, which returns an
                    // empty list for XML it cannot read.
                    if (!string.IsNullOrEmpty(output) && output != "<orders></orders>")
                    {
                        orders = ParseOrders(output);
                    }
                    if (Wejscie.Zam.Status != "0")
                    {
                        // statusID is compared as text. Status "5" keeps orders whose statusID is
                        // 5, but " 5" with a leading space matches none.
                        orders = orders.Where(x => x.statusID.ToString() == Wejscie.Zam.Status).ToList();
                    }
                    foreach (var order in orders)
                    {
                        // Selects by the order's invoice flag. With invoice true, orders whose
                        // flag is 0 are dropped; with invoice false, orders whose flag is 1 are
                        // dropped. Flag 1 therefore goes only to invoices and flag 0 only to
                        // receipts, while any other value shows up in both lists.
                        if ((order.invoice != 1 || invoice) && (order.invoice != 0 || !invoice))
                        {
                            var NumberStr = order.id.ToString();

                            // Check is called without the numeric id, so it takes the overload
                            // that works only from the number string and the prefix. An exception
                            // here is outside the per-order try and ends the whole loop.
                            var sprawdz = Check(NumberStr, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                            Int64 Number = 0;

                            // Number becomes dok.Id and dok.Numer, each address's Id and Dokument,
                            // and each line's Dokument.
                            Int64.TryParse(NumberStr, out Number);

                            // An order that Check already found (Id != 0) is skipped, unless a
                            // start date (not empty, not "0") is configured. In that case it is
                            // rebuilt and carries the found Id in KluczObcy.
                            if (sprawdz.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                            {
                                try
                                {
                                    var dok = new dok();
                                    var dok_line = new dok_line();
                                    var dok_cecha = new dok_cecha();
                                    var adres = new adres();

                                    // KluczObcy carries the id that Check found, as text. It stays
                                    // empty for an order Check did not find.
                                    dok.KluczObcy = sprawdz.Id > 0 ? string.Empty + sprawdz.Id : string.Empty;
                                    dok.Id = Number;
                                    dok.Licznik = "0";
                                    dok.Numer = Number.ToString();
                                    dok.Referencja = "0";
                                    // Data and DataRz are the shop's created text, stored
                                    // unparsed. GetInvoice and GetReceipts parse it later with the
                                    // current culture.
                                    dok.Data = order.created;
                                    dok.DataRz = order.created;
                                    var userId = 0;
                                    if (order.client != null)
                                    {
                                        // userID is turned into text and parsed, so a non-numeric
                                        // or empty value gives 0 instead of throwing.
                                        var idStr = "" + order.client.userID;
                                        int.TryParse(idStr, out userId);
                                    }
                                    // Klient, User and F_Id all get the same userId, which is 0
                                    // when the shop sends no usable id.
                                    dok.Klient = userId;
                                    dok.User = userId;
                                    dok.Platnosc = 0;
                                    dok.PlatnoscDni = 0;
                                    dok.Bank = "-";
                                    dok.Konto = "-";
                                    // Payment terms, bank, account and host are set to constant
                                    // values for every downloaded document.
                                    dok.Host = "127.0.0.1";

                                    var kuponIloscZam = order.couponValue;
                                    decimal kuponWar = 0;

                                    if (kuponIloscZam > decimal.Zero)
                                    {
                                        kuponWar = kuponIloscZam;
                                    }
                                    // Suma holds the gross value before discount. With a coupon,
                                    // order_sum 90 and couponValue 10 give WartoscPoRabacieBrutto
                                    // 90 and Suma 100. Without a coupon, paymentPrice -5 and
                                    // order_sum 95 give Suma 100 and WartoscPoRabacieBrutto 95.
                                    // Otherwise Suma is order_sum and WartoscPoRabacieBrutto is
                                    // left unset.
                                    if (kuponWar > decimal.Zero)
                                    {
                                        dok.Suma = order.order_sum;
                                        dok.WartoscPoRabacieBrutto = dok.Suma;
                                        dok.Suma += kuponWar;
                                    }
                                    else if (order.paymentPrice < 0)
                                    {
                                        dok.Suma = order.order_sum;
                                        dok.WartoscPoRabacieBrutto = dok.Suma;
                                        dok.Suma -= order.paymentPrice;
                                    }
                                    else
                                    {
                                        dok.Suma = order.order_sum;
                                    }

                                    dok.Dok_PunktOdbioru = string.Empty;
                                    dok.Status = order.statusID;
                                    dok.Widok = 1;
                                    dok.Waluta = order.currency;
                                    var kurs = order.currencyValue;
                                    // Kurs is stored on the document, although GetInvoice sends a
                                    // fixed rate of 1.
                                    dok.Kurs = kurs;
                                    dok.Prefix = string.Empty;

                                    //sposób dostawy
                                    dok.Dok_DostawaTekst = order.shippingMethod;
                                    // An option key that is null or only whitespace counts as none
                                    // and leaves Dok_Paczkomat empty.
                                    dok.Dok_Paczkomat = !string.IsNullOrWhiteSpace(order.shippingMethodOptionKey) ? order.shippingMethodOptionKey : string.Empty;

                                    // Flag 1 labels the document Faktura. Every other value, 0 and
                                    // unexpected values alike, labels it Paragon.
                                    if (order.invoice == 1)
                                    {
                                        dok.Dok_Dokument = "Faktura";
                                    }
                                    else
                                    {
                                        dok.Dok_Dokument = "Paragon";
                                    }

                                    // Without a NIP, F_Nazwa becomes "First Last" from the payment
                                    // names. With a NIP it is paymentCompany, which is empty if
                                    // the shop sends a NIP but no company.
                                    if (string.IsNullOrEmpty(order.client.paymentNIP))
                                    {
                                        dok.F_Nazwa = string.Format("{0} {1}", order.client.paymentFirstName, order.client.paymentLastName);
                                        dok.F_NIP = string.Empty;
                                    }
                                    else
                                    {
                                        dok.F_Nazwa = order.client.paymentCompany;
                                        dok.F_NIP = order.client.paymentNIP;
                                    }

                                    dok.F_Mail = order.client.email;

                                    if (userId == 0)
                                    {
                                        dok.F_Id = 0;
                                    }
                                    else
                                    {
                                        dok.F_Id = userId;
                                    }

                                    dok.F_REGON = string.Empty;
                                    dok.F_Telefon = string.IsNullOrEmpty(order.client.paymentPhone) ? string.Empty : order.client.paymentPhone;
                                    dok.F_Faks = string.Empty;
                                    dok.F_Zrodlo = "0";
                                    dok.F_KluczObcy = "0";
                                    dok.F_Modyfikacja = string.Empty;
                                    dok.F_Dodanie = string.Empty;
                                    dok.Uwaga = order.comments;
                                    dok.KGO = string.Empty;
                                    var EmailCopy = string.Empty;

                                    var platnoscZaplacono = order.paid;

                                    // A paid amount above zero is copied. Zero or a negative
                                    // amount stores 0. The payment text is paymentMethod either
                                    // way.
                                    if (platnoscZaplacono > decimal.Zero)
                                    {
                                        dok.Dok_Zaplacono = platnoscZaplacono;
                                        dok.PlatnoscTekst = order.paymentMethod;
                                    }
                                    else
                                    {
                                        dok.Dok_Zaplacono = decimal.Zero;
                                        dok.PlatnoscTekst = order.paymentMethod;
                                    }

                                    if (userId == 0)
                                    {
                                        dok.User = 0;
                                    }
                                    else
                                    {
                                        dok.User = userId;
                                    }

                                    // Uzytkownik is not created here and must already exist on a
                                    // new dok. If it is null, this line throws and the catch drops
                                    // the order.
                                    dok.Uzytkownik.Imie = order.client.paymentFirstName;
                                    dok.Uzytkownik.Nazwisko = order.client.paymentLastName;
                                    dok.Uzytkownik.User = order.client.username;

                                    #region Adresy

                                    // Three addresses are added in a fixed order: Typ "1" (payment
                                    // data without Nazwa), Typ "2" (payment data with Nazwa) and
                                    // Typ "3" (delivery). GetInvoice and GetReceipts read index 1,
                                    // so this order must be kept.
                                    adres.Typ = "1";
                                    adres.Id = Number;
                                    adres.Company = !string.IsNullOrEmpty(order.client.paymentCompany);
                                    adres.Dokument = Number.ToString();
                                    adres.Ulica = order.client.paymentStreet;
                                    adres.Imie = order.client.paymentFirstName;
                                    adres.Nazwisko = order.client.paymentLastName;
                                    adres.Kod = order.client.paymentPostCode;
                                    adres.Miasto = order.client.paymentCity;
                                    adres.NIP = order.client.paymentNIP;
                                    adres.Telefon = order.client.paymentPhone;
                                    adres.Numer = order.client.paymentStreetNumber1;
                                    adres.Lokal = order.client.paymentStreetNumber2;
                                    // ToUpper on a null country code throws. The catch below then
                                    // logs the order number and leaves the order out.
                                    adres.Kraj = order.client.paymentCountryCode.ToUpper();

                                    dok.Adresy.Add(adres);

                                    adres = new adres();
                                    adres.Typ = "2";
                                    adres.Id = Number;
                                    adres.Imie = order.client.paymentFirstName;
                                    adres.Nazwisko = order.client.paymentLastName;
                                    adres.Company = !string.IsNullOrEmpty(order.client.paymentCompany);
                                    adres.Dokument = Number.ToString();
                                    adres.Nazwa = !string.IsNullOrEmpty(order.client.paymentCompany) ? order.client.paymentCompany : string.Format("{0} {1}", order.client.paymentFirstName, order.client.paymentLastName);
                                    adres.Ulica = order.client.paymentStreet;
                                    adres.Kod = order.client.paymentPostCode;
                                    adres.Miasto = order.client.paymentCity;
                                    adres.NIP = order.client.paymentNIP;
                                    adres.Telefon = order.client.paymentPhone;
                                    adres.Numer = order.client.paymentStreetNumber1;
                                    adres.Lokal = order.client.paymentStreetNumber2;
                                    adres.Kraj = order.client.paymentCountryCode.ToUpper();

                                    dok.Adresy.Add(adres);

                                    // The delivery address is taken from the shipping fields only
                                    // when street, postcode, city or one of the street numbers
                                    // differs. Differences in names, company, phone or country
                                    // alone do not trigger it, and the payment copy is used
                                    // instead.
                                    if (order.client.paymentStreet != order.client.shippingStreet ||
                                        order.client.paymentPostCode != order.client.shippingPostCode ||
                                        order.client.paymentCity != order.client.shippingCity ||
                                        order.client.paymentStreetNumber1 != order.client.shippingStreetNumber1 ||
                                        order.client.paymentStreetNumber2 != order.client.shippingStreetNumber2)
                                    {
                                        adres = new adres();

                                        adres.Typ = "3";
                                        adres.Id = Number;
                                        adres.Company = !string.IsNullOrEmpty(order.client.shippingCompany);
                                        adres.Nazwisko = order.client.shippingLastName;
                                        adres.Imie = order.client.shippingFirstName;
                                        adres.Dokument = Number.ToString();
                                        adres.Nazwa = !string.IsNullOrEmpty(order.client.shippingCompany) ? order.client.shippingCompany : string.Format("{0} {1}", order.client.shippingFirstName, order.client.shippingLastName);
                                        adres.Ulica = order.client.shippingStreet;
                                        adres.Kod = order.client.shippingPostCode;
                                        adres.Miasto = order.client.shippingCity;
                                        adres.Telefon = order.client.shippingPhone;
                                        // A separate delivery address gets no NIP. The
                                        // payment-copy branch below keeps the payment NIP.
                                        adres.NIP = string.Empty;
                                        adres.Numer = order.client.shippingStreetNumber1;
                                        adres.Lokal = order.client.shippingStreetNumber2;
                                        adres.Kraj = order.client.shippingCountryCode.ToUpper();
                                        // DeliveryPoint is the parcel-locker key when there is
                                        // one. Otherwise it is Dok_PunktOdbioru, which this method
                                        // set to empty.
                                        adres.DeliveryPoint = string.IsNullOrEmpty(dok.Dok_Paczkomat) ? dok.Dok_PunktOdbioru : dok.Dok_Paczkomat;

                                        dok.Adresy.Add(adres);
                                    }
                                    else
                                    {
                                        adres = new adres();

                                        adres.Typ = "3";
                                        adres.Id = Number;
                                        adres.Imie = order.client.paymentFirstName;
                                        adres.Nazwisko = order.client.paymentLastName;
                                        adres.Company = !string.IsNullOrEmpty(order.client.paymentCompany);
                                        adres.Dokument = Number.ToString();
                                        adres.Nazwa = !string.IsNullOrEmpty(order.client.paymentCompany) ? order.client.paymentCompany : string.Format("{0} {1}", order.client.paymentFirstName, order.client.paymentLastName);
                                        adres.Ulica = order.client.paymentStreet;
                                        adres.Kod = order.client.paymentPostCode;
                                        adres.Miasto = order.client.paymentCity;
                                        adres.NIP = order.client.paymentNIP;
                                        adres.Telefon = order.client.paymentPhone;
                                        adres.Numer = order.client.paymentStreetNumber1;
                                        adres.Lokal = order.client.paymentStreetNumber2;
                                        adres.Kraj = order.client.paymentCountryCode.ToUpper();
                                        adres.DeliveryPoint = string.IsNullOrEmpty(dok.Dok_Paczkomat) ? dok.Dok_PunktOdbioru : dok.Dok_Paczkomat;

                                        dok.Adresy.Add(adres);
                                    }

                                    #endregion Adresy

                                    #region Produkty

                                    // Line ids start at 1 and follow product order. The shipping
                                    // line, when present, takes the next id.
                                    var licznikID = 1;
                                    foreach (var Produkt in order.products)
                                    {


                                        int NumberProduct = Produkt.productID;

                                        // Example: tax "8" gives VatS "8%" and VatW 0.08, while an
                                        // unknown text gives 23% and 0.23.
                                        var vat = GetVat(Produkt.tax);

                                        dok_line = new dok_line();

                                        dok_line.Id = licznikID;
                                        dok_line.Dokument = Number;
                                        dok_line.Produkt = NumberProduct;
                                        dok_line.Nazwa = Produkt.productName;
                                        dok_line.Symbol = Produkt.code;
                                        dok_line.CenaNetto = Produkt.price;
                                        dok_line.CenaBrutto = Produkt.priceBrutto;
                                        dok_line.CenaZakupu = decimal.Zero;
                                        dok_line.Ilosc = Produkt.quantity;
                                        // The line value is gross price times quantity: 12.30 × 2
                                        // gives 24.60. CenaNetto is the shop's price field as
                                        // sent.
                                        dok_line.Wartosc = dok_line.CenaBrutto * dok_line.Ilosc;
                                        dok_line.Vat = 0;
                                        dok_line.VatS = vat.Name;
                                        dok_line.VatW = vat.vat_rate / 100;
                                        dok_line.JM = 0;
                                        dok_line.Jms = !string.IsNullOrEmpty(Produkt.unit) ? Produkt.unit : "szt.";
                                        dok_line.Rabat = "0";

                                        //demaskujemy rabat dla Apteki - korekta wapro nie zgadza sie z suma po rabacie!

                                        if (dok_line.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                        {
                                            decimal RabatWapro;
                                            decimal.TryParse(dok_line.Rabat, out RabatWapro);
                                            dok_line.Rabat = "-" + dok_line.Rabat;
                                        }

                                        #region Cechy

                                        // combinationName is split on ';' into name:value pairs,
                                        // packed two per dok_cecha. The first pair fills
                                        // Nazwa/Wartosc and starts Opis. The second fills
                                        // Nazwa2/Wartosc2, is appended to Opis and adds the
                                        // attribute. Example: "Color: red; Size: M" gives one
                                        // dok_cecha and Opis "Color: red, Size: M". Empty entries,
                                        // such as the one after a trailing ';', are skipped.
                                        int licznikCech = 0;

                                        foreach (var cecha in Produkt.combinationName.Split(';'))
                                        {
                                            if (licznikCech == 0 && cecha != string.Empty)
                                            {
                                                // A pair without ':' has no element 1 and throws
                                                // IndexOutOfRangeException, and the catch then drops
                                                // the whole order. For a value with more colons,
                                                // "a:b:c" keeps "b" as the value.
                                                string[] podzialcechy = cecha.Split(Convert.ToChar(":"));

                                                dok_cecha = new dok_cecha();
                                                dok_cecha.Symbol = Produkt.code;
                                                dok_cecha.Nazwa = podzialcechy[0].Trim();
                                                dok_cecha.Wartosc = podzialcechy[1].Trim();
                                                dok_line.Opis = string.Format("{0}: {1}, ", podzialcechy[0].Trim(), podzialcechy[1].Trim());
                                                licznikCech++;
                                            }
                                            else if (cecha != string.Empty)
                                            {
                                                string[] podzialcechy = cecha.Split(Convert.ToChar(":"));
                                                dok_cecha.Nazwa2 = podzialcechy[0].Trim();
                                                dok_cecha.Wartosc2 = podzialcechy[1].Trim();
                                                dok_line.Cechy.Add(dok_cecha);

                                                dok_line.Opis += string.Format("{0}: {1}", podzialcechy[0].Trim(), podzialcechy[1].Trim());
                                                licznikCech = 0;
                                            }
                                        }

                                        // An odd number of pairs leaves a half-filled dok_cecha
                                        // with only Nazwa and Wartosc. It is added here so the
                                        // last pair is kept.
                                        if (licznikCech == 1)
                                        {
                                            dok_line.Cechy.Add(dok_cecha);
                                        }

                                        #endregion

                                        dok.Linie.Add(dok_line);

                                        licznikID++;
                                    }

                                    // Shipping and payment surcharges are combined into one line,
                                    // added only when their sum is above zero. Example:
                                    // shippingPrice 15 and paymentPrice 0 give a line of 15, while
                                    // 5 and -5 give no line at all.
                                    decimal kosztyDostawy = order.shippingPrice + order.paymentPrice;
                                    decimal tax = (decimal)order.shippingTaxValue;
                                    decimal qty = (decimal)order.shippingQuantity;

                                    if (kosztyDostawy > decimal.Zero)
                                    {
                                        dok_line = new dok_line();

                                        dok_line.Id = licznikID;
                                        dok_line.Dokument = Number;
                                        dok_line.Produkt = 0;
                                        dok_line.Opis = dok.Dok_DostawaTekst;
                                        dok_line.Nazwa = "Koszty dostawy";
                                        dok_line.Symbol = "Koszty Dostawy";
                                        // Net is derived from gross. Example: 24.60 at 23 gives
                                        // 20.00. Shipping is booked as one unit, so Wartosc
                                        // equals the gross cost.
                                        dok_line.CenaNetto = Convert.ToDecimal(kosztyDostawy / (1 + tax / 100));
                                        dok_line.CenaBrutto = kosztyDostawy;
                                        dok_line.CenaZakupu = decimal.Zero;
                                        dok_line.Ilosc = decimal.One;
                                        dok_line.Wartosc = kosztyDostawy;
                                        dok_line.Vat = 0;
                                        // VatS uses the decimal's own text, so tax 23 gives "23%".
                                        // With tax 0 the net price equals the gross.
                                        dok_line.VatS = string.Format("{0}%", tax);
                                        dok_line.VatW = tax / 100;
                                        dok_line.JM = 0;
                                        dok_line.Jms = "szt.";

                                        dok.Linie.Add(dok_line);
                                    }

                                    // Only documents that were built completely are added. An
                                    // exception anywhere above leaves this order out.
                                    Dokumenty.Add(dok);
                                    #endregion Produkty
                                }
                                catch (Exception ex)
                                {
                                    // The log entry names the order number, so one bad order can
                                    // be traced while the loop goes on to the next.
                                    evLog.Add(new EventLogHelper
                                    {
                                        ErrMsg = string.Format("Błąd przy pobieraniu dokumentów nr {1}. Opis błędu: {0}", ex.Message, Number),
                                        ShopId = Wejscie.IdUstawienia,
                                        StackTrace = ex.StackTrace,
                                        Type = EventType.Error
                                    });
                                }
                            }
                        }
                    }

                    return Dokumenty;

                }
            }
            catch (Exception ex)
            {
                // Reached for a bad Url, a transport fault, a null Zam or an exception from Check.
                // The method then returns whatever Dokumenty already holds.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu dokumentów. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }

            return Dokumenty;
        }

        /// <summary>
        /// Main order download. It picks orders by last id, a single id, a list of numbers or a
        /// date, filters them by store name and status, and writes one dok per new order into
        /// Wyjscie.ListaZam.Dokumenty. Unlike PobierzFakturyParagony it also handles gift cards,
        /// payments, coupons with SkipDiscount, cash on delivery, tracking and the vies field. It
        /// returns false only on LIMIT EXCEEDED; every other failure is logged and still returns
        /// true.
        /// </summary>
        public bool Pobierz()
        {
            bool result = true;

            try
            {
                using (var client = new AtomApiServicePortTypeClient())
                {
                    client.Endpoint.Address = new EndpointAddress(new Uri(Wejscie.Url));

                    var zam = new List<ordersOrder>();
                    string orderStatus = string.Empty;
                    string lastUpdate = string.Empty;
                    var startId = (-1) * Wejscie.Zam.ZamowieniaZPrzed;
                    int startWith = 0;
                    int IdFrom = 0;
                    // Set when OrderNumbers drives the request. It suppresses the bulk request
                    // further down, so zam keeps the orders gathered number by number.
                    bool isOneOrder = false;

                    // Selection priority is LastId (when ZamLastId is on), then OneOrderID, then
                    // OrderNumbers, then a date. Only the date branch sets lastUpdate.
                    if (Wejscie.Zam.ZamLastId && Wejscie.Zam.LastId != null)
                    {
                        startWith = (int)Wejscie.Zam.LastId;
                    }
                    else if (Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID > 0)
                    {
                        // A single id is requested with the next integer argument set to 1. With
                        // LastId that argument stays 0.
                        startWith = (int)Wejscie.Zam.OneOrderID;
                        IdFrom = 1;
                    }
                    else if (Wejscie.Zam.OrderNumbers != null && Wejscie.Zam.OrderNumbers.Count > 0)
                    {
                        isOneOrder = true;
                        // Each number triggers its own request. orderStatus is still empty at this
                        // point, because the status is read only after this branch, so these
                        // requests carry no status filter. The local status filter below still
                        // applies to their results.
                        foreach (var numberStirng in Wejscie.Zam.OrderNumbers)
                        {
                            var tempZam = new List<ordersOrder>();
                            // int.Parse throws on a non-numeric entry. The outer catch then logs
                            // it, ListaZam is left as it was and the method returns true.
                            var numberInt = int.Parse(numberStirng);

                            var executeZ = client.GetOrdersSpecified(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, orderStatus, numberInt, 1, 0, lastUpdate, string.Empty, string.Empty);

                            if (!string.IsNullOrEmpty(executeZ) && executeZ != "<orders></orders>")
                            {
                                tempZam = ParseOrders(executeZ);
                                zam.AddRange(tempZam);
                            }
                        }
                    }
                    else
                    {
                        if (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0")
                        {
                            lastUpdate = string.Format("{0} 00:00:00", Wejscie.Zam.Data);
                        }
                        else
                        {
                            lastUpdate = string.Format("{0} 00:00:00", DateTime.Now.AddDays(startId).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
                        }
                    }
                    // As in PobierzFakturyParagony, "0" means no status filter for the bulk
                    // request.
                    if (Wejscie.Zam.Status != "0")
                    {
                        orderStatus = Wejscie.Zam.Status;
                    }

                    string execute = string.Empty;

                    // The bulk request runs in every mode except OrderNumbers. In that mode
                    // execute stays empty and the parsing step below is skipped.
                    if (!isOneOrder)
                    {
                        execute = client.GetOrdersSpecified(new auth { login = Wejscie.Login, password = Wejscie.Pwd }, orderStatus, startWith, IdFrom, 0, lastUpdate, string.Empty, string.Empty);
                    }


                    if (!string.IsNullOrEmpty(execute) && execute != "<orders></orders>")
                    {
                        // The limit text is checked before parsing. The method ends with false
                        // before Wyjscie.ListaZam is replaced, so the previous list stays in
                        // place.
                        if (execute.Contains("LIMIT EXCEEDED"))
                        {
                            evLog.Add(new EventLogHelper
                            {
                                ErrMsg = "Podczas pobierania zamówień wystąpił błąd. Serwer zwrócił komunikat LIMIT EXCEEDED, co oznacza przekroczenie limitu zapytań. Spróbuj ponownie za kilka minut.",
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = EventType.Error
                            });

                            return false;
                        }
                        zam = ParseOrders(execute);
                    }

                    var paymentMethodsString = client.GetPaymentMethods(new auth { login = Wejscie.Login, password = Wejscie.Pwd });

                    // A fresh list is created on every run that gets this far, so documents from
                    // an earlier run are dropped.
                    Wyjscie.ListaZam = new bralaVik.web.zamowienia();
                    Wyjscie.ListaZam.Webserwis = "ATOMSTORE";

                    var ordersWithStore = zam;

                    // When Wyroznik is set, only orders whose store_name equals it exactly, case
                    // included, are kept.
                    if (!string.IsNullOrEmpty(Wejscie.Zam.Wyroznik))
                    {
                        ordersWithStore = zam.Where(a => a.store_name == Wejscie.Zam.Wyroznik).ToList();
                    }

                    // Uses the same text comparison of statusID as PobierzFakturyParagony. It also
                    // filters the per-number results, which were requested without a status.
                    if (Wejscie.Zam.Status != "0")
                    {
                        ordersWithStore = ordersWithStore.Where(x => x.statusID.ToString() == Wejscie.Zam.Status).ToList();
                    }

                    var orders = ordersWithStore;

                    if (Wyjscie.ListaZam == null)
                    {
                        Wyjscie.ListaZam = new bralaVik.web.zamowienia();
                    }

                    // Each order is handled in its own try, so one malformed order does not stop
                    // the others. Check and the number parse run outside it, under the outer
                    // catch.
                    foreach (var order in orders)
                    {

                        var numberStr = order.id.ToString();

                        // Here Check also receives the numeric id, which selects the overload that
                        // takes it.
                        var sprawdz = Check(numberStr, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix, order.id);

                        Int64 number = 0;

                        Int64.TryParse(numberStr, out number);

                        // Same rule as in PobierzFakturyParagony. An order found by Check is
                        // skipped unless Zam.Data is a start date (not empty, not "0").
                        if (sprawdz.Id == 0 || (Wejscie.Zam.Data != string.Empty && Wejscie.Zam.Data != "0"))
                        {
                            try
                            {
                                var dok = new dok();
                                var dok_line = new dok_line();
                                var dok_cecha = new dok_cecha();
                                var adres = new adres();

                                // KluczObcy carries the id that Check found, as text, or stays
                                // empty for an order not found in CurrentOrders or ErpOrders.
                                dok.KluczObcy = sprawdz.Id > 0 ? sprawdz.Id.ToString() : string.Empty;
                                dok.Id = number;
                                dok.Licznik = "0";
                                dok.Numer = number.ToString();
                                dok.Referencja = "0";
                                dok.Data = order.created;
                                dok.DataRz = order.created;
                                var userId = 0;
                                if (order.client != null)
                                {
                                    var idStr = order.client.userID.ToString();
                                    int.TryParse(idStr, out userId);
                                }
                                dok.Klient = userId;
                                dok.User = userId;
                                dok.Platnosc = 0;
                                dok.PlatnoscDni = 0;
                                dok.Bank = "-";
                                dok.Konto = "-";
                                dok.Host = "127.0.0.1";

                                var kuponIloscZam = order.couponValue;
                                decimal kuponWar = 0;
                                bool isGiftCard = false;

                                #region Gift Card

                                // With more than one product, any product whose name contains "bon
                                // podarunkowy" (case-insensitive) marks the order as a gift-card
                                // order. Its gross price then replaces the coupon amount in
                                // kuponIloscZam, and with several such products the last one wins.
                                // An order with a single product never takes this path.
                                if (order.products.Count() > 1)
                                {
                                    foreach (var product in order.products)


                                    {

                                        if (product.productName.ToLower().Contains("bon podarunkowy"))
                                        {

                                            isGiftCard = true;

                                            kuponIloscZam = product.priceBrutto;

                                        }

                                    }
                                }

                                #endregion

                                // Traced: order_sum 90, couponValue 10, SkipDiscount off gives
                                // Suma 100 and WartoscPoRabacieBrutto 90. With SkipDiscount on,
                                // the coupon is ignored and Suma is 90. A gift card of 50 in an
                                // order with order_sum 150 and no applied coupon gives Suma 100.
                                // When a coupon applies, the gift-card subtraction is skipped.
                                if (!Wejscie.Zam.SkipDiscount && order.couponValue > decimal.Zero)
                                {
                                    kuponWar = order.couponValue;
                                }
                                else if (isGiftCard && kuponIloscZam > decimal.Zero)
                                {

                                    dok.Suma = order.order_sum;
                                    dok.Suma = dok.Suma - kuponIloscZam;

                                }
                                if (kuponWar > decimal.Zero)
                                {
                                    dok.Suma = order.order_sum;
                                    dok.WartoscPoRabacieBrutto = dok.Suma;
                                    dok.Suma += kuponWar;
                                }
                                else if (!isGiftCard)
                                {
                                    dok.Suma = order.order_sum;
                                }

                                dok.Status = order.statusID;
                                dok.Widok = 1;
                                dok.Waluta = order.currency;
                                var kurs = order.currencyValue;
                                dok.Kurs = kurs;
                                dok.Prefix = string.Empty;

                                //sposób dostawy
                                dok.Dok_DostawaTekst = order.shippingMethod;
                                dok.Dok_Paczkomat = !string.IsNullOrWhiteSpace(order.shippingMethodOptionKey) ? order.shippingMethodOptionKey : string.Empty;
                                // The tracking number is copied as sent. The client's marketplace
                                // login is copied only when it is not blank.
                                dok.Dok_NumerPrzesylki = order.trackingNumber;
                                dok.Allegro_nick = !string.IsNullOrWhiteSpace(order.client.allegroUserLogin) ? order.client.allegroUserLogin : string.Empty;

                                bool isGiftCard1 = false;
                                decimal giftCartValue = 0;

                                // Each payment overwrites PlatnoscTransakcja, so the last payment
                                // wins, with its transaction id used when its number is empty. A
                                // payment counts as gift card when order_sum differs from paid and
                                // the payment equals paid. Example: order_sum 200, paid 150 and
                                // one payment of 150 give giftCartValue 150.
                                if (order.payments != null && order.payments.Count() > 0)
                                {
                                    foreach (var payment in order.payments)
                                    {
                                        dok.PlatnoscTransakcja = !string.IsNullOrEmpty(payment.paymentTransactionNumber) ? payment.paymentTransactionNumber : payment.paymentTransactionId;

                                        if (order.order_sum != order.paid && payment.paymentValue == order.paid)
                                        {
                                            isGiftCard1 = true;

                                            giftCartValue += payment.paymentValue;
                                        }
                                    }
                                }
                                if (isGiftCard1 && giftCartValue > decimal.Zero)
                                {
                                    dok.PayGiftCard = giftCartValue;
                                    // The amount is formatted with N2 in the current culture, so
                                    // the separators depend on the machine. Vouchers below uses
                                    // the default decimal text instead.
                                    dok.PayGiftCardNumber = string.Format("Karta podarunkowa - {0} {1}", giftCartValue.ToString("N2"), order.currency);

                                    if (Wejscie.Zam.VoucherToAdditionalFields && giftCartValue > decimal.Zero)
                                    {
                                        // Vouchers is written only when VoucherToAdditionalFields
                                        // is on, as the amount followed by the currency.
                                        dok.Vouchers = string.Format("{0} {1}", giftCartValue.ToString(), order.currency);
                                    }
                                }
                                if (!string.IsNullOrWhiteSpace(order.couponCode))
                                {
                                    // The coupon code is stored trimmed. A blank or
                                    // whitespace-only code leaves DiscountCode unset.
                                    dok.DiscountCode = order.couponCode.Trim();
                                }
                                if (order.invoice == 1)
                                {
                                    dok.Dok_Dokument = "Faktura";
                                }
                                else
                                {
                                    dok.Dok_Dokument = "Paragon";
                                }

                                // Same NIP rule as in PobierzFakturyParagony: without a NIP,
                                // F_Nazwa is "First Last"; with a NIP, it is the payment company.
                                if (string.IsNullOrEmpty(order.client.paymentNIP))
                                {
                                    dok.F_Nazwa = string.Format("{0} {1}", order.client.paymentFirstName, order.client.paymentLastName);
                                    dok.F_NIP = string.Empty;
                                }
                                else
                                {
                                    dok.F_Nazwa = order.client.paymentCompany;
                                    dok.F_NIP = order.client.paymentNIP;
                                }

                                dok.F_Mail = order.client.email;

                                if (userId == 0)
                                {
                                    dok.F_Id = 0;
                                }
                                else
                                {
                                    dok.F_Id = userId;
                                }

                                dok.F_REGON = string.Empty;
                                dok.F_Telefon = string.IsNullOrEmpty(order.client.paymentPhone) ? string.Empty : order.client.paymentPhone;
                                dok.F_Faks = string.Empty;
                                dok.F_Zrodlo = "0";
                                dok.F_KluczObcy = "0";
                                dok.F_Modyfikacja = string.Empty;
                                dok.F_Dodanie = string.Empty;
                                dok.Uwaga = order.comments;
                                // Unlike PobierzFakturyParagony, the shipping comments are kept in
                                // a field of their own.
                                dok.UwagaShipping = order.shippingComments;
                                dok.KGO = string.Empty;
                                var EmailCopy = string.Empty;

                                var platnoscZaplacono = order.paid;

                                // A paid amount above zero is copied with paymentMethod as the
                                // payment text. Only unpaid orders reach the cash-on-delivery
                                // handling.
                                if (platnoscZaplacono > decimal.Zero)
                                {
                                    dok.Dok_Zaplacono = platnoscZaplacono;
                                    dok.PlatnoscTekst = order.paymentMethod;
                                }
                                else
                                {
                                    // paymentCOD 1 marks cash on delivery. The amount to collect
                                    // is set only in that case, and otherwise it is 0.
                                    if (order.paymentCOD == 1)
                                    {
                                        dok.CzyDostawaPobranie = "TAK";
                                        // Relies on dok.Suma already being final, except with a
                                        // coupon, where the paid order_sum is taken. Moving the
                                        // coupon and gift-card steps below this line would change
                                        // the cash-on-delivery amount.
                                        dok.Dok_KwotaPobrania = kuponWar > decimal.Zero ? order.order_sum : dok.Suma;
                                    }
                                    else
                                    {
                                        dok.CzyDostawaPobranie = "NIE";
                                        dok.Dok_KwotaPobrania = decimal.Zero;
                                    }

                                    dok.Dok_Zaplacono = decimal.Zero;
                                    dok.CzyDostawaPobranie = order.paymentCOD == 1 ? "Tak" : "Nie";

                                    // With PaymentAsPaymentWithDeliveryMethod on, cash-on-delivery
                                    // orders get "payment - shipping" as their payment text, for
                                    // example "COD - Courier".
                                    if (Wejscie.Zam.PaymentAsPaymentWithDeliveryMethod && order.paymentCOD == 1)
                                    {
                                        dok.PlatnoscTekst = string.Format("{0} - {1}", order.paymentMethod, order.shippingMethod);
                                    }
                                    else
                                    {
                                        dok.PlatnoscTekst = order.paymentMethod;
                                    }
                                }

                                // The package count comes from shippingQuantity, while the
                                // shipping line below is still booked as one unit.
                                dok.Dok_IloscPaczek = order.shippingQuantity;

                                // vies "1" and "0" map to the positive and negative texts. Any
                                // other value that is not blank gets the no-verification text, and
                                // a blank value leaves the field unset.
                                if (!string.IsNullOrWhiteSpace(order.vies))
                                {
                                    switch (order.vies)
                                    {
                                        case "1":

                                            dok.ExternalVIESVerification = "Pozytywna";
                                            break;

                                        case "0":

                                            dok.ExternalVIESVerification = "Negatywna";
                                            break;

                                        default:

                                            dok.ExternalVIESVerification = "Brak weryfikacji";
                                            break;
                                    }
                                }

                                if (userId == 0)
                                {
                                    dok.User = 0;
                                }
                                else
                                {
                                    dok.User = userId;
                                }

                                // As in PobierzFakturyParagony, Uzytkownik must already exist on a
                                // new dok, or this order is dropped by the catch.
                                dok.Uzytkownik.Imie = order.client.paymentFirstName;
                                dok.Uzytkownik.Nazwisko = order.client.paymentLastName;
                                dok.Uzytkownik.User = order.client.username;


                                #region Adresy

                                // Same three-address layout as in PobierzFakturyParagony, with
                                // index 1 being the Typ "2" address. Here the delivery address
                                // gets no DeliveryPoint.
                                adres.Typ = "1";
                                adres.Id = number;
                                adres.Company = !string.IsNullOrEmpty(order.client.paymentCompany);
                                adres.Dokument = number.ToString();
                                adres.Ulica = order.client.paymentStreet;
                                adres.Imie = order.client.paymentFirstName;
                                adres.Nazwisko = order.client.paymentLastName;
                                adres.Kod = order.client.paymentPostCode;
                                adres.Miasto = order.client.paymentCity;
                                adres.NIP = order.client.paymentNIP;
                                adres.Telefon = order.client.paymentPhone;
                                adres.Numer = order.client.paymentStreetNumber1;
                                adres.Lokal = order.client.paymentStreetNumber2;
                                // A null country code throws here, and the order is then logged
                                // and left out of ListaZam.
                                adres.Kraj = order.client.paymentCountryCode.ToUpper();

                                dok.Adresy.Add(adres);

                                adres = new adres();
                                adres.Typ = "2";
                                adres.Id = number;
                                adres.Imie = order.client.paymentFirstName;
                                adres.Nazwisko = order.client.paymentLastName;
                                adres.Company = !string.IsNullOrEmpty(order.client.paymentCompany);
                                adres.Dokument = number.ToString();
                                adres.Nazwa = !string.IsNullOrEmpty(order.client.paymentCompany) ? order.client.paymentCompany : string.Format("{0} {1}", order.client.paymentFirstName, order.client.paymentLastName);
                                adres.Ulica = order.client.paymentStreet;
                                adres.Kod = order.client.paymentPostCode;
                                adres.Miasto = order.client.paymentCity;
                                adres.NIP = order.client.paymentNIP;
                                adres.Telefon = order.client.paymentPhone;
                                adres.Numer = order.client.paymentStreetNumber1;
                                adres.Lokal = order.client.paymentStreetNumber2;
                                adres.Kraj = order.client.paymentCountryCode.ToUpper();

                                dok.Adresy.Add(adres);

                                // The same five-field comparison decides between shipping data and
                                // a copy of the payment data.
                                if (order.client.paymentStreet != order.client.shippingStreet ||
                                    order.client.paymentPostCode != order.client.shippingPostCode ||
                                    order.client.paymentCity != order.client.shippingCity ||
                                    order.client.paymentStreetNumber1 != order.client.shippingStreetNumber1 ||
                                    order.client.paymentStreetNumber2 != order.client.shippingStreetNumber2)
                                {
                                    adres = new adres();

                                    adres.Typ = "3";
                                    adres.Id = number;
                                    adres.Company = !string.IsNullOrEmpty(order.client.shippingCompany);
                                    adres.Nazwisko = order.client.shippingLastName;
                                    adres.Imie = order.client.shippingFirstName;
                                    adres.Dokument = number.ToString();
                                    adres.Nazwa = !string.IsNullOrEmpty(order.client.shippingCompany) ? order.client.shippingCompany : string.Format("{0} {1}", order.client.shippingFirstName, order.client.shippingLastName);
                                    adres.Ulica = order.client.shippingStreet;
                                    adres.Kod = order.client.shippingPostCode;
                                    adres.Miasto = order.client.shippingCity;
                                    adres.Telefon = order.client.shippingPhone;
                                    adres.NIP = string.Empty;
                                    adres.Numer = order.client.shippingStreetNumber1;
                                    adres.Lokal = order.client.shippingStreetNumber2;
                                    adres.Kraj = order.client.shippingCountryCode.ToUpper();

                                    dok.Adresy.Add(adres);
                                }
                                else
                                {
                                    adres = new adres();

                                    adres.Typ = "3";
                                    adres.Id = number;
                                    adres.Imie = order.client.paymentFirstName;
                                    adres.Nazwisko = order.client.paymentLastName;
                                    adres.Company = !string.IsNullOrEmpty(order.client.paymentCompany);
                                    adres.Dokument = number.ToString();
                                    adres.Nazwa = !string.IsNullOrEmpty(order.client.paymentCompany) ? order.client.paymentCompany : string.Format("{0} {1}", order.client.paymentFirstName, order.client.paymentLastName);
                                    adres.Ulica = order.client.paymentStreet;
                                    adres.Kod = order.client.paymentPostCode;
                                    adres.Miasto = order.client.paymentCity;
                                    adres.NIP = order.client.paymentNIP;
                                    adres.Telefon = order.client.paymentPhone;
                                    adres.Numer = order.client.paymentStreetNumber1;
                                    adres.Lokal = order.client.paymentStreetNumber2;
                                    adres.Kraj = order.client.paymentCountryCode.ToUpper();

                                    dok.Adresy.Add(adres);
                                }

                                #endregion Adresy

                                #region Produkty

                                var licznikID = 1;

                                foreach (var Produkt in order.products)
                                {
                                    // Gift-card products are left out of the lines when the order
                                    // has more than one product, matching the amount taken off
                                    // Suma above. In a single-product order the product stays.
                                    if (!Produkt.productName.ToLower().Contains("bon podarunkowy") || order.products.Count() <= 1)
                                    {
                                        int NumberProduct = Produkt.productID;

                                        // GetVat returns the rate in percent. VatW stores it as a
                                        // fraction, so 23 becomes 0.23.
                                        var vat = GetVat(Produkt.tax);

                                        dok_line = new dok_line();

                                        dok_line.Id = licznikID;
                                        dok_line.Dokument = number;
                                        dok_line.Produkt = NumberProduct;
                                        dok_line.Nazwa = Produkt.productName;
                                        dok_line.Symbol = Produkt.code;
                                        dok_line.CenaNetto = Produkt.price;
                                        dok_line.CenaBrutto = Produkt.priceBrutto;
                                        dok_line.CenaZakupu = decimal.Zero;
                                        dok_line.Ilosc = Produkt.quantity;
                                        // Line value is gross price times quantity, so 5.00 × 3
                                        // gives 15.00.
                                        dok_line.Wartosc = dok_line.CenaBrutto * dok_line.Ilosc;
                                        dok_line.Vat = 0;
                                        dok_line.VatS = vat.Name;
                                        dok_line.VatW = vat.vat_rate / 100;
                                        dok_line.JM = 0;
                                        dok_line.Jms = !string.IsNullOrEmpty(Produkt.unit) ? Produkt.unit : "szt.";
                                        dok_line.Rabat = "0";

                                        //demaskujemy rabat dla Apteki - korekta wapro nie zgadza sie z suma po rabacie!

                                        if (dok_line.Rabat != "0" && Wejscie.Aplikacja == "Wapro2sklep")
                                        {
                                            decimal RabatWapro;
                                            decimal.TryParse(dok_line.Rabat, out RabatWapro);
                                            dok_line.Rabat = "-" + dok_line.Rabat;
                                        }

                                        #region Cechy

                                        // Same two-pairs-per-attribute packing as in
                                        // PobierzFakturyParagony. A pair without ':' drops the
                                        // whole order through the catch.
                                        int licznikCech = 0;

                                        foreach (var cecha in Produkt.combinationName.Split(';'))
                                        {
                                            if (licznikCech == 0 && cecha != string.Empty)
                                            {
                                                string[] podzialcechy = cecha.Split(Convert.ToChar(":"));

                                                dok_cecha = new dok_cecha();
                                                dok_cecha.Symbol = Produkt.code;
                                                dok_cecha.Nazwa = podzialcechy[0].Trim();
                                                dok_cecha.Wartosc = podzialcechy[1].Trim();
                                                dok_line.Opis = string.Format("{0}: {1}, ", podzialcechy[0].Trim(), podzialcechy[1].Trim());
                                                licznikCech++;
                                            }
                                            else if (cecha != string.Empty)
                                            {
                                                string[] podzialcechy = cecha.Split(Convert.ToChar(":"));
                                                dok_cecha.Nazwa2 = podzialcechy[0].Trim();
                                                dok_cecha.Wartosc2 = podzialcechy[1].Trim();
                                                dok_line.Cechy.Add(dok_cecha);

                                                dok_line.Opis += string.Format("{0}: {1}", podzialcechy[0].Trim(), podzialcechy[1].Trim());
                                                licznikCech = 0;
                                            }
                                        }

                                        if (licznikCech == 1)
                                        {
                                            dok_line.Cechy.Add(dok_cecha);
                                        }

                                        #endregion

                                        dok.Linie.Add(dok_line);

                                        licznikID++;
                                    }
                                }

                                // Shipping and payment surcharges again form one line, created
                                // only when their sum is above zero.
                                decimal kosztyDostawy = order.shippingPrice + order.paymentPrice;
                                decimal tax = (decimal)order.shippingTaxValue;
                                decimal qty = (decimal)order.shippingQuantity;

                                if (kosztyDostawy > decimal.Zero)
                                {
                                    dok_line = new dok_line();

                                    dok_line.Id = licznikID;
                                    dok_line.Dokument = number;
                                    dok_line.Produkt = 0;
                                    dok_line.Opis = dok.Dok_DostawaTekst;
                                    dok_line.Nazwa = "Koszty dostawy";
                                    dok_line.Symbol = "Koszty Dostawy";
                                    // Example: 10.80 gross at 8 gives 10.00 net, and at 0 the net
                                    // equals the gross.
                                    dok_line.CenaNetto = Convert.ToDecimal(kosztyDostawy / (1 + tax / 100));
                                    dok_line.CenaBrutto = kosztyDostawy;
                                    dok_line.CenaZakupu = decimal.Zero;
                                    // This path always books one unit of shipping, as does
                                    // PobierzFakturyParagony.
                                    dok_line.Ilosc = decimal.One;
                                    dok_line.Wartosc = kosztyDostawy;
                                    dok_line.Vat = 0;
                                    dok_line.VatS = string.Format("{0}%", tax);
                                    dok_line.VatW = tax / 100;
                                    dok_line.JM = 0;
                                    dok_line.Jms = "szt.";

                                    dok.Linie.Add(dok_line);
                                }

                                // The document is added only after every step succeeded. A failing
                                // order is missing from ListaZam and logged with its number.
                                Wyjscie.ListaZam.Dokumenty.Add(dok);
                                #endregion Produkty
                            }
                            catch (Exception ex)
                            {
                                evLog.Add(new EventLogHelper
                                {
                                    ErrMsg = string.Format("Błąd przy pobieraniu zamówienia nr {1}. Opis błędu: {0}", ex.Message, number),
                                    ShopId = Wejscie.IdUstawienia,
                                    StackTrace = ex.StackTrace,
                                    Type = EventType.Error
                                });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // result stays true here, so callers learn of these failures only from evLog.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu zamówien. Opis błędu: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    StackTrace = ex.StackTrace,
                    Type = EventType.Error
                });
            }

            return result;
        }
        /// <summary>
        /// Deserializes the shop's reply into ordersOrder objects with XmlSerializer, using orders
        /// as the root type. Any failure, including XML that does not fit the generated types, is
        /// logged without a stack trace and gives an empty list. Callers therefore cannot tell an
        /// error from an empty reply except through evLog.
        /// </summary>
        private List<ordersOrder> ParseOrders(string _orders)
        {
            var result = string.Empty;

            try
            {
                // Puts a line break after every closing tag, so "<a>1</a><b>2</b>" gets a line
                // break between the two elements. Only whitespace between elements is added.
                var output = System.Text.RegularExpressions.Regex.Replace(_orders, "(</[^>]*>)", "$1" + Environment.NewLine);
                var serializer = new XmlSerializer(typeof(orders));
                orders productXML;

                using (System.IO.StringReader reader = new System.IO.StringReader(output))
                {
                    productXML = (orders)serializer.Deserialize(reader);
                }

                // If the reply's root holds no order array, order is null, ToList throws and the
                // catch returns an empty list.
                return productXML.order.ToList();
            }
            catch (Exception ex)
            {
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = "Błąd przy deserializacji. Opis: " + ex.Message,
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Error
                });

                return new List<ordersOrder>();
            }
        }

        #endregion

        /// <summary>
        /// Nothing is sent to the shop. The method logs a message and returns false, whatever dok
        /// it receives.
        /// </summary>
        public bool Export(dok dok = null)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Message
            });
            return false;
        }

        /// <summary>
        /// Nothing is removed in the shop. The method logs a message and returns false for any
        /// doUsuniecia.
        /// </summary>
        public bool Remove(string doUsuniecia)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Not implemented",
                ShopId = Wejscie.IdUstawienia,
                Type = EventType.Message
            });

            return false;
        }

        /// <summary>
        /// Passes duplicate detection to CheckOrderImplementation with the shop number, the
        /// checkERP switch, the prefix and the CurrentOrders and ErpOrders lists. A non-null id
        /// selects the overload that also takes the numeric id, which is how Pobierz calls it.
        /// PobierzFakturyParagony omits the id and so gets the string-only overload.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, (long)id, CurrentOrders, ErpOrders);
            }
            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }
    }
}
