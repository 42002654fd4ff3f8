/*
 * Carries a bearer-token grant as plain settable properties: the token, its type, its lifetime and
 * the user name, with the issue and expiry times kept as unparsed strings.
 */
namespace ixraLio.Eksport.Shops.Definitions.ELRALINOnline
{
    [System.Reflection.Obfuscation]
    public class AuthDefinition
    {
        #region Constructors
        // Constructor
        public AuthDefinition() 
        {}
        #endregion

        #region Properties
        // A Bearer token.
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string userName { get; set; }
        public string issued { get; set; }
        public string expires { get; set; }
        #endregion
    }
}
