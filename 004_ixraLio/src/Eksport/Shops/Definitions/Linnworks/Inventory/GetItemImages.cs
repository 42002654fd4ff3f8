/*
 * Holds two lookup lists: GetItem selects by SKU strings, and GetItemImages selects by stock item
 * Guids.
 */
using System.Collections.Generic;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]

    public class GetItem
    {
        public List<string> SKUS { get; set; }
    }

    [Obfuscation(ApplyToMembers = true, Exclude = true)]

    public class GetItemImages
    {
        public List<System.Guid> StockItemIds { get; set; }
    }
}
