/*
 * Wraps Shopify products in a products array; Error holds a single errors string.
 */
namespace ixraLio.Eksport.Shops.Products.Shopify
{
    public class Error
    {
        public string errors { get; set; }        
    }

    public class Products
    {
        public Product[] products { get; set; }
    }
}
