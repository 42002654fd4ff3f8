/*
 * Plain data shapes for a paged category listing: List holds the paging counters and an array of
 * Category. Each Category keys its Translations by a string in a dictionary, so one category can
 * carry any number of language entries. Flag-like fields such as root, in_loyalty, active and
 * isdefault are strings, not booleans.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest.Categories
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
        public Category[] list { get; set; }
    }

    /// <summary>
    ///  Category
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Category
    {
        public int category_id { get; set; }
        public string order { get; set; }
        public string root { get; set; }
        public string in_loyalty { get; set; }
        public Dictionary<string, Translations> translations { get; set; }
    }

    /// <summary>
    ///  Translations
    /// </summary>
	 [System.Reflection.Obfuscation]
    public class Translations
    {
        public string trans_id { get; set; }
        public int category_id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string active { get; set; }
        /// <summary>
        /// pres_id is typed object, so whatever JSON value arrives is kept in the form the
        /// deserializer produces, with no fixed type.
        /// </summary>
        public object pres_id { get; set; }
        public string isdefault { get; set; }
        public string lang_id { get; set; }
        public string seo_title { get; set; }
        public string seo_description { get; set; }
        public string seo_keywords { get; set; }
        public string seo_url { get; set; }
        public string permalink { get; set; }
        public int items { get; set; }
        /// <summary>
        /// The elements are nullable ints, so null entries inside the JSON array are kept as null.
        /// </summary>
        public int?[] attribute_groups { get; set; }
    }
}
