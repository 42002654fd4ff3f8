using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ixraLio.objekty.Shoplo
{
    /// <summary>
    /// OAuth 1.0a (HMAC-SHA1) signing of the Shoplo shop API's requests: a resource with its
    /// query parameters becomes the address with the oauth_* parameters and the signature, made
    /// with the application's consumer key and secret and the shop's token and token secret. A
    /// token type may carry a token of its own (SetToken); a type without one uses the default
    /// token.
    /// </summary>
    public class OAuthShoplo
    {
        /// <summary>
        /// Token type of the requests on products.
        /// </summary>
        public const string TOKEN_PRODUCTS_TYPE = "products";

        /// <summary>
        /// A query parameter of a request.
        /// </summary>
        public class Parameter
        {
            public string key { get; set; }
            public string value { get; set; }
        }

        public string ApiUrl { get; set; }
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
        public string Token { get; set; }
        public string TokenSecret { get; set; }

        private readonly Dictionary<string, KeyValuePair<string, string>> tokens = new Dictionary<string, KeyValuePair<string, string>>();

        public OAuthShoplo(string apiUrl, string consumerKey, string consumerSecret, string token, string tokenSecret)
        {
            ApiUrl = apiUrl;
            ConsumerKey = consumerKey;
            ConsumerSecret = consumerSecret;
            Token = token;
            TokenSecret = tokenSecret;
        }

        public void SetToken(string tokenType, string token, string tokenSecret)
        {
            tokens[tokenType] = new KeyValuePair<string, string>(token, tokenSecret);
        }

        /// <summary>
        /// The signed address of the resource (relative to ApiUrl) for the given HTTP method.
        /// </summary>
        public string GetAuthorizationUrl(string resource, Parameter[] parameters = null, string method = "GET", string tokenType = null)
        {
            string token = Token;
            string tokenSecret = TokenSecret;
            if (tokenType != null && tokens.TryGetValue(tokenType, out var typed))
            {
                token = typed.Key;
                tokenSecret = typed.Value;
            }

            string url = (ApiUrl ?? string.Empty).TrimEnd('/') + "/" + resource.TrimStart('/');
            var all = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("oauth_consumer_key", ConsumerKey ?? string.Empty),
                new KeyValuePair<string, string>("oauth_nonce", Guid.NewGuid().ToString("N")),
                new KeyValuePair<string, string>("oauth_signature_method", "HMAC-SHA1"),
                new KeyValuePair<string, string>("oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString()),
                new KeyValuePair<string, string>("oauth_token", token ?? string.Empty),
                new KeyValuePair<string, string>("oauth_version", "1.0"),
            };
            if (parameters != null)
            {
                all.AddRange(parameters.Select(p => new KeyValuePair<string, string>(p.key, p.value ?? string.Empty)));
            }

            string normalized = string.Join("&", all
                .Select(p => new KeyValuePair<string, string>(Encode(p.Key), Encode(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));
            string baseString = method.ToUpperInvariant() + "&" + Encode(url) + "&" + Encode(normalized);
            string signature;
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(ConsumerSecret) + "&" + Encode(tokenSecret))))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));
            }

            return url + "?" + normalized + "&oauth_signature=" + Encode(signature);
        }

        /// <summary>
        /// RFC 3986 percent-encoding of the UTF-8 bytes.
        /// </summary>
        private static string Encode(string value)
        {
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value ?? string.Empty))
            {
                char c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('%').Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}
