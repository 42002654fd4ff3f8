/*
 * Reads back a shipment. postDate is a non-nullable DateTime and has to arrive as a date, while
 * media and status are nullable and may be missing.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.AddOrderShipmentResponse
{
    public class OrderShipmentResponse
    {
        public int id { get; set; }
        public string idExternal { get; set; }
        public string tracking { get; set; }
        public int carrierProviderId { get; set; }
        public DateTime postDate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore) ]
        public string media { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? status { get; set; }
    }
}
