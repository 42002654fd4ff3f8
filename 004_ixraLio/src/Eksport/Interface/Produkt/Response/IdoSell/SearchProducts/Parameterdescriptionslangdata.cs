using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Parameterdescriptionslangdata
    {

        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        [JsonProperty("parameterName", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterName { get; set; }

        [JsonProperty("parameterDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string parameterDescription { get; set; }

        /// <summary>
        /// Typed as object, so each element is kept as a raw JSON token rather than a typed model,
        /// and callers must inspect its shape themselves.
        /// </summary>
        [JsonProperty("parameterShopsData", NullValueHandling = NullValueHandling.Ignore)]
        public object[] parameterShopsData { get; set; }
    }
}
