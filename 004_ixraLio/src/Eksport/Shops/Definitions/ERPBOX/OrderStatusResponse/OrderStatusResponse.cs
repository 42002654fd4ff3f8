namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.OrderStatusResponse
{
    public class OrderStatusResponse
    {
    }
}
