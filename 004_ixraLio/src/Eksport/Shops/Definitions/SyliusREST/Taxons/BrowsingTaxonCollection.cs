/*
 * Maps a paged listing of taxons from JSON for Newtonsoft.Json. Collection keeps the paging
 * counters and an _embedded list of Item taxons, and each taxon carries per-locale translations,
 * images, links, and its root and parent taxons. The nesting is typed only to a fixed depth:
 * Parent in turn holds Root1 and Parent1, whose translations, images and links stay untyped, so
 * ancestors further up are not read as typed objects. The translation dictionaries on Item, Root
 * and Parent are read through DictionaryConverterWithType with Pl_PL values.
 */
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Taxons
{
    /// <summary>
    /// Unlike the order and tax-rate envelopes, this one declares no _links property, so only the
    /// counters and the embedded taxons are mapped.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Collection
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int page { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int limit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int pages { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int total { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Embedded _embedded { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Self self { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public First first { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Last last { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class First
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Last
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Embedded
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Item> items { get; set; }
    }

    /// <summary>
    /// One taxon. Only Item's own properties carry the null-skipping attribute; the nested Root and
    /// Parent types do not.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Item
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int position { get; set; }
        /// <summary>
        /// Keys are strings and each value is a Pl_PL entry, read through
        /// DictionaryConverterWithType. Because nulls are skipped, a null translations value leaves
        /// the dictionary null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(DictionaryConverterWithType<string, Pl_PL>))]
        public Dictionary<string, Pl_PL> translations { get; set; }
        /// <summary>
        /// Because images is an untyped object[], each element arrives as whatever Newtonsoft.Json
        /// builds for an object target, such as a JObject.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] images { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links1 _links { get; set; }
        /// <summary>
        /// root and parent hold whole taxon objects, not hrefs, and a missing or null value leaves
        /// them null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Root root { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Parent parent { get; set; }
    }
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Translations
    {
        public Pl_PL pl_PL { get; set; }
    }
    /// <summary>
    /// The value type of the translations dictionaries: a locale string together with the
    /// per-locale id, name and slug. Despite the class name, it accepts any locale.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Pl_PL
    {
        public string locale { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public string slug { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links1
    {
        /// <summary>
        /// Because self is typed as object, the link arrives as raw JSON data (for example a
        /// JObject holding href) rather than as a typed class.
        /// </summary>
        public object self { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self1
    {
        public string href { get; set; }
    }

    /// <summary>
    /// The root taxon as embedded in an item. Its properties lack the null-skipping attribute, so
    /// under default serializer settings a JSON null for id or position fails to convert to int.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Root
    {
        public string name { get; set; }
        public int id { get; set; }
        public string code { get; set; }
        public int position { get; set; }
        [JsonConverter(typeof(DictionaryConverterWithType<string, Pl_PL>))]
        public Dictionary<string, Pl_PL> translations { get; set; }
        public object[] images { get; set; }
        public _Links2 _links { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links2
    {
        public object self { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self2
    {
        [System.Reflection.Obfuscation]
        public string href { get; set; }
    }

    /// <summary>
    /// The direct parent of an item. Like Root, its properties have no null-skipping attribute, and
    /// it goes one level further through root and parent.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Parent
    {
        public string name { get; set; }
        public int id { get; set; }
        public string code { get; set; }
        public int position { get; set; }
        /// <summary>
        /// Parent keeps typed translations like Item and Root, but the Root1 and Parent1 types
        /// below it no longer type their translations.
        /// </summary>
        [JsonConverter(typeof(DictionaryConverterWithType<string, Pl_PL>))]
        public Dictionary<string, Pl_PL> translations { get; set; }
        public object[] images { get; set; }
        public _Links3 _links { get; set; }
        public Root1 root { get; set; }
        public Parent1 parent { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links3
    {
        public object self { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self3
    {
        public string href { get; set; }
    }

    /// <summary>
    /// An ancestor one level above Parent. Its translations, images and _links.self are all
    /// untyped, so values at this depth must be inspected by hand.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Root1
    {
        public string name { get; set; }
        public int id { get; set; }
        public string code { get; set; }
        public int position { get; set; }
        public object[] translations { get; set; }
        public object[] images { get; set; }
        public _Links4 _links { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links4
    {
        public object self { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self4
    {
        public string href { get; set; }
    }

    /// <summary>
    /// Parent's own parent, shaped like Root1 with untyped translations, images and links. No
    /// further parent or root is mapped below it.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Parent1
    {
        public string name { get; set; }
        public int id { get; set; }
        public string code { get; set; }
        public int position { get; set; }
        public object[] translations { get; set; }
        public object[] images { get; set; }
        public _Links5 _links { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class _Links5
    {
        public object self { get; set; }
    }

    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class Self5
    {
        public string href { get; set; }
    }
}
