/*
 * Extension block of a category record: Extensions groups one Foreignkeys and one Search, each
 * holding untyped object arrays plus a few scalar fields. Search.autoIncrement is an int and reads
 * 0 when unset.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Category
{
    public class Extensions
    {
        public Foreignkeys foreignKeys { get; set; }
        public Search search { get; set; }
    }

    public class Foreignkeys
    {
        public object[] extensions { get; set; }
        public string apiAlias { get; set; }
    }

    public class Search
    {
        public object[] extensions { get; set; }
        public object _uniqueIdentifier { get; set; }
        public object[] translated { get; set; }
        public int autoIncrement { get; set; }
    }
}
