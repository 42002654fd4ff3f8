/*
 * Adds nothing to StockItem; it only gives that shape another type name.
 */
using ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.GetItem
{
    [System.Reflection.Obfuscation]
    public class Datum : StockItem
    {
    }
}
