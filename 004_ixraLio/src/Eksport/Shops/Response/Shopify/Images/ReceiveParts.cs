namespace ixraLio.Eksport.Shops.Response.Shopify.Images
{
    public class Image
    {
    }
}
