/*
 * Query for new receipts, with optional series_id and id_from filters, each left out of the JSON
 * while null.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetNewReceipts
    {
        [JsonProperty(PropertyName = "series_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? series_id { get; set; }
        /// <summary>
        /// With both filters null, the request body is an empty JSON object.
        /// </summary>
        [JsonProperty(PropertyName = "id_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? id_from { get; set; }
    }
}
