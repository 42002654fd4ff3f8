/*
 * Response listing order sources, grouped under outer string keys into maps from int id to string.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetOrderSources
    {
        [JsonProperty(PropertyName = "status", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string status { get; set; }

        /// <summary>
        /// The inner keys are JSON property names parsed into ints, so a key that is not a number
        /// makes deserialization fail.
        /// </summary>
        [JsonProperty(PropertyName = "sources", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public Dictionary<string, Dictionary<int, string>> sources { get; set; }
    }
}
