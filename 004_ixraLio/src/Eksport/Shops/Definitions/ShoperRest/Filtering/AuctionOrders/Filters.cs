/*
 * Holds optional auction-order values that Newtonsoft.Json writes as one flat JSON object. Every
 * property ignores null, so only the values that were set appear, and a 0 is still written.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.AuctionOrders
{
    [System.Reflection.Obfuscation]
    public class Filters
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? auction_order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? auction_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object real_auction_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? buyer_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? status_time { get; set; }
    }
}
