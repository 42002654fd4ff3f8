/*
 * Shipments lists shipment records with waybill, carrier id and line item ids. UpdateStatus and
 * ShipmentSummary form a status body whose null members are dropped when written.
 */
using System;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Order
{
    [System.Reflection.Obfuscation]
    public class Shipments
    {
        public Shipment[] shipments { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Shipment
    {
        public string waybill { get; set; }
        public string carrierId { get; set; }
        public Lineitem[] lineItems { get; set; }
        public DateTime createdAt { get; set; }
        public string id { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Lineitem
    {
        public string id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class UpdateStatus
    {
        /// <summary>
        /// NullValueHandling.Ignore leaves a null status out of the written JSON, so a body that
        /// sets only shipmentSummary sends no status key at all.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ShipmentSummary shipmentSummary { get; set; }
    }


    public class ShipmentSummary
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lineItemsSent { get; set; }
    }
}
