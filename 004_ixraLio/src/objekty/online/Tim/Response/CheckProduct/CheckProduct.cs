/*
 * Shape of a product lookup response that models only data.product._id, held as a string, and no
 * other product field.
 */
namespace ixraLio.objekty.online.Tim.Response.CheckProduct
{
    [System.Reflection.Obfuscation]
    public class CheckProduct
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
        public string _id { get; set; }
    }
}
