/*
 * Describes one extended property of a stock item. Only pkRowId is dropped when null; the other
 * fields are always written, and a null string is written as null.
 */
using Newtonsoft.Json;
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class StockItemExtendedProperty
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public Guid? pkRowId { get; set; }

        public Guid fkStockItemId { get; set; }

        public string ProperyName { get; set; }

        public string PropertyValue { get; set; }

        public string PropertyType { get; set; }
    }
}
