/*
 * Reply to adding an attribute value, and its error body, declared for Newtonsoft.Json. Both
 * shapes match the Attributes namespace, except that data here is a single Attribute rather than
 * an array.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Definitions.SellyAPI.Response.AddAttributeValue
{
    public class Attributes
    {
        /// <summary>
        /// A single object, so a reply whose data is an array does not fit this type.
        /// </summary>
        public Attribute data { get; set; }
    }

    public class Attribute
    {
        /// <summary>
        /// Nullable with nulls ignored: a missing id stays null on reading, and a serialized
        /// instance leaves out members that were never set.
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
    /// Error body; code is nullable, so a missing code stays null instead of reading as 0.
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
