/*
 * Defines the JSON body for adding a product variant as a tree of classes serialized with
 * Newtonsoft.Json, with AddVariant at the root nesting Attribute, Param, Availability, Image and
 * Price objects that share the multilingual Name type. Most members are nullable and marked to be
 * skipped when null, so a caller fills only the branches it needs and the rest vanish from the
 * JSON. Members without that marking are written even when null or zero, which fixes part of the
 * shape of AddVariant, Param, Attribute and Value.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;

namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.AddVariant
{
    /// <summary>
    /// code and attributes carry no null-skipping, so with default settings an unset value appears
    /// as "code": null or "attributes": null.
    /// </summary>
    public class AddVariant
    {
        public string code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? active { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }
        public Attribute[] attributes { get; set; }
        /// <summary>
        /// params is a C# keyword and cannot be a plain identifier, so the property is named
        /// _params and mapped back to the JSON key "params".
        /// </summary>
        [JsonProperty(PropertyName="params", NullValueHandling = NullValueHandling.Ignore)]
        public Param[] _params { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Availability availability { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Image image { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] services { get; set; }
    }

    /// <summary>
    /// Element of the params array; id is a non-nullable int, so it is always written and defaults
    /// to 0, and a null name or value is written as null.
    /// </summary>
    public class Param
    {
        public int id { get; set; }
        public string code { get; set; }
        public Name name { get; set; }
        public Value value { get; set; }
    }

    /// <summary>
    /// Pairs eng and pol strings with no null-skipping, so both keys appear in the JSON even when
    /// unset.
    /// </summary>
    public class Value1
    {
        public string eng { get; set; }
        public string pol { get; set; }
    }

    public class Availability
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Stock stock { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Status status { get; set; }
    }

    /// <summary>
    /// modified is typed object, so its JSON form follows whatever runtime value is assigned, for
    /// example a string or a number.
    /// </summary>
    public class Stock
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object modified { get; set; }
    }

    public class Status
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? visible { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? sellable { get; set; }
    }

    public class Name
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string deu { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string eng { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string pol { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string slv { get; set; }
    }

    /// <summary>
    /// Every member is object-typed and skipped when null, so an Image with all four unset
    /// serializes as {}.
    /// </summary>
    public class Image
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object url { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object filename { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object hash { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object content { get; set; }
    }

    /// <summary>
    /// Each price branch is optional: a Price whose special has only netto set yields a price
    /// object containing only special, and inside it only netto.
    /// </summary>
    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Special special { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Suggested suggested { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tax tax { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Modifier modifier { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Purchase purchase { get; set; }
    }

    public class Special
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? no_return { get; set; }
    }

    public class Suggested
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Tax
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? rate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? excluded { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? released { get; set; }
    }

    /// <summary>
    /// The inner property is the type name in lower case, which C# allows because it differs in
    /// case from the enclosing type Modifier.
    /// </summary>
    public class Modifier
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string modifier { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? value { get; set; }
    }

    public class Purchase
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// Declared in this namespace, this Attribute takes precedence over System.Attribute from using
    /// System, so an unqualified Attribute here means this class; name and value lack null-skipping
    /// and are written as null when unset.
    /// </summary>
    public class Attribute
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        public Name name { get; set; }
        public Value value { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string type { get; set; }
    }

    /// <summary>
    /// Nested value of an Attribute or Param; its own value property reuses Name, so a Value
    /// carries id, code and a per-language Name, and a null Name is still written.
    /// </summary>
    public class Value
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
        public Name value { get; set; }
    }

}
