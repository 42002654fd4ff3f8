/*
 * A list of orders, each carrying only its id as a string.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.SimpleOrders
{
    public class Order
    {
        public string id { get; set; }
    }

    public class Orders
    {
        public List<Order> orders { get; set; }
    }
}
