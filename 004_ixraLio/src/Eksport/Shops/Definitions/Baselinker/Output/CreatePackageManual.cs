/*
 * Reply to creating a package manually: the Status fields plus a nullable package_id and a
 * package_number string.
 */
namespace ixraLio.Eksport.Shops.Definitions.Baselinker.Output
{
    [System.Reflection.Obfuscation]
    public class CreatePackageManual : Status
    {
        public int? package_id { get; set; }
        public string package_number { get; set; }
    }
}
