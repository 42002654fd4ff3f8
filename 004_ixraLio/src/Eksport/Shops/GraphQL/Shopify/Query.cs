/*
 * Wraps GraphQL text in a single query property, the shape of a GraphQL request body.
 */
namespace ixraLio.Eksport.Shops.GraphQL.Shopify
{
    public class Query
    {
        public string query { get; set; }   
    }
}
