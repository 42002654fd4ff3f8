/*
 * Json.NET carries an attribute group's fields. Null properties are left out, so only the fields
 * that were assigned are written. categories serializes as a JSON array of integers.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Manage.AttributeGroups
{
    [Obfuscation]
    public class AttributeGroup
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? lang_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? filters { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<int> categories { get; set; }
    }
}
