/*
 * Turns Sellasist returns into correcting invoice documents. GetReturns authorises a
 * Shops.Sellasist client from the Wejscie settings. It then either asks for the returns of each
 * order ID listed in Wejscie.Zam or pages through all returns since a start date. For every return
 * it fetches the detail record, looks up the order with PobierzId and passes both to MakeReturn,
 * which builds one Invoice with correcting flags, buyer data and item lines matched to the order's
 * lines. Problems are collected in evLog instead of being thrown, and Check matches orders against
 * CurrentOrders and ErpOrders.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using ixraLio.Data;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Helpers;
using Newtonsoft.Json;
using PhoneNumbers;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Migrations;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using File = System.IO.File;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    internal partial class Sellasist : IZamowienia
    {
        /// <summary>
        /// Run settings read by the methods here: connection string, login, URL, shop setting ID,
        /// and the order filters in Zam.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        /// <summary>
        /// Collects errors and notices for the caller; every failure path in this class adds an
        /// entry here instead of throwing.
        /// </summary>
        public List<EventLogHelper> evLog { get; set; }
        /// <summary>
        /// Passed with ErpOrders to CheckOrderImplementation by Check; nothing in this class fills
        /// either list.
        /// </summary>
        public List<Data.zamowienia> CurrentOrders { get; set; }
        public List<ixraLio.Eksport.Interface.Documents.ERPOrders> ErpOrders { get; set; }

        /// <summary>
        /// Creates every property empty, so evLog can be appended to and Wejscie read straight
        /// after construction.
        /// </summary>
        public Sellasist()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.evLog = new List<EventLogHelper>();
            this.CurrentOrders = new List<Data.zamowienia>();
            this.ErpOrders = new List<Documents.ERPOrders>();
        }

        /// <summary>
        /// Returns null when the return has no product list, when no product has a positive
        /// ReturnValue, or when any step throws; otherwise returns an Invoice holding only the
        /// positively valued lines.
        /// </summary>
        private ixraLio.Eksport.Interface.Documents.Invoice MakeReturn(ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.ReturnIDInfo xReturn,
            bralaVik.web.dok xOrder)
        {
            try
            {
                // A missing product list is logged as a verification error rather than treated as
                // an empty return.
                if (xReturn.ReturnedProducts == null)
                {
                    evLog.Add(new EventLogHelper
                    {
                        ErrMsg = "Zwrot nie ma zwróconych linii. Numer: " + xReturn.ReturnNumber,
                        ShopId = Wejscie.IdUstawienia,
                        SKU = string.Empty,
                        StackTrace = string.Empty,
                        Type = EventType.ERR_WERYFIKACJE
                    });

                    return null;
                }


                // The return date feeds all three Unix timestamps plus year and month, and the
                // order number doubles as the corrected invoice ID. The reason is the first
                // distinct product Status, and the full name is the company name when a NIP is
                // present, otherwise first name and surname. Currency and payment come from the
                // order document.
                Documents.Invoice invoiceData = new Documents.Invoice()
                {
                    correcting_data = true,
                    correcting_reason = xReturn.ReturnedProducts.GroupBy(c => c.Status).Select(g => g.Key).FirstOrDefault(),
                    order_id = xReturn.OrderNumber,
                    invoice_id = xReturn.Id,
                    correcting_to_invoice_id = xReturn.OrderNumber,
                    currency = xOrder.Waluta,
                    date_add = xReturn.Date.DateTimeToUnixTimestamp(),
                    date_pay_to = xReturn.Date.DateTimeToUnixTimestamp(),
                    date_sell = xReturn.Date.DateTimeToUnixTimestamp(),
                    exchange_currency = string.Empty,
                    exchange_date = string.Empty,
                    exchange_rate = 1.0m,
                    year = xReturn.Date.Year,
                    FlagID = 0,
                    EndState = null,
                    exchange_info = string.Empty,
                    ErpId = 0,
                    external_id = null,
                    IdFAZal = null,
                    correcting_items = true,
                    external_invoice_number = string.Empty,
                    InventoryEffect = null,
                    invoice_city = xReturn.SaleDocData.City,
                    invoice_company = xReturn.SaleDocData.CompanyName,
                    invoice_country = xReturn.SaleDocData.Country,
                    invoice_country_code = xReturn.SaleDocData.Country,
                    invoice_fullname = !String.IsNullOrEmpty(xReturn.SaleDocData.CompanyNip) ? xReturn.SaleDocData.CompanyName : $"{xReturn.SaleDocData.Name} {xReturn.SaleDocData.Surname}",
                    invoice_address = xReturn.SaleDocData.Street,
                    invoice_nip = !String.IsNullOrEmpty(xReturn.SaleDocData.CompanyNip) ? xReturn.SaleDocData.CompanyNip : string.Empty,
                    invoice_postcode = xReturn.SaleDocData.PostCode,
                    month = xReturn.Date.Month,
                    number = xReturn.ReturnNumber,
                    IsFAZal = null,
                    OrderEmo = xOrder,
                    payment = xOrder.PlatnoscTekst,
                    postfix = string.Empty,
                    seller = string.Empty,
                    sub_id = 0,
                    total_price_brutto = 0,
                    total_price_netto = 0,
                    type = string.Empty,
                    TypeDoc = string.Empty,
                    TypeDocId = 0,
                    UserTypeName = string.Empty,
                    WithOutOrderEmo = false,
                    items = new Documents.Item[1]
                };


                // Collects the accepted lines; it replaces the one-slot placeholder array set
                // above once the loop ends.
                List<Documents.Item> items = new List<Documents.Item>();

                // Running totals over accepted lines only, summed from UnitPrice rather than from
                // ReturnValue.
                decimal _RetTotalValueGross = default(decimal);
                decimal _RetTotalValueNet = default(decimal);

                foreach (var product in xReturn.ReturnedProducts)
                {
                    // Strips VAT from the gross UnitPrice and rounds to two decimals; a missing
                    // price or VAT counts as zero, so a product without VAT keeps net equal to
                    // gross.
                    decimal _NetValue = Math.Round((product.UnitPrice ?? 0) / (1 + ((product.Vat ?? 0) / 100)), 2);

                    Documents.Item item = new Documents.Item()
                    {
                        ean = string.Empty,
                        name = product.Name,
                        quantity = product.Quantity ?? 0,
                        price_brutto = product.ReturnValue ?? 0,
                        price_netto = _NetValue,
                        sku = string.Empty,
                        tax_rate = product.Vat,
                        unit = string.Empty
                    };




                    // Finds the order line for the same product ID; with no match the item keeps
                    // an empty SKU, unit and EAN and keeps its returned quantity.
                    var AvailableLine = xOrder.Linie.ToList().Cast<bralaVik.web.dok_line>().Where(a => a.Produkt == product.ProductId).FirstOrDefault();

                    // Only lines with a positive ReturnValue enter the document and the totals;
                    // e.g. 2 units at UnitPrice 50 add 100 to the gross total.
                    if (product.ReturnValue != null)
                    {
                        if (product.ReturnValue > 0)
                        {
                            _RetTotalValueGross += (decimal)product.UnitPrice * item.quantity;
                            _RetTotalValueNet += _NetValue * item.quantity;
                            items.Add(item);
                        }
                    }

                    // Runs after the totals and after the item was added, so the listed item is
                    // changed in place. The totals keep the returned quantity, while the item ends
                    // with the order line's quantity minus it, e.g. ordered 5, returned 2 gives 3.
                    if (AvailableLine is not null)
                    {
                        item.sku = AvailableLine.Symbol;
                        item.unit = AvailableLine.Jms;
                        item.ean = AvailableLine.EAN;
                        item.quantity = AvailableLine.Ilosc - item.quantity;
                    }
                }



                invoiceData.items = items.ToArray();
                invoiceData.total_price_brutto = _RetTotalValueGross;
                invoiceData.total_price_netto = _RetTotalValueNet;


                // A document with no lines, e.g. when every ReturnValue is null or zero, is
                // dropped.
                if (invoiceData.items.Length > 0)
                {
                    return invoiceData;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Any exception while building the document is logged with the return number and
                // turns the whole return into a null result.
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = $"Błąd podczas zwrotu. Numer: {xReturn.ReturnNumber}. Opis: {ex.Message} ",
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = string.Empty,
                    Type = EventType.ERR_BRAK_WARTOSCI
                });

                return null;
            }
        }

        /// <summary>
        /// Returns every correcting invoice MakeReturn produced; HTTP failures are logged per
        /// request and do not stop the remaining orders or pages.
        /// </summary>
        public List<ixraLio.Eksport.Interface.Documents.Invoice> GetReturns()
        {
            List<ixraLio.Eksport.Interface.Documents.Invoice> result = new List<ixraLio.Eksport.Interface.Documents.Invoice>();

            // Authorisation must be prepared before any DoRequest call below, so these three calls
            // stay first.
            ixraLio.Eksport.Shops.Sellasist sellasist = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
            sellasist.SetAuthorizationParams(Wejscie.Login);
            sellasist.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

            // A single-order run adds OneOrderID to the OneOrderIDs list in Wejscie itself, so the
            // input is modified and a repeated call appends the same ID again.
            if (Wejscie.Zam.OneOrder)
            {
                if (Wejscie.Zam.OneOrderID != null)
                {
                    if (Wejscie.Zam.OneOrderID > 0)
                    {
                        Wejscie.Zam.OneOrderIDs.Add(Wejscie.Zam.OneOrderID.Value);
                    }
                }
            }

            // A non-empty ID list takes priority over any date filter.
            if (Wejscie.Zam.OneOrderIDs.Count > 0)
            {
                foreach (var orderId in Wejscie.Zam.OneOrderIDs)
                {
                    // The client's LastStatusCode reflects this list request and is checked before
                    // the returned array is used.
                    var returns = sellasist.DoRequest<Response.Sellasist.ReturnInfo[]>(
                            $"returns?order_id={orderId}", SendHelperREST.TypeREST.GET);

                    if (sellasist.LastStatusCode == 200)
                    {
                        foreach (var xReturn in returns)
                        {
                            // The summary is only used for its ID; the detail record carries the
                            // products and buyer data that MakeReturn needs. A null detail is
                            // skipped without a log entry.
                            var returnDetail = sellasist.DoRequest<Response.Sellasist.ReturnIDInfo>(
                            $"returns/{xReturn.Id}", SendHelperREST.TypeREST.GET);


                            if (returnDetail != null)
                            {
                                Response.Sellasist.OrderID.Order order = new Response.Sellasist.OrderID.Order();
                                // The order found by the return's order number supplies currency,
                                // payment text and order lines to MakeReturn.
                                var xOrder = PobierzId(returnDetail.OrderNumber, ref order);


                                ixraLio.Eksport.Interface.Documents.Invoice invoiceData = MakeReturn(returnDetail, xOrder);


                                if (invoiceData is not null)
                                {
                                    result.Add(invoiceData);
                                }
                            }
                        }
                    }
                    else if (sellasist.LastStatusCode == 404)
                    {
                        // A 404 here means the order has no returns and is logged as a
                        // verification notice, not as a server error.
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Brak zwrotów dla zamówienia o id {orderId}.",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.ERR_WERYFIKACJE
                        });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Błąd przy pobieraniu zwrotów. Błąd serwera: {sellasist.LastStatusCode} .",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.ERR
                        });
                    }
                }
            }
            else
            {
                // ZamowieniaZPrzed counts days back from today; zero or less leaves no day-based
                // filter.
                int? ile = null;

                if (Wejscie.Zam.ZamowieniaZPrzed > 0)
                {
                    ile = Wejscie.Zam.ZamowieniaZPrzed;
                }

                string dataDoFiltrow = string.Empty;

                DateTime dateFilter;

                // A date that parses wins over the day count and is sent as the original text, not
                // the parsed value. With neither a date nor a day count, no date filter is sent.
                if (!string.IsNullOrEmpty(Wejscie.Zam.Data) && DateTime.TryParse(Wejscie.Zam.Data, out dateFilter))
                {
                    dataDoFiltrow += $"date_from={Wejscie.Zam.Data}&";
                }
                else if (ile != null)
                {
                    int ileDni = -1 * ile.Value;
                    // The start date is today minus the day count, formatted with the current
                    // culture's short date pattern; e.g. a count of 7 sends the date a week ago.
                    dataDoFiltrow += $"date_from={DateTime.Now.AddDays(ileDni).ToShortDateString()}&";
                }



                // Paging state: offset moves through the result set one page of limit records at a
                // time.
                int offset = 0;
                int limit = 100;

                int pobraneCount = 0;

                // The loop ends when a page is shorter than limit, and a non-200 status leaves
                // pobraneCount at 0, which ends it too. E.g. 250 returns take pages of 100, 100
                // and 50, while exactly 200 needs a third request that yields nothing.
                do
                {
                    pobraneCount = 0;

                    string request = $"returns?{dataDoFiltrow}&limit={limit}&offset={offset}";

                    var ret = sellasist.DoRequest<Response.Sellasist.ReturnInfo[]>(
                                request, SendHelperREST.TypeREST.GET);


                    if (sellasist.LastStatusCode == 200)
                    {
                        pobraneCount = ret.Length;

                        foreach (var xRet in ret)
                        {
                            var returnDetail = sellasist.DoRequest<Response.Sellasist.ReturnIDInfo>(
                            $"returns/{xRet.Id}", SendHelperREST.TypeREST.GET);


                            if (returnDetail != null)
                            {
                                Response.Sellasist.OrderID.Order ord = new Response.Sellasist.OrderID.Order();
                                var xOrder = PobierzId(returnDetail.OrderNumber, ref ord);

                                ixraLio.Eksport.Interface.Documents.Invoice invoiceData = MakeReturn(returnDetail, xOrder);


                                if (invoiceData is not null)
                                {
                                    result.Add(invoiceData);
                                }
                            }
                        }
                    }
                    else if (sellasist.LastStatusCode == 404)
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = "Brak zwrotów",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.ERR_WERYFIKACJE
                        });
                    }
                    else
                    {
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = $"Błąd przy pobieraniu zwrotów. Błąd serwera: {sellasist.LastStatusCode} .",
                            ShopId = Wejscie.IdUstawienia,
                            SKU = string.Empty,
                            StackTrace = string.Empty,
                            Type = EventType.ERR
                        });
                    }


                    // Advances by the same 100 as limit; the two must stay equal or pages would
                    // overlap or skip records.
                    offset += 100;
                } while (limit == pobraneCount);
            }

            return result;
        }

        /// <summary>
        /// Reports to the caller that no order file is sent.
        /// </summary>
        public bool IsSendOrderFile()
        {
            return false;
        }

        /// <summary>
        /// With an id the ID-aware overload is used; otherwise matching relies on Number, checkERP
        /// and prefiks alone, against the CurrentOrders and ErpOrders lists.
        /// </summary>
        public ItIsOrder Check(string Number, bool checkERP, string prefiks, long? id = null)
        {
            if (id != null)
            {
                return CheckOrderImplementation.Check(Number, checkERP, prefiks, id.GetValueOrDefault(), CurrentOrders, ErpOrders);
            }

            return CheckOrderImplementation.Check(Number, checkERP, prefiks, CurrentOrders, ErpOrders);
        }


        #region Metody niestandardowe
        /// <summary>
        /// Adds a LOG_METODA_NIEZAIMPLEMENTOWANA entry for the current shop setting to evLog and
        /// returns false without touching input.
        /// </summary>
        public bool SetPZ(InputPZ input)
        {
            evLog.Add(new EventLogHelper
            {
                ErrMsg = "Metoda nie jest zaimplementowana.",
                Type = EventType.LOG_METODA_NIEZAIMPLEMENTOWANA,
                ShopId = Wejscie.IdUstawienia
            });

            return false;
        }
        #endregion
    }
}
