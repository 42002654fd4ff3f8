/*
 * Newtonsoft.Json shapes for attributes and images. Attribute carries an optional id, a code, a
 * type, a Name1 and an array of Value entries, each of which holds a Value1. Name1, Value1, Title1
 * and Description2 each hold the same four language strings, deu, eng, pol and slv, all marked
 * Ignore, so only languages that are set reach the JSON: setting just pol gives {"pol":"…"}. Image
 * holds a url, a title, a description, a hash, a type and two object arrays. External1 holds
 * module, external_id and name.
 */
namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateBulk
{
    using System;

    using Newtonsoft.Json;

    public class Attribute
    {
        /// <summary>
        /// A null id is omitted from the JSON; the other members lack Ignore and are written as
        /// null when unset.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        public string code { get; set; }

        public string type { get; set; }

        public Name1 name { get; set; }

        public Value[] values { get; set; }
    }

    /// <summary>
    /// Any language left null is dropped, so an empty Name1 serializes as {}.
    /// </summary>
    public class Name1
    {
        [JsonProperty("deu", NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }

        [JsonProperty("eng", NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }

        [JsonProperty("pol", NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }

        [JsonProperty("slv", NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    public class Value
    {
        /// <summary>
        /// Same rule as Attribute.id: a null id is left out, while code and value are written even
        /// when null.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        public string code { get; set; }

        public Value1 value { get; set; }
    }

    /// <summary>
    /// Same four-language layout as Name1, kept as a separate type.
    /// </summary>
    public class Value1
    {
        [JsonProperty("deu", NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }

        [JsonProperty("eng", NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }

        [JsonProperty("pol", NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }

        [JsonProperty("slv", NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    /// <summary>
    /// No member here has Ignore, so unset fields are written as null; externals and
    /// stores_exclusions take elements of any shape.
    /// </summary>
    public class Image
    {
        public object[] externals { get; set; }

        public string url { get; set; }

        public Title1 title { get; set; }

        public Description2 description { get; set; }

        public string hash { get; set; }

        public string type { get; set; }

        public object[] stores_exclusions { get; set; }
    }

    /// <summary>
    /// Null languages are dropped from the title.
    /// </summary>
    public class Title1
    {
        [JsonProperty("deu", NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }

        [JsonProperty("eng", NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }

        [JsonProperty("pol", NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }

        [JsonProperty("slv", NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    /// <summary>
    /// Same layout and null handling as Title1.
    /// </summary>
    public class Description2
    {
        [JsonProperty("deu", NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }

        [JsonProperty("eng", NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }

        [JsonProperty("pol", NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }

        [JsonProperty("slv", NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    /// <summary>
    /// Plain strings with no attributes, so all three keys are written, null when unset.
    /// </summary>
    public class External1
    {
        public string module { get; set; }

        public string external_id { get; set; }

        public string name { get; set; }
    }
}
