/*
 * Keeps SOAP login state for several shops at once, each identified by an integer setting, in a
 * static list of AuthorizationShop entries. SetAuthorizationParams must be called for a setting
 * before anything else, since every other method looks the entry up in that list and the list is
 * null before the first call. GetUrl and GetEndPoint turn an entry into a service address and a
 * client endpoint configuration name. Authorize uses them to log in through the generated web API
 * client and stores the returned hash and expiry. ForceAuthorizationIfNecessary hands out the
 * hash, logging in again only when the stored one has run out.
 */
using ixraLio.Eksport.Shops.Definitions;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Web;
using calbetro.WSDL.SoteAPI;

namespace ixraLio.Eksport.Shops
{
    class Sote
    {

       
        private static int Setting { get; set; }
        public static string ErrMsg { get; set; }
        private static List<AuthorizationShop> AuthShop { get; set; }

        public static bool LastRequestResult { get; set; }
        public static string LastRequestResponse { get; set; }

        /// <summary>
        /// Removes "webserwis/" from the stored URL and appends the backend path, the service name
        /// and "/soap". For example, "base/webserwis/" with "webapi" gives
        /// "base/backend.php/webapi/soap". An unknown setting gives an empty string.
        /// </summary>
        public static string GetUrl(int setting, string invoke = "")
        {
            var auth = AuthShop.Where(a => a.Setting == setting).FirstOrDefault();

            if (auth != null)
            {
                return string.Format("{0}{1}/soap", auth.Url.Replace("webserwis/", string.Empty), Endpoint + invoke);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Chooses the client endpoint configuration name by service. HTTPS shop URLs use the plain
        /// names, and all others use the names ending in 2. Unknown services fall back to the
        /// backend port type, and without HTTPS "order" does too.
        /// </summary>
        public static string GetEndPoint(int setting, string invoke)
        {
            var auth = AuthShop.Where(a => a.Setting == setting).FirstOrDefault();

            if (auth != null)
            {
                if (auth.Url.Contains("https://"))
                {
                    if (invoke == "user")
                    {
                        return "stUserPortType";
                    }
                    else if (invoke == "order")
                    {
                        return "stOrderPortType";
                    }
                    else if (invoke == "category")
                    {
                        return "stCategoryPortType";
                    }
                    else if (invoke == "product")
                    {
                        return "stProductPortType";
                    }
                    else if (invoke == "producer")
                    {
                        return "stProducerPortType";
                    }
                    else if (invoke == "webapi")
                    {
                        return "stWebApiBackendPortType";
                    }
                    else
                    {
                        return "stWebApiBackendPortType";
                    }
                }
                else
                {
                    if (invoke == "user")
                    {
                        return "stUserPortType2";
                    }
                    else if (invoke == "category")
                    {
                        return "stCategoryPortType2";
                    }
                    else if (invoke == "product")
                    {
                        return "stProductPortType2";
                    }
                    else if (invoke == "producer")
                    {
                        return "stProducerPortType2";
                    }
                    else if (invoke == "webapi")
                    {
                        return "stWebApiBackendPortType2";
                    }
                    else
                    {
                        return "stWebApiBackendPortType2";
                    }
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the stored hash for the setting, or null when the setting is unknown. A new
        /// login happens only when the entry is not authorized and its expiry has passed. New
        /// entries start five minutes in the past, so the first call always logs in.
        /// </summary>
        public static string ForceAuthorizationIfNecessary(int setting)
        {
            var auth = AuthShop.Where(a => a.Setting == setting).FirstOrDefault();

            if (auth != null)
            {
                if (!auth.IsAuthorized)
                {
                    if (DateTime.Now > auth.TokenExpireTime)
                    {
                        Authorize(setting);

                        auth = AuthShop.Where(a => a.Setting == setting).FirstOrDefault();
                    }
                }



                return auth.AccessToken;
            }
            return null;
        }

   
        /// <summary>
        /// Logs in with the entry's credentials, then calls noop with the returned hash to learn
        /// its expiry time. The hash becomes the access token. Any exception is recorded in ErrMsg
        /// and LastRequestResponse and gives false.
        /// </summary>
        public static bool Authorize(int setting)
        {
            var auth = AuthShop.Where(a => a.Setting == setting).FirstOrDefault();

            if (auth != null)
            {
                try
                {
                    var endPoint = GetEndPoint(auth.Setting, "webapi");

                    var url = GetUrl(auth.Setting, "webapi");

                    using (var proxy = new stWebApiBackendPortTypeClient(endPoint))
                    {
                        // The configuration name picks the binding, and the address from GetUrl
                        // replaces the configured one, so one configuration serves any shop URL.
                        proxy.Endpoint.Address = new EndpointAddress(new Uri(url));


                        doLoginResponse BareResponse = proxy.doLogin(new doLogin()
                        {
                            password = auth.Password,
                            username = auth.Username,
                            _culture = "pl_PL"
                        });

                        noopResponse response = proxy.noop(new noop() { hash = BareResponse.hash, _culture = "pl_PL" });
                        auth.TokenExpireTime = response.time;
                        auth.isAuthorized = true;

                        auth.AccessToken = BareResponse.hash;

                    }
                    return true;
                }
                catch (Exception ex)
                {
                    LastRequestResult = false;
                    LastRequestResponse = ex.Message;
                    Sote.ErrMsg = ex.Message;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a new entry or updates the one for this setting. Updating changes only credentials
        /// and URL, so an existing hash stays in use until it expires.
        /// </summary>
        public static void SetAuthorizationParams(string username, string password, string url, int setting)
        {
            if (AuthShop == null)
            {
                AuthShop = new List<AuthorizationShop>();
            }

            var auth = AuthShop.Where(a => a.Setting == setting).FirstOrDefault();

            if (auth != null)
            {
                auth.Username = username;
                auth.Password = password;
                auth.Url = url;
            }
            else
            {
                AuthShop.Add(new AuthorizationShop()
                {
                    AccessToken = string.Empty,
                    isAuthorized = false,
                    Password = password,
                    Setting = setting,
                    TokenExpireTime = DateTime.Now.AddMinutes(-5),
                    Url = url,
                    Username = username
                });
            }
        }


        /// <summary>
        /// Login state for one setting. A hash counts as valid only while isAuthorized is set and
        /// the expiry lies in the future.
        /// </summary>
        private class AuthorizationShop
        {
            public string AccessToken { get; set; }
            public DateTime TokenExpireTime { get; set; }
            public bool isAuthorized;
            public bool IsAuthorized
            {
                get
                {
                    if (!isAuthorized)
                    {
                        return false;
                    }
                    if (TokenExpireTime > DateTime.Now)
                    {
                        return true;
                    }
                    return false;
                }
            }

            public string Username { get; set; }

            public string Password { get; set; }

            public string Url { get; set; }

            public int Setting { get; set; }
        }

        /// <summary>
        /// Backend script path that GetUrl puts between the shop URL and the service name.
        /// </summary>
        static string Endpoint = "backend.php/";
    }
}
