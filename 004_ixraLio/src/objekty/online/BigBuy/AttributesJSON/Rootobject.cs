/*
 * Shape of a JSON list of attributes, each tied to its attribute group only through the integer
 * attributeGroup.
 */
namespace ixraLio.objekty.online.BigBuy.AttributesJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public int attributeGroup { get; set; }
        public string name { get; set; }
        public string isoCode { get; set; }
    }

}
