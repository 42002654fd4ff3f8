/*
 * Wraps an item-images payload in one string property named request.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class GetItemImagesRequest
    {
        public string request { get; set; }
    }
}
