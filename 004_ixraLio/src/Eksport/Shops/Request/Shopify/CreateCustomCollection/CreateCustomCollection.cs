/*
 * Wraps a new custom collection that carries only a title.
 */
namespace ixraLio.Eksport.Shops.Request.Shopify.CreateCustomCollection
{
    public class NewCollection
    {
        public Custom_Collection custom_collection { get; set; }
    }

    public class Custom_Collection
    {
        public string title { get; set; }
    }
}
