namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.AddProductVariantResponse
{
    public class Links
    {
        public string self { get; set; }
    }

    /// <summary>
    /// Response shape for an added variant. Numeric fields such as quantity are plain int
    /// here, so a fractional or null value in the reply makes deserialisation fail or fall back to
    /// 0.
    /// </summary>
    public class ProductVariant
    {
        public int variant_id { get; set; }
        public int product_id { get; set; }
        public int position { get; set; }
        /// <summary>
        /// Mapped by member name, so a JSON key "default" does not bind here and this stays 0
        /// unless the key is literally "_default".
        /// </summary>
        public int _default { get; set; }
        public int quantity { get; set; }
        public decimal price { get; set; }
        public object price_discount_group_1 { get; set; }
        public object price_discount_group_2 { get; set; }
        public object price_discount_group_3 { get; set; }
        public int photo_id { get; set; }
        public int vat { get; set; }
        public string code { get; set; }
        public int main_attribute_id { get; set; }
        public string imports_block { get; set; }
        public string delivery_time { get; set; }
        /// <summary>
        /// Spelled "auciton" to match the key as named; correcting the spelling stops it from
        /// binding.
        /// </summary>
        public object price_auciton { get; set; }
        public string ean { get; set; }
        public int is_promotion { get; set; }
        public string warehouse_localisation { get; set; }
        public object photo { get; set; }
        public Feature[] features { get; set; }
        public string uri { get; set; }
    }

    public class Feature
    {
        public int feature_id { get; set; }
        public int group_id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        public string position { get; set; }
    }

   
}
