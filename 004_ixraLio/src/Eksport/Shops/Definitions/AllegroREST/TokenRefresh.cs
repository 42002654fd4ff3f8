namespace ixraLio.Eksport.Shops.Definitions.AllegroREST
{
    /// <summary>
    /// Allegro's answer to a refresh_token grant (auth/oauth/token): the new access and refresh
    /// tokens and the access token's lifetime in seconds.
    /// </summary>
    public class TokenRefresh
    {
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }
    }

    /// <summary>
    /// Allegro's OAuth error answer: the error code and its description.
    /// </summary>
    public class ErrorTokenRefresh
    {
        public string error { get; set; }
        public string error_description { get; set; }
    }
}
