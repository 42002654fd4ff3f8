/*
 * Three-level category tree where each node carries a name, a code and its children; third-level
 * children are plain objects, so typed nesting ends there.
 */
namespace ixraLio.objekty.online.ELKO.Category
{




    public class CategoryTree
    {
        public Child[] childs { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }

    public class Child
    {
        public Child1[] childs { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }

    public class Child1
    {
        public object[] childs { get; set; }
        public string name { get; set; }
        public string code { get; set; }
    }
}
