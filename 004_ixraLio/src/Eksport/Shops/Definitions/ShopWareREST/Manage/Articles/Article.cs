/*
 * Defines the JSON form of an article with its variants, written and read through Json.NET.
 * Article is the root: it refers to categories by id and holds a main detail with prices, images
 * and attribute fields. It also holds a configurator set of option groups and a list of variants
 * that name their options as text. Nearly every property carries NullValueHandling.Ignore, so a
 * null value is left out of the JSON. Non-nullable value-type properties can never be null and are
 * always written.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.ShopWareREST.Manage.Articles
{
    /// <summary>
    /// Root of the body; null properties are dropped, so an instance with only a few properties set
    /// serializes to just those keys, with useNumberAsId as the exception noted below.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Article
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string descriptionLong { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string keywords { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string metaTitle { get; set; }
        /// <summary>
        /// tax and taxId are two separate keys, each written only when it holds a value.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? tax { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string supplier { get; set; }
        /// <summary>
        /// Each entry refers to a category by id alone, using the Category class below, not the one
        /// in ArticlesFull.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Category> categories { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Maindetail mainDetail { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Configuratorset configuratorSet { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? taxId { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Variant> variants { get; set; }
            /// <summary>
            /// Initialised to false, so unlike its neighbours this key appears in the JSON by
            /// default, as false; assign null to leave it out. On reading, a JSON null is skipped
            /// and the value stays false.
            /// </summary>
            [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? useNumberAsId { get; set; } = false;
    }
    [System.Reflection.Obfuscation]
    public class Supplier
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }
    /// <summary>
    /// Main detail of the article: order number, supplier number, stock, weight, EAN, prices,
    /// images and attribute fields. Variant carries a similar set for each further variant.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Maindetail
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string supplierNumber { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? inStock { get; set; }
        /// <summary>
        /// decimal? keeps a weight such as 0.25 exact and drops the key when null.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? weight { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Price> prices { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Image> images { get; set; }
        /// <summary>
        /// Resolves to the Attribute class declared below, not System.Attribute: a type in the
        /// enclosing namespace takes precedence over one imported by using System.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Attribute attribute { get; set; }
    }
    /// <summary>
    /// Image entry pointing at a link. main and position are non-nullable, so despite
    /// NullValueHandling.Ignore they are always written, as false and 0 when not set.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Image
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string link { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool main { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int position { get; set; }
    }
    /// <summary>
    /// One price keyed by customer group; an instance with both fields null serializes to an empty
    /// object, {}.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string customerGroupKey { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? price { get; set; }
    }
    /// <summary>
    /// Lists option groups, each with a name and its Option entries.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Configuratorset
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Group> groups { get; set; }

    }
    [System.Reflection.Obfuscation]
    public class Group
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Option> options { get; set; }
    }
    [System.Reflection.Obfuscation]
    public class Option
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string name { get; set; }
    }
    /// <summary>
    /// Category reference by id only; with id null the entry is written as {}.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Category
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
    }
    /// <summary>
    /// One variant. configuratorOptions names a group and option as plain strings instead of the
    /// nested Group and Option objects used in configuratorSet; number, stock, prices, EAN and
    /// attribute follow Maindetail's fields.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Variant
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? isMain { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string number { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? inStock { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string additionaltext { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Configuratoroption> configuratorOptions { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Price> prices { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Attribute attribute { get; set; }
    }
    /// <summary>
    /// Free-text fields attr1 to attr20 plus sales and price figures. The strings and
    /// salesSixtyDays are dropped when null. totalSales and the three decimal prices are
    /// non-nullable, so a fresh Attribute is written with totalSales 0, acquisitionPrice 0,
    /// averageAcquisitionPrice 0 and detailPrice 0.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Attribute
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr1 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr2 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr3 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr4 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr5 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr6 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr7 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr8 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr9 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr10 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr11 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr12 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr13 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr14 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr15 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr16 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr17 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr18 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr19 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string attr20 { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int totalSales { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal acquisitionPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal averageAcquisitionPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal detailPrice { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? salesSixtyDays { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string originalProductName { get; set; }

    }
    /// <summary>
    /// Pairs a group name with an option name for one variant; both are text, so the pair is
    /// identified by name rather than by id.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class Configuratoroption
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string group { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string option { get; set; }
    }
}
