using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productparametersdistinction
    {

        [JsonProperty("parameterId", NullValueHandling = NullValueHandling.Ignore)]
        public int parameterId { get; set; }

        [JsonProperty("parameterName", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterName { get; set; }

        /// <summary>
        /// Both ids fall back to 0 when the JSON omits them or sends null.
        /// </summary>
        [JsonProperty("parameterValueId", NullValueHandling = NullValueHandling.Ignore)]
        public int parameterValueId { get; set; }

        [JsonProperty("parameterValueName", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterValueName { get; set; }
    }
}
