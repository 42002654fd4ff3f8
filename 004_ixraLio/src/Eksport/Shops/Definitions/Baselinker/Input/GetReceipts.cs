/*
 * The same two optional filters as GetReceipt, receipt_id and order_id, each omitted from the JSON
 * while null.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetReceipts
    {
        [JsonProperty(PropertyName = "receipt_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? receipt_id { get; set; }
        /// <summary>
        /// Setting 0 sends 0; only null removes the key.
        /// </summary>
        [JsonProperty(PropertyName = "order_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? order_id { get; set; }
    }
}
