/*
 * Token reply in OAuth 2.0 form; expires_in is the token lifetime in seconds.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI
{
    public class Token
    {
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string access_token { get; set; }
    }
}
