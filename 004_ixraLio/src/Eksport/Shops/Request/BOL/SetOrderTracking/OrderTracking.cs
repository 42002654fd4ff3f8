/*
 * Builds a tracking update body from order items with quantities, a shipment reference, a label
 * code and transport details. Any property that carries an ignore rule and is left null is dropped
 * from the JSON, so callers send only what they set. Orders groups an order id with its list of
 * items.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Request.BOL.SetOrderTracking
{
    public class OrderTracking
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public OrderItem2[] orderItems { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string shipmentReference { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string shippingLabelCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Transport transport { get; set; }
    }
    public class OrderItem2
    {
        public string orderItemId { get; set; }
        /// <summary>
        /// quantity is an int with no ignore rule, so it is always written, and it goes out as 0
        /// when unset.
        /// </summary>
        public int quantity { get; set; }
    }

    public class Transport
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string transporterCode { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string trackAndTrace { get; set; }
    }
    public class Orders
    {
        public string OrderId { get; set; }              // = publiczne id zamówienia
        public List<OrderItem> OrderItems { get; set; }  // lista pozycji: orderItemId + quantity
    }
}
