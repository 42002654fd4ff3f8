/*
 * Maps a product's promotion block into an enabled flag, two integer normal prices and an ending
 * date.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productpromotion
    {
        [JsonProperty("promoteItemEnabled", NullValueHandling = NullValueHandling.Ignore)]
        public string promoteItemEnabled { get; set; }

        /// <summary>
        /// Both price fields are int, so a JSON null or a missing key leaves them at 0.
        /// </summary>
        [JsonProperty("promoteItemNormalPrice", NullValueHandling = NullValueHandling.Ignore)]
        public int promoteItemNormalPrice { get; set; }

        [JsonProperty("promoteItemWholesaleNormalPrice", NullValueHandling = NullValueHandling.Ignore)]
        public int promoteItemWholesaleNormalPrice { get; set; }

        /// <summary>
        /// Kept as raw text, so no date parsing or time-zone handling happens here.
        /// </summary>
        [JsonProperty("promoteItemEndingDate", NullValueHandling = NullValueHandling.Ignore)]
        public string promoteItemEndingDate { get; set; }
    }
}
