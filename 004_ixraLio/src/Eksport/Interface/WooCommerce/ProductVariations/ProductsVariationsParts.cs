namespace ixraLio.Eksport.Interface.WooCommerce.ProductVariations
{
    public class ProductVariations
    {
    }
}
