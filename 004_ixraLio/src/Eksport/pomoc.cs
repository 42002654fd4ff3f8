using bralaVik.Rejestry.Helpers;
using OAuth;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport
{
    class pomoc
    {
        /// <summary>
        /// Generuje link do żądania OAuth1 (WooCommerce)
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="dodane">Dodatkowe parametry</param>
        /// <param name="method"></param>
        /// <param name="ConsumerKey"></param>
        /// <param name="ConsumerSecret"></param>
        /// <returns></returns>
        public static string GetAuthorizationUrl(string Url, WebParameterCollection dodane, string method, string ConsumerKey, string ConsumerSecret)
        {
            // Caller parameters go in first and the oauth_* fields after, so both sets are signed
            // together. A null dodane signs only the oauth_* fields.
            WebParameterCollection parameter = new WebParameterCollection();

            if (dodane != null)
            {
                parameter.AddRange(dodane);
            }
            // Parameters already present in the query of Url are moved into the signed collection.
            var baseUrl = Url;
            var queryStart = Url.IndexOf('?');
            if (queryStart >= 0)
            {
                baseUrl = Url.Substring(0, queryStart);
                foreach (var pair in Url.Substring(queryStart + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var eq = pair.IndexOf('=');
                    var name = eq >= 0 ? pair.Substring(0, eq) : pair;
                    var value = eq >= 0 ? pair.Substring(eq + 1) : string.Empty;
                    parameter.Add(Uri.UnescapeDataString(name.Replace('+', ' ')), Uri.UnescapeDataString(value.Replace('+', ' ')));
                }
            }
            parameter.Add("oauth_consumer_key", ConsumerKey);
            parameter.Add("oauth_timestamp", OAuthTools.GetTimestamp());
            parameter.Add("oauth_nonce", OAuthTools.GetNonce());
            parameter.Add("oauth_signature_method", "HMAC-SHA1");
            parameter.Add("oauth_version", "1.0");

            // The normalized string becomes the query, and the base string is built from the same
            // collection, so every parameter that is sent is also signed.
            var normalizedParameters = OAuthTools.NormalizeRequestParameters(parameter);
            var signatureBase = OAuthTools.ConcatenateRequestElements(method, baseUrl, parameter);
            // Only the consumer secret is used as the key. No token secret is given, so this signs
            // consumer-key requests only.
            var signature = OAuthTools.GetSignature(OAuthSignatureMethod.HmacSha1, signatureBase, ConsumerSecret);

            // The signature is appended escaped after the normalized query, which already holds
            // any parameters from the query of Url.
            return baseUrl + "?" + normalizedParameters.ToString() + "&oauth_signature=" + Uri.EscapeDataString(signature);
        }

        /// <summary>
        /// Generuje link do żądania OAuth1 (WooCommerce)
        /// </summary>
        /// <param name="Url"></param>
        /// <param name="method"></param>
        /// <param name="ConsumerKey"></param>
        /// <param name="ConsumerSecret"></param>
        /// <returns></returns>
        public static string GetAuthorizationUrl(string Url, string method, string ConsumerKey, string ConsumerSecret)
        {
            // Chilkat variant of the overload above. It returns an empty string when signing
            // fails, so callers must check for empty before sending.
            Chilkat.OAuth1 oauth1Obj = new Chilkat.OAuth1();
            Chilkat.Global glob = new Chilkat.Global();
            bool success = glob.UnlockBundle("CHILKAT_UNLOCK_CODE");

            oauth1Obj.OauthVersion = "1.0";
            oauth1Obj.OauthMethod = method;
            oauth1Obj.OauthUrl = Url;
            oauth1Obj.ConsumerKey = ConsumerKey;
            oauth1Obj.ConsumerSecret = ConsumerSecret;
            oauth1Obj.Nonce = OAuthTools.GetNonce();
            oauth1Obj.Timestamp = OAuthTools.GetTimestamp();

            if (!oauth1Obj.Generate())
            {
                return string.Empty;
            }

            // Chilkat starts its own query with '?'. When Url already carries one, that is turned
            // into '&' so the result has a single query string.
            if (Url.Contains('?'))
            {
                return oauth1Obj.GeneratedUrl.Replace("?oauth_consumer_key=", "&oauth_consumer_key=") + "&oauth_signature=" + Uri.EscapeDataString(oauth1Obj.Signature);
            }
            // The signature is appended escaped after the generated query, the same way as the
            // overload above.
            return oauth1Obj.GeneratedUrl + "&oauth_signature=" + Uri.EscapeDataString(oauth1Obj.Signature);
        }
    }
}
