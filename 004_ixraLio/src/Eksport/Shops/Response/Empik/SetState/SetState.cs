using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Empik.SetState
{
    /// <summary>
    /// Body of the order acceptance call (PUT orders/{id}/accept) of the Mirakl marketplaces
    /// (Empik, Leroy Merlin, BRW): each order line with its acceptance.
    /// </summary>
    public class OrderAccepted
    {
        public List<Order_Lines> order_lines { get; set; }
    }

    public class Order_Lines
    {
        public string id { get; set; }
        public Shipping_From shipping_from { get; set; }
        public bool accepted { get; set; }
    }

    /// <summary>
    /// Each nested object can be null when the key is missing.
    /// </summary>
    public class Shipping_From
    {
        public Warehouse warehouse { get; set; }
    }

    public class Warehouse
    {
        public string code { get; set; }
    }


}
