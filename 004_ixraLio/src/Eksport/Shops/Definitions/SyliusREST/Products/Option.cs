/*
 * Models a Sylius product option with an id, a code, a position, a Value array, translations, and
 * a _Links2 whose Self2 carries an href. Both translation dictionaries in this file map string
 * keys to Pl_PL records that hold a locale, an id and a name.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using ExtensionMethods.Newtonsoft.Converters;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Option
    {
        public int id { get; set; }

        public string code { get; set; }

        public int position { get; set; }

        public Value[] values { get; set; }

        /// <summary>
        /// translations is read and written through DictionaryConverterWithType rather than
        /// Newtonsoft's default dictionary handling, so any change to that converter changes how
        /// this map binds.
        /// </summary>
        [JsonConverter(typeof(DictionaryConverterWithType<string, Pl_PL>))]
        public Dictionary<string, Pl_PL> translations { get; set; }

        public _Links2 _links { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Pl_PL
    {
        public string locale { get; set; }

        public int id { get; set; }

        public string name { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class _Links2
    {
        public Self2 self { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Self2
    {
        public string href { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Value
    {
        public string code { get; set; }

        /// <summary>
        /// Value reuses Pl_PL, so its translations expose name, not the value field of the
        /// management namespace's Pl_PL1.
        /// </summary>
        [JsonConverter(typeof(DictionaryConverterWithType<string, Pl_PL>))]
        public Dictionary<string, Pl_PL> translations { get; set; }
    }
}
