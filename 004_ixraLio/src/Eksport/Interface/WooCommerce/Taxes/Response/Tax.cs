/*
 * Holds the link lists of a tax response, each entry one href, apart from same-named types in
 * other namespaces.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Taxes.Response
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
