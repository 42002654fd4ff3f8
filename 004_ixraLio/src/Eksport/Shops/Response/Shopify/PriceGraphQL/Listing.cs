/*
 * Wraps a single priceLists value exposed through a get/set auto-property.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.PriceGraphQL
{
    public class Listing
    {
        public Pricelists priceLists { get; set; }
    }


}
