/*
 * Maps a product's advance-payment object from the search-products JSON into two integers, each
 * left at 0 when absent or null.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productadvance
    {
        [JsonProperty("productAdvancePercent", NullValueHandling = NullValueHandling.Ignore)]
        public int productAdvancePercent { get; set; }

        [JsonProperty("productAdvancePrice", NullValueHandling = NullValueHandling.Ignore)]
        public int productAdvancePrice { get; set; }
    }
}
