/*
 * Holds optional order values that Newtonsoft.Json writes as one JSON object. Each property is
 * skipped when it is null, so an instance with only order_id set serializes to a single-key
 * object. Most JSON keys are the property names as written. The status group uses explicit dotted
 * names instead. No property has a default other than null, so a new instance serializes to an
 * empty object. Nothing here reads or checks values; callers fill in the properties, and the
 * serializer decides the output.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Orders
{
    [System.Reflection.Obfuscation]
    public class Filters
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? user_id { get; set; }
        /// <summary>
        /// Typed as object, so the runtime value sets the JSON form. A string is written as a JSON
        /// string, and a dictionary or anonymous object becomes a nested JSON object under the key
        /// date. Only null drops the key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object date { get; set; }
        /// <summary>
        /// The date-like properties here are plain strings and are written exactly as given, with
        /// no date formatting. An empty string is not null, so it is still sent as "".
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status_date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string confirm_date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivery_date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? status_id { get; set; }
        /// <summary>
        /// The explicit name is written literally as the single flat key "status.status_id", not as
        /// a nested status object. C# identifiers cannot contain a dot, hence the underscore in the
        /// property name. The other status.* properties follow the same pattern.
        /// </summary>
        [JsonProperty("status.status_id", NullValueHandling = NullValueHandling.Ignore)]
        public int? status_status_id { get; set; }
        [JsonProperty("status.active", NullValueHandling = NullValueHandling.Ignore)]
        public int? status_active { get; set; }
        [JsonProperty("status.default", NullValueHandling = NullValueHandling.Ignore)]
        public int? status_default { get; set; }
        [JsonProperty("status.color", NullValueHandling = NullValueHandling.Ignore)]
        public string status_color { get; set; }
        [JsonProperty("status.type", NullValueHandling = NullValueHandling.Ignore)]
        public int? status_type { get; set; }
        [JsonProperty("status.email_change", NullValueHandling = NullValueHandling.Ignore)]
        public int? status_email_change { get; set; }
        [JsonProperty("status.order", NullValueHandling = NullValueHandling.Ignore)]
        public int? status_order { get; set; }
        /// <summary>
        /// The decimal amounts are written as JSON numbers. A value of 0 is sent, because only null
        /// is left out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? sum { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? payment_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? user_order { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? shipping_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? shipping_cost { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string delivery_code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        /// <summary>
        /// The int? flags in this class, such as confirm and the is_* properties, go out as JSON
        /// numbers, not booleans. So 0 and 1 are both sent, and only null removes the key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? confirm { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes_priv { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string notes_pub { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? currency_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? currency_rate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? paid { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ip_address { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_client { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_group { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_levels { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount_code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? code_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? lang_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? origin { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? is_paid { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? is_underpayment { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? is_overpayment { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? total_products { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? total_parcels { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? billing_address_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? delivery_address_id { get; set; }
        /// <summary>
        /// Each dictionary entry becomes a string-valued property of a nested JSON object under
        /// created_at. An empty dictionary is not null, so it is still sent as {}.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> created_at { get; set; }
        /// <summary>
        /// Unlike created_at just above, this is a single string, so it produces a plain JSON
        /// string rather than an object.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string updated_at { get; set; }
    }
}
