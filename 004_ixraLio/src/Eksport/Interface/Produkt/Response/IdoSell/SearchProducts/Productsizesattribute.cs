using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productsizesattribute
    {

        /// <summary>
        /// Both weights are ints, so an absent or null key leaves 0, and a fractional JSON weight
        /// cannot be read into them.
        /// </summary>
        [JsonProperty("productSizeWeightWithoutPackaging", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeWeightWithoutPackaging { get; set; }

        [JsonProperty("sizeId", NullValueHandling = NullValueHandling.Ignore)]
        public string sizeId { get; set; }

        [JsonProperty("sizePanelName", NullValueHandling = NullValueHandling.Ignore)]
        public string sizePanelName { get; set; }

        [JsonProperty("productSizeCodeExternal", NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeExternal { get; set; }

        /// <summary>
        /// A string, so the incoming JSON value is kept as text without further interpretation.
        /// </summary>
        [JsonProperty("productInPersistent", NullValueHandling = NullValueHandling.Ignore)]
        public string productInPersistent { get; set; }

        [JsonProperty("productSizeCodeProducer", NullValueHandling = NullValueHandling.Ignore)]
        public string productSizeCodeProducer { get; set; }

        [JsonProperty("productSizeWeight", NullValueHandling = NullValueHandling.Ignore)]
        public int productSizeWeight { get; set; }
    }
}
