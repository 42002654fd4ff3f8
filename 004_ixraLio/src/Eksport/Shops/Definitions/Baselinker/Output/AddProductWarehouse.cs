/*
 * Response read after adding a product: status and warnings must be present, while product_id and
 * the error fields may be missing.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class AddProductWarehouse
    {
        [JsonProperty(PropertyName = "error_code", Required = Required.Default)] //Tylko w przyapdku błędu
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string error_code { get; set; }

        [JsonProperty(PropertyName = "error_message", Required = Required.Default)] //Tylko w przyapdku błędu
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string error_message { get; set; }

        /// <summary>
        /// status is required, and a response without it throws.
        /// </summary>
        [JsonProperty(PropertyName = "status", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string status { get; set; }

        /// <summary>
        /// An int?, so a response without product_id leaves it null instead of 0.
        /// </summary>
        [JsonProperty(PropertyName = "product_id")]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? product_id { get; set; }

        /// <summary>
        /// Each warning is kept as an untyped object under its string key; a response that lacks
        /// warnings, or has warnings set to null, fails to deserialize under Required.Always.
        /// </summary>
        [JsonProperty(PropertyName = "warnings", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public Dictionary<string, object> warnings { get; set; }
    }
}
