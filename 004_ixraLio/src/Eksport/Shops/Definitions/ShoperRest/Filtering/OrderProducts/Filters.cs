/*
 * Holds filter criteria for order product records. The properties are nullable and skipped while
 * null, so Newtonsoft.Json output holds only the fields that were set. Money, quantity and weight
 * use decimal?, and the timestamps use DateTime?, so values keep exact numeric and date types.
 */
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.OrderProducts
{
    [Obfuscation]
    public class Filters
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        /// <summary>
        /// order_id is object, so a value of any type, such as a number or a nested structure, is
        /// written as given; null still drops the key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object order_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? stock_id { get; set; }

        /// <summary>
        /// decimal? keeps values exact, so 19.99 is written as 19.99 rather than as a binary
        /// approximation.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_perc { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? quantity { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? delivery_time { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pkwiu { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string tax { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? tax_value { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? unit_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string option { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? unit_fp { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }

        /// <summary>
        /// These DateTime? values are written according to the serializer's date settings, not as
        /// preformatted strings like the timestamps in the other filter classes.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? created_at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? updated_at { get; set; }
    }
}
