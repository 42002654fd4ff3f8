/*
 * Carries a typed array of BulkStockItemLevel entries for one bulk stock update.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class UpdateStockLevelsBulk
    {
        public BulkStockItemLevel[] Items { get; set; }
    }
}
