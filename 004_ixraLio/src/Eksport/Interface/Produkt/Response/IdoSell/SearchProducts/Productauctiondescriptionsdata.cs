using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productauctiondescriptionsdata
    {

        /// <summary>
        /// Both ids are plain ints, so when they are absent or null in the JSON they stay 0, and a
        /// 0 here may mean the key was missing rather than a real id.
        /// </summary>
        [JsonProperty("productAuctionId", NullValueHandling = NullValueHandling.Ignore)]
        public int productAuctionId { get; set; }

        [JsonProperty("productAuctionSiteId", NullValueHandling = NullValueHandling.Ignore)]
        public int productAuctionSiteId { get; set; }

        [JsonProperty("productAuctionName", NullValueHandling = NullValueHandling.Ignore)]
        public string productAuctionName { get; set; }

        [JsonProperty("productAuctionAdditionalName", NullValueHandling = NullValueHandling.Ignore)]
        public string productAuctionAdditionalName { get; set; }

        [JsonProperty("productAuctionDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string productAuctionDescription { get; set; }
    }
}
