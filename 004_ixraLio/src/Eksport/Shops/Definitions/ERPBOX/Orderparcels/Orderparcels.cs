using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orderparcels
{
    /// <summary>
    /// Answer of orders/{id}/shipment/: the order's shipments.
    /// </summary>
    public class OrderParcelsList
    {
        public List<OrderParcel> list { get; set; }
    }

    /// <summary>
    /// One shipment of an order (orders/{id}/shipment/{shipmentId}/) with its tracking number.
    /// </summary>
    public class OrderParcel
    {
        public string id { get; set; }
        public string tracking { get; set; }
    }
}
