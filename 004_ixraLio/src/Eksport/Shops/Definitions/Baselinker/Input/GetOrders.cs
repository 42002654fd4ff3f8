/*
 * Order list filters: the nullable members are left out while null, so only the filters that are
 * set appear in the request; include_custom_extra_fields is the exception and is always sent.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Input
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetOrders
    {
        [JsonProperty(PropertyName = "order_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? order_id { get; set; }

        /// <summary>
        /// Both date filters are ints, so the caller must turn dates into numbers.
        /// </summary>
        [JsonProperty(PropertyName = "date_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? date_from { get; set; }

        [JsonProperty(PropertyName = "id_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? id_from { get; set; }

        [JsonProperty(PropertyName = "date_confirmed_from", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? date_confirmed_from { get; set; }

        /// <summary>
        /// A bool? rather than a bool, so the key can be omitted entirely instead of being forced
        /// to false.
        /// </summary>
        [JsonProperty(PropertyName = "get_unconfirmed_orders", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool? get_unconfirmed_orders { get; set; }

        /// <summary>
        /// status_id is nullable; 0 is a real value and is sent, and only null is omitted.
        /// </summary>
        [JsonProperty(PropertyName = "status_id", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public int? status_id { get; set; }

        /// <summary>
        /// filter_email is sent as given and omitted while null.
        /// </summary>
        [JsonProperty(PropertyName = "filter_email", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public string filter_email { get; set; }
        /// <summary>
        /// Non-nullable, so include_custom_extra_fields is sent on every request, as false by
        /// default.
        /// </summary>
        [JsonProperty(PropertyName = "include_custom_extra_fields", NullValueHandling = NullValueHandling.Ignore)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public bool include_custom_extra_fields { get; set; }
        
    }
}
