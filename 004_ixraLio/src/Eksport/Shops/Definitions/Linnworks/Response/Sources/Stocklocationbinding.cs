/*
 * Holds the bound locations as an untyped object array.
 */
namespace ixraLio.Eksport.Shops.Definitions.Linnworks.Response.Sources
{
    public class Stocklocationbinding
    {
        public object[] Locations { get; set; }
    }
}
