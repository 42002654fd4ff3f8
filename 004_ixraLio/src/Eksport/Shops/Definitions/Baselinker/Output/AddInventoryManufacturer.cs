/*
 * Reply to adding a manufacturer: the Status fields plus the new manufacturer_id.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class AddInventoryManufacturer : Status
    {
        public int manufacturer_id { get; set; } // ID produducenta
    }
}
