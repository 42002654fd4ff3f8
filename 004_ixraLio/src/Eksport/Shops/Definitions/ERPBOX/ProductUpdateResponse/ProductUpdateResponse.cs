/*
 * Empty class that declares no members, so it keeps no data.
 */
namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.ProductUpdateResponse
{
    public class Rootobject
    {
    }
}
