/*
 * Members have explicit values 1 to 7; none is zero, so the enum's default value matches no name.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Inventory.ItemsImages
{
    [System.Reflection.Obfuscation]
    internal enum StockItemFullExtendedDataRequirement
    {
        StockLevels = 1,
        Supplier = 2,
        ChannelTitle = 3,
        ChannelDescription = 4,
        ChannelPrice = 5,
        ExtendedProperties = 6,
        Images = 7,
    }
}
