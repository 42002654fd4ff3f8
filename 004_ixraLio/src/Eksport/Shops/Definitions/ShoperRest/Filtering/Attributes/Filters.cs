/*
 * Holds filter criteria for attributes. Each nullable property is left out of the Newtonsoft.Json
 * output while null, so an instance with nothing set serializes as {}.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Attributes
{
    [Obfuscation]
    public class Filters
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? attribute_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? attribute_group_id { get; set; }

        /// <summary>
        /// order and type are int?, so a value of 0 is written, not skipped; only null is omitted.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string _default { get; set; }

        /// <summary>
        /// created_at and updated_at are plain strings, so whatever text is set is sent unchanged,
        /// with no date formatting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string created_at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string updated_at { get; set; }
    }
}
