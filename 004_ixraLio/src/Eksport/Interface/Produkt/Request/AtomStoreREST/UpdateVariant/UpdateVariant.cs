/*
 * Describes the JSON body for updating one AtomStore REST variant with Newtonsoft.Json: code,
 * active flag, description, attributes, params, availability, image, prices and services. Most
 * properties use NullValueHandling.Ignore so unset parts are left out, but some members are
 * non-nullable or have no attribute and so are written every time. Availability, Price, Special
 * and the other type names repeat those of the bulk price request, yet they live in their own
 * namespace with different fields, so code must import the namespace of the request it is
 * building.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Interface.Produkt.Request.AtomStoreREST.UpdateVariant
{
    public class UpdateVariant
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }

        /// <summary>
        /// active is an int rather than a bool, so it is written as a number.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? active { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string description { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Attribute[] attributes { get; set; }

        /// <summary>
        /// Mapped to the JSON key "params" because params is a C# keyword.
        /// </summary>
        [JsonProperty("params", NullValueHandling = NullValueHandling.Ignore)]
        public Param[] _params { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Availability availability { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Image image { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }

        /// <summary>
        /// services is an untyped object array; each element is serialized by the shape of whatever
        /// object is placed in it.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] services { get; set; }
    }

    /// <summary>
    /// Param has no JsonProperty attributes, so its null members follow the serializer settings,
    /// which by default write them as null, and id, a non-nullable int, is always written, as 0 if
    /// never set.
    /// </summary>
    public class Param
    {
        public int id { get; set; }
        public string code { get; set; }
        public Name name { get; set; }
        public Value value { get; set; }
    }

    /// <summary>
    /// Holds English and Polish text; like Param it has no attributes, so nulls are handled by the
    /// serializer settings.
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

    public class Stock
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }

        /// <summary>
        /// modified is typed object, so it can hold any value and its JSON form depends on what is
        /// assigned.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object modified { get; set; }
    }

    public class Status
    {
        /// <summary>
        /// id is a non-nullable int, so NullValueHandling.Ignore never takes effect on it: every
        /// Status is sent with an id, and one that was never set goes out as 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }

        /// <summary>
        /// visible and sellable are nullable flags that are omitted unless set.
        /// </summary>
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
    /// url, filename and hash are all typed object, so their JSON form is whatever was assigned,
    /// and each is omitted when null.
    /// </summary>
    public class Image
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object url { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object filename { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object hash { get; set; }
    }

    /// <summary>
    /// Unlike the bulk price request, this Price has no base or default price; only special,
    /// suggested, tax, modifier and purchase can be sent.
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

    /// <summary>
    /// Special here carries only netto, brutto and no_return, with no id, percentage or stores list
    /// as in the bulk price request.
    /// </summary>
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

    public class Modifier
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string modifier { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? value { get; set; }
    }
}
