/*
 * Body shape for a Castorama state change. An Order lists its order lines, and each line gives its
 * id and the warehouse code it ships from through shipping_from.warehouse.code.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Response.Castorama.SetState
{
    public class Order
    {
        /// <summary>
        /// A List, so lines can be added after construction; it is null until assigned.
        /// </summary>
        public List<Order_Lines> order_lines { get; set; }
    }

    public class Order_Lines
    {
        public string id { get; set; }
        public Shipping_From shipping_from { get; set; }
    }

    public class Shipping_From
    {
        public Warehouse warehouse { get; set; }
    }

    public class Warehouse
    {
        public string code { get; set; }
    }


}
