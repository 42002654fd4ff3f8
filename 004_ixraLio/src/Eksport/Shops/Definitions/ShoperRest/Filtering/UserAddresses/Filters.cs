/*
 * Holds filter criteria for user addresses in the same pattern. Each property is nullable and
 * skipped while null, so Newtonsoft.Json writes only the fields that were set: setting only city
 * and user_id gives exactly those two keys.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.UserAddresses
{
    [Obfuscation]
    public class Filters
    {

        /// <summary>
        /// The ids are int?, so 0 is a real value that gets written; only null is skipped.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? address_book_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string company_name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pesel { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string firstname { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastname { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street_1 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string street_2 { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string city { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string zip_code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string state { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string country { get; set; }

        /// <summary>
        /// default is a C# keyword, so the property is named _default and the JsonProperty name
        /// maps it back to the JSON key "default". Without that name it would be written as
        /// _default.
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public int? _default { get; set; }

        /// <summary>
        /// This is int? rather than bool, so 0 and 1 are written as numbers and null leaves the key
        /// out.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? shipping_default { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string phone { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string sortkey { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string country_code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? user_id { get; set; }

        /// <summary>
        /// The timestamps are strings and are sent as whatever text is set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string created_at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string updated_at { get; set; }
    }
}
