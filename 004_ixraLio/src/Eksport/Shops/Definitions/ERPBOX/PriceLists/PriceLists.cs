/*
 * Empty class that declares no members, so it holds no data.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.PriceLists
{
    public class PriceList
    {
    }
}
