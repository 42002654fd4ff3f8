/*
 * Model of a product as read from and written to the shop REST API with Newtonsoft. A Product
 * keeps pricing and stock in a Stock object, per-language text in Translations, an attributes map,
 * a Main_Image and assorted ids. Non-nullable value fields such as tax_id, unit_id or Stock.price
 * fail deserialization if the JSON holds null, and are always written when a Product is
 * serialized, as 0 if unset. Nullable fields accept and keep null. Many numeric-looking values are
 * typed as strings or object, so they pass through without conversion.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Products
{
    using System.Collections.Generic;
    using System.Reflection;
    using ixraLio.ExtensionMethods.Newtonsoft.Converters;
    using Newtonsoft.Json;

    [Obfuscation]
    public class Product
    {
        public int product_id { get; set; }
        public int? producer_id { get; set; }
        public int? group_id { get; set; }
        public int tax_id { get; set; }
        public string add_date { get; set; }
        public string edit_date { get; set; }
        public decimal? other_price { get; set; }
        public string pkwiu { get; set; }
        public int unit_id { get; set; }
        public string in_loyalty { get; set; }
        public object loyalty_score { get; set; }
        public object loyalty_price { get; set; }
        public string bestseller { get; set; }
        public string newproduct { get; set; }
        public int? gauge_id { get; set; }
        public string unit_price_calculation { get; set; }
        public decimal? dimension_w { get; set; }
        public decimal? dimension_h { get; set; }
        public decimal? dimension_l { get; set; }
        public decimal? vol_weight { get; set; }
        public int? currency_id { get; set; }
        public int? category_id { get; set; }
        /// <summary>
        /// A plain array, separate from the nullable category_id. A JSON null leaves it null, so
        /// check it before iterating.
        /// </summary>
        public int[] categories { get; set; }
        public object promo_price { get; set; }
        public string code { get; set; }
        public string ean { get; set; }
        public Stock stock { get; set; }
        public Translations translations { get; set; }
        /// <summary>
        /// Elements are int?, so the array may contain null entries alongside option ids.
        /// </summary>
        public int?[] options { get; set; }
        /// <summary>
        /// Reading and writing go through DictionaryConverterWithType instead of default dictionary
        /// handling. The value is a two-level map from a string key to an inner string-to-string
        /// map, so changing the property type requires matching type arguments on the converter.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(DictionaryConverterWithType<string, Dictionary<string, string>>))]
        public Dictionary<string, Dictionary<string, string>> attributes { get; set; }
        public int[] related { get; set; }
        public Main_Image main_image { get; set; }
        public bool is_product_of_day { get; set; }
        public Special_Offer special_offer { get; set; }
    }
    [Obfuscation]
    public class Stock
    {
        public bool? emo_attribute { get; set; }
        public int stock_id { get; set; }
        public string extended { get; set; }
        public decimal price { get; set; }
        public string price_type { get; set; }
        /// <summary>
        /// A non-nullable decimal, so fractional values are kept and a JSON null fails
        /// deserialization.
        /// </summary>
        public decimal stock { get; set; }
        public string package { get; set; }
        public string warn_level { get; set; }
        public decimal? sold { get; set; }
        public decimal weight { get; set; }
        public string weight_type { get; set; }
        public int? active { get; set; }
        /// <summary>
        /// The underscore is part of the member name, and with no JsonProperty rename the JSON key
        /// it binds to is _default; a key spelled default would not fill it.
        /// </summary>
        public string _default { get; set; }
        public int product_id { get; set; }
        public object availability_id { get; set; }
        public string delivery_id { get; set; }
        public object gfx_id { get; set; }
        public string code { get; set; }
        public string ean { get; set; }
        public string comp_weight { get; set; }
        public decimal? comp_price { get; set; }
        public decimal? comp_promo_price { get; set; }
        public decimal price_wholesale { get; set; }
        public string comp_price_wholesale { get; set; }
        public string comp_promo_price_wholesale { get; set; }
        public decimal price_special { get; set; }
        public decimal price_buying { get; set; }
        /// <summary>
        /// price_buying_net is the only Stock field omitted when null on output; every other null
        /// Stock field is written as null under default settings.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_buying_net { get; set; }
        public string comp_price_special { get; set; }
        public string comp_promo_price_special { get; set; }
        public string price_type_wholesale { get; set; }
        public string price_type_special { get; set; }
        public object calculation_unit_id { get; set; }
        public string calculation_unit_ratio { get; set; }
    }
    [Obfuscation]
    public class Translations
    {
        /// <summary>
        /// All three languages use the Pl_PL type, so one class describes every translation block;
        /// a language absent from the JSON stays null.
        /// </summary>
        public Pl_PL pl_PL { get; set; }
        public Pl_PL en_US { get; set; }
        public Pl_PL de_DE { get; set; }
    }
    [Obfuscation]
    public class Pl_PL
    {
        public string translation_id { get; set; }
        public string product_id { get; set; }
        public string name { get; set; }
        public string short_description { get; set; }
        public string description { get; set; }
        public string active { get; set; }
        public string lang_id { get; set; }
        public string isdefault { get; set; }
        public string seo_title { get; set; }
        public string seo_description { get; set; }
        public string seo_keywords { get; set; }
        public string order { get; set; }
        public string main_page { get; set; }
        public string main_page_order { get; set; }
        public string seo_url { get; set; }
        public string permalink { get; set; }
    }
    [Obfuscation]
    public class Main_Image
    {
        /// <summary>
        /// extension is left out of serialized output when null, while the other image fields are
        /// written even when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string extension { get; set; }
        public string gfx_id { get; set; }
        public string name { get; set; }
        public string unic_name { get; set; }
        public string order { get; set; }
        public string hidden { get; set; }
    }
}
