/*
 * Calls a REST service with tokens from a client_credentials grant, keeping credentials, token,
 * expiry and last response in static members shared by all callers and instances. Authorize posts
 * the client id, secret and domain to the auth URL and stores the bearer token with its expiry.
 * ForceAuthorizationIfNecessary and Authorize treat a token as stale two minutes before it
 * expires. DoRequest authorizes when needed, sends the verb with the Bearer header through
 * SendHelperREST, copies status and body into LastStatusCode and LastResponseBody, and
 * deserializes the result into T.
 */
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Shops
{
    class Hebe
    {
        public int APPLICATION_ID = 556;
        public static string AuthURL = "https://api.izberg.me/";
        public static string URL = "https://api.iceberg.technology/";
        public static string audience = "PL";
        public static string scope = "admin";
        public static string grant_type = "client_credentials";

        public static string Client_Id { get; set; }
        public static string Domain_Id { get; set; }
        public static string Client_Secret { get; set; }
        public static string AccessToken { get; set; }
        /// <summary>
        /// Null until a token is obtained or restored; IsAuthorized treats null as not authorized.
        /// </summary>
        public static DateTime? TokenExpireTime {  get; set; }
        public static string ErrMsg { get; set; }
        public static bool LastRequestResult { get; set; }
        public static ixraLio.Eksport.Shops.Definitions.ShoperRest.ErrorDefinition LastErrorOccurred { get; set; }
        /// <summary>
        /// Only Authorize changes this flag; SetAuthorizationParams restores a token without
        /// touching it.
        /// </summary>
        private static bool isAuthorized = false;
        public static bool IsAuthorized
        {
            get
            {
                if (!isAuthorized)
                {
                    return false;
                }
                // A null expiry makes this lifted comparison false, so the property is false then
                // as well.
                if(TokenExpireTime > DateTime.Now)
                {
                    return true;
                }
                return false;
            }
        }

        public static string LastRequestResponse { get; set; } = string.Empty;
        /// <summary>
        /// Copied from SendHelperREST after each call that DoRequest sends.
        /// </summary>
        public static int LastStatusCode { get; set; } = 0;
        public static string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// Writes the credentials into static properties, so the most recently constructed
        /// instance's values apply to every caller.
        /// </summary>
        public Hebe(string clientID, string clientSecret, string domainId)
        {
            Client_Id = clientID;
            Domain_Id = domainId;
            Client_Secret = clientSecret;
        }

        /// <summary>
        /// Appends endpoint to URL with no separator; URL already ends in '/'.
        /// </summary>
        public static string GetUrl(string endpoint = "")
        {
            return string.Format("{0}{1}", URL, endpoint);
        }

        /// <summary>
        /// Re-authorizes when not authorized or within two minutes of expiry. With expiry at 10:00
        /// and now 09:59, 09:58 &lt; 09:59 holds and Authorize runs. The second test is reached
        /// only when IsAuthorized is true, which implies the expiry has a value.
        /// </summary>
        public static void ForceAuthorizationIfNecessary()
        {
            if (!IsAuthorized || TokenExpireTime.Value.AddMinutes(-2) < DateTime.Now)
            {
                Authorize();
            }
        }

        /// <summary>
        /// Restores saved credentials, token and expiry without changing isAuthorized, so
        /// IsAuthorized stays false after a fresh start until Authorize succeeds.
        /// </summary>
        public static void SetAuthorizationParams(string clientId, string clientSecret, string domainId, DateTime? tokenDate, string accessToken)
        {
            Client_Id = clientId;
            Client_Secret = clientSecret;
            Domain_Id = domainId;
            AccessToken = accessToken;
            TokenExpireTime = tokenDate;
        }

        /// <summary>
        /// Requests a new token in two cases: the known expiry is less than two minutes away, or no
        /// token is flagged as authorized. Because only this method raises isAuthorized, a token
        /// restored through SetAuthorizationParams is replaced on the first call even while it is
        /// still valid.
        /// </summary>
        static void Authorize()
        {
            SendHelper.SleepBetweenRequests = false;

            var atd = DateTime.Now;
            if (TokenExpireTime.HasValue)
            {
                // Near or past expiry: fetch a new token and return, which skips the second
                // branch.
                if (TokenExpireTime.Value.AddMinutes(-2) < atd)
                {
                    var req = new Request.Hebe.Login.GenerateToken()
                    {
                        grant_type = "client_credentials",
                        client_id = Client_Id,
                        client_secret = Client_Secret,
                        domain_id = Domain_Id
                    };

                    var response = SendHelperREST.POST(GetAuthUrl(), SendHelperREST.Type.JSON, SerializeRequest(req));
                    // The same body is parsed in both the success and the error shape; a non-empty
                    // access_token decides which one applies.
                    var msg_success = JsonConvert.DeserializeObject<Response.Hebe.Login.Key>(response);
                    var msg_err = JsonConvert.DeserializeObject<Response.Hebe.Login.Error>(response);
                    
                    if (msg_success != null && !string.IsNullOrEmpty(msg_success.access_token))
                    {
                        // Expiry counts from now; for example, expires_in 3600 at 12:00 gives
                        // 13:00.
                        TokenExpireTime = DateTime.Now.AddSeconds(msg_success.expires_in);
                        isAuthorized = true;
                        AccessToken = msg_success.access_token;
                    }
                    else
                    {
                        // ErrMsg takes msg and attribute of the last listed error, as "msg:
                        // attribute". error_description only gates this step, and "Brak
                        // komunikatu" is used when nothing usable is found.
                        if(msg_err != null && !string.IsNullOrWhiteSpace(msg_err.error_description))
                        {
                            var errorContext = string.Empty;
                            if (msg_err.error_context != null && msg_err.error_context.errors != null)
                            {
                                var x = msg_err.error_context.errors.LastOrDefault();
                                if (x != null && !string.IsNullOrWhiteSpace(x.msg) && !string.IsNullOrWhiteSpace(x.attribute))
                                {
                                    errorContext = string.Format("{0}: {1}", x.msg, x.attribute);
                                }
                            }
                            ErrMsg = errorContext;
                            if (string.IsNullOrWhiteSpace(ErrMsg))
                            {
                                ErrMsg = "Brak komunikatu";
                            }
                        }
                        else
                        {
                            ErrMsg = "Brak komunikatu";
                        }

                        isAuthorized = false;
                    }
                    return;
                }
            }

            // Reached with no known expiry, or with a valid expiry but the flag down; the request
            // and its handling match the branch above.
            if (!IsAuthorized)
            {

                var req = new Request.Hebe.Login.GenerateToken()
                {
                    grant_type = "client_credentials",
                    client_id = Client_Id,
                    client_secret = Client_Secret,
                    domain_id = Domain_Id,
                };

                var response = SendHelperREST.POST(GetAuthUrl(), SendHelperREST.Type.JSON, SerializeRequest(req));
                var msg_success = JsonConvert.DeserializeObject<Response.Hebe.Login.Key>(response);
                var msg_err = JsonConvert.DeserializeObject<Response.Hebe.Login.Error>(response);
                
                if (msg_success != null && !string.IsNullOrEmpty(msg_success.access_token))
                {
                    TokenExpireTime = DateTime.Now.AddSeconds(msg_success.expires_in);
                    isAuthorized = true;
                    AccessToken = msg_success.access_token;
                }
                else
                {
                    if (msg_err != null && !string.IsNullOrWhiteSpace(msg_err.error_description))
                    {
                        var errorContext = string.Empty;
                        if (msg_err.error_context != null && msg_err.error_context.errors != null)
                        {
                            var x = msg_err.error_context.errors.LastOrDefault();
                            if (x != null && !string.IsNullOrWhiteSpace(x.msg) && !string.IsNullOrWhiteSpace(x.attribute))
                            {
                                errorContext = string.Format("{0}: {1}", x.msg, x.attribute);
                            }
                        }
                        ErrMsg = errorContext;
                        if (string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg = "Brak komunikatu";
                        }
                    }
                    else
                    {
                        ErrMsg = "Brak komunikatu";
                    }

                    isAuthorized = false;
                }
            }
        }

        /// <summary>
        /// Authorizes first unless the endpoint contains "auth/token", which may be sent without a
        /// token. Returns default(T) when authorization fails, when the body is blank, or for a GET
        /// that carries a body, since no branch sends that case.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, List<SendHelper.Params> xParams = null)
        {
            if (!IsAuthorized)
            {
                if(!endpoint.Contains("auth/token"))
                    Authorize();
            }

            if (IsAuthorized || endpoint.Contains("auth/token"))
            {

                var result = string.Empty;

                SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", AccessToken));
                SendHelperREST.SetHeader("Accept-Language", "pl-pl");

                if (type == SendHelperREST.TypeREST.GET && body == null)
                {
                    result = SendHelperREST.GET(GetUrl(endpoint), true, false, "application/json", 0);
                }
                else if (type == SendHelperREST.TypeREST.DELETE)
                {
                    result = SendHelperREST.DELETE(GetUrl(endpoint), true, false, "application/json", 0);
                }
                else if (type == SendHelperREST.TypeREST.POST)
                {
                    result = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json", 0);
                }
                else if (type == SendHelperREST.TypeREST.PUT)
                {
                    result = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json", 0);
                }
                else if(type == SendHelperREST.TypeREST.PATCH)
                {
                    result = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json", 0);

                }

                // Status and body are kept even when the body is blank, so callers can inspect a
                // failed call.
                LastStatusCode = SendHelperREST.LastStatusCode;
                LastResponseBody = SendHelperREST.LastResponseBody;

                if (!string.IsNullOrWhiteSpace(result))
                {
                    return DeserializeResponse<T>(result, false);
                }

                return default(T);
            }

            return default(T);
        }
        /// <summary>
        /// Parses the body into T, either directly or, with isSingleObject, from the first property
        /// of a wrapping object; on failure the result stays default(T). The body is then read as
        /// an ErrorDefinition, and ErrMsg takes its error_description, or the exception text when
        /// that is blank. If that parse also throws, ErrMsg gets a Polish message with the
        /// exception text and the raw body.
        /// </summary>
        protected static T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T result = default(T);
            try
            {
                if (isSingleObject)
                {
                    result = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    result = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (JsonSerializationException ex1)
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.ShoperRest.ErrorDefinition>(response);
                    ErrMsg = string.IsNullOrWhiteSpace(LastErrorOccurred.error_description) ? ex1.Message : LastErrorOccurred.error_description;
                }
                catch (JsonSerializationException ex2)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, ex1.Message, ex2.Message, response);
                }
            }
            catch (Exception ex1)
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.ShoperRest.ErrorDefinition>(response);
                    ErrMsg = string.IsNullOrWhiteSpace(LastErrorOccurred.error_description) ? ex1.Message : LastErrorOccurred.error_description;
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ex.Message, response);
                }
            }

            return result;
        }
        /// <summary>
        /// Uses Newtonsoft default settings; a null body serializes to "null".
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        public static string GetAccessToken() { return AccessToken; }
        
        /// <summary>
        /// Token endpoint: AuthURL followed by "auth/token", used by both request branches of
        /// Authorize.
        /// </summary>
        public static string GetAuthUrl()
        {
            return string.Format("{0}auth/token", AuthURL);
        }
    }
}
