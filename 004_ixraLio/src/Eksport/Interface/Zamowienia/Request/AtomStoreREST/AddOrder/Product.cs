/*
 * Describe one order line of the request: Product nests the catalogue reference, combination,
 * price and tax objects beside quantity, unit and text fields, and Json.NET omits each null
 * property. Nested objects appear only when assigned, so a minimal line can carry just the product
 * reference and quantity.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Zamowienia.Request.AtomStoreREST.AddOrder
{
    public class Product
    {
        /// <summary>
        /// Wrapping the id in Product1 makes it serialize as an object, for example
        /// "product":{"id":5}, rather than as a bare number.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product1 product { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? quantity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Combination combination { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tax tax { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string unit { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string comments { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string product_name { get; set; }
    }

    public class Tax
    {
        /// <summary>
        /// Rate is a whole number while value is decimal; excluded and released are tri-state, and
        /// null leaves the flag out entirely.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? rate { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? value { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? excluded { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? released { get; set; }
    }

    public class Price
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
        /// <summary>
        /// Unlike its neighbours this is a non-nullable int, so the ignore setting never applies:
        /// it is always written, as 0 when left unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int discount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? netto_with_discount { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto_with_discount { get; set; }
    }

    /// <summary>
    /// Typed object, so ids, codes and attribute entries of any JSON type pass through as given.
    /// </summary>
    public class Combination
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object code { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] attributes { get; set; }
    }

    public class Product1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }
    }

}
