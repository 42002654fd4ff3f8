/*
 * Holds a paged search reply: an array of Datum entries with sort fields and a totalSize count.
 */
namespace ixraLio.Eksport.Shops.Definitions.Firmao.Producers
{
    public class Search
    {
        public Datum[] data { get; set; }
        public string dir { get; set; }
        public string sort { get; set; }
        public object subSort { get; set; }
        public object subSortDir { get; set; }
        public int totalSize { get; set; }
    }
}
