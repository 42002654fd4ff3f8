/*
 * Models a stock level record at one location. StockItem carries the level, value, order counts,
 * cost and update details, and points to a Location with its id, name and fulfillment flag. Every
 * value-type field in both classes is nullable, so missing JSON values deserialize as null instead
 * of zero or false.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Result
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class StockItem
    {
        public Location Location { get; set; }
        public int? StockLevel { get; set; }
        public decimal? StockValue { get; set; }
        public int? MinimumLevel { get; set; }
        public int? InOrderBook { get; set; }
        public int? Due { get; set; }
        public bool? JIT { get; set; }
        public int? InOrders { get; set; }
        public int? Available { get; set; }
        /// <summary>
        /// UnitCost is float?, while StockValue and StockItemPurchasePrice are decimal?, so the
        /// cost is held only approximately.
        /// </summary>
        public float? UnitCost { get; set; }
        public string SKU { get; set; }
        public bool? AutoAdjust { get; set; }
        public DateTime? LastUpdateDate { get; set; }
        public string LastUpdateOperation { get; set; }
        public string rowid { get; set; }
        public bool? PendingUpdate { get; set; }
        public decimal? StockItemPurchasePrice { get; set; }
        public string StockItemId { get; set; }
        public int? StockItemIntId { get; set; }
    }

    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Location
    {
        public string StockLocationId { get; set; }
        public int? StockLocationIntId { get; set; }
        public string LocationName { get; set; }
        public bool? IsFulfillmentCenter { get; set; }
    }
}
