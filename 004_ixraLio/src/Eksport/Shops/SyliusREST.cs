/*
 * Talks to a Sylius REST API through static state that every user of the class shares.
 * SetAuthorizationParams stores the client and user credentials, and ForceAuthorizationIfNecessary
 * sets the base Url and logs in. DoRequest then sends one call with a bearer token, logging in
 * again first when no valid token is held. DoCollectionRequest pages through list endpoints by
 * calling DoRequest repeatedly and reading pages, _embedded and items by reflection. Failures land
 * in ErrMsg and the Last* properties instead of being thrown.
 */
using System.Collections.Generic;
using System;
using ixraLio.Eksport.Shops.Definitions.SyliusREST;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops
{
    class SyliusREST
    {
        private static string Endpoint = "api/v1/";
        /// <summary>
        /// Set only by Authorize. It stays true after the token lapses, so the next Authorize can
        /// use the refresh token instead of the password grant.
        /// </summary>
        private static bool isAuthorized = false;

        public static string ErrMsg { get; set; }
        public static bool LastRequestResult { get; set; }
        public static string LastRequestResponse { get; set; }
        public static int LastStatusCode { get; set; }
        public static Error LastErrorOccurred { get; set; }

        #region Mechanism to get access to server
        private static string AccessToken { get; set; }
        private static DateTime TokenExpireTime { get; set; }
        private static string RefreshToken { get; set; }
        /// <summary>
        /// True only when a login succeeded and the stored expiry is still in the future. Authorize
        /// stores that expiry five minutes early, so tokens are renewed before the server's own
        /// lifetime ends.
        /// </summary>
        public static bool IsAuthorized
        {
            get
            {
                if (!isAuthorized) return false;

                //token is expired; re-authorize
                if (TokenExpireTime > DateTime.Now) return true;

                return false;
            }
        }
        #endregion

        #region Authorization params
        private static string ClientId { get; set; }
        private static string ClientSecret { get; set; }
        private static string Username { get; set; }
        private static string Password { get; set; }
        private static string Url { get; set; }

        #endregion

        /*
         * Common method to login and fetch data or push data from server
         */
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, string contentType = "application/json")
        {
            // If login fails, IsAuthorized stays false and the method returns default(T), with the
            // reason left in ErrMsg.
            if (!IsAuthorized) Authorize();

            if (!IsAuthorized) return default(T);

            string result = string.Empty;

            #region Set headers
            SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", AccessToken));
            SendHelperREST.SetHeader("Content-Type", contentType);
            SendHelperREST.SetHeader("Accept", "application/json");
            #endregion

            #region Clear auth credentials
            // SendHelperREST is shared static state, so any Login and Password left on it by other
            // code are emptied here. That leaves the bearer header as the credential this class
            // supplies.
            SendHelperREST.Login = string.Empty;
            SendHelperREST.Password = string.Empty;
            #endregion

            // Only the five listed verbs send anything; any other value leaves result empty and
            // yields default(T).
            switch (type)
            {
                case SendHelperREST.TypeREST.GET:
                    result = SendHelperREST.GET(GetUrl(endpoint));
                    break;

                case SendHelperREST.TypeREST.DELETE:
                    result = SendHelperREST.DELETE(GetUrl(endpoint));
                    break;

                case SendHelperREST.TypeREST.POST:
                    result = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));
                    break;

                case SendHelperREST.TypeREST.PUT:
                    // PUT sends an empty body when body is null, whereas POST and PATCH serialize
                    // null as the JSON text null.
                    result = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, (body == null) ? string.Empty : SerializeRequest(body));
                    break;

                case SendHelperREST.TypeREST.PATCH:
                    result = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));
                    break;
            }

            LastStatusCode = SendHelperREST.LastStatusCode;
            LastRequestResponse = result;

            // A blank response yields default(T); otherwise DeserializeResponse parses it and
            // records any error it finds.
            return (!string.IsNullOrWhiteSpace(result)) ? DeserializeResponse<T>(result) : default(T);

        }

        /*
         * Method to get collections
         */
        public static List<TTwo> DoCollectionRequest<TOne, TTwo>(
            string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
        {                        
            List<TTwo> result = new List<TTwo>();
            ErrMsg = string.Empty;

            try
            {
                // maxPages starts at 1 so the first page is always requested, and each response
                // then resets it from its pages field. For example, pages 3 fetches pages 1, 2 and
                // 3.
                int actPage = 1;
                int maxPages = 1;

                do
                {
                    try
                    {
                        string endpointToSend = endpoint;
                        // A limit of 50 is added unless the endpoint already names a limit. The
                        // page number and, if given, JSON-serialized filters are then appended.
                        if (!endpointToSend.Contains("limit")) endpointToSend = endpointToSend.AddGetParameter("limit", "50");
                        endpointToSend = endpointToSend.AddGetParameter("page", actPage.ToString());
                        if (filteringCriteria != null)
                        {
                            endpointToSend = endpointToSend.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }

                        TOne deserialized = DoRequest<TOne>(endpointToSend, type, null, "application/json");
                        // A null page ends paging early and keeps what was gathered so far.
                        if (deserialized == null) break;

                        // TOne must expose an int pages property and an _embedded object whose
                        // items property is a collection of TTwo. Otherwise the reflection or the
                        // cast throws, and only this page is lost.
                        maxPages = (int)(deserialized.GetType().GetProperty("pages").GetValue(deserialized));
                        object embedded = deserialized.GetType().GetProperty("_embedded").GetValue(deserialized);
                        foreach (TTwo record in (embedded.GetType().GetProperty("items").GetValue(embedded) as System.Collections.ICollection))
                        {
                            result.Add(record);
                        }

                    }
                    catch (Exception Ex)
                    {
                        // Per-page errors are joined line by line into ErrMsg, and paging
                        // continues with the next page.
                        if (!string.IsNullOrWhiteSpace(ErrMsg)) ErrMsg += Environment.NewLine;
                        ErrMsg += Ex.Message;
                    }

                    actPage++;
                }
                while (actPage <= maxPages);
            }
            catch (Exception Ex)
            {
                ErrMsg = Ex.Message;
            }

            return result;

        }

        private static string GetUrl(string invoke = "")
        {
            // Url is followed directly by api/v1/ and the endpoint, so Url must end with a slash.
            // For example, a Url ending in shop/ with endpoint orders gives shop/api/v1/orders.
            return String.Format("{0}{1}", Url, (Endpoint + invoke));
        }

        /*
         * Authorize at Sylius server
         */
        private static bool Authorize()
        {
            // The token call goes through SendHelper, not SendHelperREST; its SleepBetweenRequests
            // flag is switched off before that call.
            SendHelper.SleepBetweenRequests = false;

            List<SendHelper.Params> credentials = new List<SendHelper.Params>();
            credentials.Add(new SendHelper.Params { paramName = "client_id", paramValue = ClientId });
            credentials.Add(new SendHelper.Params { paramName = "client_secret", paramValue = ClientSecret });

            // The refresh grant is used only when an earlier success left a refresh token.
            // Otherwise, including after a failed login has reset isAuthorized, the password grant
            // sends Username and Password.
            if (isAuthorized && !string.IsNullOrWhiteSpace(RefreshToken))
            {
                //we can re-authorize by refresh token in this case
                credentials.Add(new SendHelper.Params { paramName = "grant_type", paramValue = "refresh_token" });
                credentials.Add(new SendHelper.Params { paramName = "refresh_token", paramValue = RefreshToken });
            }
            else
            {
                credentials.Add(new SendHelper.Params { paramName = "grant_type", paramValue = "password" });
                credentials.Add(new SendHelper.Params { paramName = "username", paramValue = Username });
                credentials.Add(new SendHelper.Params { paramName = "password", paramValue = Password });
            }                        
            
            // The token endpoint sits directly under Url, outside the api/v1/ prefix that GetUrl
            // adds.
            string result = SendHelper.DoRequest(Url + "api/oauth/v2/token", credentials);
            LastRequestResponse = result;

            if (200 == SendHelper.LastStatusCode)
            {
                Token tokenResponse = JsonConvert.DeserializeObject<Token>(result);
                AccessToken = tokenResponse.access_token;
                // Expiry is stored five minutes short of the server's lifetime. For example,
                // expires_in 3600 gives 3600 / 60 - 5 = 55 minutes from now.
                TokenExpireTime = DateTime.Now.AddMinutes((tokenResponse.expires_in / 60) - 5);
                RefreshToken = tokenResponse.refresh_token;

                isAuthorized = true;

                return true;
            }
            
            try
            {
                // Any non-200 reply is read as an Error. ErrMsg takes its description, or the raw
                // body when that parses to null. isAuthorized is then cleared, so the next attempt
                // uses the password grant.
                LastErrorOccurred = JsonConvert.DeserializeObject<Error>(result);
                ErrMsg = (LastErrorOccurred != null) ? LastErrorOccurred.error_description : result;
            }
            catch (Exception Ex)
            {
                ErrMsg = Ex.Message;
            }

            isAuthorized = false;

            return false;

        }

        /// <summary>
        /// Must run before DoRequest, since it is the only place that sets Url. It also logs in at
        /// once when no valid token is held.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(string url)
        {
            Url = url;
            if (!IsAuthorized) Authorize();
        }

        /// <summary>
        /// Only stores the values for the next Authorize; changing them does not end a token that
        /// is still valid.
        /// </summary>
        public static void SetAuthorizationParams(string client_id, string client_secret,
             string username, string password)
        {
            ClientId = client_id;
            ClientSecret = client_secret;
            Username = username;
            Password = password;
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Returns default(T) whenever the body cannot be read as T. On a
        /// JsonSerializationException, the body is read as an Error and ErrMsg takes its
        /// description; if that parse also fails, ErrMsg combines both messages with the response
        /// text. Any other exception, such as malformed JSON, gets the same Error attempt, with a
        /// shorter combined message if it fails.
        /// </summary>
        protected static T DeserializeResponse<T>(string response)
        {
            T result = default(T);

            try
            {
                result = JsonConvert.DeserializeObject<T>(response);
            }
            catch (JsonSerializationException Ex)
            {
                //maybe error occured
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Error>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                }
                catch (JsonSerializationException ExNext)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{0}{2}{0}Treść odpowiedzi:{0}{3}",
                        Environment.NewLine, Ex.Message, ExNext.Message, response);
                }
            }
            catch
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Error>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                }
                catch (Exception ExL)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ExL.Message, response);
                }
            }

            return result;
        }

        public static string SKUConvert(string sku, bool reverse = false)
        {
            return sku;
        }
    }
}
