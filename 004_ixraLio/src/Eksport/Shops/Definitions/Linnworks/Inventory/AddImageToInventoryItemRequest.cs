/*
 * Describes one image to attach to a stock item, found by ItemNumber and StockItemId, with IsMain
 * marking the main image.
 */
using System;
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class AddImageToInventoryItemRequest
    {
        public string ItemNumber { get; set; }

        public Guid StockItemId { get; set; }

        public bool IsMain { get; set; }

        public string ImageUrl { get; set; }
    }
}
