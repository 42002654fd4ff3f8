using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Zamowienia.Serialize.Magento.JSON.Products
{
    /// <summary>
    /// A product as Magento's REST API returns it (products/{sku}); a missing product can come back
    /// with id 0.
    /// </summary>
    public class Product
    {
        public int id { get; set; }
        public string sku { get; set; }
        public string name { get; set; }
        public string type_id { get; set; }
        public decimal? price { get; set; }
        public int attribute_set_id { get; set; }
        public int status { get; set; }
        public int visibility { get; set; }
        public decimal weight { get; set; }
        public Extension_attributes extension_attributes { get; set; }
        public List<Custom_attribute> custom_attributes { get; set; }
        public List<Media_gallery_entry> media_gallery_entries { get; set; }
    }

    public class Extension_attributes
    {
        public Stock_item stock_item { get; set; }
        public List<Configurable_product_option> configurable_product_options { get; set; }
    }

    public class Stock_item
    {
        public int? item_id { get; set; }
    }

    /// <summary>
    /// An option (e.g. colour or size) of a configurable product.
    /// </summary>
    public class Configurable_product_option
    {
        public int id { get; set; }
        public string attribute_id { get; set; }
        public string label { get; set; }
    }

    /// <summary>
    /// One attribute_code/value pair; the value may be text, a number or a list.
    /// </summary>
    public class Custom_attribute
    {
        public string attribute_code { get; set; }
        public object value { get; set; }
    }

    public class Media_gallery_entry
    {
        public int id { get; set; }
        public string media_type { get; set; }
        public string file { get; set; }
    }
}
