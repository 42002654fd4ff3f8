/*
 * Holds an image's integer id and path string; this Image differs from the management one, which
 * has type and file.
 */
namespace ixraLio.Eksport.Shops.Definitions.SyliusREST.Products
{
    using System.Reflection;

    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public partial class Image
    {
        public int id { get; set; }

        public string path { get; set; }
    }
}
