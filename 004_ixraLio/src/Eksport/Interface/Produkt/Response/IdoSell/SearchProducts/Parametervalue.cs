using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Parametervalue
    {

        /// <summary>
        /// An int, so a missing key or JSON null leaves 0, which looks the same as a real id of 0.
        /// </summary>
        [JsonProperty("parameterValueId", NullValueHandling = NullValueHandling.Ignore)]
        public int parameterValueId { get; set; }

        [JsonProperty("parameterValueDescriptionsLangData", NullValueHandling = NullValueHandling.Ignore)]
        public Parametervaluedescriptionslangdata[] parameterValueDescriptionsLangData { get; set; }
    }
}
