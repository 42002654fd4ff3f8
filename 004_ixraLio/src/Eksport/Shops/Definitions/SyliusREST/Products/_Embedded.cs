/*
 * Wraps a list of Item entries. When the items key is absent, the list stays null rather than
 * empty.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Collections.Generic;
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class _Embedded
    {
        public List<Item> items { get; set; }
    }
}
