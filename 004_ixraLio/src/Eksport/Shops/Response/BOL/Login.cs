namespace ixraLio.Eksport.Shops.Response.BOL.Login
{
    /// <summary>
    /// Answer of the token request (client credentials): the access token and its lifetime in
    /// seconds.
    /// </summary>
    public class Response
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string scope { get; set; }
    }
}
