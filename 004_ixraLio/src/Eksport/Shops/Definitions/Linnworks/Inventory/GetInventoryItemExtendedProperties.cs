/*
 * Identifies, by Guid, the inventory item whose extended properties are requested.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class GetInventoryItemExtendedProperties
    {
        public Guid inventoryItemId { get; set; }
    }
}
