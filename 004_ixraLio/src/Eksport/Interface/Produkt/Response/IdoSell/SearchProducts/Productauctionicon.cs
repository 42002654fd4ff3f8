/*
 * Holds one string flag from productAuctionIconExists, left null when the key is missing.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productauctionicon
    {
        [JsonProperty("productAuctionIconExists", NullValueHandling = NullValueHandling.Ignore)]
        public string productAuctionIconExists { get; set; }
    }
}
