/*
 * Checks a connection by sending one GET for orders updated since today through a Chilkat HTTP
 * client. The request is signed with a WSSE UsernameToken header and, when configured, HTTP basic
 * auth. A 200 reply with a non-blank body is success; other replies put the status code and text
 * in ErrMsg. The static Base64 and SHA1 helpers build the token's nonce and password digest.
 * GetWarehouse returns an empty list.
 */
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using OAuth;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ixraLio.Eksport.Shops;
using Chilkat;
using System.Net;

namespace ixraLio.Eksport.Interface.Login
{
    class OroCommerce : ILogin
    {
        public input Wejscie { get; set; }

        public bool ModRewrite { get; set; }
        public string ErrMsg { get; set; }

        public bool Sprawdz()
        {
            ErrMsg = string.Empty;
            var result = false;

            try
            {
                // Wejscie.Url is joined to the path with no separator, and the date filter uses
                // the current culture's short date format.
                var url = string.Format("{0}{1}", Wejscie.Url, "orders?items_on_page=10&current_page=0&last_updated_from=" + DateTime.Now.ToShortDateString());

                using (Chilkat.Http http = new Chilkat.Http())
                {
                    http.UseIEProxy = true;
                    Chilkat.Global glob = new Chilkat.Global();
                    bool success = glob.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                    // If the unlock call returns false, no request is sent and the method returns
                    // false with ErrMsg still empty.
                    if (success == true)
                    {
                        // The nonce is sent Base64-encoded, but the digest below uses the decoded
                        // nonce text. The two helpers therefore have to stay inverse, so that
                        // Base64Decode(Base64Encode(n)) gives n back.
                        var _Nonce = Base64Encode(OAuthTools.GetNonce());
                        // Created is local time with its UTC offset, for example ending in +02:00.
                        // The same string goes into both the digest and the header, so the two
                        // always match.
                        var _Timestamp = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
                        // PasswordDigest is Base64(SHA1(nonce + created + password)), where the
                        // three strings are joined and encoded as UTF-8 before hashing.
                        var _PasswordDigest = Sha1(Base64Decode(_Nonce) + _Timestamp + Wejscie.Pwd);
                        var reqHeader = $"UsernameToken Username=\"{Wejscie.Login}\", PasswordDigest=\"{_PasswordDigest}\", Nonce=\"{_Nonce}\", Created=\"{_Timestamp}\"";
                        http.SetRequestHeader("X-WSSE", reqHeader);
                        http.SetRequestHeader("Authorization", "WSSE profile=\"UserNameToken\"");
                        // Basic auth is added on top of the WSSE headers, not instead of them.
                        if (Wejscie.AuthBasic)
                        {
                            http.BasicAuth = true;
                            http.Login = Wejscie.LoginBasic;
                            http.Password = Wejscie.PwdBasic;
                        }
                        string url_ = url;
                        using (Chilkat.HttpResponse resp = http.QuickGetObj(url_))
                        {
                            if (resp.StatusCode == 200 && !string.IsNullOrWhiteSpace(resp.BodyStr))
                            {
                                result = true;
                            }
                            else
                            {
                                result = false;
                                ErrMsg = "Kod błędu: " + resp.StatusCode.ToString() + ", " + resp.StatusText + ".";
                            }
                        }

                    }
                }
            }
            catch (Exception ec)
            {
                ErrMsg = ec.Message;
                result = false;
            }

            return result;
        }
        public List<Warehouse> Warehouses { get; set; } = new List<Warehouse>();
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public List<Warehouse> GetWarehouse()
        {
            var result = new List<Warehouse>();

            return result;
        }

        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Returns the 20-byte SHA1 hash as Base64, a 28-character string, not as hex.
        /// </summary>
        public static string Sha1(string input)
        {
            System.Security.Cryptography.SHA1Managed sha1 = new System.Security.Cryptography.SHA1Managed();
            byte[] hash = sha1.ComputeHash(Encoding.UTF8.GetBytes(input));
            return Convert.ToBase64String(hash);
        }
        public static string Base64Decode(string base64EncodedData)
        {
            // Throws FormatException when the input is not valid Base64.
            var base64EncodedBytes = Convert.FromBase64String(base64EncodedData);
            return Encoding.UTF8.GetString(base64EncodedBytes);
        }
    }
}
