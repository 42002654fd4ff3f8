using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productindividualdescriptionsdata
    {

        /// <summary>
        /// Unlike the int shopId in the other classes of this namespace, this one is a string. A
        /// numeric JSON id such as 1 arrives as "1" and must be parsed before it can be compared
        /// with those.
        /// </summary>
        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public string shopId { get; set; }

        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        [JsonProperty("productName", NullValueHandling = NullValueHandling.Ignore)]
        public string productName { get; set; }

        [JsonProperty("productDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string productDescription { get; set; }

        [JsonProperty("productLongDescription", NullValueHandling = NullValueHandling.Ignore)]
        public string productLongDescription { get; set; }
    }
}
