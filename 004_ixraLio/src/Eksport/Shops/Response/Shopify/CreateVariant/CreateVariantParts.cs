/*
 * Declares Variant as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.CreateVariant
{
    public class Variant
    {
    }
}
