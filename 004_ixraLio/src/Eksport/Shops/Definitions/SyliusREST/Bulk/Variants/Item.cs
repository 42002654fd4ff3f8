/*
 * Defines the JSON bodies for a bulk variant update. Item carries a variant code with optional
 * stock and price values, and Response reads back a code with its numeric id.
 */
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants
{
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Item
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? onHand { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? originalPrice { get; set; }
        /// <summary>
        /// Unlike the other properties, distinction is written even when null, so the serialized
        /// JSON always has a distinction key and sends null when no value is set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public string distinction { get; set; }
    }

    public class Response
    {
        public string code { get; set; }
        public int id { get; set; }
    }
}
