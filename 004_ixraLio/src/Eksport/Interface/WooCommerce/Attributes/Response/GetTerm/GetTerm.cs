/*
 * Holds a term list under Property1 and link lists whose entries each carry one href, apart from
 * same-named types elsewhere.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Attributes.Response.GetTerm
{
    public class Term
    {
        public Class1[] Property1 { get; set; }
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
