/*
 * Deserialization target for the store API's reply to a bulk product update, which is a set of
 * per-item results. Each Class1 entry may carry status, product, warnings, error and
 * error_details, and any absent part stays null. Product keeps only identity, timestamps, code,
 * the active and hidden flags, and the multilingual name.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.UpdateBulk
{
    public class UpdateBulk
    {
        /// <summary>
        /// Binds only to a Property1 key inside a JSON object. A top-level JSON array maps onto
        /// Class1[] directly instead.
        /// </summary>
        public Class1[] Property1 { get; set; }
    }

    public class Class1
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string status { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string error { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Product product { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public object[] warnings { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Error_Details error_details { get; set; }
    }

    public class Error_Details
    {
        /// <summary>
        /// Messages reported for the trash field, as an array of strings.
        /// </summary>
        public string[] trash { get; set; }
    }

    public class Product
    {
        public int id { get; set; }
        public string created { get; set; }
        public string modified { get; set; }
        public string code { get; set; }

        /// <summary>
        /// Nullable flags, so a reply without them leaves null rather than false.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? active { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? hidden { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Name name { get; set; }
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


}
