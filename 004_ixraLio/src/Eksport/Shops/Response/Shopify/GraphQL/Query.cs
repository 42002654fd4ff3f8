/*
 * Holds a GraphQL query string with no variables, as a single JSON field.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.GraphQL
{
    public class Query
    {
        public string query { get; set; }
    }
}
