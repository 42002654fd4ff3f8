namespace ixraLio.Eksport.Shops.Definitions.Shopify.Orders
{
    public class Order
    {
    }
}
