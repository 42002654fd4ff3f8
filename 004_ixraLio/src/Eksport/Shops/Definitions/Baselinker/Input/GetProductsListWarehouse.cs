/*
 * Product list query for one inventory: inventory_id is required, and the filters and page are
 * optional, each dropped while null, so a query with only inventory_id set sends nothing else.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetProductsListWarehouse
    {
        /// <summary>
        /// An int with Required.Always, so it is always written, as 0 if the caller never sets it.
        /// </summary>
        [JsonProperty(PropertyName = "inventory_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int inventory_id { get; set; }

        /// <summary>
        /// The category id is a string here, so it is sent as a JSON string.
        /// </summary>
        [JsonProperty(PropertyName = "filter_category_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_category_id { get; set; }

        /// <summary>
        /// filter_limit is a string too: a number such as 50 must be given as the text 50.
        /// </summary>
        [JsonProperty(PropertyName = "filter_limit", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_limit { get; set; }

        /// <summary>
        /// filter_sort takes whatever text the caller builds; this type does not check its form.
        /// </summary>
        [JsonProperty(PropertyName = "filter_sort", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_sort { get; set; }

        /// <summary>
        /// filter_id, filter_ean, filter_sku and filter_name are free strings sent unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "filter_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_id { get; set; }

        [JsonProperty(PropertyName = "filter_ean", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_ean { get; set; }

        [JsonProperty(PropertyName = "filter_sku", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_sku { get; set; }

        [JsonProperty(PropertyName = "filter_name", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_name { get; set; }

        /// <summary>
        /// The price bounds are nullable decimals: either can be set alone, and a bound of 0 is
        /// sent while null is not.
        /// </summary>
        [JsonProperty(PropertyName = "filter_price_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal? filter_price_from { get; set; }

        /// <summary>
        /// A lower bound above the upper one is not caught here; both values go out as set.
        /// </summary>
        [JsonProperty(PropertyName = "filter_price_to", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public decimal? filter_price_to { get; set; }

        /// <summary>
        /// The stock bounds work the same way, as nullable ints.
        /// </summary>
        [JsonProperty(PropertyName = "filter_stock_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? filter_stock_from { get; set; }

        [JsonProperty(PropertyName = "filter_stock_to", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? filter_stock_to { get; set; }

        /// <summary>
        /// page is nullable; null omits the key, so no page number is sent.
        /// </summary>
        [JsonProperty(PropertyName = "page", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? page { get; set; }
    }
}
