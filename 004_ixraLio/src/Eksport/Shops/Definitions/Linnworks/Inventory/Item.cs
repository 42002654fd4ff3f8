/*
 * Pairs a Code string with a Message string for one item result.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class Item
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
