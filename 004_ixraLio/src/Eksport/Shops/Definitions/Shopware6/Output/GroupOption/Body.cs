/*
 * Group option listing envelope with a total count, Datum records and aggregations, each set on
 * its own.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.GroupOption
{
    public class Body
    {
        public int total { get; set; }
        public Datum[] data { get; set; }
        public object[] aggregations { get; set; }
    }
}
