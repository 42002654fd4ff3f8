/*
 * Models products in both directions. Collection and Item read a JSON page of products, and
 * because every Item property is nullable and ignored when null, a caller can also build a partial
 * product body that leaves out unset properties. Response mirrors a single product as the service
 * returns it, with several identifiers and the active flag as strings and its timestamps as
 * expression objects rather than dates. Gallery entries and a self link hang off each Item.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.Products
{
    [System.Reflection.Obfuscation]
    public class Collection
    {
        public List<Item> items { get; set; }
        public _Links _links { get; set; }
        public _Meta _meta { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links
    {
        public Self self { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Item
    {
        /// <summary>
        /// Null properties are skipped on output, so an Item with only name = "A" and net_price =
        /// 10.5 set serializes to just those two keys instead of sending zeros or nulls for the
        /// rest.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? product_category_id { get; set; }
        /// <summary>
        /// The C# name is set__id but the JSON key is set_id, both when reading and when writing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("set_id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? set__id { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string thumbnail { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string thumbnail_type { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ean { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string description { get; set; }
        /// <summary>
        /// Stock is a whole number here, while Response.amount is a decimal.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? amount { get; set; }
        /// <summary>
        /// Net price, tax rate and gross price are stored independently; the class does not compute
        /// gross from net and rate.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? net_price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? tax_rate { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public decimal? gross_price { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? active { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public _Links1 _links { get; set; }
        /// <summary>
        /// Each Gallery entry keeps a src and a type; when the list is null the gallery key is left
        /// out of serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<Gallery> gallery { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Gallery
    {
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string src { get; set; }
        [Newtonsoft.Json.JsonProperty(NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string type { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links1
    {
        public Self1 self { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self1
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Response
    {
        public string product_category_id { get; set; }
        [Newtonsoft.Json.JsonProperty("set_id")]
        public string set__id { get; set; }
        public string name { get; set; }
        public string code { get; set; }
        public string ean { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Non-nullable decimals stay 0 when the key is absent.
        /// </summary>
        public decimal amount { get; set; }
        public decimal net_price { get; set; }
        public decimal gross_price { get; set; }
        public string active { get; set; }
        public string slug { get; set; }
        public string thumbnail_path { get; set; }
        public string thumbnail_base_url { get; set; }
        /// <summary>
        /// Timestamps arrive as objects with an expression and parameters, not as date values.
        /// </summary>
        public Created_At created_at { get; set; }
        public Updated_At updated_at { get; set; }
        public object created_by { get; set; }
        public object updated_by { get; set; }
        public int id { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Created_At
    {
        public string expression { get; set; }
        /// <summary>
        /// No JsonProperty name is set, so the JSON key must be _params exactly for this to bind.
        /// </summary>
        public object[] _params { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Updated_At
    {
        public string expression { get; set; }
        public object[] _params { get; set; }
    }



}
