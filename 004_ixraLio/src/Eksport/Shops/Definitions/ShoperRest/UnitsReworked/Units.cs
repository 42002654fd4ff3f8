/*
 * Shapes for a paged unit list. Unit.translations is a dictionary keyed by string and is read
 * through DictionaryConverterWithType<string, Pl_PL>, so any number of language keys fit instead
 * of two fixed slots. The Translations class with pl_PL and en_US slots is declared here, but Unit
 * does not refer to it.
 */
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.UnitsReworked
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
        public Unit[] list { get; set; }
    }

    /// <summary>
    ///  Unit
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Unit
    {
        public int unit_id { get; set; }
        /// <summary>
        /// floating_point is kept as a string, so any flag test on it compares text.
        /// </summary>
        public string floating_point { get; set; }
		  [JsonConverter(typeof(DictionaryConverterWithType<string, Pl_PL>))]
		  public Dictionary<string, Pl_PL> translations { get; set; }
    }

    /// <summary>
    ///  Translations
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Translations
    {
        public Pl_PL pl_PL { get; set; }
        public Pl_PL en_US { get; set; }
    }

    /// <summary>
    ///  Pl_PL
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Pl_PL
    {
        /// <summary>
        /// translation_id and lang_id are ints here, while unit_id stays a string.
        /// </summary>
        public int translation_id { get; set; }
        public string unit_id { get; set; }
        public string name { get; set; }
        public int lang_id { get; set; }
    }
}
