/*
 * Shapes the categoryList reply: a data envelope holding top-level categories, each with an id, a
 * name and children. Every level is its own class, from Child through Child5. The tree therefore
 * stops six levels down, matching the depth the category query in online.cs asks for.
 */
namespace ixraLio.objekty.online.Garderel.GraphQL.Output.Kategorie
{
    public class Kategorie
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public Categorylist[] categoryList { get; set; }
    }

    public class Categorylist
    {
        public int id { get; set; }
        public string name { get; set; }
        public Child[] children { get; set; }
    }

    public class Child
    {
        public int id { get; set; }
        public string name { get; set; }
        public Child1[] children { get; set; }
    }

    public class Child1
    {
        public int id { get; set; }
        public string name { get; set; }
        public Child2[] children { get; set; }
    }

    public class Child2
    {
        public int id { get; set; }
        public string name { get; set; }
        public Child3[] children { get; set; }
    }

    public class Child3
    {
        public int id { get; set; }
        public string name { get; set; }
        public Child4[] children { get; set; }
    }

    public class Child4
    {
        public int id { get; set; }
        public string name { get; set; }
        public Child5[] children { get; set; }
    }

    /// <summary>
    /// Last level, with no children property; Newtonsoft skips unknown members by default, so
    /// deeper children in a reply are dropped.
    /// </summary>
    public class Child5
    {
        public int id { get; set; }
        public string name { get; set; }
    }

}
