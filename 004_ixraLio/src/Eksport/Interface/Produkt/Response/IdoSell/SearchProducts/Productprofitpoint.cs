using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productprofitpoint
    {

        /// <summary>
        /// A missing or null flag reads as false, so an absent value looks the same as disabled.
        /// </summary>
        [JsonProperty("productProfitPointsAreEnabled", NullValueHandling = NullValueHandling.Ignore)]
        public bool productProfitPointsAreEnabled { get; set; }

        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }

        [JsonProperty("productProfitPointsCostRetail", NullValueHandling = NullValueHandling.Ignore)]
        public int productProfitPointsCostRetail { get; set; }

        [JsonProperty("productProfitPointsCostWholesale", NullValueHandling = NullValueHandling.Ignore)]
        public int productProfitPointsCostWholesale { get; set; }

        /// <summary>
        /// The retail award is a float while the wholesale award is an int, so a fractional
        /// wholesale award such as 1.5 would not fit the field below.
        /// </summary>
        [JsonProperty("productProfitPointsAwardRetail", NullValueHandling = NullValueHandling.Ignore)]
        public float productProfitPointsAwardRetail { get; set; }

        [JsonProperty("productProfitPointsAwardWholesale", NullValueHandling = NullValueHandling.Ignore)]
        public int productProfitPointsAwardWholesale { get; set; }
    }
}
