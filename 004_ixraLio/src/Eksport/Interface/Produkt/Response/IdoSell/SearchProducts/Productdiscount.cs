/*
 * Carries one string, promoteItemEnabled, which is left null when the JSON omits it.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productdiscount
    {
        [JsonProperty("promoteItemEnabled", NullValueHandling = NullValueHandling.Ignore)]
        public string promoteItemEnabled { get; set; }
    }
}
