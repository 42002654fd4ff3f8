/*
 * Holds variation response parts: a Property1 array wrapper, image records with nullable dates,
 * and link lists whose self entries also carry target hints with an allow array.
 */
using System;

namespace ixraLio.Eksport.Interface.WooCommerce.ProductVariations
{
    public class Rootobject
    {
        public ProductVariations[] Property1 { get; set; }
    }
    public class Image
    {
        public int id { get; set; }
        /// <summary>
        /// The dates are nullable, so a null or missing date binds as null instead of failing
        /// conversion to DateTime.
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
        public Targethints targetHints { get; set; }
    }

    public class Targethints
    {
        public string[] allow { get; set; }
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
