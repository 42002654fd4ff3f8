/*
 * Carries a single promoteItemEnabled string that stays null when the key is missing.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productdistinguished
    {
        [JsonProperty("promoteItemEnabled", NullValueHandling = NullValueHandling.Ignore)]
        public string promoteItemEnabled { get; set; }
    }
}
