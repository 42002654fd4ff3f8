/*
 * OrderStatusTracking carries an array of order ids, and OrderTracking describes one shipment. In
 * OrderTracking, tracking_number and carrier_code follow the serializer's default null handling,
 * while the three other carrier fields are left out when null.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Request.Castorama.SetOrderTracking
{
    public class OrderStatusTracking
    {
        public string[] order_ids { get; set; }
    }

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
