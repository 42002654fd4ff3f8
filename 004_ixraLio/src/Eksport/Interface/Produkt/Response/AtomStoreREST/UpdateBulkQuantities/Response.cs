/*
 * Deserialization target for the reply to a bulk quantity update: a status plus the id and code of
 * the product and, when present, of the combination. All members are nullable with
 * NullValueHandling.Ignore, so missing or null parts stay null.
 */
using Newtonsoft.Json;
namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulkQuantities
{
    public class UpdateBulkQuantities
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product product { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Combination combination { get; set; }
    }

    public class Product
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
    }

    public class Combination
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? id { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string code { get; set; }
    }


}
