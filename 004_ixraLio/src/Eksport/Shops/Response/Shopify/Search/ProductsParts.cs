/*
 * Declares Cost as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.Search
{
    public class Cost
    {
    }
}
