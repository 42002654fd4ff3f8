namespace ixraLio.Eksport.Shops.Definitions.Linnworks
{
    /// <summary>
    /// Answer of Auth/AuthorizeByApplication: the session token and the server that the API calls
    /// of this session go to.
    /// </summary>
    [System.Reflection.Obfuscation]
    public class AuthDefinition
    {
        public string Token { get; set; }
        public string Server { get; set; }
    }
}
