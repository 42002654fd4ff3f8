/*
 * Request body for adding a shipment to an order. order_id is a long, so it is always written, as
 * 0 if unset. Fields marked Ignore are left out of the JSON when null. date, service,
 * service_internal and tracking_number follow the serializer's settings, which by default write
 * them as null.
 */
namespace ixraLio.Eksport.Shops.Definitions.Sellasist.InPut.OrderShipment
{
    using Newtonsoft.Json;

    public class OrderShipment
    {
        public string date { get; set; }
        public string service { get; set; }
        public string service_internal { get; set; }
        public long order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_status_check { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string courier_number { get; set; }
        public string tracking_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivered_date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string file { get; set; }
    }
}
