/*
 * Shape of a JSON list of attribute groups, each with an integer id, a name and an isoCode.
 */
namespace ixraLio.objekty.online.BigBuy.AttributeGroupsJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public string name { get; set; }
        public string isoCode { get; set; }
    }

}
