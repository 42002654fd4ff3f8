/*
 * Holds filter criteria for users. Each property is nullable and dropped from Newtonsoft.Json
 * output while null, so an instance with only email set serializes to a single email key.
 */
using Newtonsoft.Json;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Filtering.Users
{
    [Obfuscation]
    public class Filters
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? user_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string login { get; set; }

        /// <summary>
        /// date_add and lastvisit, like created_at and updated_at, are strings passed through as
        /// set, with no date conversion.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string date_add { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastvisit { get; set; }

        /// <summary>
        /// verify_email, newsletter and active are int? rather than bool, so 0 and 1 go out as
        /// numbers. A 0 is still written; only null is omitted.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? verify_email { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? origin { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string firstname { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string lastname { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string email { get; set; }

        /// <summary>
        /// discount is decimal?, which keeps the set value exact in the output.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? discount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? newsletter { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? active { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? lang_id { get; set; }
        
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string created_at { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string updated_at { get; set; }
    }
}
