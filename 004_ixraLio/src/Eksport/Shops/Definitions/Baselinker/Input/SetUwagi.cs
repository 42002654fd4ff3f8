/*
 * Request body that sets admin_comments on one order; order_id is required.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class SetUwagi
        {
        /// <summary>
        /// Always written, as 0 if never set.
        /// </summary>
        [JsonProperty(PropertyName = "order_id", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int order_id { get; set; }

        /// <summary>
        /// Only null leaves the key out, and the request then carries order_id alone.
        /// </summary>
        [JsonProperty(PropertyName = "admin_comments", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string admin_comments { get; set; }
    }
}
