using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// A product URL for one shop and language pair.
    /// </summary>
    public class Productindividualurlsdata
    {

        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string url { get; set; }

        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        /// <summary>
        /// If the key is absent or null, shopId reads as 0, which cannot be told apart from a real
        /// 0.
        /// </summary>
        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }
    }
}
