/*
 * Maps a list of shipments. Each shipment carries its id, time and reference, the order it belongs
 * to, the shipped items by order item id and EAN, and a transport id.
 */
using System;

namespace ixraLio.Eksport.Shops.Request.BOL.GetOrderTracking.Shipments
{
    public class ResponseShipment
    {
        public Shipment[] shipments { get; set; }
    }

    public class Shipment
    {
        public string shipmentId { get; set; }
        public DateTime shipmentDateTime { get; set; }
        public string shipmentReference { get; set; }
        public Order order { get; set; }
        /// <summary>
        /// Newtonsoft leaves this null when the JSON has no shipmentItems key, so code that reads
        /// it must check for null first.
        /// </summary>
        public Shipmentitem[] shipmentItems { get; set; }
        public Transport transport { get; set; }
    }

    public class Order
    {
        public string orderId { get; set; }
        public DateTime orderPlacedDateTime { get; set; }
    }

    public class Transport
    {
        public string transportId { get; set; }
    }

    public class Shipmentitem
    {
        public string orderItemId { get; set; }
        public string ean { get; set; }
    }
}
