/*
 * Holds the fields of a token request. grant_type, scope and audience come preset, while
 * client_id, client_secret and domain_id start empty until a caller assigns them.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Request.Hebe.Login
{
    [Obfuscation]
    public class GenerateToken
    {
        public string grant_type { get; set; } = "client_credentials";
        public string client_id { get; set; } = string.Empty;
        public string client_secret { get; set; } = string.Empty;
        public string domain_id { get; set; } = string.Empty;
        public string scope { get; set; } = "admin";
        public string audience { get; set; } = "PL";
    }
}
