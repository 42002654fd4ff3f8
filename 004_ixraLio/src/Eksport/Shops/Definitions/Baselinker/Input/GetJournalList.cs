/*
 * Query for reading journal entries, optionally filtered by last_log_id, a list of log types and
 * an order id.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
    {
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetJournalList
        {
        /// <summary>
        /// A long, so log ids beyond the int range fit.
        /// </summary>
        [JsonProperty(PropertyName = "last_log_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public long? last_log_id { get; set; }

        /// <summary>
        /// Sent as a JSON array of ints; null omits the key, and an empty array sends [].
        /// </summary>
        [JsonProperty(PropertyName = "logs_types", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int[] logs_types { get; set; }

        [JsonProperty(PropertyName = "order_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? order_id { get; set; }
    }
}
