/*
 * Plain property classes mirroring a taxonomy listing: Rootobject wraps Class1 entries with an id,
 * a name, parentTaxonomy, dates as text, a single urlImages string and isoCode.
 */
namespace ixraLio.objekty.online.BigBuy.TaxonomiesJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public string name { get; set; }
        public int parentTaxonomy { get; set; }
        public string dateAdd { get; set; }
        public string dateUpd { get; set; }
        public string urlImages { get; set; }
        public string isoCode { get; set; }
    }
}
