/*
 * Plain property classes mirroring a product listing: Rootobject wraps an array of Class1
 * products, each with identifiers, sizes, prices, dates kept as strings and an array of
 * Pricelargequantity tiers.
 */
namespace ixraLio.objekty.online.BigBuy.ProductsJSON
{
    public class Rootobject
    {
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        public string manufacturer { get; set; }
        public int id { get; set; }
        public string sku { get; set; }
        public string ean13 { get; set; }
        /// <summary>
        /// weight and wholesalePrice are decimal while the sizes, retailPrice and inShopsPrice are
        /// float, so arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        public decimal weight { get; set; }
        public float height { get; set; }
        public float width { get; set; }
        public float depth { get; set; }
        public string dateUpd { get; set; }
        public int category { get; set; }
        public string dateUpdDescription { get; set; }
        public string dateUpdImages { get; set; }
        public string dateUpdStock { get; set; }
        public decimal wholesalePrice { get; set; }
        public float retailPrice { get; set; }
        public string dateAdd { get; set; }
        public string video { get; set; }
        public int active { get; set; }
        /// <summary>
        /// attributes, categories, images and tags are booleans, not collections, so each holds
        /// only a true or false flag per product.
        /// </summary>
        public bool attributes { get; set; }
        public bool categories { get; set; }
        public bool images { get; set; }
        public int taxRate { get; set; }
        public int taxId { get; set; }
        public float inShopsPrice { get; set; }
        public string condition { get; set; }
        public string logisticClass { get; set; }
        public bool tags { get; set; }
        public string dateUpdProperties { get; set; }
        /// <summary>
        /// dateUpdCategories is typed as object, so whatever value lands here has no fixed type and
        /// must be checked before use.
        /// </summary>
        public object dateUpdCategories { get; set; }
        public Pricelargequantity[] priceLargeQuantities { get; set; }
        public string intrastat { get; set; }
    }

    public class Pricelargequantity
    {
        public int id { get; set; }
        public int quantity { get; set; }
        public float price { get; set; }
    }
}
