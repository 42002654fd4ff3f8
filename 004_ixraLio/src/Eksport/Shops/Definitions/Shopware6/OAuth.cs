namespace ixraLio.Eksport.Shops.Definitions.Shopware6
{
    /// <summary>
    /// Body of the password grant sent to api/oauth/token.
    /// </summary>
    public class LoginUsernamePassword
    {
        public string client_id { get; set; }
        public string grant_type { get; set; }
        public string scopes { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }

    /// <summary>
    /// Answer of api/oauth/token; expires_in is in seconds.
    /// </summary>
    public class Token
    {
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string access_token { get; set; }
        public string refresh_token { get; set; }
    }
}
