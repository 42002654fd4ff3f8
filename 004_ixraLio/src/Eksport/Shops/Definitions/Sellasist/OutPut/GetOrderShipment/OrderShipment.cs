/*
 * Shape of a single shipment read back from the service. Every property is nullable and marked
 * Ignore, so absent or null JSON values leave it null. Serializing a partly filled instance writes
 * only the members that are set: an object with just id = 7 becomes {"id":7}.
 */
namespace ixraLio.Eksport.Shops.Definitions.Sellasist.OutPut.GetOrderShipment
{
    using Newtonsoft.Json;

    public class OrderShipment
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string service { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string service_internal { get; set; }
        /// <summary>
        /// Nullable int, so an order id above the int range does not fit here, unlike the long used
        /// on the input shape.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_status_check { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string courier_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tracking_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivered_date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string file { get; set; }
    }
}
