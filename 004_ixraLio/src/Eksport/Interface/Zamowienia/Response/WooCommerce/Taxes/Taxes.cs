/*
 * Link objects of WooCommerce tax responses: _Links holds arrays of self and collection entries,
 * each with one href.
 */
namespace ixraLio.Eksport.Interface.Zamowienia.Response.WooCommerce.Taxes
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

}
