/*
 * Data shapes that Newtonsoft.Json fills from the shop's product JSON, with ResponseProduct as the
 * root holding the classes below as single objects or arrays. Properties bind by matching JSON
 * keys, so renaming one leaves it empty unless a JsonProperty attribute keeps the key, as is done
 * for the EAN.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products
{
    /// <summary>
    /// A product as the shop's REST API returns it (products, products/{id}). Price, weight and the
    /// dimensions come as text; the EAN is the shop's global_unique_id.
    /// </summary>
    public class ResponseProduct
    {
        public int id { get; set; }
        public string name { get; set; }
        public string permalink { get; set; }
        public string sku { get; set; }
        /// <summary>
        /// Without this attribute the property would look for an "ean" key and stay null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("global_unique_id")]
        public string ean { get; set; }
        public string description { get; set; }
        public string short_description { get; set; }
        public string price { get; set; }
        public string weight { get; set; }
        /// <summary>
        /// Nullable, so a JSON null binds without error and stays distinct from a quantity of zero.
        /// </summary>
        public int? stock_quantity { get; set; }
        public string tax_class { get; set; }
        public Dimensions dimensions { get; set; }
        public Category[] categories { get; set; }
        public Brand[] brands { get; set; }
        public Image[] images { get; set; }
        public Attribute[] attributes { get; set; }
        public Default_Attributes[] default_attributes { get; set; }
        /// <summary>
        /// Ids of the product's variations.
        /// </summary>
        public int[] variations { get; set; }
        /// <summary>
        /// Ids of the related products.
        /// </summary>
        public int[] related_ids { get; set; }
        public _Links _links { get; set; }
    }

    public class Dimensions
    {
        /// <summary>
        /// Length, width and height arrive as strings, so any arithmetic on them needs parsing
        /// first.
        /// </summary>
        public string length { get; set; }
        public string width { get; set; }
        public string height { get; set; }
    }

    public class Category
    {
        public int id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
    }

    public class Brand
    {
        public int id { get; set; }
        public string name { get; set; }
    }

    public class Image
    {
        public int id { get; set; }
        public string src { get; set; }
        public string name { get; set; }
        public string alt { get; set; }
    }

    public class Attribute
    {
        public int id { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The values are kept as plain strings, in the order the JSON lists them.
        /// </summary>
        public string[] options { get; set; }
    }
}
