/*
 * Single-field shape holding an integer order status value.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatus
{
    public class OrderStatus
    {
        public int status { get; set; }
    }
}
