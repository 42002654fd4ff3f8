/*
 * Defines the JSON shape of a Sylius product for the management API, together with the nested
 * types it uses. Product holds a code, En_US translations keyed by string with their Seometadata,
 * string lists of options and channels, one ProductVariant from the ProductVariants namespace, and
 * Image entries. Option describes an option with its Value list and Pl_PL translations, and
 * reaches its href through _Links and Self. Every property skips nulls, so only fields that were
 * set reach the serialized JSON, and nulls in incoming JSON leave the property at its default.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.Products
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Reflection;
    using ixraLio.Eksport.Shops.Definitions.SyliusREST.Manage.ProductVariants;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Product
    {
        /// <summary>
        /// Every Product property is nullable or a reference type. A Product built with only a code
        /// and translations therefore serializes to just those two keys.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, En_US> translations { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? enabled { get; set; }

        /// <summary>
        /// options and channels are lists of plain strings here, not Option objects, so they carry
        /// whatever strings the caller puts in.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> options { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<string> channels { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ProductVariant variant { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Image> images { get; set; }

        /// <summary>
        /// productTaxons is typed object, so any JSON shape can be assigned or read; it is left out
        /// while null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object productTaxons { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Image
    {
        /// <summary>
        /// This Image has type and file strings. It is a different type from the Image in the
        /// SyliusREST.Products namespace, which has id and path.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string file { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class En_US
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slug { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string shortDescription { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string descriptionPrefix { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }

        /// <summary>
        /// seoMetadata is omitted when null, so a translation can be sent without any SEO fields.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Seometadata seoMetadata { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Seometadata
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string title { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string metaDescription { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string metaKeywords { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Option
    {
        /// <summary>
        /// Unlike Product's fields, Option's id and position are plain ints. They are always
        /// serialized, as 0 when unset, despite the null-skip attribute.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int position { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Value> values { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, Pl_PL> translations { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public _Links _links { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Pl_PL
    {
        /// <summary>
        /// Pl_PL and Pl_PL1 share locale and id but differ in their text field: Pl_PL has name,
        /// while Pl_PL1, which Value.translations uses, has value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string locale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class _Links
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Self self { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Self
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string href { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Value
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, Pl_PL1> translations { get; set; }
    }

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Pl_PL1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string locale { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string value { get; set; }
    }
}
