/*
 * Models the JSON page of product categories: Collection wraps the items, a self-only link block
 * and paging metadata, while _Links1 and Self1 give the per-item self link shape.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.MindGroupREST.ProductCategory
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
    }

    [System.Reflection.Obfuscation]
    public class Self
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
