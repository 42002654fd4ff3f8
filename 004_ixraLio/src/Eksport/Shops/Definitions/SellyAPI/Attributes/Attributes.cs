/*
 * Attribute list reply and error body, both declared for Newtonsoft.Json. Every member is nullable
 * and marked to ignore null values, so a missing or null key leaves the member null, and a
 * serialized instance omits members that were never set.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Attributes
{
    public class Attributes
    {
        public Attribute[] data { get; set; }
    }

    public class Attribute
    {
        /// <summary>
        /// Nullable, so an absent id stays null instead of reading as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? attribute_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? postion { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string uri { get; set; }
    }

    /// <summary>
    /// Error body; code is nullable, so a reply without a code leaves it null rather than 0.
    /// </summary>
    public class Error
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string message_detail { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string message { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? code { get; set; }
    }
}
