using System;

namespace ixraLio.Eksport.Shops.Definitions.ERPBOX.Login
{
    /// <summary>
    /// Body of the token request (rest/auth/token/): the grant type, authorization_code or
    /// refresh_token, and the code or refresh token that goes with it.
    /// </summary>
    public class GenerateToken
    {
        public string grantType { get; set; }
        public string token { get; set; }
    }

    /// <summary>
    /// Answer to the token request: the access token and the refresh token with their expiry.
    /// </summary>
    public class GetKey
    {
        public string accessToken { get; set; }
        public DateTime? accessTokenExpireAt { get; set; }
        public string refreshToken { get; set; }
        public DateTime? refreshTokenExpireAt { get; set; }
    }

    /// <summary>
    /// Answer of whoami/: the client that the access token belongs to.
    /// </summary>
    public class Whoami
    {
        public WhoamiContent content { get; set; }
    }

    public class WhoamiContent
    {
        public long clientId { get; set; }
    }

    /// <summary>
    /// Error answer of the API.
    /// </summary>
    public class Error
    {
        public string message { get; set; }
        public string description { get; set; }
    }
}
