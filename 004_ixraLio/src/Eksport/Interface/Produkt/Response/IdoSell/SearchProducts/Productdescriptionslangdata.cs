using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productdescriptionslangdata
    {

        /// <summary>
        /// langId is the only field tying this entry to a language; if two entries share it,
        /// nothing here rejects the duplicate and the caller decides which one wins.
        /// </summary>
        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        [JsonProperty("productName", NullValueHandling = NullValueHandling.Ignore)]
        public string productName { get; set; }

        [JsonProperty("productAuctionName", NullValueHandling = NullValueHandling.Ignore)]
        public string productAuctionName { get; set; }

        [JsonProperty("productPriceComparisonSitesName", NullValueHandling = NullValueHandling.Ignore)]
        public string productPriceComparisonSitesName { get; set; }

        /// <summary>
        /// The short and long descriptions come from separate keys, and either can be null
        /// independently of the other.
        /// </summary>
        [JsonProperty("productDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string productDescription { get; set; }

        [JsonProperty("productLongDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string productLongDescription { get; set; }

        [JsonProperty("productAuctionLongDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string productAuctionLongDescription { get; set; }

        [JsonProperty("productMetaTitle", NullValueHandling = NullValueHandling.Ignore)]
        public string productMetaTitle { get; set; }

        [JsonProperty("productMetaKeywords", NullValueHandling = NullValueHandling.Ignore)]
        public string productMetaKeywords { get; set; }
    }
}
