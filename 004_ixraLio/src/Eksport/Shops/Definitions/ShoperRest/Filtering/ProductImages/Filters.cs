/*
 * Holds optional product-image values that Newtonsoft.Json writes as one JSON object. Every
 * property ignores null, so only the values that were set appear as keys named after the
 * properties.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.ProductImages
{
    [System.Reflection.Obfuscation]
    public class Filters
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? gfx_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? product_id { get; set; }
        /// <summary>
        /// Sent as a JSON true or false. False is kept, because only null is dropped.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? main { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string unic_name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? hidden { get; set; }
        /// <summary>
        /// Written in Newtonsoft.Json's default date format, ISO 8601 text, unless the serializer
        /// settings change it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? created_at { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? updated_at { get; set; }
    }
}
