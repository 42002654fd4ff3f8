/*
 * Describes WooCommerce shipping methods, each with an id, title, description and _links. The self
 * and collection entries in _links are arrays of objects that each hold one href. Shippings
 * gathers Shipping items under Property1.
 */
namespace ixraLio.Eksport.Shops.WooCommerce.Output.Shippings
{
    public class Shippings
    {
        public Shipping[] Property1 { get; set; }
    }

    public class Shipping
    {
        public string id { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public _Links _links { get; set; }
    }

    public class _Links
    {
        public Self[] self { get; set; }
        public Collection[] collection { get; set; }
    }

    public class Self
    {
        public string href { get; set; }
    }

    public class Collection
    {
        public string href { get; set; }
    }

}
