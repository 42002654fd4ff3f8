/*
 * Carries one promoteItemEnabled string, which is left null when the JSON leaves it out.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productspecial
    {
        [JsonProperty("promoteItemEnabled", NullValueHandling = NullValueHandling.Ignore)]
        public string promoteItemEnabled { get; set; }
    }
}
