namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GetOrdersPOST
{
    public class GetOrdersPOST
    {
    }
}
