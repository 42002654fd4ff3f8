/*
 * Shape of a JSON variation list where each entry holds an id and an attributes array carrying
 * only attribute ids.
 */
namespace ixraLio.objekty.online.BigBuy.VariationsJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public int id { get; set; }
        public Attribute[] attributes { get; set; }
    }

    public class Attribute
    {
        public int id { get; set; }
    }

}
