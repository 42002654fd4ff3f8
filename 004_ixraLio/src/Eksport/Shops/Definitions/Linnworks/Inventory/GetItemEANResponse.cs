/*
 * Receives the barcode, item number, description and title for one item. PurchasePrice is
 * nullable, so a missing price deserializes as null.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    [Obfuscation(ApplyToMembers = true, Exclude = true)]
    public class GetItemEANResponse
    {
        public string BarcodeNumber { get; set; }
        public string ItemNumber { get; set; }
        public string ItemDescription { get; set; }
        public string ItemTitle { get; set; }
        public decimal? PurchasePrice { get; set; }
    }
}
