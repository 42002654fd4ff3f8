/*
 * Holds one page of a producer listing read from JSON: the paging counts, the id in Last, and the
 * producers array.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.AtomStoreREST.GetProducers
{
    public class GetProducers
    {
        public string status { get; set; }
        public int page { get; set; }
        public int limit { get; set; }
        public int total { get; set; }
        public Last last { get; set; }

        /// <summary>
        /// The JSON key is producers. A null there is skipped and leaves list null, so callers must
        /// check it before iterating.
        /// </summary>
        [JsonProperty("producers", NullValueHandling = NullValueHandling.Ignore)]
        public Producer[] list { get; set; }
    }

    public class Last
    {
        /// <summary>
        /// Unlike Last in GetProducts, id here is a plain int with no null handling. An explicit
        /// JSON null for it makes Json.NET throw instead of leaving it empty.
        /// </summary>
        public int id { get; set; }
    }

    public class Producer
    {
        public int id { get; set; }
        public string name { get; set; }
        public string company_name { get; set; }
        public string url { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string street { get; set; }
        public string street_number_1 { get; set; }
        public string street_number_2 { get; set; }
        public string postcode { get; set; }
        public string city { get; set; }
        public string country_code { get; set; }
        public External[] externals { get; set; }
    }

    public class External
    {
        public string module { get; set; }
        public string external_id { get; set; }
        public string name { get; set; }
    }
}
