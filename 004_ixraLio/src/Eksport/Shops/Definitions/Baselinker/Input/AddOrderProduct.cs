/*
 * Request body for adding one product line to an existing order: order_id is required and every
 * other member is optional. Strings are dropped while null, but the four decimals are always
 * written, so an instance built without them sends zeros for price, tax, quantity and weight.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class AddOrderProduct
    {
        /// <summary>
        /// A plain int with Required.Always: it is always written, as 0 if the caller forgets to
        /// set it.
        /// </summary>
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        /// <summary>
        /// storage is a free string, sent only when it is not null.
        /// </summary>
        [JsonProperty(PropertyName = "storage", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string storage { get; set; }

        /// <summary>
        /// storage_id, product_id and variant_id are strings here, unlike the int forms in
        /// AddOrder.Product; a null value keeps each one out.
        /// </summary>
        [JsonProperty(PropertyName = "storage_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string storage_id { get; set; }

        [JsonProperty(PropertyName = "product_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string product_id { get; set; }

        [JsonProperty(PropertyName = "variant_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string variant_id { get; set; }

        /// <summary>
        /// auction_id exists on this line type but not on AddOrder.Product.
        /// </summary>
        [JsonProperty(PropertyName = "auction_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string auction_id { get; set; }

        [JsonProperty(PropertyName = "name", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string name { get; set; }

        [JsonProperty(PropertyName = "sku", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string sku { get; set; }

        [JsonProperty(PropertyName = "ean", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string ean { get; set; }

        /// <summary>
        /// Attributes travel as one string, omitted while null.
        /// </summary>
        [JsonProperty(PropertyName = "attributes", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string attributes { get; set; }

        /// <summary>
        /// A decimal, so NullValueHandling.Ignore has no effect and price_brutto is always sent;
        /// SetOrderProductFields pairs the same members with Specified flags so that they can be
        /// left out.
        /// </summary>
        [JsonProperty(PropertyName = "price_brutto", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal price_brutto { get; set; }

        /// <summary>
        /// Always written like the price, as 0 unless assigned.
        /// </summary>
        [JsonProperty(PropertyName = "tax_rate", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal tax_rate { get; set; }

        /// <summary>
        /// quantity is a decimal here, so fractional amounts such as 1.5 can be represented,
        /// whereas AddOrder.Product uses int.
        /// </summary>
        [JsonProperty(PropertyName = "quantity", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal quantity { get; set; }

        /// <summary>
        /// Always written, as 0 when not assigned.
        /// </summary>
        [JsonProperty(PropertyName = "weight", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal weight { get; set; }

        /// <summary>
        /// The last optional string; null leaves it out.
        /// </summary>
        [JsonProperty(PropertyName = "location", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string location { get; set; }
    }
}
