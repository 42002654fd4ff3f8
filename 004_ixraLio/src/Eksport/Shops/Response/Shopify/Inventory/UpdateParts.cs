/*
 * Declares Inventory_Level as an empty class; its instances carry no values.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.Inventory
{
    public class Inventory_Level
    {
    }
}
