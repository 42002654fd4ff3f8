// Stand-in for the "OAuth" library (namespace OAuth: OAuthTools, OAuthRequest, WebParameter,
// WebParameterCollection; no registry serves it): OAuth 1.0 nonces, timestamps, parameter
// normalisation, signature base strings and HMAC-SHA1 signatures, written from what the program
// calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace OAuth
{
    /// <summary>
    /// Signs OAuth 1.0 requests: the given parameters plus any in the URL's query are
    /// percent-encoded, sorted and joined by NormalizeRequestParameters, ConcatenateRequestElements
    /// puts the upper-cased method and the URL without query or default port before them to form
    /// the base string, and GetSignature computes HMAC-SHA1 over it keyed with the encoded consumer
    /// secret and '&amp;', ignoring the signature method passed; GetNonce and GetTimestamp give
    /// fresh nonce and Unix-seconds values.
    /// </summary>
    public enum OAuthSignatureMethod { HmacSha1 }

    public enum OAuthRequestType { RequestToken }

    public class WebParameter
    {
        public WebParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public string Value { get; set; }
    }

    public class WebParameterCollection : IEnumerable<WebParameter>
    {
        private readonly List<WebParameter> parameters = new List<WebParameter>();

        public void Add(string name, string value) => parameters.Add(new WebParameter(name, value));

        public void AddRange(IEnumerable<WebParameter> items) => parameters.AddRange(items);

        public IEnumerator<WebParameter> GetEnumerator() => parameters.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The settings of an OAuth 1.0 request.</summary>
    public class OAuthRequest
    {
        public string ConsumerKey { get; set; }
        public string ConsumerSecret { get; set; }
        public string Method { get; set; }
        public string Realm { get; set; }
        public string RequestUrl { get; set; }
        public OAuthSignatureMethod SignatureMethod { get; set; }
        public string Version { get; set; }
        public OAuthRequestType Type { get; set; }
    }

    public static class OAuthTools
    {
        private static readonly Random random = new Random();
        private const string NonceChars = "abcdefghijklmnopqrstuvwxyz0123456789";

        public static string GetNonce()
        {
            var chars = new char[16];
            lock (random)
                for (var i = 0; i < chars.Length; i++) chars[i] = NonceChars[random.Next(NonceChars.Length)];
            return new string(chars);
        }

        public static string GetTimestamp() => ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();

        /// <summary>RFC 3986 percent-encoding of the UTF-8 bytes (unreserved characters stay).</summary>
        private static string UrlEncodeStrict(string value)
        {
            var sb = new StringBuilder();
            foreach (var b in Encoding.UTF8.GetBytes(value ?? string.Empty))
            {
                var c = (char)b;
                if ((c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || (c >= '0' && c <= '9') || c == '-' || c == '.' || c == '_' || c == '~')
                    sb.Append(c);
                else
                    sb.Append('%').Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>The parameters (without oauth_signature) encoded, sorted by name and value and joined with '&amp;'.</summary>
        public static string NormalizeRequestParameters(WebParameterCollection parameters)
            => string.Join("&", parameters.Where(p => p.Name != "oauth_signature")
                .Select(p => new KeyValuePair<string, string>(UrlEncodeStrict(p.Name), UrlEncodeStrict(p.Value)))
                .OrderBy(p => p.Key, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Key + "=" + p.Value));

        /// <summary>The signature base string: METHOD&amp;encoded URL (no query, no default port)&amp;encoded normalised parameters.</summary>
        public static string ConcatenateRequestElements(string method, string url, WebParameterCollection parameters)
        {
            var uri = new Uri(url);
            var requestUrl = uri.Scheme + "://" + uri.Host + (uri.IsDefaultPort ? string.Empty : ":" + uri.Port) + uri.AbsolutePath;
            var all = new WebParameterCollection();
            all.AddRange(parameters);
            foreach (var pair in uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var eq = pair.IndexOf('=');
                all.Add(Uri.UnescapeDataString(eq < 0 ? pair : pair.Substring(0, eq)), eq < 0 ? string.Empty : Uri.UnescapeDataString(pair.Substring(eq + 1)));
            }
            return method.ToUpperInvariant() + "&" + UrlEncodeStrict(requestUrl) + "&" + UrlEncodeStrict(NormalizeRequestParameters(all));
        }

        /// <summary>The base64 HMAC-SHA1 of the base string keyed with the encoded consumer secret and an empty token secret.</summary>
        public static string GetSignature(OAuthSignatureMethod signatureMethod, string signatureBase, string consumerSecret)
        {
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(UrlEncodeStrict(consumerSecret) + "&")))
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(signatureBase)));
        }
    }
}
