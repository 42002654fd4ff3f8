/*
 * Shapes for deserializing a Simon article response with Newtonsoft.Json. The root holds a
 * collection whose items dictionary is keyed by string. Each Items entry carries its parameters,
 * images and grouped documents.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.Simon.Products
{
    public class Rootobject
    {
        public Collection collection { get; set; }
    }

    public class Collection
    {
        /// <summary>
        /// Keys are kept as strings exactly as they appear in the JSON object.
        /// </summary>
        public Dictionary<string, Items> items { get; set; }
    }

    public class Items
    {
        public int id { get; set; }
        public string symbol { get; set; }
        public string ean { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Maps the JSON key params, which is a C# keyword and so cannot be used directly as the
        /// property name.
        /// </summary>
        [JsonProperty("params")]
        public Param[] _params { get; set; }
        public Image[] images { get; set; }
        public Document[] documents { get; set; }
        public string lastModified { get; set; }
        /// <summary>
        /// Price is kept as text together with a separate currency. Callers must parse it.
        /// </summary>
        public string price { get; set; }
        public string currency { get; set; }
        public string canonicalUrl { get; set; }
        public string stockAvailability { get; set; }
        public string paramsHtml { get; set; }
    }

    public class Param
    {
        public int id { get; set; }
        public string name { get; set; }
        public string value { get; set; }
        /// <summary>
        /// Typed as object, so Newtonsoft stores whatever JSON value arrives: a number, a string or
        /// a nested token.
        /// </summary>
        public object rawValue { get; set; }
        public string rawUnit { get; set; }
        public string description { get; set; }
    }

    public class Image
    {
        public string url { get; set; }
        public string md5 { get; set; }
    }

    public class Document
    {
        public string groupName { get; set; }
        public string groupId { get; set; }
        public Document1[] documents { get; set; }
    }
}
