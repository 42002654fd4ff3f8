using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Parametervalueshopsdata
    {

        /// <summary>
        /// A missing or null shopId reads as 0, because the ignored null leaves the int default.
        /// </summary>
        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }

        [JsonProperty("parameterValueIconCard", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterValueIconCard { get; set; }

        [JsonProperty("parameterValueIconProductsList", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterValueIconProductsList { get; set; }
    }
}
