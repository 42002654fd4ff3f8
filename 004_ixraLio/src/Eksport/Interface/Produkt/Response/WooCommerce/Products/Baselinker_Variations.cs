/*
 * Variation record with stock, prices, flags and weight, plus one image, attribute options and
 * key-value metadata given by Image1, Attribute1 and Meta_Data1.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products
{
    public class Baselinker_Variations
    {
        public int id { get; set; }
        public string sku { get; set; }
        public bool in_stock { get; set; }
        /// <summary>
        /// Stock quantity and every price are strings, as is weight, so callers must parse them.
        /// </summary>
        public string stock_quantity { get; set; }
        public string price { get; set; }
        public string regular_price { get; set; }
        public string sale_price { get; set; }
        public string description { get; set; }
        public bool visible { get; set; }
        public bool manage_stock { get; set; }
        public bool purchasable { get; set; }
        public bool on_sale { get; set; }
        public Image1 image { get; set; }
        public Attribute1[] attributes { get; set; }
        public string weight { get; set; }
        public Meta_Data1[] meta_data { get; set; }
    }

    public class Image1
    {
        public int id { get; set; }
        public string src { get; set; }
    }

    public class Attribute1
    {
        /// <summary>
        /// The attribute id is a string here, while Default_Attributes uses an int id.
        /// </summary>
        public string id { get; set; }
        public string name { get; set; }
        public string option { get; set; }
    }

    public class Meta_Data1
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}
