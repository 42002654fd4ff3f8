/*
 * Deserialization target for the store API's reply after adding a variant: a status, warnings and
 * the product with its combinations. Each combination carries attributes with multilingual names
 * and values, availability, an image and a price block made of several netto/brutto pairs, tax and
 * a modifier. Members typed object accept whatever JSON arrives, as a primitive or a JSON.NET
 * token, so their shape is not checked. The nested types sit in their own namespace, so they can
 * reuse names like Product or Price from the other reply namespaces without clashing.
 */
using Newtonsoft.Json;
using System;


namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.AddVariant
{
    public class AddVariant
    {
        public string status { get; set; }
        public Product product { get; set; }
        /// <summary>
        /// Element type is object, so warnings come back raw and have to be inspected as tokens.
        /// </summary>
        public object[] warnings { get; set; }
    }

    public class Product
    {
        public int id { get; set; }
        public Combination[] combinations { get; set; }
        public bool kit { get; set; }
        public object[] related { get; set; }
        public External[] externals { get; set; }
        public Service service { get; set; }
        public object[] services { get; set; }
    }

    public class Service
    {
        public object id { get; set; }
        public object code { get; set; }
    }

    public class Combination
    {
        public int id { get; set; }
        public string code { get; set; }
        /// <summary>
        /// This is an int, unlike the bool flags on other types; an absent key reads as 0, and a
        /// JSON null cannot convert into this non-nullable int.
        /// </summary>
        public int active { get; set; }
        public object description { get; set; }
        public Attribute[] attributes { get; set; }
        public object[] _params { get; set; }
        public Availability availability { get; set; }
        public Image image { get; set; }
        public Price price { get; set; }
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
        public object modified { get; set; }
    }

    public class Status
    {
        public int id { get; set; }
        public Name name { get; set; }
        public bool visible { get; set; }
        public bool sellable { get; set; }
    }

    /// <summary>
    /// Text keyed by language. A language missing from the reply leaves its property null.
    /// </summary>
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
        /// <summary>
        /// The nested price object is typed Price1 so that it stays distinct from the enclosing
        /// Price type.
        /// </summary>
        public Price1 price { get; set; }

        /// <summary>
        /// default is a C# keyword, so the property is named _default and the attribute maps it
        /// back to the JSON key default. It is also left out when null on serialization.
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
        /// Nullable, so a missing amount stays different from 0. Ignore skips nulls when reading
        /// and when writing.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Default
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Special
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }

        /// <summary>
        /// Nullable with Ignore, so serialization leaves the key out unless it has been set.
        /// </summary>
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
        /// <summary>
        /// Non-nullable: absent keys read as 0 and false.
        /// </summary>
        public int rate { get; set; }
        public bool excluded { get; set; }
        public bool released { get; set; }
    }

    public class Modifier
    {
        public string modifier { get; set; }

        /// <summary>
        /// value is omitted when null, but modifier has no such attribute and is written as null.
        /// </summary>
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

    public class Attribute
    {
        public int id { get; set; }
        public object code { get; set; }
        public Name1 name { get; set; }
        public Value value { get; set; }
    }

    /// <summary>
    /// Same shape as Name and Value1 but a separate type for each JSON position, so one can change
    /// without affecting the others.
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

    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }



}
