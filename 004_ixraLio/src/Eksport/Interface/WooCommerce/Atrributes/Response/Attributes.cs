/*
 * Holds response shapes for attribute calls: a bulk result with update and create arrays, an error
 * with code, message and a data block, link lists, and a wrapper around a product_attributes
 * array.
 */
namespace ixraLio.Eksport.Interface.WooCommerce.Atrributes.Response
{
    public class BulkUpdate
    {
        public Update[] update { get; set; }
        public Update[] create { get; set; }
    }
    public class Error
    {
        public string code { get; set; }
        public string message { get; set; }
        public Data data { get; set; }
    }

    public class Data
    {
        public int resource_id { get; set; }
        public int status { get; set; }
        public string unique_sku { get; set; }
    }
    /// <summary>
    /// These link classes are separate from same-named ones in other namespaces, so a change here
    /// affects only this namespace.
    /// </summary>
    public class _Links
    {
        public Self[] self { get; set; }
        public Collection[] collection { get; set; }
        public Up[] up { get; set; }
    }

    public class Self
    {
        public string href { get; set; }
    }

    public class Collection
    {
        public string href { get; set; }
    }

    public class Up
    {
        public string href { get; set; }
    }

    public class ListAttributes
    {
        public Attributes[] product_attributes { get; set; }
    }
}
