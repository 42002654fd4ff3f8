/*
 * Builds an order filter for Json.NET where every member is nullable and skipped when null, so the
 * output holds only the criteria a caller set. Setting just state to a one-element array yields an
 * object with a single state key. Created and updated dates come as start and end pairs, and
 * refunded is a string, not a flag.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Shops.Request.BRW
{
    public class UrlOrderFilter
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] commercial_order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] state { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] customer_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] service_code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? date_created_start { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? date_created_end { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? date_updated_start { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? date_updated_end { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string refunded { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] refund_reason_code { get; set; }
        /// <summary>
        /// Only null is dropped: has_open_incident set to false is still written, and an empty
        /// array in any array member is written as [].
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? has_open_incident { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? shop_id { get; set; }
    }
}
