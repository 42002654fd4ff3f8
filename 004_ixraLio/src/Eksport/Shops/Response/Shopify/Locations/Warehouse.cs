/*
 * Holds the locations array from a reply that lists locations.
 */
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops.Response.Shopify.Locations
{
    public class Warehouse
    {
        public Location[] locations { get; set; }
    }
}
