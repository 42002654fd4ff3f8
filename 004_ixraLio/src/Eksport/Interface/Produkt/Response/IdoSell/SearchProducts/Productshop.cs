using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    /// <summary>
    /// Links a product to a shop. A missing id reads as 0.
    /// </summary>
    public class Productshop
    {

        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }
    }
}
