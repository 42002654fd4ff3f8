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
            parameter.Add("oauth_consumer_key", ConsumerKey);
            parameter.Add("oauth_timestamp", OAuthTools.GetTimestamp());
            parameter.Add("oauth_nonce", OAuthTools.GetNonce());
            parameter.Add("oauth_signature_method", "HMAC-SHA1");
            parameter.Add("oauth_version", "1.0");

            // The normalized string becomes the query, and the base string is built from the same
            // collection, so every parameter that is sent is also signed.
            var normalizedParameters = OAuthTools.NormalizeRequestParameters(parameter);
            var signatureBase = OAuthTools.ConcatenateRequestElements(method, Url, parameter);
            // Only the consumer secret is used as the key. No token secret is given, so this signs
            // consumer-key requests only.
            var signature = OAuthTools.GetSignature(OAuthSignatureMethod.HmacSha1, signatureBase, ConsumerSecret);

            // The signature is appended unescaped after the normalized query. If Url already has a
            // query, a second '?' appears in the result.
            return Url + "?" + normalizedParameters.ToString() + "&oauth_signature=" + signature;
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
                return oauth1Obj.GeneratedUrl.Replace("?oauth_consumer_key=", "&oauth_consumer_key=") + "&oauth_signature=" + oauth1Obj.Signature;
            }
            // The signature is appended unescaped after the generated query, the same way as the
            // overload above.
            return oauth1Obj.GeneratedUrl + "&oauth_signature=" + oauth1Obj.Signature;
        }
    }
}
