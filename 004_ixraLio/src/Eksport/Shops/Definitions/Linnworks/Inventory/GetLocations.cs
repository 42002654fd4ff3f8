/*
 * Receives the list of stock locations. Each Location has a string id, an integer id, a name, a
 * tag, and flags for fulfillment-center and warehouse-managed status.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class GetLocations
    {
        public Location[] StockLocations { get; set; }
    }

    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Location
    {
        public string StockLocationId { get; set; }
        public Int32 StockLocationIntId { get; set; }
        public string LocationName { get; set; }
        public bool IsFulfillmentCenter { get; set; }
        public string LocationTag { get; set; }
        public bool IsWarehouseManaged { get; set; }
    }
}
