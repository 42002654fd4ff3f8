/*
 * Holds a token reply: the access_token text, its expires_in lifetime as an integer, and the
 * token_type.
 */
using System.Reflection;

namespace ixraLio.Eksport.Shops.Definitions.ShoperRest
{
    [Obfuscation]
    public class AuthDefinition
    {
        public string access_token { get;set; }
        public int expires_in { get; set; }
        public string token_type { get; set; } 
    }

}
