/*
 * Receives the stock item id, image id, full image URL and thumbnail URL as plain strings.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AddImageToInventoryItemResponse
    {
        public string StockItemId { get; set; }

        public string ImageId { get; set; }

        public string ImageUrl { get; set; }

        public string ImageThumbnailUrl { get; set; }
    }
}
