/*
 * Holds variation response parts: image records with nullable dates, and link lists of self,
 * collection and up entries, each one href.
 */
using System;

namespace ixraLio.Eksport.Interface.WooCommerce.Variants.Response
{
    public class Image
    {
        public int id { get; set; }
        /// <summary>
        /// Nullable dates let a null or missing value bind as null instead of failing conversion to
        /// DateTime.
        /// </summary>
        public DateTime? date_created { get; set; }
        public DateTime? date_created_gmt { get; set; }
        public DateTime? date_modified { get; set; }
        public DateTime? date_modified_gmt { get; set; }
        public string src { get; set; }
        public string name { get; set; }
        public string alt { get; set; }
    }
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
}
