using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// The currency used by one shop. A missing shopId reads as 0.
    /// </summary>
    public class Productcurrenciesshop
    {

        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }

        [JsonProperty("currencyId", NullValueHandling = NullValueHandling.Ignore)]
        public string currencyId { get; set; }
    }
}
