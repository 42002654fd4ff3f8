using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productparameter
    {

        [JsonProperty("parameterId", NullValueHandling = NullValueHandling.Ignore)]
        public int parameterId { get; set; }

        [JsonProperty("parameterType", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterType { get; set; }

        [JsonProperty("parameterDescriptionsLangData", NullValueHandling = NullValueHandling.Ignore)]
        public Parameterdescriptionslangdata[] parameterDescriptionsLangData { get; set; }

        /// <summary>
        /// Either array may be null on input, since an ignored null leaves the default.
        /// </summary>
        [JsonProperty("parameterValues", NullValueHandling = NullValueHandling.Ignore)]
        public Parametervalue[] parameterValues { get; set; }
    }
}
