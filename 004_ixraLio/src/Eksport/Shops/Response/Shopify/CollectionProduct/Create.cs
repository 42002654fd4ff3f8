/*
 * Wraps the single collect object of a Shopify response in a property named collect.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct
{
    public class Create
    {
        public Collect collect { get; set; }
    }


}
