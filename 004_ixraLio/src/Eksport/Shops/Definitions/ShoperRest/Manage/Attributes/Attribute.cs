/*
 * Json.NET carries a single attribute definition. Every property is nullable and omitted when
 * null. options serializes as a JSON array of strings.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.Attributes
{
    [Obfuscation]
    public class Attribute
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? attribute_group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }

        [JsonProperty(PropertyName = "default", NullValueHandling = NullValueHandling.Ignore)]
        public string @default { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> options { get; set; }
    }
}
