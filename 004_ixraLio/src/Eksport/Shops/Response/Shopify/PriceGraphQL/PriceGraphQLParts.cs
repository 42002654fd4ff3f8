/*
 * Declares Cost and Node as empty classes that carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.PriceGraphQL
{
    public class Cost
    {
    }

    public class Node
    {
    }
}
