// LOCAL SCAFFOLD (not committed): ixraLio.ExtensionMethods string helpers the base004 owner should land.
namespace ixraLio.ExtensionMethods
{
    public static partial class StringExtensions
    {
        public static string AddGetParameter(this string url, string name, string value) => url + (url.Contains("?") ? "&" : "?") + name + "=" + value;
        public static string AddGetParameter2(this string url, string name, string value) => url + (url.Contains("?") ? "&" : "?") + name + "=" + value;
        public static string GenerateSlug(this string s) => s;
        public static long StringToBigInt(this string s) => 0;
        public static string MD5(this string s) => s;
        public static string Base64Encode(this string s) => s;
    }
}
