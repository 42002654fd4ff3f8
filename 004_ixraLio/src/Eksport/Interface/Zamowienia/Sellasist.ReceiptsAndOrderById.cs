/*
 * Collects Sellasist receipts that still need processing and attaches to each the ERP document
 * built from its order. DownloadReceipt first replays receipts already recorded in the local map
 * tables. Where a stored JSON copy exists it is reused; otherwise the receipt is fetched again
 * through the REST client. It then pages through the unprinted receipts on the server, records
 * newly seen ones with AddMapDocs, and skips any already gathered. PobierzId turns one order id,
 * or an order already in hand, into a bralaVik.web.dok. As a side effect it also appends that
 * document to Wyjscie.ListaZam.Dokumenty.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Telerik.WinControls.UI;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.OrderID;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Receipts;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    partial class Sellasist : IZamowienia
    {
        /// <summary>
        /// Returns the receipts to process, each with EmoOrder set when its order could be
        /// resolved. Problems with a single receipt go to evLog and the loop carries on. Any
        /// exception discards everything gathered so far and yields an empty list. The status
        /// argument only switches the status filter on; the value sent comes from
        /// Wejscie.Zam.Status.
        /// </summary>
        private List<ReceiptId> DownloadReceipt(string status, string date, int? ileDni = null)
        {
            try
            {
                List<ReceiptId> ret = new List<ReceiptId>();

                string _Params = string.Empty;

                int offset = 0;
                int limit = 100;

                // One client instance serves every request below. Its LastStatusCode and
                // LastResponseBody always describe the most recent call, which is why each check
                // must come directly after the request it belongs to.
                Shops.Sellasist sellasist = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);

                sellasist.SetAuthorizationParams(Wejscie.Login);
                sellasist.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // A single OneOrderID is promoted into the OneOrderIDs list when the list is empty
                // and the id is positive. From here on, only the list decides whether the run is
                // limited to selected orders.
                if (Wejscie.Zam.OneOrderIDs.Count == 0 && Wejscie.Zam.OneOrderID != null && Wejscie.Zam.OneOrderID != null)
                {
                    if (Wejscie.Zam.OneOrderID > 0)
                    {
                        Wejscie.Zam.OneOrderIDs.Add(Wejscie.Zam.OneOrderID.Value);
                    }
                }

                // Set once the run is limited to chosen order ids. The paging loop later uses it
                // to skip mapped receipts whose order is outside the selection.
                bool isSelectedOrders = false;
                using (var db = new ModelERP(Wejscie.ConnStrEmo))
                {

                    DateTime? dateMax = null;
                    DateTime? dateMaxCreator = null;
                    DateTime _date = DateTime.Now;
                    // A parsable date is cut to midnight. Otherwise ileDni counts days back from
                    // now, also cut to midnight; for example, 3 days before 14:30 on the 10th
                    // gives 00:00 on the 7th. When date is empty and ileDni is null, _date stays
                    // the current time.
                    if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out _date))
                    {
                        _date = new DateTime(_date.Year, _date.Month, _date.Day);
                    }
                    else if(ileDni != null)
                    {
                        _date = DateTime.Now.AddDays(-1 * ileDni.Value);
                        _date = new DateTime(_date.Year, _date.Month, _date.Day);
                    }
                    // The start date is kept here before the non-selected branch may replace _date
                    // with the value from GetMaxDate.
                    dateMaxCreator = _date;
                    List<InvoiceMap> mapDocsInvoice = new List<InvoiceMap>();

                    // In selected-order mode the map rows come from the chosen order ids with type
                    // 2. If any chosen id fails CheckIdOrder, dateMax falls back to the start date
                    // computed above.
                    if (Wejscie.Zam.OneOrderIDs.Count > 0)
                    {
                        isSelectedOrders = true;
                        dateMax = GetMaxDate(db, Wejscie.Url, 2);

                        mapDocsInvoice.AddRange(GetMapDocs(db, Wejscie.Zam.OneOrderIDs, Wejscie.Url, 2));

                        var orderErrors = Wejscie.Zam.OneOrderIDs.Where(a => !CheckIdOrder(db, Wejscie.Url, 2, a)).ToList();
                        if (orderErrors != null && orderErrors.Count() > 0)
                        {
                            dateMax = dateMaxCreator;
                        }
                    }
                    else
                    {
                        // Without a selection, map rows are read from _date onward with type 1.
                        // Afterwards _date moves to the stored maximum date when one exists.
                        dateMax = GetMaxDate(db, Wejscie.Url, 1);
                        mapDocsInvoice = GetMapDocsFromDate(db, _date, Wejscie.Url, 1);
                        _date = (dateMax != null ? dateMax.Value : _date);
                    }

                    bralaVik.web.dok docInv = null;

                    // Replays receipts already in the map table. This covers both the selected
                    // orders and those found by date.
                    if (mapDocsInvoice.Count > 0)
                    {
                        foreach (var doc in mapDocsInvoice)
                        {
                            ReceiptId xRec = null;
                            // Rows flagged DocumentIssued are skipped entirely and do not reach
                            // the returned list.
                            if (!doc.DocumentIssued)
                            {
                                docInv = null;
                                // A stored receipt JSON avoids a network call. An empty or missing
                                // JSON leaves xRec null and forces the fetch in the else branch.
                                if (!string.IsNullOrEmpty(doc.DocumentJSON))
                                {
                                    xRec = JsonConvert.DeserializeObject<ReceiptId>(doc.DocumentJSON);
                                }

                                if (xRec != null)
                                {
                                    // The stored order JSON is passed in so that PobierzId can
                                    // reuse it without downloading. A null result, for example
                                    // when "null" was stored, becomes a blank Order whose id is 0,
                                    // and that makes PobierzId download the order again.
                                    var order = JsonConvert.DeserializeObject<Response.Sellasist.OrderID.Order>(doc.OrderJSON) ?? new Response.Sellasist.OrderID.Order();
                                    docInv = PobierzId((int)doc.OrderId.GetValueOrDefault(), ref order);

                                    xRec.EmoOrder = docInv;
                                    ret.Add(xRec);
                                }
                                else
                                {
                                    // The receipt detail endpoint returns an array; only its first
                                    // element is used.
                                    var recs = sellasist.DoRequest<ReceiptId[]>(string.Format("receipts/{0}", doc.DocumentId), SendHelperREST.TypeREST.GET);
                                    if (sellasist.LastStatusCode == 200)
                                    {
                                        if (recs != null && recs.Length > 0)
                                        {
                                            xRec = recs[0];

                                            ERPOrders erpOrder = null;
                                            if (!string.IsNullOrEmpty(xRec.number))
                                            {
                                                // When the receipt has no order_id, the order is
                                                // looked up among ErpOrders by invoice number,
                                                // restricted to entries with Czyfaktura false.
                                                erpOrder = ErpOrders.Where(a => a.Czyfaktura == false && a.NumerFaktury == xRec.number).FirstOrDefault();
                                            }

                                            if (xRec.order_id != null || erpOrder != null)
                                            {
                                                // The receipt's own order_id wins over the ERP
                                                // match. The blank Order makes PobierzId download
                                                // the order by this id.
                                                int orderId = (xRec.order_id != null ? xRec.order_id.Value : erpOrder.Id);
                                                Response.Sellasist.OrderID.Order order = new Response.Sellasist.OrderID.Order();
                                                docInv = PobierzId(orderId, ref order);

                                                // The status code here is the one from the last
                                                // request made inside PobierzId. EmoOrder and
                                                // order_id are only filled when that request
                                                // returned 200.
                                                if (sellasist.LastStatusCode == 200)
                                                {
                                                    xRec.EmoOrder = docInv;
                                                    xRec.order_id = orderId;
                                                }
                                            }

                                            // The receipt is kept even when no order could be
                                            // linked, so it is returned with EmoOrder unset.
                                            ret.Add(xRec);
                                        }
                                        else
                                        {
                                            // A 200 with an empty or null array is logged as an
                                            // error for this document id only.
                                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu paragonu numer: {0}. Opis: {1}", doc.DocumentId, sellasist.ErrMsg), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                        }
                                    }
                                    else
                                    {
                                        // For a non-200 reply the body is read as the Sellasist
                                        // error shape. If that yields nothing, the raw body is
                                        // logged instead.
                                        Response.Sellasist.Error error = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                                        if (error != null)
                                        {
                                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu paragonu numer: {0}. Opis: {1}", doc.DocumentId, error.error), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                        }
                                        else
                                        {
                                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu paragonu numer: {0}. Opis: {1}", doc.DocumentId, sellasist.LastResponseBody), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                        }
                                    }
                                }
                            }
                        }

                        // In selected-order mode, if there is one map row per requested id, the
                        // server listing is skipped. Without a selection the count is 0 and never
                        // equals a non-empty map list, so paging always follows.
                        if (mapDocsInvoice.Count == Wejscie.Zam.OneOrderIDs.Count)
                        {
                            return ret;
                        }
                    }

                    // The trailing "&" lets the query string below join the remaining parameters
                    // directly. A Status of "0" adds no filter.
                    if (!string.IsNullOrWhiteSpace(status))
                    {
                        if(Wejscie.Zam.Status != "0")
                            _Params += string.Format("status_id={0}&", Wejscie.Zam.Status);
                    }

                    // Holds the size of the current page. It is reset to 0 before each request, so
                    // a failed request ends the loop.
                    int _c = 0;
                    do
                    {
                        _c = 0;
                        // Only unprinted receipts are requested. The series filter is appended
                        // only for positive series ids.
                        string url = string.Format("/receipts?{0}&limit={1}&offset={2}&printed=0", _Params, limit, offset);
                        if (Wejscie.Zam.Series > 0)
                            url += string.Format("&series_id={0}", Wejscie.Zam.Series);

                        var tab = sellasist.DoRequest<Response.Sellasist.Receipts.GetReceipts[]>(url, SendHelperREST.TypeREST.GET);

                        if (sellasist.LastStatusCode == 200)
                        {
                            // A full page of 100 keeps the do-while going with offset advanced by
                            // 100. For example, pages of 100, 100 and 37 mean three requests.
                            _c = tab.Length;

                            // printed is checked again on each item, in addition to the printed=0
                            // query parameter.
                            foreach (var inv in tab.Where(a => a.printed == 0))
                            {
                                ReceiptId xRec = null;
                                // Looks up the map row for this receipt id with type 2. The row
                                // supplies the stored JSON and the linked order used below.
                                var mapInvoice = CheckMapDoc(db, inv.id, Wejscie.Url, 2);
                                var invErp = ret.Where(a => a.id == inv.id).FirstOrDefault();

                                // In selected-order mode, a mapped receipt is skipped when its
                                // stored order is not among the chosen ids. Unmapped receipts pass
                                // and are checked after download.
                                if (isSelectedOrders)
                                {
                                    if (mapInvoice != null)
                                    {
                                        if (!Wejscie.Zam.OneOrderIDs.Contains((int)mapInvoice.OrderId.GetValueOrDefault()))
                                            continue;
                                    }

                                }

                                // Receipts already gathered from the map rows above are not
                                // processed twice.
                                if (invErp != null)
                                    continue;

                                docInv = null;
                                // Same reuse path as for map rows: stored receipt JSON plus stored
                                // order JSON, with no receipt request.
                                if (mapInvoice != null && !string.IsNullOrEmpty(mapInvoice.DocumentJSON))
                                {
                                    xRec = JsonConvert.DeserializeObject<ReceiptId>(mapInvoice.DocumentJSON);
                                }

                                if (xRec != null)
                                {
                                    // mapInvoice is non-null here, because xRec can only be set
                                    // when a map row with JSON was found.
                                    var order = JsonConvert.DeserializeObject<Response.Sellasist.OrderID.Order>(mapInvoice.OrderJSON) ?? new Response.Sellasist.OrderID.Order();
                                    docInv =PobierzId((int)mapInvoice.OrderId.GetValueOrDefault(), ref order);

                                    xRec.EmoOrder = docInv;

                                    if (invErp == null)
                                        ret.Add(xRec);
                                }
                                else
                                {
                                    // Unmapped receipts, or rows without JSON, are fetched in
                                    // detail. They are then stored through AddMapDocs so the next
                                    // run can use the reuse path.
                                    var recs = sellasist.DoRequest<Response.Sellasist.Receipts.ReceiptId[]>(string.Format("receipts/{0}", inv.id), SendHelperREST.TypeREST.GET);

                                    if (sellasist.LastStatusCode == 200)
                                    {
                                        if (recs != null && recs.Length > 0)
                                        {
                                            xRec = recs[0];

                                            ERPOrders erpOrder = null;
                                            if (!string.IsNullOrEmpty(xRec.number))
                                            {
                                                erpOrder = ErpOrders.Where(a => a.Czyfaktura == false && a.NumerFaktury == xRec.number).FirstOrDefault();
                                            }

                                            if (xRec.order_id != null || erpOrder != null)
                                            {
                                                int orderId = (xRec.order_id != null ? xRec.order_id.Value : erpOrder.Id);
                                                Response.Sellasist.OrderID.Order order = new Response.Sellasist.OrderID.Order();

                                                // A fetched receipt whose order is outside a
                                                // non-empty selection is logged as a warning and
                                                // skipped. It is neither mapped nor returned.
                                                if (xRec.order_id != null && Wejscie.Zam.OneOrderIDs.Count() > 0 && !Wejscie.Zam.OneOrderIDs.Contains(xRec.order_id.Value))
                                                {
                                                    evLog?.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Zamówienie: {1}, nie spełnia warunku: {2}", inv.id, xRec.order_id.Value, string.Join(",", Wejscie.Zam.OneOrderIDs)), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Warning });
                                                    continue;
                                                }

                                                // order is passed by ref and is replaced by the
                                                // downloaded order, or by null if none came back.
                                                // That value is then serialized into OrderJSON.
                                                docInv = PobierzId(orderId, ref order);

                                                if (sellasist.LastStatusCode == 200)
                                                {
                                                    xRec.EmoOrder = docInv;
                                                    xRec.order_id = orderId;
                                                }

                                                // Saves the receipt and order JSON as a not-issued
                                                // type 2 map row. This only happens when an order id
                                                // was resolved; receipts without one are returned
                                                // but not mapped.
                                                AddMapDocs(db, new InvoiceMap
                                                {
                                                    OrderId = (xRec.order_id == null ? null : (long?)xRec.order_id),
                                                    DocumentId = xRec.id,
                                                    DocumentSKU = string.Empty,
                                                    OrderSKU = string.Empty,
                                                    CreatedAt = xRec.sale_date,
                                                    Endpoint = Wejscie.Url,
                                                    TypeDoc = 2,
                                                    DocumentJSON = JsonConvert.SerializeObject(xRec),
                                                    DocumentIssued = false,
                                                    OrderJSON = JsonConvert.SerializeObject(order)
                                });
                                            }

                                            // invErp is always null at this point because of the
                                            // earlier continue, so each fetched receipt is added.
                                            if (invErp == null)
                                                ret.Add(xRec);
                                        }
                                        else
                                        {
                                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", inv.id, sellasist.ErrMsg), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                        }
                                    }
                                    else
                                    {
                                        Response.Sellasist.Error error = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                                        if (error != null)
                                        {
                                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", inv.id, error.error), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                        }
                                        else
                                        {
                                            evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", inv.id, sellasist.LastResponseBody), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A 404 on the listing is treated as no more data and is not logged.
                            // Every other failure is logged, and the loop stops because _c is 0.
                            if (sellasist.LastStatusCode != 404)
                            {
                                Response.Sellasist.Error error = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                                if (error != null)
                                {
                                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu paragonów. Opis: {0}", error.error), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                }
                                else
                                {
                                    evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu paragonów .Opis: {0}", sellasist.LastResponseBody), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = string.Empty, Type = EventType.Error });
                                }
                            }
                        }

                        // The offset advances by a fixed 100, which matches limit.
                        offset += 100;
                    } while (limit == _c);
                }

                return ret;
            }
            catch (Exception ex)
            {
                // Any exception aborts the whole run and logs only the message and stack trace.
                // Receipts collected before the failure are dropped.
                evLog.Add(new EventLogHelper { ErrMsg = string.Format("Błąd przy pobieraniu paragonów. Opis: {0}", ex.Message), ShopId = Wejscie.IdUstawienia, SKU = string.Empty, StackTrace = ex.StackTrace, Type = EventType.Error });
                return new List<ReceiptId>();
            }
        }

        /// <summary>
        /// Builds an ERP document from a Sellasist order. When the passed order has id 0, the order
        /// is downloaded by id and the ref argument is overwritten with the first result, possibly
        /// null. Every order in the resulting list fills the same returned dok, and finished
        /// documents are also added to Wyjscie.ListaZam.Dokumenty.
        /// </summary>
        private bralaVik.web.dok PobierzId(int id, ref Response.Sellasist.OrderID.Order _baselinkerOrder)
        {
            
            List<Response.Sellasist.OrderID.Order> _res = new List<Response.Sellasist.OrderID.Order>();

            // id 0 marks an order that has not been loaded yet. A blank Order from the callers
            // always takes this branch.
            if (_baselinkerOrder.id == 0)
            {
                string date_from = string.Empty;
                string id_from = string.Empty;

                int? order_id = id;
                _res = DownloadOrders(date_from, id_from, null, order_id, false);

                // The caller's order is replaced here, so the caller sees the downloaded order
                // after the call.
                _baselinkerOrder = _res.FirstOrDefault();
            }
            else
            {
                _res.Add(_baselinkerOrder);
            }

            // This instance is returned even when nothing is filled in. That happens with an empty
            // result list, an order too new or already in the ERP, missing carts, or an exception.
            var _erpOrder = new bralaVik.web.dok();

            foreach (var sellasist_order in _res)
            {
                // A date that cannot be parsed becomes DateTime.MinValue. The resulting very large
                // age lets the order be processed at once.
                DateTime.TryParse(sellasist_order.date, out DateTime orderDate);
                TimeSpan orderAge = DateTime.Now - orderDate;
                // An order dated more than 10 seconds in the future is only warned about and then
                // processed without waiting.
                bool isFutureOrder = orderAge.TotalSeconds < -10;
                if (isFutureOrder)
                {
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                    {
                        ErrMsg = string.Format("Zamówienie {0}: data zamówienia wyprzedza zegar serwera o {1:N0} s (rozjazd zegarów albo strefa czasowa marketplace) - pominięto oczekiwanie.", sellasist_order.id, Math.Abs(orderAge.TotalSeconds)),
                        ShopId = Wejscie.IdUstawienia,
                        StackTrace = string.Empty,
                        SKU = sellasist_order.id.ToString(),
                        Type = bralaVik.Helpers.New.EventType.Warning
                    });
                }
                else if (orderAge.TotalSeconds <= 5)
                {
                    // Orders at most 5 seconds old are held until they are about 6 seconds old.
                    // For example, an age of 2.5 s gives a 3500 ms sleep, and an age of -4 s gives
                    // 10000 ms.
                    int freshOrderDelay = (int)(Math.Max(6 - orderAge.TotalSeconds, 0) * 1000);
                    if (freshOrderDelay > 0)
                    {
                        System.Threading.Thread.Sleep(freshOrderDelay);
                        orderAge = DateTime.Now - orderDate;
                    }
                }

                // After the wait, the age is recomputed and must exceed 5 seconds. Future orders
                // bypass this test.
                if (isFutureOrder || orderAge.TotalSeconds > 5)
                {
                    string numerZamowienia = sellasist_order.id.ToString(); ;

                    // The order is built when Check finds no existing ERP order (Id 0), or
                    // whenever Zam.Data is not "0". In the second case checkIORder.Id is passed on
                    // to the header.
                    ItIsOrder checkIORder = Check(numerZamowienia, Wejscie.Zam.CheckERPNumber, Wejscie.Zam.OrderPrefix);
                    if (checkIORder.Id == 0 || Wejscie.Zam.Data != "0")
                    {
                        try
                        {
                            // Orders without cart lines produce no document and are not added to
                            // the output list.
                            if (sellasist_order.carts != null && sellasist_order.carts.Count() > 0)
                            {
                                // With payment history on, each payment becomes a dok.Payment. Its
                                // ID is payment_data when present, otherwise the date text, and
                                // External is true only when payment_data exists.
                                if (Wejscie.Zam.OrderPaymentsHistory && sellasist_order.payments != null && sellasist_order.payments.Count() > 0)
                                {
                                    foreach (var payment in sellasist_order.payments)
                                    {
                                        DateTime.TryParse(payment.date, out DateTime payDate);
                                        _erpOrder.Payments.Add(new bralaVik.web.dok.Payment
                                        {
                                            ID = !string.IsNullOrWhiteSpace(payment.payment_data) ? payment.payment_data : payment.date.ToString(),
                                            External = !string.IsNullOrWhiteSpace(payment.payment_data) ? true : false,
                                            Total = payment.amount ?? 0,
                                            Currency = payment.currency = payment.currency,
                                            Before = 0,
                                            After = payment.amount ?? 0,
                                            Date = payDate,
                                            Comment = string.Empty,
                                            OrderID = payment.payment_id
                                        });
                                    }

                                    // Payment data values are joined with commas into
                                    // PlatnoscTransakcja. For example, data "A" and "B" give
                                    // "A,B". With only one payment the separator is empty.
                                    var _sep = ",";
                                    if (sellasist_order.payments.Count() == 1)
                                        _sep = string.Empty;

                                    foreach (var pay in sellasist_order.payments.Where(a => !string.IsNullOrEmpty(a.payment_data)))
                                    {
                                        _erpOrder.PlatnoscTransakcja = string.Format("{0}{1}{2}", _erpOrder.PlatnoscTransakcja, string.IsNullOrEmpty(_erpOrder.PlatnoscTransakcja) ? string.Empty : _sep, pay.payment_data);
                                    }
                                }

                                // The fill steps run in order on the same _erpOrder. The cost
                                // returned by DodajLinieZamowienia, computed with the shipment
                                // total or 0, is passed to DodajKosztyWysylki.
                                WypelnijNaglowekDokumentu(_erpOrder, sellasist_order, checkIORder.Id);
                                WypelnijDaneFaktury(_erpOrder, sellasist_order);
                                DodajAdresPodstawowy(_erpOrder, sellasist_order);
                                DodajAdresKlienta(_erpOrder, sellasist_order);
                                DodajAdresDostawy(_erpOrder, sellasist_order);
                                var koszt = DodajLinieZamowienia(_erpOrder, sellasist_order.carts, sellasist_order.shipment?.total ?? 0);
                                DodajKosztyWysylki(_erpOrder, sellasist_order, koszt);

                                // The document is added to the shared output list only after every
                                // fill step has succeeded.
                                Wyjscie.ListaZam.Dokumenty.Add(_erpOrder);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure while building the order is logged as an Exception event
                            // with the order id. The partly filled dok is still returned but is
                            // not added to the output list.
                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper
                            {
                                ErrMsg = "Błąd podczas kompletowania danych zamówienia nr. " + sellasist_order.id + ". Szczegóły: " + e.Message,
                                ShopId = Wejscie.IdUstawienia,
                                StackTrace = string.Empty,
                                Type = bralaVik.Helpers.New.EventType.Exception
                            });
                        }
                    }
                }
            }
            // The caller stores this as EmoOrder only after checking the client's last status
            // code.
            return _erpOrder;
        }
    }
}
