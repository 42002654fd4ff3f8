/*
 * Shape of the product parameters response: data.product carries ref_num, sku and label/value
 * attribute pairs. Its Product and Attributes_Block repeat members of the full product model in
 * their own types, so the two namespaces share no classes.
 */
namespace ixraLio.objekty.online.Tim.Response.ProductsParamsNewMethod
{
    [System.Reflection.Obfuscation]
    public class Rootobject
    {
        public Data data { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Data
    {
        public Product product { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Product
    {
        public string ref_num { get; set; }
        public string sku { get; set; }
        public Attributes_Block[] attributes_block { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Attributes_Block
    {
        public string label { get; set; }
        public string value { get; set; }
    }
}
