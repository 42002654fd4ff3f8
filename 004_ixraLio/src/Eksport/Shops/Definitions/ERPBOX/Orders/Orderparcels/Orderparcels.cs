using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Orders.Orderparcels
{
    /// <summary>
    /// Answer of orders/{id}/shipment/: the order's shipments, each read in full by its id.
    /// </summary>
    public class OrderParcelsList
    {
        public List<OrderParcel> list { get; set; }
    }

    /// <summary>
    /// One shipment (orders/{id}/shipment/{shipmentId}/) with its tracking number.
    /// </summary>
    public class OrderParcel
    {
        public long id { get; set; }
        public string tracking { get; set; }
    }
}
