/*
 * Variant records from a product variant list: __Metadata carries paging and sort data, Datum one
 * variant with stock, prices, tax, codes and features, and Feature one named value attached to a
 * variant. The price members are nullable and marked for Newtonsoft.Json to ignore nulls, while
 * the other numeric members are plain int.
 */
using Newtonsoft.Json;
using System.Web;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.GetProductVariant
{
    public class __Metadata
    {
        public int page { get; set; }
        public int per_page { get; set; }
        public int page_count { get; set; }
        public int total_count { get; set; }
        public object[] links { get; set; }
        public object[] sort_by { get; set; }
        public string[] sort { get; set; }
        public string[] methods { get; set; }
    }

    public class Datum
    {
        public int variant_id { get; set; }
        public int product_id { get; set; }
        public int position { get; set; }
        /// <summary>
        /// Plain int, so a missing key reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        public int _default { get; set; }
        public int quantity { get; set; }

        /// <summary>
        /// Nullable with nulls ignored, so a price left null stays null on reading and is omitted
        /// when the object is serialized.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_discount_group_1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_discount_group_2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_discount_group_3 { get; set; }
        public int photo_id { get; set; }
        public int vat { get; set; }
        public string code { get; set; }
        public int main_attribute_id { get; set; }
        public string imports_block { get; set; }
        public string delivery_time { get; set; }

        /// <summary>
        /// Handled like the other price members: nullable, and dropped from the output when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price_auciton { get; set; }
        public string ean { get; set; }
        public int is_promotion { get; set; }
        public string warehouse_localisation { get; set; }
        public object photo { get; set; }
        /// <summary>
        /// Each Feature carries its position as text, unlike the int position on the variant
        /// itself.
        /// </summary>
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
