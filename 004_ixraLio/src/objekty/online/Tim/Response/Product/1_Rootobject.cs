/*
 * Shape of the single product response: data.product carries identifiers, price, stock,
 * manufacturer, main category, images, attribute pairs, shipping and series. Counts and flags are
 * nullable ints, so a JSON null deserializes to null instead of failing. Prices and most other
 * values stay strings.
 */
namespace ixraLio.objekty.online.Tim.Response.Product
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
        public string CategoryPath { get; set; }
        public string _id { get; set; }
        public string name { get; set; }
        public string ref_num { get; set; }
        public string sku { get; set; }
        public string ean { get; set; }
        /// <summary>
        /// Price arrives as a value string with a display label, not as a number.
        /// </summary>
        public Price price { get; set; }
        /// <summary>
        /// Nullable, so a missing or null value is read as null, distinct from zero; readers must
        /// check HasValue.
        /// </summary>
        public int? can_be_returned { get; set; }
        public Stock stock { get; set; }
        public Manufacturer manufacturer { get; set; }
        public Main_Category main_category { get; set; }
        public string default_image { get; set; }
        public string watermark_customer { get; set; }
        /// <summary>
        /// Attributes arrive as a list of label/value text pairs rather than as named properties.
        /// </summary>
        public Attributes_Block[] attributes_block { get; set; }
        public int? available { get; set; }
        public Shipping shipping { get; set; }
        public Series series { get; set; }
        public string package_size { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Series
    {
        public string name { get; set; }
        public string url { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Price
    {
        public string value { get; set; }
        public string label { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Stock
    {
        public int? qty { get; set; }
        public string unit { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Manufacturer
    {
        public string name { get; set; }
        /// <summary>
        /// Manufacturer price uses Ceny, which has the same value/label shape as Price but is a
        /// separate type.
        /// </summary>
        public Ceny price { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Ceny
    {
        public string value { get; set; }
        public string label { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Main_Category
    {
        public string name { get; set; }
        /// <summary>
        /// This id is nullable, unlike the plain int ids in the category tree response.
        /// </summary>
        public int? _id { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Shipping
    {
        public string type { get; set; }
        public string time { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Segment
    {
        /// <summary>
        /// Every field here, including qty and discount, is text and must be parsed before any
        /// arithmetic.
        /// </summary>
        public string qty { get; set; }
        public string store_measure { get; set; }
        public string producer_price { get; set; }
        public string discount { get; set; }

        public string price { get; set; }
        public string price_incl_tax { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Attributes_Block
    {
        public string label { get; set; }
        public string value { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Wire_Parts
    {
        /// <summary>
        /// ident, price and price_data are typed object, so any JSON value fits in them.
        /// </summary>
        public object ident { get; set; }
        public string qty { get; set; }
        public object price { get; set; }
        public object price_data { get; set; }
    }
}
