/*
 * Holds a single href string taken from a JSON link object.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class First
    {
        public string href { get; set; }
    }
}
