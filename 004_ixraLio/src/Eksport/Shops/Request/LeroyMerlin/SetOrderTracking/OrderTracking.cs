/*
 * Holds a tracking update. tracking_number and carrier_code have no ignore rule, so they are
 * always written, even as null. The standard code, name and URL are left out when null.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Request.LeroyMerlin.SetOrderTracking
{
    public class OrderTracking
    {
        public string tracking_number { get; set; }
        public string carrier_code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string carrier_standard_code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string carrier_name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string carrier_url { get; set; }
    }
}
