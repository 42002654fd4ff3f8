/*
 * Request body for adding a price group, with a required name and an optional description and
 * currency; only the three attributed properties are serialized.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class AddInventoryPriceGroup
    {
        /// <summary>
        /// Left out of the JSON while null, and so is currency.
        /// </summary>
        [JsonProperty(PropertyName = "description", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string description { get; set; }

        /// <summary>
        /// Required.Always makes serialization throw if name is null, so it must be set before
        /// sending.
        /// </summary>
        [JsonProperty(PropertyName = "name", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string name { get; set; }

        [JsonProperty(PropertyName = "currency", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string currency { get; set; }
    }
}
