/*
 * Holds one language's text for a menu item, as an element of
 * Productmenu.menuItemDescriptionsLangData; a JSON null for any key is ignored, so that property
 * stays null.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace ixraLio.Eksport.Interface.Produkt.Response.IdoSell.SearchProducts
{
    public class Menuitemdescriptionslangdata
    {

        [JsonProperty("langId", NullValueHandling = NullValueHandling.Ignore)]
        public string langId { get; set; }

        [JsonProperty("menuItemName", NullValueHandling = NullValueHandling.Ignore)]
        public string menuItemName { get; set; }

        [JsonProperty("menuItemTextId", NullValueHandling = NullValueHandling.Ignore)]
        public string menuItemTextId { get; set; }
    }
}
