using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Producthotspotszone
    {

        /// <summary>
        /// Every flag is a non-nullable bool, so a missing key or JSON null reads as false, and
        /// false alone does not prove the API sent false. On serialization NullValueHandling.Ignore
        /// never drops these fields, because a bool is never null.
        /// </summary>
        [JsonProperty("productHotspotIsEnabled", NullValueHandling = NullValueHandling.Ignore)]
        public bool productHotspotIsEnabled { get; set; }

        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }

        [JsonProperty("productIsPromotion", NullValueHandling = NullValueHandling.Ignore)]
        public bool productIsPromotion { get; set; }

        [JsonProperty("productIsDiscount", NullValueHandling = NullValueHandling.Ignore)]
        public bool productIsDiscount { get; set; }

        [JsonProperty("productIsDistinguished", NullValueHandling = NullValueHandling.Ignore)]
        public bool productIsDistinguished { get; set; }

        [JsonProperty("productIsSpecial", NullValueHandling = NullValueHandling.Ignore)]
        public bool productIsSpecial { get; set; }
    }
}
