namespace ixraLio.Eksport.Shops.Response.Shopify.Locations
{
    public class Location
    {
    }
}
