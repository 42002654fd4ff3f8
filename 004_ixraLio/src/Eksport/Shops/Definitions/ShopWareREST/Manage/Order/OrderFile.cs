/*
 * Pairs an order id with a file string as JSON; either one is left out of the output when null.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Order
{
    [System.Reflection.Obfuscation]
    public class OrderFile
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? orderId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string file { get; set; }
    }
}
