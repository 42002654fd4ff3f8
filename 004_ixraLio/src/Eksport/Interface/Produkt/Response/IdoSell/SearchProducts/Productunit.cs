/*
 * Maps a product's unit into a name, an integer id and an integer precision, with null or 0 left
 * when the JSON omits a key.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productunit
    {
        [JsonProperty("unitName", NullValueHandling = NullValueHandling.Ignore)]
        public string unitName { get; set; }

        [JsonProperty("unitId", NullValueHandling = NullValueHandling.Ignore)]
        public int unitId { get; set; }

        [JsonProperty("unitPrecision", NullValueHandling = NullValueHandling.Ignore)]
        public int unitPrecision { get; set; }
    }
}
