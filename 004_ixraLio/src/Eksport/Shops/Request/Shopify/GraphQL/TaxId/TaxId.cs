/*
 * Pairs a query text with its variables: an id and a first count that defaults to 50.
 */
namespace ixraLio.Eksport.Shops.Request.Shopify.GraphQL.TaxId
{
    public class Query
    {
        public string query { get; set; }
        public Variables variables { get; set; }
    }

    public class Variables
    {
        public string id { get; set; }
        public int first { get; set; } = 50;
    }
}
