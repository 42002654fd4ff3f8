/*
 * Declares Cost as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.GraphQLOLD.Qty
{
    public class Cost
    {
    }
}
