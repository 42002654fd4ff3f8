/*
 * Wraps the single inventory_level object of a Shopify inventory update response.
 */
namespace ixraLio.Eksport.Shops.Response.Shopify.Inventory
{
    public class Update
    {
        public Inventory_Level inventory_level { get; set; }
    }


}
