/*
 * Shapes for option groups: a paged List of OptionGroup, each with a Translations object whose
 * pl_PL and en_US slots share the Pl_PL type. Every OptionGroup and Pl_PL member is nullable and
 * marked to ignore nulls. When serializing, a partly filled object therefore writes only the
 * members that are set. When reading, absent or null keys leave the property null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.OptionGroups
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        public int count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        /// <summary>
        /// This list is a List&lt;OptionGroup&gt; rather than an array, so callers can add or
        /// remove entries after reading.
        /// </summary>
        public List<OptionGroup> list { get; set; }
    }

    /// <summary>
    ///  OptionGroup
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class OptionGroup
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? filters { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? total_products { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? total_stocks { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Translations translations { get; set; }

        /// <summary>
        /// updated_at is read as DateTime?, so Json.NET must parse the incoming text as a date;
        /// text it cannot parse makes deserialization throw.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? updated_at { get; set; }
    }

    /// <summary>
    ///  Translations
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Translations
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pl_PL pl_PL { get; set; }

        /// <summary>
        /// en_US reuses the Pl_PL type, so both language slots carry the same four members.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Pl_PL en_US { get; set; }
    }

    /// <summary>
    ///  Pl_PL
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Pl_PL
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? translation_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? group_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? lang_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }
}
