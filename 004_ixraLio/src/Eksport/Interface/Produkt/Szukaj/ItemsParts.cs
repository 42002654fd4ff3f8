using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    public class Item
    {
        public Extension_attributes extension_attributes { get; set; }
        public List<Custom_attributes> custom_attributes { get; set; }
        public int id { get; set; }
        public ixraLio.Eksport.Interface.Produkt.Szukaj.Media_Gallery_Entries[] media_gallery_entries { get; set; }
        public string name { get; set; }
        public string price { get; set; }
        public string sku { get; set; }
        public string type_id { get; set; }
        public string weight { get; set; }
    }

    public class Custom_attributes
    {
    }

    public class Extension_attributes
    {
        public List<Configurable_product_links> configurable_product_links { get; set; }
        public List<Configurable_product_options> configurable_product_options { get; set; }
    }

    public class Configurable_product_links
    {
    }

    public class Configurable_product_options
    {
    }
}
