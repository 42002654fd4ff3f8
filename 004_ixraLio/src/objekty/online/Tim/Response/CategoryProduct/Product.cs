namespace ixraLio.objekty.online.Tim.Response.CategoryProduct
{
    /// <summary>
    /// One product of a category page: the fields the categoryProducts query asks for.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Product
    {
        public string _id { get; set; }
        public string name { get; set; }
        public string sku { get; set; }
    }
}
