/*
 * Pairs a SKU with a nullable stock item Guid, which stays null when absent.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class ItemSKU
    {
        public Guid? StockItemId { get; set; }

        public string SKU { get; set; }
    }
}
