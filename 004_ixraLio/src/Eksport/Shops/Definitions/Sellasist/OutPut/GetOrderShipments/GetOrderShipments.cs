/*
 * Deserialization target for a shipment list. The wrapper expects a JSON object whose Property1
 * member holds the array of OrderShipment entries. Every entry field is a string or object and is
 * marked Ignore, so numeric ids arrive as text and null fields stay null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Sellasist.OutPut.GetOrderShipments
{
    public class GetOrderShipments
    {
        public List<OrderShipment> Property1 { get; set; }

    }

    public class OrderShipment
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string service { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string last_status_check { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tracking_number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object courier_number { get; set; }
    }
}
