namespace ixraLio.Eksport.Interface.Produkt.Szukaj
{
    /// <summary>
    /// One product of a Magento "products?searchCriteria" answer, as the Magento2 product reader
    /// takes it apart.
    /// </summary>
    public class Item
    {
        public Extension_Attributes extension_attributes { get; set; }
        public Custom_Attributes[] custom_attributes { get; set; }
        public int id { get; set; }
        public ixraLio.Eksport.Interface.Produkt.Szukaj.Media_Gallery_Entries[] media_gallery_entries { get; set; }
        public string name { get; set; }
        public string price { get; set; }
        public string sku { get; set; }
        public string type_id { get; set; }
        public string weight { get; set; }
    }
}
