/*
 * Keeps one process-wide session with a shop's REST API in static state: base URL, settings id,
 * client credentials, bearer token and its expiry. SetAuthorizationParams supplies the
 * credentials, and ForceAuthorizationIfNecessary picks the URL and settings id and logs in through
 * SendHelper. DoRequest then attaches the bearer token, sends the call through SendHelperREST,
 * slows down near the call limit reported in response headers, and deserializes the JSON into T.
 * DoListRequest walks the page count the API reports, using DoRequest for each page. Because
 * everything is static, all callers share one session, and switching to another settings id
 * discards the current token.
 */
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace ixraLio.Eksport.Shops
{
    internal class Garderel
    {
      
        #region API shoper

        /// <summary>
        /// Id of the settings set that the current token belongs to; a different id passed to
        /// ForceAuthorizationIfNecessary invalidates the token.
        /// </summary>
        private static int Setting { get; set; }
        public static string ErrMsg { get; set; }
        private static string AccessToken { get; set; }
        private static DateTime TokenExpireTime { get; set; }

        /// <summary>
        /// True only when the last login succeeded and its shortened expiry is still in the future;
        /// reading it sends no request.
        /// </summary>
        public static bool IsAuthorized
        {
            get
            {
                if (!isAuthorized) return false;
                if (TokenExpireTime > DateTime.Now) return true;
                return false;
            }
        }

        private static string Username { get; set; }
        private static string Password { get; set; }
        private static string Url { get; set; }
        /// <summary>
        /// Wynik ostatniego requesta.
        /// </summary>
        public static bool LastRequestResult { get; set; }

        /// <summary>
        /// Dane odpowiedzi z ostatniego requesta.
        /// </summary>
        public static string LastRequestResponse { get; set; }

        /// <summary>
        /// Pod przypisuje wystąpiony ostatni błąd.
        /// </summary>
        public static Definitions.ShoperRest.ErrorDefinition LastErrorOccurred { get; set; }

        /// <summary>
        /// Kod ostatniej odpowiedzi serwera.
        /// </summary>
        public static int LastStatusCode { get; set; }

        /// <summary>
        /// Splits the raw header text on Environment.NewLine, and each line on ':'. Only lines with
        /// exactly one colon are kept, so a value that itself contains a colon is skipped. The
        /// first occurrence of a name wins, the lookup is case-sensitive, and a missing name gives
        /// an empty string.
        /// </summary>
        private static string GetHeaderField(string header, string fieldName)
        {
            string[] helperHeaders = header.Replace(Environment.NewLine, "~").Split("~".ToCharArray());
            Dictionary<string, string> headers = new Dictionary<string, string>();

            foreach (string j in helperHeaders)
            {
                string[] field = j.Split(":".ToCharArray());

                if (field.Count() == 2)
                {
                    if (headers.Where(a => a.Key == field[0].Trim()).Count() == 0) headers.Add(field[0].Trim(), field[1].Trim());
                }
            }
            if (headers.ContainsKey(fieldName)) return headers[fieldName];
            else return string.Empty;
        }


        /// <summary>
        /// Sends to a full URL without login, bearer header or rate-limit wait; an empty response
        /// gives default(T).
        /// </summary>
        public static T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = string.Empty;

            if (type == SendHelperREST.TypeREST.GET) response = SendHelperREST.GET(endpoint, true, true);
            else if (type == SendHelperREST.TypeREST.DELETE) response = SendHelperREST.DELETE(endpoint, true, true);
            else if (type == SendHelperREST.TypeREST.POST) response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            else if (type == SendHelperREST.TypeREST.PUT) response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);

            if (!string.IsNullOrWhiteSpace(response)) return DeserializeResponse<T>(response, false);
            else return default(T);

        }

        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            // One login attempt is made. If it fails, the second check returns default(T) without
            // sending anything.
            if (!IsAuthorized) Authorize();

            if (IsAuthorized)
            {

                string response = string.Empty;
                // Set on SendHelperREST's shared headers without clearing them first.
                SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", AccessToken));
                SendHelperREST.SetHeader("Accept-Language", "pl-pl");
                if (type == SendHelperREST.TypeREST.GET) response = SendHelperREST.GET(GetUrl(endpoint));
                else if (type == SendHelperREST.TypeREST.DELETE) response = SendHelperREST.DELETE(GetUrl(endpoint));
                else if (type == SendHelperREST.TypeREST.POST) response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));
                else if (type == SendHelperREST.TypeREST.PUT) response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));

                if (!string.IsNullOrWhiteSpace(response))
                {
                    int maxCalls = 0;
                    int currentCalls = 0;
                    // Example: with X-Shop-Api-Limit 10 and X-Shop-Api-Calls 9, 9 <= 9, so the
                    // call waits 1.5 s. If either header is missing or not a number, there is no
                    // wait.
                    if (int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Limit"), out maxCalls)
                    && int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Calls"), out currentCalls))
                        if (maxCalls - 1 <= currentCalls) Thread.Sleep(1500);

                    // The wait happens before parsing, so it delays the return of this call rather
                    // than the next request.
                    return DeserializeResponse<T>(response, false);

                }
                else return default(T);
            }
            else return default(T);
        }

        /// <summary>
        /// Wykonuje komunikację z serwerem celem pobrania informacji.
        /// </summary>
        /// <typeparam name="TOne">Główny obiekt zwracejący informację.</typeparam>
        /// <typeparam name="TTwo">Obiekt w ramach którego zwracana jest informacja.</typeparam>
        /// <param name="endpoint">Punkt końcowy do którego wysyłane jest żądanie.</param>
        public static List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
        {
            // Requests pages from 1 up to the page count the API reports; with pages 3, it sends
            // three requests and stops when page becomes 4. TOne must expose pages and list
            // properties, which are read by reflection.
            List<TTwo> list = new List<TTwo>();
            ErrMsg = string.Empty;

            try
            {
                int page = 1;
                int maxPage = 1;

                do
                {
                    try
                    {
                        string endpointTemp = endpoint;

                        // The check is a plain substring test, so any occurrence of "limit"
                        // anywhere in the endpoint keeps the default of 50 out.
                        if (!endpointTemp.Contains("limit")) endpointTemp = endpointTemp.AddGetParameter("limit", "50");
                        endpointTemp = endpointTemp.AddGetParameter("page", page.ToString());
                        // The filter criteria go as a JSON string in the filters query parameter
                        // on every page.
                        if (filteringCriteria != null) endpointTemp = endpointTemp.AddGetParameter("filters", SerializeRequest(filteringCriteria));

                        // A null item makes the GetType call below throw. The catch records the
                        // message, and the loop goes on with the last known maxPage.
                        TOne item = DoRequest<TOne>(endpointTemp, type);

                        object max = item.GetType().GetProperty("pages").GetValue(item, null);

                        if (max == null)
                        {
                            var error = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                            // Setting maxPage to 0 ends the loop after this page.
                            maxPage = 0;
                            ErrMsg = error.error_description;
                        }
                        else maxPage = (int)max;

                        // A missing list also stops paging, and items from pages already read stay
                        // in the result.
                        ICollection result = item.GetType().GetProperty("list").GetValue(item, null) as ICollection;

                        if (result == null)
                        {
                            var error = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                            maxPage = 0;
                            ErrMsg = error.error_description;
                        }
                        else
                        {
                            foreach (var i in result)
                            {
                                list.Add((TTwo)i);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Messages from several pages are joined with line breaks.
                        if (!string.IsNullOrWhiteSpace(ErrMsg)) ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }
                    page++;
                } while (page <= maxPage);
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }

            return list;
        }

        /// <summary>
        /// Joins Url and "/api/v1.0/" with no separator, so "auth" gives Url + "/api/v1.0/auth".
        /// </summary>
        private static string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        /// <summary>
        /// An address containing /webapi/json/ has that segment cut down to a single /, and GetUrl
        /// later adds /api/v1.0/. A new settings id wipes the token and backdates its expiry, so
        /// IsAuthorized is false and a login follows at once.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(string url, int setting)
        {
            if (url.Contains("/webapi/json/")) url = url.Replace("/webapi/json/", "/");
            Url = url;
            if (setting != Setting)
            {
                isAuthorized = false;
                AccessToken = string.Empty;
                TokenExpireTime = DateTime.Now.AddMinutes(-5);
            }
            Setting = setting;
            if (!IsAuthorized) Authorize();
        }

        /// <summary>
        /// Static so GetUrl can read it alongside Url, which ForceAuthorizationIfNecessary sets.
        /// </summary>
        private static string Endpoint = "/api/v1.0/";
        private static bool isAuthorized = false;
        /// <summary>
        /// Sends client_id and client_secret, taken from SetAuthorizationParams, as parameters to
        /// the auth endpoint through SendHelper rather than SendHelperREST.
        /// </summary>
        private static bool Authorize()
        {
            // Sets the shared SendHelper flag to false before the login call; it stays false
            // afterwards.
            SendHelper.SleepBetweenRequests = false;

            List<SendHelper.Params> @params = new List<SendHelper.Params>();
            @params.Add(new SendHelper.Params()
            {
                paramName = "client_id",
                paramValue = Username
            });
            @params.Add(new SendHelper.Params()
            {
                paramName = "client_secret",
                paramValue = Password
            });

            string response = SendHelper.DoRequest(GetUrl("auth"), @params);

            LastRequestResponse = response;

            if (200 == SendHelper.LastStatusCode)
            {
                var authResult = JsonConvert.DeserializeObject<Definitions.ShoperRest.AuthDefinition>(response);

                AccessToken = authResult.access_token;

                // Whole minutes less a five-minute margin: expires_in 3600 gives 60 - 5 = 55
                // minutes, and 3599 gives 59 - 5 = 54. Any value under 300 seconds lands in the
                // past, so IsAuthorized is false straight away.
                TokenExpireTime = DateTime.Now.AddMinutes((authResult.expires_in / 60) - 5);
                isAuthorized = true;
                return true;
            }

            // LastStatusCode and LastErrorOccurred are updated only after a failed login.
            LastStatusCode = SendHelper.LastStatusCode;

            try
            {
                // If the response cannot be read as an error object, the exception is swallowed
                // and LastErrorOccurred is null.
                LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
            }
            catch
            {
                LastErrorOccurred = null;
            }

            isAuthorized = false;
            return false;
        }

        public static void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }

        /// <summary>
        /// Both catch branches try to read the body as an error object to fill LastErrorOccurred
        /// and ErrMsg; if that also fails, ErrMsg carries both messages and the raw response. On a
        /// failure, the method returns default(T).
        /// </summary>
        protected static T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T result = default(T);
            try
            {
                if (isSingleObject)
                {
                    var tempList = JsonConvert.DeserializeObject<Dictionary<string, T>>(response);
                    result = tempList.First().Value;
                }
                else
                {
                    result = JsonConvert.DeserializeObject<T>(response);
                }

            }
            catch (JsonSerializationException j)
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                }
                catch (JsonSerializationException j1)
                {
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{Environment.NewLine}{j.Message}{Environment.NewLine}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{Environment.NewLine}{j1.Message}{Environment.NewLine}Treść odpowiedzi:{Environment.NewLine}{response}";
                }
            }
            catch (Exception)
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                }
                catch (Exception e1)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, e1.Message, response);
                }

            }
            return result;
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }
        /// <summary>
        /// Returns the stored token without checking its expiry or logging in.
        /// </summary>
        public static string GetAccessToken()
        {
            return AccessToken;
        }

        #endregion
    }
}
