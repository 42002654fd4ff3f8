/*
 * Shapes for a paged list of units. Each Unit carries a string floating_point, a nullable
 * updated_at and fixed pl_PL and en_US translation slots. None of these members is marked to
 * ignore nulls, so Json.NET writes a null member as a JSON null instead of leaving it out.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Units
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
        public string floating_point { get; set; }
        /// <summary>
        /// translations has exactly two named slots, so a language key other than pl_PL or en_US in
        /// the JSON has no member to fill.
        /// </summary>
        public Translations translations { get; set; }
        public DateTime? updated_at { get; set; }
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
        /// Every Pl_PL member here is a string, ids included, so ids need parsing before numeric
        /// use.
        /// </summary>
        public string translation_id { get; set; }
        public string unit_id { get; set; }
        public string name { get; set; }
        public string lang_id { get; set; }
    }
}
