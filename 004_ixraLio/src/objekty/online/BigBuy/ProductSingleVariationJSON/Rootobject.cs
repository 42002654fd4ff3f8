/*
 * Shape of a JSON variation reply with one attributes object, not a list, carrying id,
 * attributeGroup, name and isoCode.
 */
namespace ixraLio.objekty.online.BigBuy.ProductSingleVariationJSON
{
    public class Rootobject
    {
        public int id { get; set; }
        public Attribute attributes { get; set; }
    }

    public class Attribute
    {
        public int id { get; set; }
        public int attributeGroup { get; set; }
        public string name { get; set; }
        public string isoCode { get; set; }
    }
}
