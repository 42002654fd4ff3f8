/*
 * Holds optional product-stock values that Newtonsoft.Json writes as one JSON object. Each
 * property ignores null, so only the values that were set appear. Keys match the property names,
 * with one explicit rename for the default key. Integers, decimals, strings and dates each keep
 * their natural JSON form, and nothing in the class checks or converts values before
 * serialization.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.ProductStocks
{
    [System.Reflection.Obfuscation]
    public class Filters
    {
        /// <summary>
        /// A value of 0 is not null, so stock_id: 0 is still sent. Only leaving the property unset
        /// removes the key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }
        /// <summary>
        /// The price and the other decimal properties, such as stock, weight and the ratio, are
        /// written as JSON numbers, not strings.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? extended { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_type { get; set; }
        /// <summary>
        /// active, extended and the type properties are int?, so they go out as numbers rather than
        /// JSON booleans.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? active { get; set; }
        /// <summary>
        /// An explicit JSON name is given, so this is sent under the key "default", without the
        /// underscore. The leading underscore avoids the C# keyword default.
        /// </summary>
        [JsonProperty(PropertyName = "default", NullValueHandling = NullValueHandling.Ignore)]
        public int? _default { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? stock { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? warn_level { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? sold { get; set; }
        /// <summary>
        /// code, ean and package are written as given. An empty string is still sent, because only
        /// null is left out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? weight_type { get; set; }
        /// <summary>
        /// The key is this property name exactly as spelled, since no explicit name is given.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? availiability_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? delivery_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? gfx_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string package { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_wholesale { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_special { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_type_wholesale { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_type_special { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? calculation_unit_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? calculation_unit_ratio { get; set; }
        /// <summary>
        /// Both timestamps use Newtonsoft.Json's default date format, ISO 8601 text, unless the
        /// serializer settings say otherwise.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? created_at { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? updated_at { get; set; }
    }
}
