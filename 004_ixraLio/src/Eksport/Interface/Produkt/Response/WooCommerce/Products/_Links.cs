/*
 * Link shapes: _Links groups self and collection arrays whose entries each hold one href, and
 * Default_Attributes gives an id, name and option.
 */
namespace ixraLio.Eksport.Interface.Produkt.Response.WooCommerce.Products
{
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

    public class Default_Attributes
    {
        public int id { get; set; }
        public string name { get; set; }
        public string option { get; set; }
    }
}
