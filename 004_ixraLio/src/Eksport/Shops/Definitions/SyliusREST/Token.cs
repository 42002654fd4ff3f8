namespace ixraLio.Eksport.Shops.Definitions.SyliusREST
{
    /// <summary>
    /// Answer of api/oauth/v2/token: the access token, its lifetime in seconds and the refresh token.
    /// </summary>
    public class Token
    {
        public string access_token { get; set; }
        public int expires_in { get; set; }
        public string token_type { get; set; }
        public string scope { get; set; }
        public string refresh_token { get; set; }
    }
}
