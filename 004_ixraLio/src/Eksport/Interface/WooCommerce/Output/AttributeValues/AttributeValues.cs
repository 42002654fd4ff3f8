/*
 * Holds an attributeValues array and link lists whose entries each carry one href; the link types
 * are apart from same-named ones elsewhere.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Output.AttributeValues
{
    public class AttributeValues
    {
        public AttributeValue[] attributeValues { get; set; }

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
