using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// A size id with its panel name. Both can be null.
    /// </summary>
    public class Productsize
    {

        [JsonProperty("sizeId", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        [JsonProperty("sizePanelName", NullValueHandling = NullValueHandling.Ignore)]
        public string sizePanelName { get; set; }
    }
}
