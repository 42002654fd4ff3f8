/*
 * Deserialization target for the store API's reply after updating a variant, mirroring the
 * add-variant reply: status, warnings and a product whose combinations carry attributes,
 * availability, image and price. Top-level and Product members are nullable with
 * NullValueHandling.Ignore, while the types under Combination mostly keep non-nullable ints and
 * bools without that attribute. These types live in their own namespace apart from the add-variant
 * ones, so edits to one shape do not reach the other.
 */
using Newtonsoft.Json;
using System;

namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateVariant
{
    public class UpdateVariant
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product product { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] warnings { get; set; }

    }

    public class Product
    {
        /// <summary>
        /// Nullable id and kit, so a reply without them leaves null instead of 0 or false.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Combination[] combinations { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? kit { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] related { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public External[] externals { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Service service { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] services { get; set; }
    }

    public class Service
    {
        public object id { get; set; }
        public object code { get; set; }
    }

    public class Combination
    {
        /// <summary>
        /// Non-nullable: an absent key reads as 0, but a JSON null fails to convert.
        /// </summary>
        public int id { get; set; }
        public string code { get; set; }
        public int active { get; set; }
        public object description { get; set; }
        public Attribute[] attributes { get; set; }
        public object[] _params { get; set; }
        public Availability availability { get; set; }
        public Image image { get; set; }
        public Price price { get; set; }
        /// <summary>
        /// Raw JSON values; no service shape is modelled for each combination.
        /// </summary>
        public object[] services { get; set; }
    }

    public class Availability
    {
        public Stock stock { get; set; }
        public Status status { get; set; }
    }

    public class Stock
    {
        public int quantity { get; set; }
        /// <summary>
        /// Typed object, so null or a timestamp in any form is accepted.
        /// </summary>
        public object modified { get; set; }
    }

    public class Status
    {
        public int id { get; set; }
        public Name name { get; set; }
        public bool visible { get; set; }
        public bool sellable { get; set; }
    }

    public class Name
    {
        public string deu { get; set; }
        public string eng { get; set; }
        public string pol { get; set; }
        public string slv { get; set; }
    }

    public class Image
    {
        public object url { get; set; }
        public object filename { get; set; }
        public object hash { get; set; }
    }

    public class Price
    {
        public Price1 price { get; set; }

        /// <summary>
        /// default is a C# keyword; the attribute maps the JSON key default onto _default and skips
        /// it when null.
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public Default _default { get; set; }

        public Special special { get; set; }

        public Suggested suggested { get; set; }

        public Tax tax { get; set; }

        public Modifier modifier { get; set; }

        public Purchase purchase { get; set; }
    }

    public class Price1
    {
        /// <summary>
        /// Nullable amounts without Ignore: null stays null when read and is written out as null
        /// when serialized.
        /// </summary>
        public decimal? netto { get; set; }

        public decimal? brutto { get; set; }
    }

    public class Default
    {
        public decimal? netto { get; set; }

        public decimal? brutto { get; set; }
    }

    public class Special
    {
        public decimal? netto { get; set; }
        public decimal? brutto { get; set; }

        /// <summary>
        /// A plain bool here, unlike the bool? in the add-variant reply: an absent key reads as
        /// false, and a JSON null fails to convert.
        /// </summary>
        public bool no_return { get; set; }
    }

    public class Suggested
    {
        public decimal? netto { get; set; }
        public decimal? brutto { get; set; }
    }

    public class Tax
    {
        public int rate { get; set; }
        public bool excluded { get; set; }
        public bool released { get; set; }
    }

    public class Modifier
    {
        public string modifier { get; set; }

        /// <summary>
        /// Nullable, so an absent modifier value is not mistaken for 0.
        /// </summary>
        public decimal? value { get; set; }
    }

    public class Purchase
    {
        public decimal? netto { get; set; }

        public decimal? brutto { get; set; }
    }

    public class Attribute
    {
        public int id { get; set; }
        public object code { get; set; }
        public Name1 name { get; set; }
        public Value value { get; set; }
    }

    /// <summary>
    /// Mirrors Name and Value1 but is its own type for this JSON position.
    /// </summary>
    public class Name1
    {
        public string deu { get; set; }
        public string eng { get; set; }
        public string pol { get; set; }
        public string slv { get; set; }
    }

    public class Value
    {
        public int id { get; set; }
        public object code { get; set; }
        public Value1 value { get; set; }
    }

    public class Value1
    {
        public string deu { get; set; }
        public string eng { get; set; }
        public string pol { get; set; }
        public string slv { get; set; }
    }

    /// <summary>
    /// Each entry pairs a module name with an external_id and a name.
    /// </summary>
    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }



}
