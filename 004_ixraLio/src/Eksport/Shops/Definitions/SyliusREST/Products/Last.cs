/*
 * Holds a single href string, shaped like First and Self.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Last
    {
        public string href { get; set; }
    }
}
