namespace ixraLio.Eksport.Shops.Request.BOL.SetOrderTracking
{
    public class OrderItem
    {
    }
}
