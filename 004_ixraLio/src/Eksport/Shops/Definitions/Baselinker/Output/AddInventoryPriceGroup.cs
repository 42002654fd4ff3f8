/*
 * Reply to adding a price group: the Status fields plus price_group_id.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class AddInventoryPriceGroup : Status
    {
        public int price_group_id { get; set; }
    }
}
