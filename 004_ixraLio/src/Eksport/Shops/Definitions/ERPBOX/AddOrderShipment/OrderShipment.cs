/*
 * Describes a shipment added to an order. tracking and the carrier id are written as given, while
 * idExternal, postDate and media drop out of the JSON when null.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderShipment
{
    public class OrderShipment
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string idExternal { get; set; }
        public string tracking { get; set; }
        public int carrierProviderId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? postDate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string media { get; set; }
    }
}
