/*
 * Shape of a category product listing: data.categoryProducts carries one array of Product
 * alongside integer total and pages values.
 */
namespace ixraLio.objekty.online.Tim.Response.CategoryProduct
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Categoryproducts categoryProducts { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Categoryproducts
    {
        public Product[] products { get; set; }
        public int total { get; set; }
        public int pages { get; set; }
    }
}
