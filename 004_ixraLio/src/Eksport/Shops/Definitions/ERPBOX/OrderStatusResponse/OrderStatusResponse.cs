/*
 * Single-field shape holding an integer count named updates.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatusResponse
{
    public class OrderStatusResponse
    {
        public int updates { get; set; }
    }
}
