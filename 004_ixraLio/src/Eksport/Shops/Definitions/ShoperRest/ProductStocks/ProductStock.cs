/*
 * One product stock entry, or a paged List of them, in the form Json.NET reads and writes. Nearly
 * every ProductStock member is nullable and ignores nulls. An object with only a few members set
 * therefore serializes to just those keys, and a read leaves absent keys null. Prices, quantities
 * and weights are decimals so fractional values stay exact, while type and flag codes are ints.
 * The options member goes through a custom converter, and the default key is mapped for both
 * Json.NET and System.Text.Json.
 */
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.ProductStocks
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        /// <summary>
        /// count is a string while pages and page are ints, so it must be parsed before arithmetic.
        /// </summary>
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public ProductStock[] list { get; set; }
    }

    /// <summary>
    /// ProductStock
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class ProductStock
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string extended { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        /// <summary>
        /// price_type, weight_type, price_type_wholesale and price_type_special are int codes whose
        /// meanings are not defined in this type.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_type { get; set; }

        /// <summary>
        /// stock, warn_level and sold are decimals, so fractional quantities are held without
        /// rounding.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? stock { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string package { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? warn_level { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? sold { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? weight_type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? active { get; set; }

        /// <summary>
        /// JsonPropertyName is a System.Text.Json attribute, and Newtonsoft reads only its own
        /// attributes. The name is therefore also given on JsonProperty, so both serializers use
        /// "default".
        /// </summary>
        [JsonPropertyName("default")]
		  [JsonProperty(PropertyName = "default", NullValueHandling = NullValueHandling.Ignore)]
        public int? _default { get; set; }

        /// <summary>
        /// product_id links this entry to its product; availability_id, delivery_id and gfx_id are
        /// further nullable int references.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? availability_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? delivery_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? gfx_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        /// <summary>
        /// comp_weight is a string while weight is a decimal, so the two are read and written in
        /// different forms.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comp_weight { get; set; }

        /// <summary>
        /// Each of the three price tiers (plain, wholesale, special) has its own price, comp_price,
        /// comp_promo_price and price type member.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? comp_price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? comp_promo_price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_wholesale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? comp_price_wholesale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? comp_promo_price_wholesale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_special { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? comp_price_special { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? comp_promo_price_special { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_type_wholesale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? price_type_special { get; set; }

        /// <summary>
        /// calculation_unit_id is typed object, so any JSON value lands here as Json.NET produces
        /// it; calculation_unit_ratio is kept as a string.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object calculation_unit_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string calculation_unit_ratio { get; set; }

        /// <summary>
        /// options is read and written through DictionaryConverter rather than Json.NET's default
        /// dictionary handling, and it is omitted when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		  [Newtonsoft.Json.JsonConverter(typeof(DictionaryConverter))]
		  public Dictionary<string,string> options { get; set; }

	}

}
