/*
 * Models the JSON page of sets: Collection wraps the items, paging metadata and a link block whose
 * self, next and last links let a caller step through pages, with _Links1 and Self1 giving the
 * per-item self link shape.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.Set
{
    [System.Reflection.Obfuscation]
    public class Collection
    {
        public List<Item> items { get; set; }
        public _Links _links { get; set; }
        public _Meta _meta { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links
    {
        public Self self { get; set; }
        /// <summary>
        /// When the response has no next link, this property stays null.
        /// </summary>
        public Next next { get; set; }
        public Last last { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Next
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Last
    {
        public string href { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class _Links1
    {
        public Self1 self { get; set; }
    }

    [System.Reflection.Obfuscation]
    public class Self1
    {
        public string href { get; set; }
    }
}
