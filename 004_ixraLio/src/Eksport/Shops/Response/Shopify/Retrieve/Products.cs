/*
 * Wraps an array of Shopify products in a property named products.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.Retrieve
{
    public class Products
    {
        public Product[] products { get; set; }
    }


}
