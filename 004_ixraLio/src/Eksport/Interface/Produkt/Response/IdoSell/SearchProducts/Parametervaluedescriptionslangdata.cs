using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Parametervaluedescriptionslangdata
    {

        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        [JsonProperty("parameterValueName", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterValueName { get; set; }

        [JsonProperty("parameterValueDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterValueDescription { get; set; }

        /// <summary>
        /// Null rather than empty when the key is absent or null, so check it before iterating.
        /// </summary>
        [JsonProperty("parameterValueShopsData", NullValueHandling = NullValueHandling.Ignore)]
        public Parametervalueshopsdata[] parameterValueShopsData { get; set; }
    }
}
