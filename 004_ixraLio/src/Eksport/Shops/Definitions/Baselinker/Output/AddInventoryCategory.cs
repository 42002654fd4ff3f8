/*
 * Response read after adding an inventory category: status must be present, while category_id and
 * the error fields may be absent.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class AddInventoryCategory
    {
        /// <summary>
        /// An absent key leaves error_code null.
        /// </summary>
        [JsonProperty(PropertyName = "error_code", Required = Required.Default)] //Tylko w przyapdku błędu
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string error_code { get; set; }

        [JsonProperty(PropertyName = "error_message", Required = Required.Default)] //Tylko w przyapdku błędu
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string error_message { get; set; }

        /// <summary>
        /// Required.Always: deserializing JSON without a non-null status throws.
        /// </summary>
        [JsonProperty(PropertyName = "status", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string status { get; set; }

        /// <summary>
        /// A plain int with the default Required setting, so a missing category_id leaves 0 rather
        /// than throwing.
        /// </summary>
        [JsonProperty(PropertyName = "category_id")]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int category_id { get; set; }
    }
}
