/*
 * Shape of a single JSON attribute, tied to its group only by the integer attributeGroup.
 */
namespace ixraLio.objekty.online.BigBuy.ProductSingleAttributeJSON
{
    public class Rootobject
    {
        public int id { get; set; }
        public int attributeGroup { get; set; }
        public string name { get; set; }
        public string isoCode { get; set; }
    }
}
