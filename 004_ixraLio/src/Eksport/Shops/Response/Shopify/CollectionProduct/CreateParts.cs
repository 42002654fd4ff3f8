/*
 * Declares Collect as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.CollectionProduct
{
    public class Collect
    {
    }
}
