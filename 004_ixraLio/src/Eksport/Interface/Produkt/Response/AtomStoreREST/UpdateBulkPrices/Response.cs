/*
 * Deserialization target for the reply to a bulk price update of a product: a status, the product
 * with its id, code, combination_id and returned price parts, and an errors block. combination is
 * typed object and kept as a raw JSON value. Every member uses NullValueHandling.Ignore, so null
 * values in the reply are skipped and the property keeps its default of null.
 */
using Newtonsoft.Json;


namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulkPrices
{
    public class UpdateBulkPrices
    {

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product product { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object combination { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Errors errors { get; set; }
    }

    public class Product
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Price price { get; set; }

        /// <summary>
        /// Nullable, so an absent combination_id reads as null rather than 0.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? combination_id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
    }

    public class Price
    {
        /// <summary>
        /// Maps the JSON key default, which is a C# keyword, onto _default.
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public Default _default { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Special special { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Tax tax { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Purchase purchase { get; set; }
    }

    public class Default
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    public class Special
    {
        /// <summary>
        /// Only a delete flag is modelled for special; no special amounts are read.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? delete { get; set; }
    }

    public class Tax
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? rate { get; set; }
    }

    public class Purchase
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? brutto { get; set; }
    }

    /// <summary>
    /// Error messages grouped by price part, each an array of strings, so several messages can come
    /// back for one part.
    /// </summary>
    public class Errors
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] special { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string[] price { get; set; }
    }






}
