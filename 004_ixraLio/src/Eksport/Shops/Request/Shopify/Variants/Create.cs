/*
 * Wraps a single variant for a create request: three option values, id, price, SKU and barcode.
 * Each is dropped from the JSON when null.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Request.Shopify.Variants
{
    public class Create
    {
        public Variant variant { get; set; }
    }

    /// <summary>
    /// This type has the same fields and null rules as Products.Variant but is a separate type, so
    /// one cannot be assigned where the other is expected.
    /// </summary>
    public class Variant
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string option1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string option2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string option3 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Int64? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sku { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string barcode { get; set; }
    }
}
