/*
 * Shape of a single JSON attribute group: id, name and isoCode.
 */
namespace ixraLio.objekty.online.BigBuy.ProductSingleAttributeGroupJSON
{
    public class Rootobject
    {
        public int id { get; set; }
        public string name { get; set; }
        public string isoCode { get; set; }
    }
}
