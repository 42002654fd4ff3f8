/*
 * Wraps extended-property updates in one string named inventoryItemExtendedProperties.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class UpdateInventoryItemExtendedProperties
    {
        public string inventoryItemExtendedProperties { get; set; }
    }
}
