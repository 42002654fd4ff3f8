/*
 * Json.NET carries the product-list filter sent to the REST API. Every property is nullable and
 * marked to skip nulls, so the JSON holds only the criteria that were assigned. A new instance
 * serializes as {}, and one with only product_id = 5 serializes as {"product_id":5}. Top-level
 * product columns come first. Dotted keys follow, grouped under the stock., translations. and
 * special_offer. prefixes. Nothing in this class checks the values, so any combination that is set
 * is sent as it is.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Products
{
    [Obfuscation]
    public class Filters
    {
        /// <summary>
        /// Null-skipping on every member is what lets one class express any subset of criteria.
        /// Without it, each unset field would be written as "key":null and sent as a criterion.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? producer_id { get; set; }

        /// <summary>
        /// Dictionary-typed criteria serialize as a nested JSON object, copied entry for entry. For
        /// example, one entry "x" → "y" becomes "group_id":{"x":"y"}. The entries are passed on
        /// without any check of their keys or values.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? tax_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? unit_id { get; set; }

        /// <summary>
        /// A DateTime value is written in Json.NET's default ISO 8601 form unless the serializer
        /// settings say otherwise. add_date takes a single value here, while edit_date below takes
        /// a dictionary object.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? add_date { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> edit_date { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? other_price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? dimension_w { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? dimension_h { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? dimension_l { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pkwiu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? loyalty_score { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? loyalty_price { get; set; }

        /// <summary>
        /// Flag-like fields such as in_loyalty, bestseller and newproduct are int? and serialize as
        /// numbers. active below is bool? and serializes as true or false, so the two kinds are not
        /// interchangeable in the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? in_loyalty { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? bestseller { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? newproduct { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? vol_weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? gauge_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? currency_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? unit_price_calculation { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? created_at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> updated_at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }

        /// <summary>
        /// The explicit names contain literal dots, and Json.NET writes them as flat keys, not as
        /// nesting. For example, stock_stock_id = 3 becomes "stock.stock_id":3, not
        /// {"stock":{"stock_id":3}}.
        /// </summary>
        [JsonProperty("stock.stock_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_stock_id { get; set; }

        [JsonProperty("stock.product_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_product_id { get; set; }

        [JsonProperty("stock.extended", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_extended { get; set; }

        [JsonProperty("stock.price", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? stock_price { get; set; }

        [JsonProperty("stock.default", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_default { get; set; }

        /// <summary>
        /// stock.stock and stock.active take dictionaries, while most other stock.* fields take
        /// single values. So these two serialize as nested objects under their dotted key.
        /// </summary>
        [JsonProperty("stock.stock", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> stock_stock { get; set; }

        [JsonProperty("stock.active", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> stock_active { get; set; }

        [JsonProperty("stock.stock_relative", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_stock_relative { get; set; }

        [JsonProperty("stock.warn_level", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_warn_level { get; set; }

        [JsonProperty("stock.sold", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? stock_sold { get; set; }

        [JsonProperty("stock.sold_relative", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? stock_sold_relative { get; set; }

        [JsonProperty("stock.code", NullValueHandling = NullValueHandling.Ignore)]
        public string stock_code { get; set; }

        /// <summary>
        /// code has no dotted prefix, so it produces a top-level "code" key. That key is separate
        /// from the "stock.code" key written by stock_code above.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty("stock.ean", NullValueHandling = NullValueHandling.Ignore)]
        public string stock_ean { get; set; }

        [JsonProperty("stock.weight", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_weight { get; set; }

        [JsonProperty("stock.weight_type", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_weight_type { get; set; }

        /// <summary>
        /// Availability and delivery criteria are dictionaries, so they follow the same
        /// nested-object form as group_id.
        /// </summary>
        [JsonProperty("stock.availability_id", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> stock_availability_id { get; set; }

        [JsonProperty("stock.delivery_id", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> stock_delivery_id { get; set; }

        [JsonProperty("stock.gfx_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_gfx_id { get; set; }

        [JsonProperty("stock.package", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_package { get; set; }

        [JsonProperty("stock.price_wholesale", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? stock_price_wholesale { get; set; }

        [JsonProperty("stock.price_special", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? stock_price_special { get; set; }

        [JsonProperty("stock.calculation_unit_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_calculation_unit_id { get; set; }

        [JsonProperty("stock.calculation_unit_ratio", NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_calculation_unit_ratio { get; set; }

        /// <summary>
        /// The translations.* keys use the same flat dotted naming. Only translations.active takes
        /// a dictionary. The others are single strings or integers.
        /// </summary>
        [JsonProperty("translations.translation_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? translations_translation_id { get; set; }

        [JsonProperty("translations.product_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? translations_product_id { get; set; }

        [JsonProperty("translations.name", NullValueHandling = NullValueHandling.Ignore)]
        public string translations_name { get; set; }

        [JsonProperty("translations.short_description", NullValueHandling = NullValueHandling.Ignore)]
        public string translations_short_description { get; set; }

        [JsonProperty("translations.description", NullValueHandling = NullValueHandling.Ignore)]
        public string translations_description { get; set; }

        [JsonProperty("translations.active", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> translations_active { get; set; }

        [JsonProperty("translations.isdefault", NullValueHandling = NullValueHandling.Ignore)]
        public int? translations_isdefault { get; set; }

        [JsonProperty("translations.lang_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? translations_lang_id { get; set; }

        [JsonProperty("translations.seo_title", NullValueHandling = NullValueHandling.Ignore)]
        public string translations_seo_title { get; set; }

        [JsonProperty("translations.seo_description", NullValueHandling = NullValueHandling.Ignore)]
        public string translations_seo_description { get; set; }

        [JsonProperty("translations.seo_keywords", NullValueHandling = NullValueHandling.Ignore)]
        public string translations_seo_keywords { get; set; }

        [JsonProperty("translations.permalink", NullValueHandling = NullValueHandling.Ignore)]
        public string translations_permalink { get; set; }

        [JsonProperty("translations.order", NullValueHandling = NullValueHandling.Ignore)]
        public int? translations_order { get; set; }

        [JsonProperty("translations.main_page", NullValueHandling = NullValueHandling.Ignore)]
        public int? translations_main_page { get; set; }

        [JsonProperty("translations.main_page_order", NullValueHandling = NullValueHandling.Ignore)]
        public int? translations_main_page_order { get; set; }

        /// <summary>
        /// The special_offer.* keys pair DateTime bounds, date_from and date_to, with decimal
        /// discount fields. Decimals keep their exact value when serialized.
        /// </summary>
        [JsonProperty("special_offer.promo_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? special_offer_promo_id { get; set; }

        [JsonProperty("special_offer.date_from", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? special_offer_date_from { get; set; }

        [JsonProperty("special_offer.date_to", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? special_offer_date_to { get; set; }

        [JsonProperty("special_offer.discount", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? special_offer_discount { get; set; }

        [JsonProperty("special_offer.discount_wholesale", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? special_offer_discount_wholesale { get; set; }

        [JsonProperty("special_offer.discount_special", NullValueHandling = NullValueHandling.Ignore)]
        public decimal? special_offer_discount_special { get; set; }
    }
}
