using System.Linq;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Interface.List
{
    partial class Shopify
    {
        /// <summary>
        /// Sends each waybill as a fulfilment of its order: the order's open fulfilment orders are
        /// read, then one fulfilment carrying the waybill number and carrier is created for them.
        /// A waybill whose order has nothing left to fulfil, or whose fulfilment the shop refuses,
        /// stays not received with the shop's answer in Msg.
        /// </summary>
        public bool Export(ref ERP.wyslij.listy.listy _raport)
        {
            ErrMsg = string.Empty;
            Shops.Shopify conn = new Shops.Shopify(Wejscie.ConnStrEmo, Wejscie.Url, Wejscie.Login, Wejscie.IdUstawienia);

            foreach (ERP.wyslij.listy.list l in _raport.Listy_przewozowe)
            {
                JObject orders = conn.DoRequest<JObject>(string.Format("orders/{0}/fulfillment_orders.json", l.OrderId), SendHelperREST.TypeREST.GET);
                var open = (orders?["fulfillment_orders"] as JArray ?? new JArray())
                    .Where(a => (string)a["status"] == "open" || (string)a["status"] == "in_progress")
                    .Select(a => new { fulfillment_order_id = (long)a["id"] })
                    .ToArray();

                if (open.Length == 0)
                {
                    l.Odebrano = false;
                    l.Msg = conn.LastResponseBody;
                    continue;
                }

                var body = new
                {
                    fulfillment = new
                    {
                        line_items_by_fulfillment_order = open,
                        tracking_info = new { number = l.Numer, company = l.Spedytor },
                        notify_customer = true
                    }
                };
                conn.DoRequest<JObject>("fulfillments.json", SendHelperREST.TypeREST.POST, body);

                l.Odebrano = conn.LastStatusCode == 200 || conn.LastStatusCode == 201;
                l.Msg = l.Odebrano ? string.Empty : conn.LastResponseBody;
            }

            return true;
        }
    }
}
