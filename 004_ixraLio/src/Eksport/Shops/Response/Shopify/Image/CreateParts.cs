/*
 * Declares Image as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.Image
{
    public class Image
    {
    }
}
