/*
 * Shapes for deserializing replies that wrap a data array beside an untyped meta array.
 * OrderResponse carries only order ids, while GetOrders carries order records with number, status
 * and totals.
 */
namespace ixraLio.DropShipping.Dystrybutorzy.Orders.GardeRel
{
    public class DeliveryAddresses
    {
        public object[] meta { get; set; }
        public DeliveryAddress[] data { get; set; }
    }
    public class OrderResponse
    {
        public object[] meta { get; set; }
        public Order[] data { get; set; }
    }
    public class Order
    {
        public int id { get; set; }
    }
    public class GetOrders
    {
        public object[] meta { get; set; }
        public Orders[] data { get; set; }
    }

    public class Orders
    {
        public int id { get; set; }

        public string orderNumber { get; set; }

        public string orderDate { get; set; }

        /// <summary>
        /// Amounts and the order date are strings, so callers must parse them before doing
        /// arithmetic or comparing them.
        /// </summary>
        public string totalAmount { get; set; }

        public string totalGrossAmount { get; set; }

        public string currency { get; set; }

        public int statusId { get; set; }
        public string status { get; set; }

        public string delivery { get; set; }

        public string notice { get; set; }
    }
}
