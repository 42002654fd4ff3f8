using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productshoppricecomparisonsitesprice
    {

        /// <summary>
        /// Defaults to 0 when absent, and so do both floats.
        /// </summary>
        [JsonProperty("priceComparisonSiteId", NullValueHandling = NullValueHandling.Ignore)]
        public int priceComparisonSiteId { get; set; }

        [JsonProperty("productPriceComparisonSitePercentDiff", NullValueHandling = NullValueHandling.Ignore)]
        public float productPriceComparisonSitePercentDiff { get; set; }

        [JsonProperty("productPriceComparisonSitePrice", NullValueHandling = NullValueHandling.Ignore)]
        public float productPriceComparisonSitePrice { get; set; }
    }
}
