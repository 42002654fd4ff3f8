/*
 * Shapes for options: List carries a string count, the paging ints and an array of Option. Each
 * Option points to its group through group_id and holds ordering, type and flag fields plus pl_PL
 * and en_US translations. Every Option and Pl_PL member is nullable with nulls ignored. An Option
 * built with only some members set writes just those keys, and missing keys read back as null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Options
{
    /// <summary>
    ///  List
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class List
    {
        public string count { get; set; }
        public int pages { get; set; }
        public int page { get; set; }
        public Option[] list { get; set; }
    }

    /// <summary>
    ///  Option
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Option
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? option_id { get; set; }
        /// <summary>
        /// group_id carries the same name as the id on OptionGroups.OptionGroup.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? group_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? order { get; set; }
        /// <summary>
        /// type is free text; this class enforces no set of allowed values.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
        /// <summary>
        /// required, filters and stock are ints rather than booleans, so any flag test compares
        /// against a number.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? required { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? filters { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? stock { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Translations translations { get; set; }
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
        /// <summary>
        /// option_id in the translation repeats the owning Option's id; nothing here keeps the two
        /// in step.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? option_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? lang_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }
}
