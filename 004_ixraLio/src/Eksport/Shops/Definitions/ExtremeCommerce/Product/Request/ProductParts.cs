namespace ixraLio.Eksport.Shops.Definitions.ExtremeCommerce.Product.Request
{
    public class Property1
    {
    }
}
