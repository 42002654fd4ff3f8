using Newtonsoft.Json;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class ProductsSearchResponse
    {
        [JsonProperty("resultsPage")]
        public int ResultsPage { get; set; }

        [JsonProperty("resultsLimit")]
        public int ResultsLimit { get; set; }

        [JsonProperty("resultsNumberPage")]
        public int ResultsNumberPage { get; set; }

        [JsonProperty("resultsNumberAll")]
        public int ResultsNumberAll { get; set; }

        /// <summary>
        /// Starts as an empty list, so a response without a results key yields no items. Because
        /// this property has no NullValueHandling.Ignore, an explicit JSON null still sets it to
        /// null.
        /// </summary>
        [JsonProperty("results")]
        public List<ProductResult> Results { get; set; } = new List<ProductResult>();

    }
}
