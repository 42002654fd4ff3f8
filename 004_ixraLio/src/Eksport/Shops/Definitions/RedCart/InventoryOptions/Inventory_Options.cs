/*
 * Describes one product inventory option entry for Newtonsoft.Json, where every member is marked
 * so that a null value is left out of the written JSON.
 */
using ixraLio.ExtensionMethods.Newtonsoft.Converters;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.RedCart.InventoryOptions
{
    [Obfuscation]
    public class Inventory_Options
    {
        /// <summary>
        /// An int can never be null, so the ignore setting has no effect and this id is always
        /// written, as 0 when unset.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int products_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string quantity { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public int? inventories_id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)] public string ean { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)][JsonConverter(typeof(DictionaryConverter))] public Dictionary<string, string> options_array { get; set; }
    }
}
