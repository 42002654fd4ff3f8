/*
 * Sends tracking numbers to a retailer REST API through Shops.BOL. For each shipment with a mapped
 * carrier, it reads the order's items with a GET on retailer/orders/{GUID} and posts a shipment
 * carrying those items to retailer/shipments. On an HTTP 202 reply it stores a document-map row
 * through the ModelERP context, which is opened once for the whole run. Results go into Msg and
 * Odebrano on the entries of Wejscie.List; _raport itself is neither read nor changed. Export
 * returns true unless an exception is thrown, in which case ErrMsg holds its message and the
 * remaining shipments are skipped.
 */
using bralaVik.Helpers.New;
using ixraLio.DataNew;
using ixraLio.Eksport.Interface.Status;
using ixraLio.Eksport.Shops;
using ixraLio.Eksport.Shops.Request.BOL.SetOrderTracking;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.List
{
    class BOL : IList
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public List<ShopStatus> xCarriers = new List<ShopStatus>();

        public BOL()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            bool result = false;
            try
            {
                var beu = new Shops.BOL(Wejscie.Login, Wejscie.Pwd, Wejscie.Sandbox, Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                using (var context = new ModelERP(Wejscie.ConnStrEmo))
                {
                    foreach (ERP.wyslij.listy.list item in Wejscie.List.Listy_przewozowe)
                    {
                        // An OuterID of "0" means the carrier has no mapping, so the shipment is
                        // marked not received and no request is sent. The message shows Separator
                        // as the carrier name.
                        if (item.OuterID == "0")
                        {
                            item.Odebrano = false;
                            item.Msg = string.Format("Spedytor: *{0}* nie jest zmapowany w MarketPlace->Ustawienia wybierasz ustawienie Marketplace a następnie mapowanie w zakładce \"Mapa dostaw\" ", item.Separator);
                            continue;
                        }
                        else
                        {
                            string endpoint = "retailer/shipments";
                            // The shipment is referenced by ERPNumber, while the order lookup
                            // below uses GUID.
                            var payload = new Shops.Request.BOL.SetOrderTracking.OrderTracking()
                            {
                                shipmentReference = item.ERPNumber,
                                transport = new Shops.Request.BOL.SetOrderTracking.Transport()
                                {
                                    trackAndTrace = item.Numer,
                                    transporterCode = item.OuterID
                                }
                            };

                            var invoiceInfo = string.Format("retailer/orders/{0}", item.GUID);
                            var invoiceResponse = beu.DoRequest<Shops.Request.BOL.SetOrderTracking.Orders>(invoiceInfo, SendHelperREST.TypeREST.GET);
                            // If the order lookup returns nothing, or returns no items, the
                            // shipment is posted without orderItems.
                            if(invoiceResponse != null && invoiceResponse.OrderItems != null)
                            {
                                List<Shops.Request.BOL.SetOrderTracking.OrderItem2> lstItems = new List<Shops.Request.BOL.SetOrderTracking.OrderItem2>();
                                // Each order line is copied with its full quantity, so the posted
                                // shipment covers the whole order.
                                foreach (var item2 in invoiceResponse.OrderItems)
                                {
                                    lstItems.Add(new Shops.Request.BOL.SetOrderTracking.OrderItem2()
                                    {
                                        orderItemId = item2.OrderItemId,
                                        quantity = item2.Quantity
                                    });
                                }
                                payload.orderItems = lstItems.ToArray();
                            }
                            var invoiceMap = beu.DoRequest<Shops.Request.BOL.GetOrderTracking.Shipments.Invoice.ResponseInvoice>(endpoint, SendHelperREST.TypeREST.POST, payload);


                            // Only 202 Accepted counts as success. Any other code, including 200,
                            // is reported with the status and the raw response body.
                            if (beu.LastStatusCode == ((int)System.Net.HttpStatusCode.Accepted))
                            {
                                // Stores TypeDoc 4 with the processStatusId and createTimestamp
                                // returned by the POST, keyed by the order GUID and Wejscie.Url.
                                // OrderId and DocumentId are left null.
                                Zamowienia.Sellasist.AddMapDocsSKU(
                                    context,
                                    new InvoiceMap()
                                    {
                                        OrderId = null,
                                        DocumentId = null,
                                        DocumentSKU = invoiceMap.processStatusId,
                                        OrderSKU = item.GUID,
                                        CreatedAt = invoiceMap.createTimestamp,
                                        Endpoint = Wejscie.Url,
                                        TypeDoc = 4,
                                        DocumentJSON = string.Empty,
                                        DocumentIssued = false,
                                        OrderJSON = string.Empty,
                                    });
                                item.Msg = "OK";
                                item.Odebrano = true;
                            }
                            else
                            {
                                item.Msg = string.Format("Kod odpowiedzi: {0}. Zawartość: {1} ", beu.LastStatusCode, beu.LastResponseBody);
                                item.Odebrano = false;
                            }
                        }
                    }
                }
                result = true;
            }
            catch (Exception ex)
            {
                // Shipments handled before the exception keep their results, and the rest are left
                // as they were.
                ErrMsg = ex.Message;
                result = false;
            }
            return result;
        }


    }
}
