// Stand-in for Chilkat.OAuth1 of the Chilkat .NET library (no registry serves it): signs a request
// URL with OAuth 1.0 HMAC-SHA1 from the consumer key and secret (no token). GeneratedUrl is the URL
// with the oauth_* query (without the signature), Signature the base64 signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Chilkat
{
    /// <summary>
    /// Signs OauthUrl with HMAC-SHA1 as a fixed method, keyed by the percent-encoded consumer
    /// secret plus '&amp;' with no token secret. Chilkat's OAuth1 also signs with a token and token
    /// secret and offers other signature methods, but this stub can sign only requests that carry a
    /// consumer key alone. The base64 result goes to Signature and the oauth_* query to
    /// GeneratedUrl.
    /// </summary>
    public class OAuth1
    {
        public string OauthVersion { get; set; } = "1.0";
        public string OauthMethod { get; set; } = "GET";
        public string OauthUrl { get; set; } = string.Empty;
        public string ConsumerKey { get; set; } = string.Empty;
        public string ConsumerSecret { get; set; } = string.Empty;
        public string Nonce { get; set; } = string.Empty;
        public string Timestamp { get; set; } = string.Empty;
        public string GeneratedUrl { get; private set; } = string.Empty;
        public string Signature { get; private set; } = string.Empty;

        public bool Generate()
        {
            if (string.IsNullOrEmpty(OauthUrl) || string.IsNullOrEmpty(ConsumerKey)) return false;
            var q = OauthUrl.IndexOf('?');
            var baseUrl = q < 0 ? OauthUrl : OauthUrl.Substring(0, q);
            var query = q < 0 ? string.Empty : OauthUrl.Substring(q + 1);

            var oauth = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("oauth_consumer_key", ConsumerKey),
                new KeyValuePair<string, string>("oauth_nonce", Nonce),
                new KeyValuePair<string, string>("oauth_signature_method", "HMAC-SHA1"),
                new KeyValuePair<string, string>("oauth_timestamp", Timestamp),
                new KeyValuePair<string, string>("oauth_version", OauthVersion),
            };
            var all = new List<KeyValuePair<string, string>>(oauth);
            foreach (var pair in query.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var eq = pair.IndexOf('=');
                all.Add(eq < 0
                    ? new KeyValuePair<string, string>(Uri.UnescapeDataString(pair), string.Empty)
                    : new KeyValuePair<string, string>(Uri.UnescapeDataString(pair.Substring(0, eq)), Uri.UnescapeDataString(pair.Substring(eq + 1))));
            }
            var normalized = string.Join("&", all.Select(p => new KeyValuePair<string, string>(Encode(p.Key), Encode(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
            var baseString = OauthMethod.ToUpperInvariant() + "&" + Encode(baseUrl) + "&" + Encode(normalized);
            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(Encode(ConsumerSecret) + "&")))
                Signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(baseString)));

            GeneratedUrl = OauthUrl + "?" + string.Join("&", oauth.Select(p => p.Key + "=" + Encode(p.Value)));
            return true;
        }

        private static string Encode(string s)
        {
            var sb = new StringBuilder();
            foreach (var b in Encoding.UTF8.GetBytes(s ?? string.Empty))
            {
                var c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                    sb.Append(c);
                else
                    sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
