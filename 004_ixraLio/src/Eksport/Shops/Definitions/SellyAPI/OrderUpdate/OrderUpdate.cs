/*
 * Partial order update. Both fields are omitted when null, so setting only tracking_code sends an
 * object containing just tracking_code and leaves the status out.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.OrderUpdate
{
    using Newtonsoft.Json;

    public class OrderUpdate
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? status_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tracking_code { get; set; }
    }
}
