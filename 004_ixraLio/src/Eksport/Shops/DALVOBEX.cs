/*
 * Wraps a shop's REST API in static members that all share one set of state.
 * SetAuthorizationParams stores the username, which ModyfiURL sends as the api_token query value.
 * ForceAuthorizationIfNecessary stores the base URL, which GetUrl joins with the "api/" prefix to
 * build every request address. Requests go through SendHelperREST, or through Chilkat for
 * form-encoded POST, and DeserializeResponse turns the JSON body into the requested type. When a
 * body does not match that type, DeserializeResponse reads it as an ErrorDefinition and fills
 * ErrMsg and LastErrorOccurred instead. DoListRequest walks numbered pages by reading "pages" and
 * "list" through reflection and gathers every item into one list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using ixraLio.ExtensionMethods;
using Telerik.WinControls;

namespace ixraLio.Eksport.Shops
{
    class DALVOBEX
    {
        private static int Setting { get; set; }
        public static string ErrMsg { get; set; }
        private static string AccessToken { get; set; }
        private static DateTime TokenExpireTime { get; set; }

        /// <summary>
        /// True only when the isAuthorized flag is set and TokenExpireTime is later than the
        /// current local time; an unassigned TokenExpireTime is DateTime.MinValue, so it gives
        /// false.
        /// </summary>
        public static bool IsAuthorized
        {
            get {
                if(!isAuthorized)
                    return false;

                if(TokenExpireTime > DateTime.Now)
                    return true;
                
                return false;
            }
        }

        private static string Username { get; set; }
        private static string Password { get; set; }
        private static string Url { get; set; }

        public static bool LastRequestResult { get; set; }
        /// <summary>
        /// Raw body of the last DoRequest or DoRequestUni call, stored before any parsing, so it
        /// holds the text even when deserialization fails.
        /// </summary>
        public static string LastRequestResponse { get; set; }
        /// <summary>
        /// Set by DeserializeResponse only when a body that fails to parse as the expected type
        /// parses as an error; otherwise it keeps the value from an earlier call.
        /// </summary>
        public static ErrorDefinition LastErrorOccurred { get; set; }

        #region Request responses

        /// <summary>
        /// Shape of the error JSON; the lowercase property names match the JSON keys "message" and
        /// "success" because no attributes rename them.
        /// </summary>
        public class ErrorDefinition
        {
            public string message { get; set; }
            public int success { get; set; }
        }

        #endregion
        #region Request helpers

        /// <summary>
        /// Inserted by GetUrl between Url and the request path.
        /// </summary>
        private static string Endpoint = "api/";
        private static bool isAuthorized = false;

        /// <summary>
        /// Turns the raw header block into a dictionary and looks up one field. Lines are split on
        /// Environment.NewLine, lines that are not in that form stay joined. The lookup is
        /// case-sensitive and returns an empty string when the field is absent.
        /// </summary>
        private static string GetHeaderField(string header, string fieldName)
        {
            string[] split = header.Replace(Environment.NewLine, "~").Split('~');
            var dict = new Dictionary<string, string>();

            foreach (var s in split)
            {
                var field = s.Split(':');

                // Only lines with exactly one colon are kept, so a value that itself contains a
                // colon is dropped. For a repeated name the first occurrence wins.
                // "X-Shop-Api-Calls: 12" gives the key "X-Shop-Api-Calls" and the value "12".
                if (field.Count() == 2 && dict.Where(a => a.Key == field[0].Trim()).Count() == 0)
                    dict.Add(field[0].Trim(), field[1].Trim());
            }

            if (dict.ContainsKey(fieldName))
                return dict[fieldName];
            
            return string.Empty;
        }

        /// <summary>
        /// Wykonuje daną akcję w API
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="type"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public static T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            // Sends the endpoint exactly as given, with no Url, no "api/" prefix, no api_token and
            // no rate-limit check, and always bypasses the cache.
            string response = string.Empty;

            // A type other than the four handled leaves response empty, so default(T) is returned.
            if (type == SendHelperREST.TypeREST.GET)
                response = SendHelperREST.GET(endpoint, keepPublicHeaders: true, ignoreCache: true);
            else if (type == SendHelperREST.TypeREST.DELETE)
                response = SendHelperREST.DELETE(endpoint, keepPublicHeaders: true, ignoreCache: true);
            else if (type == SendHelperREST.TypeREST.POST)
                response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, ixraLio.Eksport.Shops.DALVOBEX.SerializeRequest(body), "utf-8", keepPublicHeaders: true, ignoreCache: true);
            else if (type == SendHelperREST.TypeREST.PUT)
                response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, ixraLio.Eksport.Shops.DALVOBEX.SerializeRequest(body), "utf-8", keepPublicHeaders: true, ignoreCache: true);

            LastRequestResponse = response;

            if (!string.IsNullOrWhiteSpace(response))
                return DeserializeResponse<T>(response, false);
            else
                return default(T);
        }
        
        /// <summary>
        /// Adds the username as api_token, using '&amp;' when the endpoint already has a query and
        /// '?' otherwise; "items?page=2" becomes "items?page=2&amp;api_token=abc". The value is
        /// inserted as is, without URL encoding.
        /// </summary>
        private static string ModyfiURL(string endpoint, string Username)
        {
            if (endpoint.Contains('?'))
                return string.Format("{0}&api_token={1}", endpoint, Username);
            else
                return string.Format("{0}?api_token={1}", endpoint, Username);
        }


        /// <summary>
        /// Takes a relative path and sends it to Url + "api/" + path + api_token, allowing cached
        /// responses, unlike DoRequestUni.
        /// </summary>
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = string.Empty;
            
            if (type == SendHelperREST.TypeREST.GET)
                response = SendHelperREST.GET(GetUrl(ModyfiURL(endpoint, Username)), keepPublicHeaders: true, ignoreCache: false);
            else if (type == SendHelperREST.TypeREST.DELETE)
                response = SendHelperREST.DELETE(GetUrl(ModyfiURL(endpoint, Username)), keepPublicHeaders: true, ignoreCache: false);
            else if (type == SendHelperREST.TypeREST.POST)
                response = SendHelperREST.POST(GetUrl(ModyfiURL(endpoint, Username)), SendHelperREST.Type.JSON, ixraLio.Eksport.Shops.DALVOBEX.SerializeRequest(body), "utf-8",keepPublicHeaders: true, ignoreCache: false);
            else if (type == SendHelperREST.TypeREST.PUT)
                response = SendHelperREST.PUT(GetUrl(ModyfiURL(endpoint, Username)), SendHelperREST.Type.JSON, ixraLio.Eksport.Shops.DALVOBEX.SerializeRequest(body), "utf-8", keepPublicHeaders: true, ignoreCache: false);

            LastRequestResponse = response;
            
            if (!string.IsNullOrWhiteSpace(response))
            {
                int maxDailyRequests = 0;
                int curRequestsAmount = 0;

                // Reads the daily limit and call count from the last response headers; if either
                // header is missing or not an integer, no throttling happens.
                if(
                    int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Limit"), out maxDailyRequests) &&
                    int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Calls"), out curRequestsAmount)
                )
                {
                    // Pauses 1.5 s once the call count reaches one below the limit. With a limit
                    // of 1000, a count of 999 triggers the pause and a count of 998 does not.
                    if(maxDailyRequests-1 <= curRequestsAmount)
                        System.Threading.Thread.Sleep(1500);
                }

                return DeserializeResponse<T>(response, false);
            }
            else
                return default(T);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <typeparam name="TOne"></typeparam>
        /// <typeparam name="TTwo"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="type"></param>
        /// <param name="filteringCriteria">Filtry</param>
        /// <returns></returns>
        public static List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
        {
            List<TTwo> result = new List<TTwo>();
            ErrMsg = String.Empty;

            try
            {
                // maxLoopIndex starts at 1 so at least one page is fetched; each response's
                // "pages" value then sets how many passes run.
                int loopIndex, maxLoopIndex;

                loopIndex = 1;
                maxLoopIndex = 1;

                do
                {
                    try
                    {
                        string endp = endpoint;

                        // A default page size of 50 is added unless the text "limit" appears
                        // anywhere in the endpoint, including inside another parameter name.
                        if (!endp.Contains("limit"))
                            endp = endp.AddGetParameter("limit", "50");

                        endp = endp.AddGetParameter("page", loopIndex.ToString());

                        if (filteringCriteria != null)
                            endp = endp.AddGetParameter("filters", ixraLio.Eksport.Shops.DALVOBEX.SerializeRequest(filteringCriteria));

                        // A null response makes the GetType call throw. The inner catch records
                        // that exception, and the loop still moves on to the next page.
                        var msg = DoRequest<TOne>(endp, type);
                        var pages = msg.GetType().GetProperty("pages").GetValue(msg, null);

                        // Without "pages" the error text is read from the last body and loopIndex
                        // is set to the current maximum, so the increment below ends the loop.
                        // ErrMsg is replaced here, not appended to.
                        if (pages == null)
                        {
                            var serError = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                            loopIndex = maxLoopIndex;
                            ErrMsg = serError.message;
                        }
                        else
                            maxLoopIndex = (int)pages;

                        // as yields null when "list" is missing a value or is not an ICollection,
                        // which is handled like a missing "pages".
                        var pageCol = msg.GetType().GetProperty("list").GetValue(msg, null) as System.Collections.ICollection;

                        if (pageCol == null)
                        {
                            var serError = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                            loopIndex = maxLoopIndex;
                            ErrMsg = serError.message;
                        }
                        else
                        {
                            // Each element is cast to TTwo. A mismatch throws partway through,
                            // keeping the items already added from that page.
                            foreach (TTwo el in pageCol)
                                result.Add(el);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from several pages are joined one per line.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;

                        ErrMsg += ex.Message;
                    }

                    loopIndex++;
                } while (loopIndex <= maxLoopIndex);   
            }
            catch (Exception ex)
            {
                // Reached only by exceptions outside the per-page try. It replaces ErrMsg, and
                // whatever was gathered so far is still returned.
                ErrMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Adres z endpoiintem
        /// </summary>
        /// <param name="invoke"></param>
        /// <returns></returns>
        private static string GetUrl(string invoke = "")
        {
            // Plain concatenation with no separator inserted, so Url needs its own trailing slash
            // for "api/" to form a valid path.
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        #endregion

        /// <summary>
        /// Stores the base URL and sets the authorized flag unconditionally, with no request to the
        /// server.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(string url, int setting)
        {
            Url = url;
            isAuthorized = true;
        }

        /// <summary>
        /// wykonuje zapytanie POST 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="url"></param>
        /// <param name="POSTParams"></param>
        /// <returns></returns>
        public static T POST<T>(string url, List<SendHelper.Params> POSTParams)
        {
                   NewWebservice.Msg Out = new NewWebservice.Msg();
                   Out.BodyStr = string.Empty;
                   Out.HttpCode = 0;
                   Out.ErrMsg = string.Empty;
                   Out.Error = false;


                   try
                   {
                       Chilkat.Http http = new Chilkat.Http();

                       // If the component cannot be unlocked, nothing is sent and default(T) is
                       // returned.
                       if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                       {
                           http.ConnectTimeout = 0; 
                           http.UrlDecode("utf-8");
                           http.FollowRedirects = true;
                           http.BasicAuth = true;
                           http.UseIEProxy = true;

                           http.UserAgent = webserwisy.UserAgent;

                           Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                           req.Charset = "utf-8";
                           req.AddHeader("User-Agent", webserwisy.UserAgent);
                           
                           foreach (var el in POSTParams)
                            req.AddParam(el.paramName, el.paramValue);

                           // Form-encodes the parameters and posts them to the same address form
                           // DoRequest builds: Url, "api/", path, then api_token.
                           Chilkat.HttpResponse resp = http.PostUrlEncoded(GetUrl(ModyfiURL(url, Username)), req);


                           if (resp != null)
                           {
                               Out.HttpCode = resp.StatusCode;


                               Out.BodyStr = resp.BodyStr;
                               Out.ErrMsg = resp.StatusText;
                               Out.Error = (resp.LastMethodSuccess == false) ? true : false;

                           // The body is parsed whatever the status code, so an error body falls
                           // through to the ErrorDefinition handling in DeserializeResponse.
                           return DeserializeResponse<T>(resp.BodyStr, false);
                           }
                           else
                               return default(T);
                       }
                       else
                           return default(T);
                   }

                   catch
                   {
                       // Any exception during setup or sending yields default(T), with ErrMsg left
                       // unchanged.
                       return default(T);
                   }
        }

        public static void SetAuthorizationParams(string username, string password)
        {
            // The username is what ModyfiURL appends as api_token on every request.
            Username = username;
            Password = password;
        }

        #region Helpers

        /// <summary>
        /// deserializuj odpowiedź serwera
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response"></param>
        /// <param name="isSingleObject"></param>
        /// <returns></returns>
        protected static T DeserializeResponse<T>(string response, bool isSingleObject)
        {
               // Returns default(T) when parsing fails and never clears ErrMsg on success. With
               // isSingleObject the body must be an object whose first property holds the value,
               // so {"item":{...}} gives the inner object; every caller here passes false.
               T obj = default(T);

               try
               {
                   if (isSingleObject)
                       obj = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                   else
                       obj = JsonConvert.DeserializeObject<T>(response);
               }
               catch (JsonSerializationException ex)
               {
                   try
                   {
                       // A body of the wrong shape is read as an error. If that read also fails,
                       // both messages and the raw body are combined into ErrMsg.
                       LastErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(response);
                       ErrMsg = LastErrorOccurred.message;
                   }
                   catch (JsonSerializationException serEx)
                   {
                       ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi DALVOBEX:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu DALVOBEX:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, ex.Message, serEx.Message, response);
                   }
               }
               catch
               {
                   // Other failures, such as text that is not JSON at all, land here and get the
                   // same error fallback with a shorter message.
                   try
                   {
                       LastErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(response);
                       ErrMsg = LastErrorOccurred.message;
                   }
                   catch (Exception ex)
                   {
                       ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ex.Message, response);
                   }
               }

               return obj;

        }

        /// <summary>
        /// Serializuj obiekt
        /// </summary>
        /// <param name="object"></param>
        /// <returns></returns>
        protected static string SerializeRequest(object @object)
        {
            // Default Json.NET settings; a null body becomes the text "null".
            return JsonConvert.SerializeObject(@object);
        }

        #endregion

        /// <summary>
        /// pobierz klucz dostepu
        /// </summary>
        /// <returns></returns>
        public static string GetAccessToken()
        {
            // Returns the stored AccessToken as is, without sending any request.
            return AccessToken;
        }
    }
}
