/*
 * Receives matched items as an ItemSKU array, each pairing a stock item id with a SKU.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class GetItemResponse
    {
        public ItemSKU[] Items { get; set; }
    }
}
