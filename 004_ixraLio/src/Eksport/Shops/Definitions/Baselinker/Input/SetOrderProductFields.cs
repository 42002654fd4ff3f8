using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    /// <summary>
    /// Changes fields of one product line in an existing order. Both ids are always written.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class SetOrderProductFields
    {
        /// <summary>
        /// Required and non-nullable; an unset value is sent as order 0.
        /// </summary>
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        /// <summary>
        /// Names the order line to change; an unset value is sent as 0.
        /// </summary>
        [JsonProperty(PropertyName = "order_product_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_product_id { get; set; }

        /// <summary>
        /// Text fields in this request are dropped when null, so only the ones that were set reach
        /// the service.
        /// </summary>
        [JsonProperty(PropertyName = "storage", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string storage { get; set; }

        /// <summary>
        /// String here, unlike the int storage id in the nested order product types.
        /// </summary>
        [JsonProperty(PropertyName = "storage_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string storage_id { get; set; }

        /// <summary>
        /// String id, left out when null.
        /// </summary>
        [JsonProperty(PropertyName = "product_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string product_id { get; set; }

        /// <summary>
        /// String id, left out when null.
        /// </summary>
        [JsonProperty(PropertyName = "variant_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string variant_id { get; set; }

        /// <summary>
        /// Left out when null.
        /// </summary>
        [JsonProperty(PropertyName = "auction_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string auction_id { get; set; }

        /// <summary>
        /// Left out when null.
        /// </summary>
        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string name { get; set; }

        [JsonProperty(PropertyName = "sku", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string sku { get; set; }

        /// <summary>
        /// Left out when null.
        /// </summary>
        [JsonProperty(PropertyName = "ean", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string ean { get; set; }

        /// <summary>
        /// Attributes as one string, left out when null.
        /// </summary>
        [JsonProperty(PropertyName = "attributes", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string attributes { get; set; }

        /// <summary>
        /// Decimal is not nullable, so this price is always written; an unset price goes out as 0.
        /// </summary>
        [JsonProperty(PropertyName = "price_brutto", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal price_brutto { get; set; }

        /// <summary>
        /// Always written; unset means a tax rate of 0.
        /// </summary>
        [JsonProperty(PropertyName = "tax_rate", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal tax_rate { get; set; }

        /// <summary>
        /// Always written; unset means a quantity of 0.
        /// </summary>
        [JsonProperty(PropertyName = "quantity", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal quantity { get; set; }

        /// <summary>
        /// Always written; unset means a weight of 0.
        /// </summary>
        [JsonProperty(PropertyName = "weight", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal weight { get; set; }

        /// <summary>
        /// Left out when null.
        /// </summary>
        [JsonProperty(PropertyName = "location", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string location { get; set; }
    }
}
