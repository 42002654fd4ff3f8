/*
 * Downloads invoices from the shop platform's REST API and keeps a local InvoiceMap table as a
 * cache of each invoice's JSON and its order's JSON, keyed by endpoint and document type.
 * DownloadInvoice first picks a start date and loads map rows, either for the requested order ids
 * or from that date. It rebuilds invoices from the stored JSON, or fetches them by id when no JSON
 * is stored. Unless every requested order is already covered by the map, it then pages through the
 * invoice listing, reusing map rows where present and otherwise fetching each invoice, resolving
 * its order through PobierzId and writing the result back with AddMapDocs. Both map writers insert
 * a new row or overwrite the matching one, and they report failure through MapReturn instead of
 * throwing. API errors are added to evLog, while any exception inside DownloadInvoice yields an
 * empty list.
 */
using ixraLio.Eksport.Interface.Documents;
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using ixraLio.DataNew;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using static ixraLio.Eksport.Interface.Zamowienia.Response.Sellasist.Invoices;

namespace ixraLio.Eksport.Interface.Zamowienia
{
    partial class Sellasist : IZamowienia
    {
        /// <summary>
        /// Inserts or updates a map row matched on DocumentSKU, Endpoint and TypeDoc. A new row
        /// copies every field of map, including its DocumentIssued. An existing row gets its order
        /// fields and both JSON texts replaced, while its CreatedAt, DocumentId and DocumentSKU
        /// keep their stored values. An exception is caught and returned as Result false, with the
        /// exception message appended to Msg.
        /// </summary>
        public static MapReturn AddMapDocsSKU(ModelERP db, InvoiceMap map)
        {
            MapReturn mr = new MapReturn();
            try
            {
                // FirstOrDefault picks one row if several share the same key, and only that row is
                // updated.
                var ex = db.InvoiceMaps.Where(a => a.DocumentSKU == map.DocumentSKU && a.Endpoint == map.Endpoint && a.TypeDoc == map.TypeDoc).FirstOrDefault();
                if (ex == null)
                {
                    db.SingleInsert(new InvoiceMap()
                    {
                        Endpoint = map.Endpoint,
                        CreatedAt = map.CreatedAt,
                        DocumentId = map.DocumentId,
                        OrderId = map.OrderId,
                        OrderSKU = map.OrderSKU,
                        DocumentSKU = map.DocumentSKU,
                        TypeDoc = map.TypeDoc,
                        DocumentIssued = map.DocumentIssued,
                        DocumentJSON = map.DocumentJSON,
                        OrderJSON = map.OrderJSON,
                    });
                }
                else
                {
                    ex.OrderSKU = map.OrderSKU;
                    ex.OrderId = map.OrderId;
                    // Forced to false on every update, whatever map.DocumentIssued holds, so a
                    // document that is stored again counts as pending in DownloadInvoice's map
                    // loop, which only handles rows with DocumentIssued false.
                    ex.DocumentIssued = false;
                    ex.OrderJSON = map.OrderJSON;
                    ex.DocumentJSON = map.DocumentJSON;
                    db.SingleUpdate(ex);
                }

                mr.Result = true;
                mr.Msg = "OK";
            }
            catch (Exception ex)
            {

                mr.Result = false;
                mr.Msg = "Błąd przy mapie faktur. Opis:" + ex.Message;
            }
            return mr;
        }


        /// <summary>
        /// Works the same way as AddMapDocsSKU but is keyed on DocumentId instead of DocumentSKU,
        /// and on update it leaves OrderSKU and DocumentSKU as stored. DownloadInvoice calls it
        /// after each fetched invoice that has an order id, always with TypeDoc 1 and empty SKU
        /// fields. The platform's invoice id is therefore the key of every row written in this
        /// file.
        /// </summary>
        public static MapReturn AddMapDocs(ModelERP db, InvoiceMap map)
        {
            MapReturn mr = new MapReturn();
            try
            {
                var ex = db.InvoiceMaps.Where(a => a.DocumentId == map.DocumentId && a.Endpoint == map.Endpoint && a.TypeDoc == map.TypeDoc).FirstOrDefault();
                if (ex == null)
                {
                    db.SingleInsert(new InvoiceMap()
                    {
                        Endpoint = map.Endpoint,
                        CreatedAt = map.CreatedAt,
                        DocumentId = map.DocumentId,
                        OrderId = map.OrderId,
                        OrderSKU = map.OrderSKU,
                        DocumentSKU = map.DocumentSKU,
                        TypeDoc = map.TypeDoc,
                        DocumentIssued = map.DocumentIssued,
                        DocumentJSON = map.DocumentJSON,
                        OrderJSON = map.OrderJSON,
                    });
                }
                else
                {
                    ex.OrderId = map.OrderId;
                    ex.DocumentIssued = false;
                    ex.OrderJSON = map.OrderJSON;
                    ex.DocumentJSON = map.DocumentJSON;
                    db.SingleUpdate(ex);
                }

                mr.Result = true;
                mr.Msg = "OK";
            }
            catch (Exception ex)
            {

                mr.Result = false;
                mr.Msg = "Błąd przy mapie faktur. Opis:" + ex.Message;
            }
            return mr;
        }


        /// <summary>
        /// Returns type 1 invoices for the endpoint Wejscie.Url, each carrying EmoOrder from
        /// PobierzId and, when known, buyer.country taken from the order's billing address. The
        /// status argument only switches the status filter on, and the value sent comes from
        /// Wejscie.Zam.Status. The date argument sets the start day; when it is empty or
        /// unparsable, the start is ileDni days back from now, or now itself when ileDni is null. A
        /// failing invoice is logged to evLog and skipped.
        /// </summary>
        private List<GetInvoiceId> DownloadInvoice(string status, string date, int? ileDni = null)
        {
            try
            {
                List<GetInvoiceId> getInvoice = new List<GetInvoiceId>();

                string xRequest = string.Empty;
                int xoffset = 0;
                // Page size for the listing; the do-while loop ends on the first page that returns
                // a different count.
                int xlimit = 100;
                // This one client serves every request in the call. Its LastStatusCode,
                // LastResponseBody and ErrMsg describe its latest request, so each check must run
                // right after the call it refers to.
                Shops.Sellasist sellasist = new Shops.Sellasist(Wejscie.ConnStrEmo, Wejscie.CzasPostoju);
                sellasist.SetAuthorizationParams(Wejscie.Login);
                sellasist.ForceAuthorizationIfNecessary(Wejscie.Url, Wejscie.IdUstawienia);

                // A single OneOrderID is folded into OneOrderIDs when the list is empty and the id
                // is positive, so the rest of the method only reads the list. This adds to
                // Wejscie.Zam itself, so the id stays in the list after the call returns.
                if (Wejscie.Zam.OneOrderIDs.Count == 0)
                {
                    if (Wejscie.Zam.OneOrderID != null)
                    {
                        if (Wejscie.Zam.OneOrderID > 0)
                        {
                            Wejscie.Zam.OneOrderIDs.Add((int)Wejscie.Zam.OneOrderID);
                        }
                    }
                }

                // Set when order ids drive the call. It enables the early return after the map
                // loop and the per-invoice filtering in the listing loop.
                bool czyByloIdZam = false;

                using (ModelERP db = new ModelERP(Wejscie.ConnStrEmo))
                {
                    List<InvoiceMap> dok = new List<InvoiceMap>();
                    DateTime? xmaxDate = null;
                    DateTime? xmaxDateIds = null;
                    DateTime xdataOd = DateTime.Now;

                    // A parsed date is cut to midnight: a value holding 14:20 becomes 00:00 of the
                    // same day.
                    if (!string.IsNullOrEmpty(date) && DateTime.TryParse(date, out xdataOd))
                    {
                        xdataOd = new DateTime(xdataOd.Year, xdataOd.Month, xdataOd.Day);
                    }
                    else
                    {
                        // Example: ileDni 7 gives midnight seven days before today, while ileDni
                        // null keeps the current time rather than midnight.
                        xdataOd = DateTime.Now;
                        if (ileDni != null)
                        {
                            xdataOd = DateTime.Now.AddDays(-1 * (int)ileDni);
                            xdataOd = new DateTime(xdataOd.Year, xdataOd.Month, xdataOd.Day);
                        }
                    }


                    // Keeps the computed start so the order-id branch can fall back to it when the
                    // map lacks a requested order.
                    xmaxDateIds = xdataOd;

                    if (Wejscie.Zam.OneOrderIDs.Count > 0)
                    {
                        czyByloIdZam = true;
                        // The value GetMaxDate returns for this endpoint and type 1 becomes the
                        // listing's date_from, unless a requested id is missing from the map.
                        xmaxDate = GetMaxDate(db, Wejscie.Url, 1);
                        dok = GetMapDocs(db, Wejscie.Zam.OneOrderIDs, Wejscie.Url, 1);
                        // CheckIdOrder runs once per requested id. Any id it reports as absent
                        // moves date_from back to the computed start day, so the listing is
                        // searched from there for that order's invoice.
                        var xBrakIdInMap = Wejscie.Zam.OneOrderIDs.Where(a => CheckIdOrder(db, Wejscie.Url, 1, a) == false).ToList();
                        if (xBrakIdInMap != null)
                        {
                            if (xBrakIdInMap.Count() > 0)
                            {
                                xmaxDate = xmaxDateIds;
                            }
                        }
                    }
                    else
                    {
                        // Without order ids, the map rows from xdataOd onward are loaded first.
                        // After that, xdataOd is replaced by GetMaxDate's value when there is one,
                        // so the listing's date_from comes from that value, and the computed start
                        // only matters when it is null.
                        xmaxDate = GetMaxDate(db, Wejscie.Url, 1);
                        dok = GetMapDocsFromDate(db, xdataOd, Wejscie.Url, 1);
                        if (xmaxDate != null)
                        {
                            xdataOd = (DateTime)xmaxDate;
                        }
                    }

                    // Both of these are reused across the map loop and the listing loop, and they
                    // are reassigned for each invoice before use.
                    Response.Sellasist.OrderID.Order xZamowienieSA = null;
                    bralaVik.web.dok xEmoOrder = null;


                    if (dok.Count > 0)
                    {
                        foreach (InvoiceMap item in dok)
                        {
                            // A row whose OrderId matches an ERP order flagged Czyfaktura is
                            // skipped entirely, as is a row already marked DocumentIssued.
                            var xe = ErpOrders.Where(a => a.Czyfaktura == true && a.Id == item.OrderId).FirstOrDefault();
                            if (xe == null)
                            {
                                if (item.DocumentIssued == false)
                                {
                                    GetInvoiceId xinvList = null;
                                    xEmoOrder = null;
                                    // Stored DocumentJSON lets the invoice be rebuilt without an
                                    // API call. Empty JSON, or JSON that deserializes to null,
                                    // falls through to fetching invoices/{DocumentId}.
                                    if (string.IsNullOrEmpty(item.DocumentJSON) == false)
                                    {
                                        xinvList = JsonConvert.DeserializeObject<GetInvoiceId>(item.DocumentJSON);
                                    }


                                    if (xinvList != null)
                                    {
                                        // OrderJSON that is null, or that deserializes to null,
                                        // gives an empty Order. PobierzId then receives it by ref
                                        // together with the row's OrderId, which is 0 when OrderId
                                        // is null.
                                        xZamowienieSA = JsonConvert.DeserializeObject<Response.Sellasist.OrderID.Order>(item.OrderJSON) ?? new Response.Sellasist.OrderID.Order();
                                        xEmoOrder = PobierzId((int)item.OrderId.GetValueOrDefault(), ref xZamowienieSA);
                                        xinvList.EmoOrder = xEmoOrder;
                                        // The order's billing country overrides buyer.country only
                                        // when it is non-empty; otherwise the country stored in
                                        // the invoice JSON stays.
                                        if (xZamowienieSA != null && !string.IsNullOrEmpty(xZamowienieSA.bill_address.country.code))
                                        {
                                            xinvList.buyer.country = xZamowienieSA.bill_address.country.code;
                                        }
                                        getInvoice.Add(xinvList);
                                    }
                                    else
                                    {
                                        // A fetched invoice is tied to its order and written back
                                        // to the map, so later calls can take the map-loop path
                                        // with its stored JSON.
                                        var xInvoice = sellasist.DoRequest<GetInvoiceId>($"invoices/{item.DocumentId}", SendHelperREST.TypeREST.GET);
                                        if (sellasist.LastStatusCode == (int)System.Net.HttpStatusCode.OK)
                                        {
                                            if (xInvoice != null)
                                            {
                                                // Only invoices with an order_id are enriched and
                                                // saved to the map. An invoice without one is still
                                                // returned, but the map row for it stays without
                                                // JSON.
                                                if (xInvoice.order_id != null || xe != null)
                                                {
                                                    int IdzamHelper = xInvoice.order_id != null ? (int)(xInvoice.order_id) : (int)(xe.Id);
                                                    xZamowienieSA = new Response.Sellasist.OrderID.Order();
                                                    xEmoOrder = PobierzId(IdzamHelper, ref xZamowienieSA);
                                                    // EmoOrder, order_id and the country are filled only
                                                    // when LastStatusCode reads OK after PobierzId.
                                                    // Otherwise the invoice is still mapped and returned
                                                    // without them.
                                                    if (sellasist.LastStatusCode == (int)System.Net.HttpStatusCode.OK)
                                                    {
                                                        xInvoice.EmoOrder = xEmoOrder;
                                                        xInvoice.order_id = IdzamHelper;
                                                        if (!string.IsNullOrEmpty(xZamowienieSA.bill_address.country.code))
                                                        {
                                                            xInvoice.buyer.country = xZamowienieSA.bill_address.country.code;
                                                        }
                                                    }

                                                    // Overwrites the row found by DocumentId with the
                                                    // invoice and order JSON and DocumentIssued false.
                                                    // Its MapReturn is not checked, so a failed write
                                                    // does not stop the loop.
                                                    AddMapDocs(db, new InvoiceMap()
                                                    {
                                                        OrderId = xInvoice.order_id,
                                                        DocumentId = xInvoice.id,
                                                        DocumentSKU = string.Empty,
                                                        OrderSKU = string.Empty,
                                                        CreatedAt = xInvoice.sale_date,
                                                        Endpoint = Wejscie.Url,
                                                        TypeDoc = 1,
                                                        DocumentJSON = JsonConvert.SerializeObject(xInvoice),
                                                        DocumentIssued = false,
                                                        OrderJSON = JsonConvert.SerializeObject(xZamowienieSA),
                                                    });
                                                }
                                                // Added whether or not an order was resolved, so the
                                                // caller can receive invoices without EmoOrder.
                                                getInvoice.Add(xInvoice);
                                            }
                                            else
                                            {
                                                // An OK status with a null body is logged with the
                                                // client's ErrMsg, and the invoice is left out of
                                                // the result.
                                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                                {
                                                    ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", item.DocumentId, sellasist.ErrMsg),
                                                    ShopId = Wejscie.IdUstawienia,
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.Errors,
                                                });
                                            }
                                        }
                                        else
                                        {
                                            // A non-OK reply is parsed as the platform's error
                                            // object and its error text is logged. When parsing
                                            // yields null, the raw body is logged instead.
                                            Response.Sellasist.Error invkRetErr = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                                            if (invkRetErr != null)
                                            {
                                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                                {
                                                    ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", item.DocumentId, invkRetErr.error),
                                                    ShopId = Wejscie.IdUstawienia,
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.Errors,
                                                });
                                            }
                                            else
                                            {
                                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                                {
                                                    ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", item.DocumentId, sellasist.LastResponseBody),
                                                    ShopId = Wejscie.IdUstawienia,
                                                    SKU = string.Empty,
                                                    StackTrace = string.Empty,
                                                    Type = bralaVik.Helpers.New.EventType.Errors,
                                                });
                                            }
                                        }
                                    }

                                }
                            }
                        }

                        // When order ids were given and the map held a row for each of them, the
                        // map alone answers the call and the platform listing is skipped. The
                        // check requires at least one map row for every requested order.
                        if (czyByloIdZam && Wejscie.Zam.OneOrderIDs.All(id => dok.Any(d => d.OrderId == id)))
                        {
                            return getInvoice;
                        }
                    }


                    // The status_id filter is added only for a non-blank status argument and when
                    // Wejscie.Zam.Status is not "0". The trailing ampersand lets the next
                    // parameter be appended directly.
                    if (!string.IsNullOrWhiteSpace(status))
                    {
                        if (Wejscie.Zam.Status != "0")
                        {
                            xRequest += $"status_id={Wejscie.Zam.Status}&";
                        }
                    }

                    // date_from uses ToShortDateString, so its text follows the current thread
                    // culture's short date pattern.
                    if (xmaxDate != null)
                    {
                        DateTime xmaxDateNew = (DateTime)xmaxDate;
                        xRequest += $"date_from={xmaxDateNew.ToShortDateString()}&";
                    }
                    else
                    {
                        xRequest += $"date_from={xdataOd.ToShortDateString()}&";
                    }


                    // Reset for each page. It stays 0 when a page fails, and that ends the loop.
                    int xLiczbaFaktur = 0;

                    do
                    {
                        xLiczbaFaktur = 0;
                        // Each page asks for xlimit rows starting at xoffset, and a positive
                        // Wejscie.Zam.Series adds a series_id filter.
                        string dane = $"invoices?{xRequest}&limit={xlimit}&offset={xoffset}";
                        if (Wejscie.Zam.Series > 0)
                        {
                            dane += $"&series_id={Wejscie.Zam.Series}";
                        }

                        var invkGetInv = sellasist.DoRequest<GetInvoice[]>(dane, SendHelperREST.TypeREST.GET);

                        if (sellasist.LastStatusCode == (int)System.Net.HttpStatusCode.OK)
                        {
                            // The page size read here decides whether another page is requested.
                            xLiczbaFaktur = invkGetInv.Length;

                            foreach (GetInvoice inv in invkGetInv)
                            {
                                // CheckMapDoc looks up this invoice id in the map. xisInList tells
                                // whether the map loop or an earlier page already put the invoice
                                // in the result.
                                var xisInDb = CheckMapDoc(db, inv.id, Wejscie.Url, 1);
                                var xisInList = getInvoice.Where(a => a.id == inv.id).FirstOrDefault();
                                // In order-id mode, a mapped invoice belonging to another order is
                                // skipped, and so is one already in the result. Unmapped invoices
                                // go on to be fetched and are checked against the ids afterwards.
                                if (czyByloIdZam)
                                {
                                    if (xisInDb != null)
                                    {
                                        if (Wejscie.Zam.OneOrderIDs.Contains((int)xisInDb.OrderId.GetValueOrDefault()) == false)
                                        {
                                            continue;
                                        }
                                    }

                                    if (xisInList != null)
                                    {
                                        continue;
                                    }
                                }


                                GetInvoiceId xInvoice = null;
                                xEmoOrder = null;
                                // A map row with DocumentJSON is reused without a detail request.
                                // This path uses the row whatever its DocumentIssued value and
                                // without the ERP Czyfaktura check of the map loop.
                                if (xisInDb != null && string.IsNullOrEmpty(xisInDb.DocumentJSON) == false)
                                {
                                    xInvoice = JsonConvert.DeserializeObject<GetInvoiceId>(xisInDb.DocumentJSON);
                                   
                                }

                                if (xInvoice != null)
                                {
                                    // Same rebuild as in the map loop: the cached order JSON, or
                                    // an empty Order, is passed to PobierzId with the row's
                                    // OrderId.
                                    xZamowienieSA = JsonConvert.DeserializeObject<Response.Sellasist.OrderID.Order>(xisInDb.OrderJSON) ?? new Response.Sellasist.OrderID.Order();
                                    xEmoOrder = PobierzId((int)xisInDb.OrderId.GetValueOrDefault(), ref xZamowienieSA);
                                    xInvoice.EmoOrder = xEmoOrder;
                                    if (xZamowienieSA != null && !string.IsNullOrEmpty(xZamowienieSA.bill_address.country.code))
                                    {
                                        xInvoice.buyer.country = xZamowienieSA.bill_address.country.code;
                                    }


                                    // Without order ids, the map loop may already have added this
                                    // invoice, so the xisInList check prevents a duplicate entry.
                                    if (xisInList == null)
                                    {
                                        getInvoice.Add(xInvoice);
                                    }
                                }
                                else
                                {
                                    // No usable cached JSON, so the full invoice is requested by
                                    // id from the platform.
                                    xInvoice = sellasist.DoRequest<GetInvoiceId>($"invoices/{inv.id}", SendHelperREST.TypeREST.GET);
                                    if (sellasist.LastStatusCode == (int)System.Net.HttpStatusCode.OK)
                                    {
                                        if (xInvoice != null)
                                        {
                                            // When the invoice has no order_id, an ERP order
                                            // flagged Czyfaktura whose NumerFaktury equals the
                                            // invoice number supplies the order id instead.
                                            var xe = ErpOrders.Where(a => a.Czyfaktura == true && a.NumerFaktury == xInvoice.number).FirstOrDefault();
                                            if (xInvoice.order_id != null || xe != null)
                                            {
                                                int IdzamHelper = xInvoice.order_id != null ? (int)(xInvoice.order_id) : (int)(xe.Id);
                                                xZamowienieSA = new Response.Sellasist.OrderID.Order();

                                                // Only an order_id that comes from the platform is
                                                // checked against the requested ids; an id found
                                                // through the ERP match is not filtered. A mismatch
                                                // is logged as SkipProces, and the invoice is
                                                // neither mapped nor returned.
                                                if (xInvoice.order_id != null)
                                                {
                                                    if (Wejscie.Zam.OneOrderIDs.Count > 0)
                                                    {
                                                        if (Wejscie.Zam.OneOrderIDs.Contains((int)xInvoice.order_id) == false)
                                                        {
                                                            if (evLog != null)
                                                            {
                                                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                                                {
                                                                    ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Zamówienie: {1}, nie spełnia warunku: {2}", inv.id, (int)xInvoice.order_id, string.Join(",", Wejscie.Zam.OneOrderIDs)),
                                                                    ShopId = Wejscie.IdUstawienia,
                                                                    SKU = string.Empty,
                                                                    StackTrace = string.Empty,
                                                                    Type = bralaVik.Helpers.New.EventType.SkipProces,
                                                                });
                                                            }
                                                            continue;
                                                        }
                                                    }
                                                }

                                                xEmoOrder = PobierzId(IdzamHelper, ref xZamowienieSA);
                                                if (sellasist.LastStatusCode == (int)System.Net.HttpStatusCode.OK)
                                                {
                                                    xInvoice.EmoOrder = xEmoOrder;
                                                    xInvoice.order_id = IdzamHelper;
                                                    if (!string.IsNullOrEmpty(xZamowienieSA.bill_address.country.code))
                                                    {
                                                        xInvoice.buyer.country = xZamowienieSA.bill_address.country.code;
                                                    }
                                                }

                                                // The map row is written even when the status check
                                                // after PobierzId failed, so it then stores the
                                                // invoice as fetched, without the order data.
                                                AddMapDocs(db, new InvoiceMap()
                                                {
                                                    OrderId = xInvoice.order_id,
                                                    DocumentId = xInvoice.id,
                                                    DocumentSKU = string.Empty,
                                                    OrderSKU = string.Empty,
                                                    CreatedAt = xInvoice.sale_date,
                                                    Endpoint = Wejscie.Url,
                                                    TypeDoc = 1,
                                                    DocumentJSON = JsonConvert.SerializeObject(xInvoice),
                                                    DocumentIssued = false,
                                                    OrderJSON = JsonConvert.SerializeObject(xZamowienieSA),
                                                });
                                            }
                                            // Invoices with no order link at all are returned too,
                                            // but nothing is written to the map for them.
                                            if (xisInList == null)
                                            {
                                                getInvoice.Add(xInvoice);
                                            }
                                        }
                                        else
                                        {
                                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                            {
                                                ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", inv.id, sellasist.ErrMsg),
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.Errors,
                                            });
                                        }
                                    }
                                    else
                                    {
                                        Response.Sellasist.Error invkRetErr = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                                        if (invkRetErr != null)
                                        {
                                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                            {
                                                ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", inv.id, invkRetErr.error),
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.Errors,
                                            });
                                        }
                                        else
                                        {
                                            evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                            {
                                                ErrMsg = string.Format("Błąd przy pobieraniu faktury numer: {0}. Opis: {1}", inv.id, sellasist.LastResponseBody),
                                                ShopId = Wejscie.IdUstawienia,
                                                SKU = string.Empty,
                                                StackTrace = string.Empty,
                                                Type = bralaVik.Helpers.New.EventType.Errors,
                                            });
                                        }
                                    }
                                }
                            }
                        }
                        else if (sellasist.LastStatusCode != (int)System.Net.HttpStatusCode.NotFound)
                        {
                            // A 404 from the listing counts as no more invoices and is not logged.
                            // Any other failure is logged here, and since the page count stays 0
                            // the loop stops.
                            var xInvoicesEr = JsonConvert.DeserializeObject<Response.Sellasist.Error>(sellasist.LastResponseBody);
                            if (xInvoicesEr != null)
                            {
                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd przy pobieraniu faktur. Opis: {0}", xInvoicesEr.error),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = string.Empty,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.Errors,
                                });
                            }
                            else
                            {
                                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                                {
                                    ErrMsg = string.Format("Błąd przy pobieraniu faktur.Opis: {0}", sellasist.LastResponseBody),
                                    ShopId = Wejscie.IdUstawienia,
                                    SKU = string.Empty,
                                    StackTrace = string.Empty,
                                    Type = bralaVik.Helpers.New.EventType.Errors,
                                });
                            }
                        }

                        // The offset grows by 100 to match xlimit. Example: 250 invoices give
                        // pages of 100, 100 and 50, and the loop ends after the third. Exactly 200
                        // invoices need a fourth request that returns nothing.
                        xoffset += 100;
                    } while (xlimit == xLiczbaFaktur);
                }


                return getInvoice;
            }
            catch (Exception ex)
            {
                // Any exception, whether from the client, JSON parsing or the database, is logged
                // with its stack trace. The invoices gathered so far are discarded and an empty
                // list is returned.
                evLog.Add(new bralaVik.Helpers.New.EventLogHelper()
                {
                    ErrMsg = string.Format("Błąd przy pobieraniu faktur. Opis: {0}", ex.Message),
                    ShopId = Wejscie.IdUstawienia,
                    SKU = string.Empty,
                    StackTrace = ex.StackTrace,
                    Type = bralaVik.Helpers.New.EventType.Errors,
                });
                return new List<GetInvoiceId>();
            }
        }
    }
}
