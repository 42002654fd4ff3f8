/*
 * Holds a single href string; Self1 and Self2 have the same shape but are separate types.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Self
    {
        public string href { get; set; }
    }
}
