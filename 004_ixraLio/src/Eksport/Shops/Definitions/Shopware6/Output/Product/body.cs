/*
 * Wraps a search result: a total count, an array of Datum records and untyped aggregations.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product
{
    public class Body
    {
        public int total { get; set; }
        public Datum[] data { get; set; }
        public object[] aggregations { get; set; }
    }
}
