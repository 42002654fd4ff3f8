namespace ixraLio.Eksport.Shops.Definitions.Shopware6
{
    public class OrderReturn
    {
    }

    public class OrderReturnLineItem
    {
    }
}
