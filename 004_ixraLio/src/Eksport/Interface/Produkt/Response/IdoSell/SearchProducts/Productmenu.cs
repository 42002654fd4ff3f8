using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Productmenu
    {

        [JsonProperty("menuItemId", NullValueHandling = NullValueHandling.Ignore)]
        public int menuItemId { get; set; }

        [JsonProperty("shopId", NullValueHandling = NullValueHandling.Ignore)]
        public int shopId { get; set; }

        [JsonProperty("menuId", NullValueHandling = NullValueHandling.Ignore)]
        public int menuId { get; set; }

        /// <summary>
        /// Null when the key is absent, so check it before iterating.
        /// </summary>
        [JsonProperty("menuItemDescriptionsLangData", NullValueHandling = NullValueHandling.Ignore)]
        public Menuitemdescriptionslangdata[] menuItemDescriptionsLangData { get; set; }
    }
}
