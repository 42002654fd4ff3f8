namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductVariantUpdate
{
    /// <summary>
    /// Partial update body. Only the nullable members can actually be left out; every int and
    /// decimal member is sent even when unset.
    /// </summary>
    public class ProductVariantUpdate
    {
        /// <summary>
        /// Non-nullable, so Ignore never drops it and 0 is sent when the caller does not set it.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int position { get; set; }
        [Newtonsoft.Json.JsonProperty(PropertyName = "default", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int Default { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? photo_id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int vat { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        /// <summary>
        /// Null is written explicitly rather than skipped, unlike the other members here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Include)]
        public decimal? quantity { get; set; }
        /// <summary>
        /// The prices, vat, is_promotion and main_attribute_id are non-nullable too, so an update
        /// that sets only ean still sends them all as 0.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_discount_group_1 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_discount_group_2 { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_discount_group_3 { get; set; }
        /// <summary>
        /// Key here is "price_auction", while the add request and the responses use
        /// "price_auciton".
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal price_auction { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int is_promotion { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string delivery_time { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string warehouse_localisation { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int main_attribute_id { get; set; }
    }
}
