namespace ixraLio.Eksport.Shops.Response.Shopify.Locations
{
    /// <summary>
    /// One stock location of the shop (locations.json).
    /// </summary>
    public class Location
    {
        public long id { get; set; }
        public string name { get; set; }
        public bool active { get; set; }
    }
}
