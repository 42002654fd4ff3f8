/*
 * Models one ShopWare category record in which every property is marked to skip nulls. On writing,
 * only fields that were set, and any value types, appear in the JSON. On reading, JSON nulls are
 * ignored and the property keeps its default.
 */
namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Categories
{
    using Newtonsoft.Json;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Datum
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        /// <summary>
        /// active is a non-nullable bool, so the null rule never applies to it: it is always
        /// written, as false unless set.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool active { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? position { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? parentId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? mediaId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string childrenCount { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string articleCount { get; set; }
    }
}
