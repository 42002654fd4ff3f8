using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// A series name in one language. Either string can be null when the response leaves it out.
    /// </summary>
    public class Seriesdescriptionslangdata
    {

        [JsonProperty("seriesName", NullValueHandling = NullValueHandling.Ignore)]
        public string seriesName { get; set; }

        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }
    }
}
