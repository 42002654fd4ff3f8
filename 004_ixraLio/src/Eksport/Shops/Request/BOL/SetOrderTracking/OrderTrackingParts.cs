/*
 * One order item of a tracking request: its id as text and an int quantity.
 */
namespace ixraLio.Eksport.Shops.Request.BOL.SetOrderTracking
{
    public class OrderItem
    {
        public int Quantity { get; set; }
        public string OrderItemId { get; set; }
    }
}
