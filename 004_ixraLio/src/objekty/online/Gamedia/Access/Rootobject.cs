namespace ixraLio.objekty.online.Gamedia.Access
{
    /// <summary>
    /// Answer of the OAuth token request (client credentials): the access token.
    /// </summary>
    public class Rootobject
    {
        public string access_token { get; set; }
    }
}
