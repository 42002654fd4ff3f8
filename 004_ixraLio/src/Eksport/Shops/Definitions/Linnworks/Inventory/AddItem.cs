/*
 * Wraps an inventory item payload in one string named inventoryItem.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AddItem
    {
        public string inventoryItem { get; set; }
    }
}
