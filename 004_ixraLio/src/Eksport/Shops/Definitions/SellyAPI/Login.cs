/*
 * Token request body with OAuth 2.0 client-credential fields: grant type, scope, client id and
 * client secret.
 */
namespace ixraLio.Eksport.Shops.Definitions.SellyAPI
{
    public class Login
    {
        public string grant_type { get; set; }
        public string scope { get; set; }
        public string client_id { get; set; }
        public string client_secret { get; set; }
    }
}
