/*
 * Carries only an array of order ids, with no null rule of its own.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Request.LeroyMerlin.SetOrderTracking
{
    public class OrderStatusTracking
    {
        public string[] order_ids { get; set; }
    }
}
