/*
 * Bulk price update body: a products list of per-variant entries. product_id and variant_id are
 * plain ints and are always written. Every other field is nullable and marked Ignore, so only the
 * fields that were set reach the JSON.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.ProductUpdatePrices
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ProductUpdatePrices
    {
        public List<ProductUpdatePrice> products { get; set; }
    }

    public class ProductUpdatePrice
    {
        /// <summary>
        /// Unset ids serialize as 0 rather than being omitted, so both have to be assigned on each
        /// entry.
        /// </summary>
        public int product_id { get; set; }
        public int variant_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? previous_price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string availability { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string availability_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivery_time { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_price_level_1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_price_level_2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_price_level_3 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string promotion { get; set; }
    }
}
