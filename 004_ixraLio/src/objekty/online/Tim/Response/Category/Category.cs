/*
 * Shape of the category tree response: data.category lists top-level categories, each with an int
 * _id, a name and subcategories. Subcategory contains an array of its own type, so the tree can
 * nest to any depth, and code walking it must recurse or keep a stack.
 */
namespace ixraLio.objekty.online.Tim.Response.Category
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Category[] category { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Category
    {
        public int _id { get; set; }
        public string name { get; set; }
        public Subcategory[] subcategories { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Subcategory
    {
        public int _id { get; set; }
        public string name { get; set; }
        public Subcategory[] subcategories { get; set; }
    }
}
