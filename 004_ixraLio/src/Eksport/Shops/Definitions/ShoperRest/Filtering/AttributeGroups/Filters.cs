/*
 * Holds filter criteria for attribute groups. Every property is nullable and marked to be skipped
 * while null, so Newtonsoft.Json writes only the criteria that were set: setting only lang_id to 1
 * gives {"lang_id":1}.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.AttributeGroups
{
    [Obfuscation]
    public class Filters
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? attribute_group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? lang_id { get; set; }

        /// <summary>
        /// active and filters are bool?, so false is still written and only null is left out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? filters { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string created_at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string updated_at { get; set; }
    }
}
