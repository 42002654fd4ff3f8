/*
 * Wraps product properties for a product request body. Callers set a single Variant on the variant
 * property, which is hidden from JSON. The private variants getter turns it into a one-element
 * array under the variants key, or into null, which is then omitted. Every other field is also
 * dropped when null.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Request.Shopify.Products
{
    public class Product
    {
        public ProductProperties product{ get; set; }
    }

    /// <summary>
    /// Every field here is either a string or nullable, and all carry ignore rules, so an empty
    /// Variant serializes as {}.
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

    public class ProductProperties
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Int64? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string body_html { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string vendor { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string product_type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Metafield[] metafields { get; set; }

        /// <summary>
        /// Only one variant can be sent through this model. The variants array is rebuilt from this
        /// property on each serialization, so assigning a new value replaces the old one.
        /// </summary>
        [JsonIgnore]
        public Variant variant { get; set; }

        /// <summary>
        /// Newtonsoft reads this private getter because JsonProperty opts it in. For example, a
        /// variant with sku "A1" serializes as "variants":[{"sku":"A1"}], and a null variant leaves
        /// the key out.
        /// </summary>
        [JsonProperty("variants", NullValueHandling = NullValueHandling.Ignore)]
        private Variant[] variants { get { return variant == null ? null : new[] { variant }; } }
    }

    public class Metafield
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string key { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }

        /// <summary>
        /// The JSON key is "namespace" because the JsonProperty name gives it; only the C# name was
        /// changed to avoid the keyword.
        /// </summary>
        [JsonProperty("namespace", NullValueHandling = NullValueHandling.Ignore)]
        public string _namespace { get; set; }
    }
}
