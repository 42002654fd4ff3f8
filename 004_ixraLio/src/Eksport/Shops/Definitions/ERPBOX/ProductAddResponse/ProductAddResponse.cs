namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductAddResponse
{
    public class ProductResponse
    {
    }
}
