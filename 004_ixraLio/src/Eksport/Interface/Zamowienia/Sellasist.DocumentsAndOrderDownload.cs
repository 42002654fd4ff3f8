/*
 * Builds the Sellasist side of document and order import: it turns downloaded invoices and
 * receipts into the shared Invoice and Order document types, reads document series, pages through
 * orders and queries the InvoiceMaps table. Each public method creates its own Sellasist shop
 * client and sets its credentials from Wejscie.Login, then forces authorization before making
 * requests. Failures are usually not rethrown but added to evLog with the shop id, so callers can
 * receive partial lists. DownloadOrders fills the lookup lists xAccounts, xPayments and xShippings
 * only when they are empty, and later calls reuse them. The static InvoiceMaps helpers take a
 * ModelERP context and return null, false or an empty list when a query fails.
 */
using CsvHelper;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.DataNew;
using ixraLio.Eksport;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PhoneNumbers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Web;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Payments;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Receipts;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    partial class Sellasist : IZamowienia
    {
        public List<Invoice> GetInvoice()
        {
            // Currency conversion is not applied: every invoice gets exchange rate 1 and empty
            // exchange currency, date and info fields.
            var waluta = 1;
            var result = new List<Invoice>();
            // The client is built from the connection string and Wejscie.CzasPostoju, and
            // authorization is set up before anything in the try block runs.
            var sr = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            sr.SetAuthorizationParams(Wejscie.Login);
            sr.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            try
            {
                // The two "0" arguments and Wejscie.Zam.ZamowieniaZPrzed go to DownloadInvoice;
                // each returned item carries the invoice data and its matched EmoOrder, which may
                // be null.
                var invoicesID = DownloadInvoice("0", "0", Wejscie.Zam.ZamowieniaZPrzed);
                foreach (var item in invoicesID)
                {
                    // Several targets share one source: date_add and date_sell both come from
                    // sale_date, company and full name both come from buyer.name, country and
                    // country code both come from buyer.country, and number and external number
                    // both come from item.number.
                    var invoice = new Eksport.Interface.Documents.Invoice
                    {
                        correcting_data = false,
                        correcting_items = false,
                        correcting_reason = string.Empty,
                        correcting_to_invoice_id = 0,
                        currency = item.currency,
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(item.sale_date),
                        date_pay_to = DateTimeHelper.DateTimeToUnixTimestamp(item.payment_date),
                        date_sell = DateTimeHelper.DateTimeToUnixTimestamp(item.sale_date),
                        exchange_currency = string.Empty,
                        exchange_date = string.Empty,
                        ErpId = 0,
                        exchange_info = string.Empty,
                        exchange_rate = waluta,
                        external_id = 0,
                        external_invoice_number = item.number,
                        number = item.number,
                        FlagID = 0,
                        IdFAZal = 0,
                        invoice_address = item.buyer.address,
                        invoice_city = item.buyer.city,
                        invoice_company = item.buyer.name,
                        invoice_country = item.buyer.country,
                        invoice_country_code = item.buyer.country,
                        invoice_fullname = item.buyer.name,
                        invoice_id = item.id,
                        invoice_nip = item.buyer.nip,
                        invoice_postcode = item.buyer.postcode,
                        IsFAZal = false,
                        year = 0,
                        month = 0,
                        OrderEmo = item.EmoOrder
                    };

                    // A missing order id becomes 0 rather than null.
                    invoice.order_id = item.order_id ?? 0;
                    invoice.payment = item.payment_method;
                    invoice.postfix = string.Empty;
                    invoice.seller = string.Empty;
                    invoice.sub_id = 0;
                    // Gross total fallback chain: use the API total if present, otherwise the
                    // matched order's Suma, otherwise 0. For example, total null with an order
                    // Suma of 123.00 gives 123.00.
                    invoice.total_price_brutto = item.total ?? (item.EmoOrder != null ? item.EmoOrder.Suma : 0);
                    // Net total starts at 0 so that the block below always computes it from the
                    // line items when an order is matched.
                    invoice.total_price_netto = 0;
                    invoice.type = string.Empty;
                    // Each API line becomes a document item. Null prices and quantity become 0,
                    // the SKU comes from the line symbol, and the unit is always "szt.".
                    invoice.items = item.lines.Select<Interface.Zamowienia.Response.Sellasist.Invoices.Line, Interface.Documents.Item>(a => new Interface.Documents.Item
                    {
                        ean = a.ean,
                        name = a.name,
                        price_brutto = a.price_gross ?? 0,
                        price_netto = a.price_net ?? 0,
                        quantity = a.quantity ?? 0,
                        sku = a.symbol,
                        tax_rate = a.vat,
                        unit = "szt."
                    }).ToArray();

                    // Only invoices with a matched order are added to the result; the others are
                    // logged and dropped.
                    if (item.EmoOrder != null)
                    {
                        // Item prices are replaced with those from the order line whose Symbol
                        // equals the item SKU, using the first match. Items with no matching line
                        // keep the API prices.
                        var items = item.EmoOrder.Linie.Cast<dok_line>().ToList();
                        foreach (var i in invoice.items)
                        {
                            var line = items.Where(a => a.Symbol == i.sku).FirstOrDefault();
                            if (line != null)
                            {
                                i.price_brutto = line.CenaBrutto;
                                i.price_netto = line.CenaNetto;
                            }
                        }

                        // Gross total is recomputed only when it is still zero, as the sum of
                        // price × quantity over the already overridden item prices.
                        if (invoice.total_price_brutto == decimal.Zero)
                        {
                            invoice.total_price_brutto = invoice.items.Sum(a => a.price_brutto * a.quantity);
                        }

                        if (invoice.total_price_netto == decimal.Zero)
                        {
                            invoice.total_price_netto = invoice.items.Sum(a => a.price_netto * a.quantity);
                        }

                        result.Add(invoice);
                    }
                    else
                    {
                        // An invoice without a matching order is reported by its number as an
                        // error entry and then skipped.
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                        {
                            ErrMsg = $"Błąd przy pobieraniu faktury :{item.number}. Opis: Nie odnaleziono zamówienia.",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the whole loop. Invoices added before it are still returned,
                // and only the exception message is logged.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = $"Błąd przy pobieraniu faktur: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = bralaVik.Helpers.New.EventType.Exception
                });
            }

            return result;
        }

        /// <summary>
        /// Builds receipt documents in the same way as invoices, but every downloaded receipt is
        /// added whether or not it has a matched order, and no net prices or totals are computed.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Order> GetReceipts()
        {
            var sr = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            sr.SetAuthorizationParams(Wejscie.Login);
            sr.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            var result = new List<ixraLio.Eksport.Interface.Documents.Order>();
            try
            {
                // The arguments match the invoice download: two "0" values and the
                // Wejscie.Zam.ZamowieniaZPrzed setting.
                var receiptsIds = DownloadReceipt("0", "0", Wejscie.Zam.ZamowieniaZPrzed);
                foreach (var item in receiptsIds)
                {
                    // date_add comes from the receipt issue date. The buyer NIP goes into
                    // invoice_nip while nip is left empty, and items carry only gross price,
                    // quantity, VAT, EAN, name and SKU.
                    var receipt = new ixraLio.Eksport.Interface.Documents.Order
                    {
                        order_id = item.order_id ?? 0,
                        date_add = DateTimeHelper.DateTimeToUnixTimestamp(item.issue_date),
                        ErpId = 0,
                        FlagID = 0,
                        series_id = 0,
                        receipt_id = item.id,
                        receipt_full_nr = item.number,
                        invoice_address = item.buyer.address,
                        invoice_city = item.buyer.city,
                        invoice_company = item.buyer.name,
                        invoice_country = item.buyer.country,
                        invoice_fullname = item.buyer.name,
                        invoice_nip = item.buyer.nip,
                        invoice_postcode = item.buyer.postcode,
                        nip = string.Empty,
                        OrderEmo = item.EmoOrder,
                        payment_method = item.payment_method,
                        products = item.lines.Select<Interface.Zamowienia.Response.Sellasist.Receipts.Line, ixraLio.Eksport.Interface.Documents.Product>(a => new ixraLio.Eksport.Interface.Documents.Product
                        {
                            ean = a.ean,
                            name = a.name,
                            price_brutto = a.price_gross ?? 0,
                            quantity = a.quantity ?? 0,
                            sku = a.symbol,
                            tax_rate = a.vat,
                            unit = "szt."
                        }).ToArray(),
                    };
                    result.Add(receipt);
                }
            }
            catch (Exception ex)
            {
                // As with invoices, an exception stops processing and returns the receipts
                // collected so far.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                {
                    ErrMsg = $"Błąd przy pobieraniu paragonów: {ex.Message}",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = bralaVik.Helpers.New.EventType.Exception
                });
            }

            return result;
        }

        public List<Series> GetSeries()
        {
            // The list always starts with a local entry with Id 0, so callers get at least one
            // series even when the request fails.
            var serieslocal = new List<Series>();
            serieslocal.Add(new Series
            {
                Id = 0,
                Name = "Seria główna"
            });

            var series = new List<ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.GetSeries>();
            var sr = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            sr.SetAuthorizationParams(Wejscie.Login);
            sr.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);
            // GET documents_series returns the account's series; its result is used only when the
            // status code is 200.
            series = sr.DoRequest<List<ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.GetSeries>>("documents_series", SendHelperREST.TypeREST.GET, null);
            // Any other status adds nothing and logs nothing, so the result is just the Id 0
            // entry.
            if (sr.LastStatusCode == (int)HttpStatusCode.OK)
            {
                foreach (var item in series)
                {
                    // The document type is stored in upper case, which callers can compare against
                    // a single case.
                    serieslocal.Add(new Series
                    {
                        Id = item.id,
                        Name = item.name,
                        Documents = item.document_type.ToUpper()
                    });
                }
            }

            return serieslocal;
        }

        /// <summary>
        /// Capability flags: this integration reports support for adding invoices, reading invoices
        /// and reading receipts.
        /// </summary>
        public bool IsAddInvoice()
        {
            return true;
        }

        public bool IsInvoice()
        {
            return true;
        }

        public bool IsReceipts()
        {
            return true;
        }

        /// <summary>
        /// With order_id set, this fetches that one order. Otherwise it pages through the order
        /// list, filtered by status, date and email unless onlyID is true, and fetches each order's
        /// full record by id.
        /// </summary>
        private List<Interface.Zamowienia.Response.Sellasist.OrderID.Order> DownloadOrders(string status, string date, int? ileDni = null, int? order_id = null, bool onlyID = false, object email = null)
        {
            var orders = new List<Interface.Zamowienia.Response.Sellasist.OrderID.Order>();
            var od = string.Empty;
            var offset = 0;
            // Page size for the list endpoint; the loop below ends when a page returns fewer than
            // this many orders.
            var limit = 100;

            var sr = new ixraLio.Eksport.Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            sr.SetAuthorizationParams(Wejscie.Login);
            sr.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);


            // External accounts are downloaded only when the cached list is empty, so repeated
            // calls on the same instance make this request once after a success.
            if (xAccounts == null || xAccounts.Count == 0)
            {
                var accounts = sr.DoRequest<Interface.Zamowienia.Response.Sellasist.Account[]>("external_accounts", SendHelperREST.TypeREST.GET, null);
                // An OK response with data fills the cache. A 404 is treated as having no accounts
                // and is not logged, and any other status is logged with the raw response body.
                if (sr.LastStatusCode == (int)HttpStatusCode.OK && accounts != null)
                {

                    xAccounts.AddRange(accounts);
                }
                else if (sr.LastStatusCode != (int)HttpStatusCode.NotFound)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = $"Błąd przy pobieraniu listy kont. Opis: {sr.LastResponseBody}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
            }

            if (xPayments == null || xPayments.Count == 0)
            {
                var payments = sr.DoRequest<Interface.Zamowienia.Response.Sellasist.Payments.Payment[]>("payments", SendHelperREST.TypeREST.GET, null);
                // Unlike accounts, payments and shipments are cached only when the OK response is
                // non-empty. An empty list leaves the cache empty, so the request is repeated on
                // the next call.
                if (sr.LastStatusCode == (int)HttpStatusCode.OK && payments != null && payments.Count() > 0)
                {

                    xPayments.AddRange(payments);
                }
                else if (sr.LastStatusCode != (int)HttpStatusCode.NotFound)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = $"Błąd przy pobieraniu listy płatności. Opis: {sr.LastResponseBody}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });

                }
            }

            if (xShippings == null || xShippings.Count == 0)
            {
                // Shipment methods are cached under the same rules as payments; a 404 again
                // produces no log entry.
                var shippiings = sr.DoRequest<Interface.Zamowienia.Response.Sellasist.Shipping[]>("shipments", SendHelperREST.TypeREST.GET, null);
                if (sr.LastStatusCode == (int)HttpStatusCode.OK && shippiings != null && shippiings.Count() > 0)
                {

                    xShippings.AddRange(shippiings);

                }
                else if (sr.LastStatusCode != (int)HttpStatusCode.NotFound)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = $"Błąd przy pobieraniu listy dostaw. Opis: {sr.LastResponseBody}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
            }

            // The single-order path ignores the status, date, email and onlyID arguments.
            if (order_id.HasValue)
            {
                var respo = sr.DoRequest<Interface.Zamowienia.Response.Sellasist.OrderID.Order>($"orders/{order_id}", SendHelperREST.TypeREST.GET, null);
                // On 200 the response is added without a null check, unlike in the paging loop.
                if (sr.LastStatusCode == (int)HttpStatusCode.OK)
                {
                    orders.Add(respo);
                }
                else if (sr.LastStatusCode == (int)HttpStatusCode.InternalServerError)
                {
                    // A 500 on an order is reported with a fixed hint that products may not be
                    // linked in Sellasist, not with the response body.
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = $"Błąd przypobieraniu zamówienia numer: {order_id}. Opis: {"Błąd serwera. Sprawdź czy produkty są powiązane w Sellasist."}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
                else if (sr.LastStatusCode == (int)HttpStatusCode.BadGateway)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = $"Błąd przypobieraniu zamówienia numer: {order_id}. Opis: {"Bad Gateway"}",
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = bralaVik.Helpers.New.EventType.Error
                    });
                }
                else
                {
                    // For other statuses the body is parsed as an error object to log its error
                    // text; if parsing fails the raw body is logged instead.
                    var error = TryParseError(sr.LastResponseBody);
                    if (error != null)
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                        {
                            ErrMsg = $"Błąd przypobieraniu zamówienia numer: {order_id}. Opis: {error.error}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });

                    }
                    else
                    {
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                        {
                            ErrMsg = $"Błąd przypobieraniu zamówienia numer: {order_id}. Opis: {sr.LastResponseBody}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                    }
                }
            }
            else
            {
                // With onlyID true, no filters are added and the loop below pages through every
                // order.
                if (!onlyID)
                {
                    
                    // The status argument only switches the filter on. The value sent is
                    // Wejscie.Zam.Status, and "0" means no status filter.
                    if (!string.IsNullOrWhiteSpace(status))
                    {
                        if (Wejscie.Zam.Status != "0")
                        {
                            od += $"status_id={Wejscie.Zam.Status}&";
                        }
                    }

                    DateTime data;
                    // A parseable date is sent in its original string form. It takes precedence
                    // over ileDni, which is used only when the date is empty or unparseable.
                    if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out data))
                    {
                        od += $"date_from={date}&";
                    }
                    else if (ileDni != null)
                    {
                        // The day count is negated to go back in time. For example, ileDni 7 gives
                        // a date_from 7 days before now, formatted as a short date in the current
                        // culture.
                        var ile = ileDni * -1;
                    od += $"date_from={DateTime.Now.AddDays((double)ile).ToShortDateString()}&";
                    }

                    if (email != null)
                    {
                        // The email is URL-encoded and appended last, without a trailing
                        // separator.
                        od += $"email={HttpUtility.UrlEncode(email.ToString())}";
                    }
                }

                // respcount holds the size of the last page and drives the loop condition.
                var respcount = 0;
                do
                {
                    // Resetting to 0 means any non-OK response ends paging after that iteration.
                    respcount = 0;
                    // Limit and offset are appended after the filters. For example, the third page
                    // asks for limit=100 and offset=200.
                    var adres = $"orders?{od}&limit={limit}&offset={offset}";
                    var respo = sr.DoRequest<Interface.Zamowienia.Response.Sellasist.Orders.Order[]>(adres, SendHelperREST.TypeREST.GET, null);
                    if (sr.LastStatusCode == (int)HttpStatusCode.OK)
                    {
                        // For example, 250 orders give pages of 100, 100 and 50 at offsets 0, 100
                        // and 200, and the loop stops after the 50-order page.
                        respcount = respo.Length;
                        foreach (var item in respo)
                        {
                            // The list returns summaries, so each order costs one more request for
                            // its full record. A failure here is logged and the loop moves on to
                            // the next order.
                            var norder = sr.DoRequest<Interface.Zamowienia.Response.Sellasist.OrderID.Order>($"orders/{item.id}", SendHelperREST.TypeREST.GET, null);
                            if (sr.LastStatusCode == (int)HttpStatusCode.OK)
                            {
                                // A 200 with a null body is logged with the client's ErrMsg
                                // instead of being added.
                                if (norder != null)
                                {
                                    orders.Add(norder);
                                }
                                else
                                {
                                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                    {
                                        ErrMsg = $"Błąd przy pobieraniu zamówienia numer: {item.id}. Opis: {sr.ErrMsg}",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = string.Empty,
                                        StackTrace = string.Empty,
                                        Type = bralaVik.Helpers.New.EventType.Error
                                    });
                                }
                            }
                            else if (sr.LastStatusCode == (int)HttpStatusCode.InternalServerError)
                            {
                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                {
                                    ErrMsg = $"Błąd przypobieraniu zamówienia numer: {item.id}. Opis: {"Błąd serwera. Sprawdź czy produkty są powiązane w Sellasist."}",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = string.Empty,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.Error
                                });
                            }
                            else if (sr.LastStatusCode == (int)HttpStatusCode.BadGateway)
                            {
                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                {
                                    ErrMsg = $"Błąd przypobieraniu zamówienia numer: {item.id}. Opis: {"Bad Gateway"}",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = string.Empty,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.Error
                                });
                            }
                            else
                            {
                                var error = TryParseError(sr.LastResponseBody);
                                if (error != null)
                                {
                                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                    {
                                        ErrMsg = $"Błąd przy pobieraniu zamówienia numer: {item.id}. Opis: {error.error}",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = string.Empty,
                                        StackTrace = string.Empty,
                                        Type = bralaVik.Helpers.New.EventType.Error
                                    });
                                }
                                else
                                {
                                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                    {
                                        ErrMsg = $"Błąd przy pobieraniu zamówienia numer: {item.id}. Opis: {sr.LastResponseBody}",
                                        ShopId = Wejscie.IdUstawienia,
                                        SKU = string.Empty,
                                        StackTrace = string.Empty,
                                        Type = bralaVik.Helpers.New.EventType.Error
                                    });
                                }
                            }
                        }
                    }
                    else if (sr.LastStatusCode == (int)HttpStatusCode.BadGateway)
                    {
                        // A Bad Gateway on a list page is logged, and paging stops because
                        // respcount stays 0.
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                        {
                            ErrMsg = $"Błąd przy pobieraniu zamówień. Opis: {"Bad Gateway"}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.Error
                        });
                    }
                    else if (sr.LastStatusCode == (int)HttpStatusCode.NotFound)
                    {
                        // A 404 on the list means there are no orders for these filters. It is
                        // logged as information with the request URL, not as an error.
                        evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                        {
                            ErrMsg = $"Brak zamówień. Url: {adres}",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = bralaVik.Helpers.New.EventType.Information
                        });
                    }
                    else
                    {
                        var error = TryParseError(sr.LastResponseBody);
                        if (error != null)
                        {
                            // A parsed error is logged unless it is exactly code 404 with "No
                            // records found", which the API returns for an empty result.
                            if (error.code != (int)HttpStatusCode.NotFound || error.error != "No records found")
                            {
                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                                {
                                    ErrMsg = $"Błąd przypobieraniu zamówienia numer: {order_id.GetValueOrDefault()}. Opis: {error.error}",
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = string.Empty,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.Error
                                });
                            }
                        }
                        else
                        {
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = $"Błąd przypobieraniu zamówienia.Opis: {sr.LastResponseBody}",
                                ShopId = Wejscie.IdUstawienia,
                                SKU = string.Empty,
                                StackTrace = string.Empty,
                                Type = bralaVik.Helpers.New.EventType.Error
                            });
                        }

                    }
                    // The offset step is a literal 100 and has to stay equal to limit, or pages
                    // would overlap or be skipped.
                    offset += 100;
                } while (limit == respcount);
            }


            return orders;
        }

        private static DateTime? GetMaxDate(ModelERP db, string endpoint, int typeDoc)
        {
            DateTime? dateTime = null;
            try
            {
                // Returns the newest CreatedAt among mapping rows for this endpoint and document
                // type. Any exception during the query is swallowed and gives null.
                dateTime = db.InvoiceMaps.Where(a => a.Endpoint == endpoint && a.TypeDoc == typeDoc).Select(a => a.CreatedAt).DefaultIfEmpty().Max();
            }
            catch { }

            return dateTime;
        }

        private static bool CheckIdOrder(ModelERP db, string endpoint, int typeDoc, int idOrder)
        {
            var result = false;
            try
            {
                // True when at least one mapping row exists for the order under this endpoint and
                // type; a failed query gives false.
                result = db.InvoiceMaps.Where(a => a.Endpoint == endpoint && a.TypeDoc == typeDoc && a.OrderId == idOrder).Count() > 0;
            }
            catch { }

            return result;
        }

        private static List<InvoiceMap> GetMapDocs(ModelERP db, List<int> orders, string endpoint, int typeDoc)
        {
            try
            {
                // The order id list is in memory, so the filtered InvoiceMaps rows are loaded and
                // matched in memory on the nullable OrderId. For example, ids [5, 7] against rows
                // with OrderId 5, 5 and 9 return both rows for 5.
                return orders.Join(db.InvoiceMaps.Where(a => a.Endpoint == endpoint && a.TypeDoc == typeDoc), s => (long?)s, t => t.OrderId, (s, t) => new { s, t }).Select(a => a.t).ToList();
            }
            catch (Exception)
            {
                return new List<InvoiceMap>();
            }
        }

        private static List<InvoiceMap> GetMapDocsFromDate(ModelERP db, DateTime fromDate, string endpoint, int typeDoc)
        {
            try
            {
                // Returns mapping rows created at or after fromDate, so the boundary is inclusive.
                // Failure gives an empty list.
                return db.InvoiceMaps.Where(a => a.Endpoint == endpoint && a.TypeDoc == typeDoc && a.CreatedAt >= fromDate).ToList();
            }
            catch (Exception)
            {
                return new List<InvoiceMap>();
            }
        }

        private static InvoiceMap CheckMapDoc(ModelERP db, int docId, string endpoint, int typeDoc)
        {
            try
            {
                // Looks up the first mapping row for a document id under this endpoint and type.
                // It returns null both when no row exists and when the query throws.
                return db.InvoiceMaps.Where(a => a.Endpoint == endpoint && a.TypeDoc == typeDoc && a.DocumentId == docId).FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static void UpdateMapDocIssue(string ConnStrEmo, string Url, long InvoiceId, int TypeDoc, ref string errMsg)
        {
        }

        private static Interface.Zamowienia.Response.Sellasist.Error TryParseError(string body)
        {
            try
            {
                // A body that is not valid JSON gives null, which tells callers to log the raw
                // response body instead.
                return JsonConvert.DeserializeObject<Interface.Zamowienia.Response.Sellasist.Error>(body);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
