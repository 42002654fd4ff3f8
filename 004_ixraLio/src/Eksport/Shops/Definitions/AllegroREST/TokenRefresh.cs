namespace ixraLio.Eksport.Shops.Definitions.AllegroREST
{
    /// <summary>
    /// Answer of the token endpoint to a refresh: the new access token, its lifetime in seconds
    /// and the refresh token to keep.
    /// </summary>
    public class TokenRefresh
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }
        public string scope { get; set; }
        public string jti { get; set; }
    }

    /// <summary>
    /// Error answer of the token endpoint.
    /// </summary>
    public class ErrorTokenRefresh
    {
        public string error { get; set; }
        public string error_description { get; set; }
    }
}
