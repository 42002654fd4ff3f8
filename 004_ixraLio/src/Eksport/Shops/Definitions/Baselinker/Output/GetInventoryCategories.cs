/*
 * Response listing inventory categories as a required list of Category records; it derives from
 * Status.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [JsonObject(MemberSerialization.OptIn)]
    [System.Reflection.Obfuscation]
    public class GetInventoryCategories : Status
    {
        /// <summary>
        /// Each category must carry category_id, name and parent_id, or deserialization throws.
        /// </summary>
        [JsonObject(MemberSerialization.OptIn)]
        [System.Reflection.Obfuscation]
        public class Category
        {
            [JsonProperty(PropertyName = "category_id", Required = Required.Always)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public int category_id { get; set; }

            [JsonProperty(PropertyName = "name", Required = Required.Always)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public string name { get; set; }

            /// <summary>
            /// parent_id is required like the others, so one category without it fails the whole
            /// response.
            /// </summary>
            [JsonProperty(PropertyName = "parent_id", Required = Required.Always)]
            [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
            public int parent_id { get; set; }
        }

        /// <summary>
        /// Deserialized as a List behind IList; a missing or null categories key throws, and an
        /// empty array gives an empty list.
        /// </summary>
        [JsonProperty(PropertyName = "categories", Required = Required.Always)]
        [System.Reflection.Obfuscation(Exclude = false, Feature = "renaming", ApplyToMembers = true)]
        public IList<Category> categories { get; set; }
    }
}
