/*
 * Token reply and error reply shapes for an OAuth 2.0 style authorization call. expires_in is an
 * int count of seconds, and error carries an error code with an optional description.
 */
namespace ixraLio.Eksport.Shops.Definitions.Wayfair
{
    using System.Reflection;

    [Obfuscation]
    public class AuthDefinition
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
    }
    [Obfuscation]
    public class ErrorDefinition
    {
        public string error { get; set; }
        public string error_description { get; set; }
    }
}
