/*
 * Shapes a product for sending. The product nests under one wrapper member, and most values are
 * plain strings, even prices, sizes, quantities and flags, so the caller must format them. Images
 * and variants travel as arrays, and the metadata members are typed as object.
 */
namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables2
{
    public class Rootobject
    {
        /// <summary>
        /// The single member means the product data sits one level down, under the product name,
        /// when serialized by property name.
        /// </summary>
        public Product product { get; set; }
    }

    public class Product
    {
        public string title { get; set; }
        public string description { get; set; }
        public string short_description { get; set; }
        public string require_shipping { get; set; }
        public string availability { get; set; }
        public string visibility { get; set; }
        public string sku { get; set; }
        public string width { get; set; }
        public string height { get; set; }
        public string depth { get; set; }
        public string diameter { get; set; }
        public string buy_if_empty { get; set; }
        public string quantity { get; set; }
        public string price { get; set; }
        public string price_regular { get; set; }
        public string tax { get; set; }
        public Image[] images { get; set; }
        public string vendor { get; set; }
        public Metadata metadata { get; set; }
        public Variant[] variants { get; set; }
        public string tags { get; set; }
    }

    public class Metadata
    {
        /// <summary>
        /// Typed as object, so any JSON value, or null, can be carried here.
        /// </summary>
        public object meta_title { get; set; }
        public object meta_description { get; set; }
        public object meta_keywords { get; set; }
    }

    public class Image
    {
        public string src { get; set; }
        public string title { get; set; }
        /// <summary>
        /// Per-image flag; the array itself has no other notion of which image comes first.
        /// </summary>
        public bool img_main { get; set; }
    }

    /// <summary>
    /// Each variant carries its own sku, price, stock and availability fields as strings, beside
    /// the product-level ones.
    /// </summary>
    public class Variant
    {
        public string sku { get; set; }
        /// <summary>
        /// Each numbered value pairs with the property_name of the same number.
        /// </summary>
        public string property_1 { get; set; }
        public string property_name_1 { get; set; }
        public string property_2 { get; set; }
        public string property_name_2 { get; set; }
        public string price_regular { get; set; }
        public string quantity { get; set; }
        public string weight { get; set; }
        public string magazine_group { get; set; }
        public string buy_if_empty { get; set; }
        public string availability { get; set; }
        public string availability_description { get; set; }
        public string availability_type { get; set; }
        public string barcode { get; set; }
    }

}
