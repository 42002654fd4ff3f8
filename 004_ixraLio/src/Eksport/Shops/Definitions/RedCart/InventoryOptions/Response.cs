/*
 * Holds a list reply: a count plus the inventory option entries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.RedCart.InventoryOptions
{
    [Obfuscation]
    public class Response
    {
        /// <summary>
        /// As a plain int, count is never dropped by the null-ignore setting.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int count { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public List<Inventory_Options> inventory_options { get; set; }
    }
}
