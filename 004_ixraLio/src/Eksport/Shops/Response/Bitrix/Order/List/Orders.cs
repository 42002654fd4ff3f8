/*
 * Binds one page of an order list: the result items, the next and total counters, and the timing
 * block from the OrderId namespace.
 */
namespace ixraLio.Eksport.Shops.Response.Bitrix.Order.List
{
    public class Orders
    {
        public OrderId.Result[] result { get; set; }
        public int next { get; set; }
        public int total { get; set; }
        public OrderId.Time time { get; set; }
    }
}
