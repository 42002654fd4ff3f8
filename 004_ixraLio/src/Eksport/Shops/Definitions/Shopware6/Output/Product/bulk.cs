/*
 * Result shape with string product ids and productId/languageId pairs under data, beside untyped
 * extensions, notFound and deleted arrays.
 */
namespace ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Product
{
    public class Bulk
    {
        public object[] extensions { get; set; }
        public Data data { get; set; }
        public object[] notFound { get; set; }
        public object[] deleted { get; set; }
    }

    public class Data
    {
        public string[] product { get; set; }
        public Product_Translation[] product_translation { get; set; }
    }

    /// <summary>
    /// Each pair links a product id to a language id.
    /// </summary>
    public class Product_Translation
    {
        public string productId { get; set; }
        public string languageId { get; set; }
    }
}
