using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productseries
    {

        [JsonProperty("seriesPanelName", NullValueHandling = NullValueHandling.Ignore)]
        public string seriesPanelName { get; set; }

        /// <summary>
        /// Reads as 0 when the key is missing or null.
        /// </summary>
        [JsonProperty("seriesId", NullValueHandling = NullValueHandling.Ignore)]
        public int seriesId { get; set; }

        [JsonProperty("seriesDescriptionsLangData", NullValueHandling = NullValueHandling.Ignore)]
        public Seriesdescriptionslangdata[] seriesDescriptionsLangData { get; set; }
    }
}
