/*
 * Defines two stock-level shapes. StockItemLevel sets a level by SKU and location, and
 * BulkStockItemLevel adds a unit cost under different property names. Every property ignores nulls
 * when serialized, so only the values that are set are sent.
 */
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class StockItemLevel
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SKU { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? LocationId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Level { get; set; }
    }

    /// <summary>
    /// Its names, StockLocationId and StockLevel, differ from LocationId and Level above, so the
    /// two types serialize differently and cannot be swapped.
    /// </summary>
    public class BulkStockItemLevel
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SKU { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? StockLocationId { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? StockLevel { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public decimal? UnitCost { get; set; }
    }
}
