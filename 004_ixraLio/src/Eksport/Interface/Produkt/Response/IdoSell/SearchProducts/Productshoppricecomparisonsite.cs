using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productshoppricecomparisonsite
    {

        /// <summary>
        /// A missing or null key reads as false, so an absent entry looks inactive.
        /// </summary>
        [JsonProperty("active", NullValueHandling = NullValueHandling.Ignore)]
        public bool active { get; set; }

        [JsonProperty("priceComparisonSiteName", NullValueHandling = NullValueHandling.Ignore)]
        public string priceComparisonSiteName { get; set; }

        [JsonProperty("priceComparisonSiteId", NullValueHandling = NullValueHandling.Ignore)]
        public int priceComparisonSiteId { get; set; }

        [JsonProperty("priceComparisonSitePricesConfig", NullValueHandling = NullValueHandling.Ignore)]
        public string priceComparisonSitePricesConfig { get; set; }
    }
}
