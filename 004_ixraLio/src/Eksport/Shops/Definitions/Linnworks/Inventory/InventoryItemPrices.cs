/*
 * Defines one price row and a package that carries prices as a single string. InventoryItemPrices
 * marks every property NullValueHandling.Ignore, so only the fields that are set get serialized.
 * This lets one type describe either a new row or a partial update.
 */
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    /// <summary>
    /// Prices travel here as one string, inventoryItemPrices, not as typed InventoryItemPrices
    /// objects.
    /// </summary>
    public class InventoryItemPricesPackage
    {
        public string inventoryItemPrices { get; set; }
    }

    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class InventoryItemPrices
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? pkRowId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Source { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SubSource { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? Price { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Tag { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string UpdateStatus { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? StockItemId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? StockItemIntId { get; set; }
    }
}
