/*
 * Holds the self link of an Item, with its href kept in a Self1.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class _Links1
    {
        public Self1 self { get; set; }
    }
}
