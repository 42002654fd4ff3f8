namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.OrderListPOST
{
    public class Shippingmethod
    {
    }

    public class Shippingorderaddress
    {
    }
}
