/*
 * Holds a bulk variant payload as a list of Item records under items.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Bulk.Variants
{
    [System.Reflection.Obfuscation]
    public class Collection
    {
        public List<Item> items { get; set; }
    }
}
