/*
 * Carries stock levels as one string, plus a changeSource string.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory
{
    public class UpdateStockLevelsBySKUs
    {
        public string stockLevels { get; set; }

        public string changeSource { get; set; }
    }
}
