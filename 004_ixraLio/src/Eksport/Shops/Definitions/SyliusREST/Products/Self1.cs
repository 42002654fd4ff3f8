/*
 * Holds the href that an Item reaches through the self property of its _Links1.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Self1
    {
        public string href { get; set; }
    }
}
