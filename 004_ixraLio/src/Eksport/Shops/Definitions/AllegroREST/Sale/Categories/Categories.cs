/*
 * Holds a category listing as it is read from JSON. Categories wraps the list. Each Category
 * carries its flags in Options and points upward only through the id in Parent, so walking the
 * tree means looking parents up by id.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.AllegroREST.Sale.Categories
{
    [System.Reflection.Obfuscation]
    public class Categories
    {
        public List<Category> categories { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Category
    {
        public string id { get; set; }
        /// <summary>
        /// Stays false when a payload omits it, since bool defaults to false.
        /// </summary>
        public bool leaf { get; set; }
        public string name { get; set; }
        public Options options { get; set; }
        public Parent parent { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Options
    {
        public bool advertisement { get; set; }
        public bool advertisementPriceOptional { get; set; }
        public bool variantsByColorPatternAllowed { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Parent
    {
        public string id { get; set; }
    }
}
