/*
 * Talks to a REST service under the "svc/v1/" path using HTTP Basic credentials, keeping all state
 * in static members shared by every caller. SetAuthorizationParams stores the user name and
 * password, and ForceAuthorizationIfNecessary sets the base URL and calls Authorize, which builds
 * the Basic token and confirms it with a probe of the "products" endpoint. DoRequest sends
 * authorized JSON calls through SendHelperREST, pauses when the quota headers show the limit
 * nearly used, and turns the body into T with DeserializeResponse. DoListRequest repeats DoRequest
 * page by page, and DoRequestImage uploads one picture as multipart form data through Chilkat with
 * the same token.
 */
using Chilkat;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;

namespace ixraLio.Eksport.Shops
{
    class Firmao
    {
        /// <summary>
        /// Last setting value passed to ForceAuthorizationIfNecessary; a different value clears the
        /// stored token before the next authorization.
        /// </summary>
        private static int Setting { get; set; }
        /// <summary>
        /// Most recent error text, written by DoListRequest, Authorize and DeserializeResponse;
        /// DoListRequest clears it at its start and then appends per-page failures.
        /// </summary>
        public static string ErrMsg { get; set; }
        /// <summary>
        /// Set to true by Authorize before its probe request, and back to false when the probe does
        /// not return status 200.
        /// </summary>
        private static bool isAuthorized = false;
        private static string AccessToken { get; set; }
        private static DateTime TokenExpireTime { get; set; }

        public static bool IsAuthorized
        {
            get
            {
                if (!isAuthorized)
                {
                    return false;
                }
                return true;
            }
        }

        private static string Username { get; set; }
        private static string Password { get; set; }

        private static string Url { get; set; }
        /// <summary>
        /// Path prefix that GetUrl inserts between the base URL and each endpoint used by DoRequest
        /// and DoRequestImage.
        /// </summary>
        private static string Endpoint = "svc/v1/";
        public static bool LastRequestResult { get; set; }
        public static string LastRequestResponse { get; set; }
        /// <summary>
        /// Error parsed from the last body that failed to deserialize into the requested type;
        /// DeserializeResponse sets it.
        /// </summary>
        public static ixraLio.Eksport.Shops.Definitions.Firmao.Login.Error LastErrorOccurred { get; set; }

        /// <summary>
        /// Looks up one field in a raw header block by splitting the block into lines and each line
        /// at ':'. Only lines with exactly one colon count, so a value holding a colon, such as a
        /// time like 12:00:00, is dropped. Names and values are trimmed, the first occurrence of a
        /// name wins, and the lookup is case-sensitive. For "X-Shop-Api-Calls: 7" and that name the
        /// result is "7"; an absent field gives an empty string.
        /// </summary>
        private static string GetHeaderField(string header, string fieldName)
        {
            // Newlines are mapped to '~' so that a single Split yields the header lines.
            var headers = header.Replace(Environment.NewLine, "~").Split('~');

            var returnList = new Dictionary<string, string>();

            foreach (var field in headers)
            {
                var fieldData = field.Split(':');

                if (fieldData.Count() == 2)
                {
                    var existingKeys = returnList.Where(a => a.Key == fieldData[0].Trim());

                    if (existingKeys.Count() == 0)
                    {
                        returnList.Add(fieldData[0].Trim(), fieldData[1].Trim());
                    }
                }
            }

            if (returnList.ContainsKey(fieldName))
            {
                return returnList[fieldName];
            }
            else
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Sends a request to the endpoint string exactly as given: it does not go through GetUrl,
        /// does not authorize and sets no headers here. A non-blank body is deserialized into T.
        /// POST and PUT serialize body to JSON; any other verb matches no branch, sends nothing and
        /// yields default(T).
        /// </summary>
        public static T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            var result = string.Empty;

            if (type == SendHelperREST.TypeREST.GET)
            {
                result = SendHelperREST.GET(endpoint, true, true, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                result = SendHelperREST.DELETE(endpoint, true, true, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                result = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                result = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "", 0);
            }

            if (!string.IsNullOrWhiteSpace(result))
            {
                return DeserializeResponse<T>(result, false);
            }

            return default(T);
        }
        /// <summary>
        /// Authorizes lazily, then sends the request to GetUrl(endpoint) with the Basic token and a
        /// Polish Accept-Language header. If authorization still fails, nothing is sent and
        /// default(T) is returned; a blank body also gives default(T).
        /// </summary>
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            if (!IsAuthorized)
            {
                Authorize();
            }

            // Authorize may have failed; returning here keeps a request from going out without a
            // confirmed token.
            if (!IsAuthorized)
            {
                return default(T);
            }

            var result = string.Empty;

            // Headers are set on SendHelperREST before the verb call so that call carries them.
            SendHelperREST.SetHeader("Authorization", string.Format("Basic {0}", AccessToken));
            SendHelperREST.SetHeader("Accept-Language", "pl-pl");

            if (type == SendHelperREST.TypeREST.GET)
            {
                result = SendHelperREST.GET(GetUrl(endpoint), true, false, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                result = SendHelperREST.DELETE(GetUrl(endpoint), true, false, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                result = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                result = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "", 0);
            }

            if (!string.IsNullOrWhiteSpace(result))
            {
                int rateLimit = 0;
                int usedLimit = 0;

                // Throttling runs only when both quota headers parse as integers. With a limit of
                // 10 and 9 calls used, 9 <= 9 holds and the thread sleeps 1.5 s; with 8 used, 9 <=
                // 8 fails and there is no pause.
                if(int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Limit"), out rateLimit) && int.TryParse(GetHeaderField(SendHelperREST.LastResponseHeader, "X-Shop-Api-Calls"), out usedLimit))
                {
                    //zapobiega całkowitemu wyzerowaniu się limitu
                    if (((rateLimit - 1) <= usedLimit))
                    {
                        System.Threading.Thread.Sleep(1500);
                    }
                }

                return DeserializeResponse<T>(result, false);
            }

            return default(T);
        }
        /// <summary>
        /// Collects every page of a list endpoint into one List&lt;TTwo&gt;. Each page response of
        /// type TOne is read by reflection: its "pages" property must hold a boxed int, and its
        /// "list" property an ICollection whose items cast to TTwo. The loop starts with pages = 1,
        /// so the first page is always fetched, and later pages follow the count the server
        /// reports. Errors go to ErrMsg, and the items gathered so far are still returned.
        /// </summary>
        public static List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
        {
            var output = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {
                var pageNumber = 1;
                var pages = 1;

                do
                {
                    try
                    {
                        var url = endpoint;

                        // The default page size of 50 is added only when the URL has no "limit"
                        // text anywhere, because the check is a plain substring match.
                        if (!url.Contains("limit"))
                            url = url.AddGetParameter("limit", "50");

                        url = url.AddGetParameter("page", pageNumber.ToString());

                        if (filteringCriteria != null)
                        {
                            // Filters travel as one query parameter that holds the JSON of
                            // filteringCriteria.
                            url = url.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }

                        var response = DoRequest<TOne>(url, type);
                        // If DoRequest returned null, GetType throws here and the catch below
                        // records the message for this page.
                        var pagesProperty = response.GetType().GetProperty("pages");

                        var pagesObj = pagesProperty.GetValue(response, null);
                        if (pagesObj == null)
                        {
                            // With no page count, the body is read as an error object; pages = 0
                            // ends the loop after this page.
                            var errorMsg = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);

                            pages = 0;
                            ErrMsg = errorMsg.error_description;
                        }
                        else
                        {
                            pages = (int)pagesObj;
                        }

                        var listProperty = response.GetType().GetProperty("list");

                        var listObj = listProperty.GetValue(response, null) as ICollection;
                        if (listObj == null)
                        {
                            var errorMsg = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);

                            pages = 0;
                            ErrMsg = errorMsg.error_description;
                        }
                        else
                        {
                            // Each item is cast to TTwo; a mismatch throws, and the catch below
                            // skips the rest of this page.
                            foreach (TTwo o in listObj)
                            {
                                output.Add(o);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-page failures are appended on new lines so earlier messages stay,
                        // and the loop goes on with the last known page count. A failure on page 1
                        // leaves pages at 1, which ends the loop.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += Environment.NewLine;
                        }

                        ErrMsg += ex.Message;
                    }

                    pageNumber++;
                }
                while (pageNumber <= pages);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return output;
        }

        /// <summary>
        /// Joins Url, "svc/v1/" and the endpoint with no separator, so Url must end in '/'; a Url
        /// ending in "/" plus "products" gives Url + "svc/v1/products".
        /// </summary>
        private static string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        /// <summary>
        /// Uploads one image as multipart form data to GetUrl(url) with Chilkat, using the Basic
        /// token that Authorize stored, so authorization must have run first. The returned id is
        /// not read from the response: it is po_KluczObcy parsed as an int, used when the server
        /// reports success or the error code "documentAlreadyExists". In every other case,
        /// including a failed request or component unlock, the result is 0. errMsg gets Chilkat's
        /// error text only when no response came back, and response holds the raw body.
        /// </summary>
        public static int DoRequestImage(string url, ixraLio.Eksport.Interface.Obrazki.HTTP.zdjecie zdjecie, out string errMsg, out string response)
        {
            var idImage = 0;
            errMsg = string.Empty;
            response = string.Empty;

            var uri = new Uri(GetUrl(url));

            Chilkat.HttpRequest req = new Chilkat.HttpRequest();

            req.AddHeader("Authorization", string.Format("Basic {0}", AccessToken));
            string fileName = zdjecie.po_Opis;
            // The extension that matches the MIME type is appended unless the name already
            // contains it somewhere; for example, "front" with image/png becomes "front.png".
            // Other MIME types keep the name as it is.
            if ("image/jpeg" == zdjecie.po_MIME.ToLower() && !fileName.Contains(".jpg"))
                fileName += ".jpg";
            else if ("image/gif" == zdjecie.po_MIME.ToLower() && !fileName.Contains(".gif"))
                fileName += ".gif";
            else if ("image/png" == zdjecie.po_MIME.ToLower() && !fileName.Contains(".png"))
                fileName += ".png";

            req.AddBytesForUpload2("file", fileName, zdjecie.imgByte, zdjecie.po_MIME.ToLower());

            req.Charset = "UTF-8";
            req.HttpVerb = "POST";
            req.ContentType = "multipart/form-data";
            // The request path comes from the URI with the surrounding slashes trimmed; host and
            // port go separately to SynchronousRequest.
            req.Path = uri.AbsolutePath.Trim('/');

            Http http = new Http();

            var unlocked = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (unlocked == true)
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;

                // A secure connection is chosen when the URL text contains "https" anywhere.
                var httpResponse = http.SynchronousRequest(uri.Host, uri.Port, uri.OriginalString.Contains("https") ? true : false, req);
                if (httpResponse == null)
                {
                    idImage = 0;
                    errMsg = http.LastErrorText;
                }
                else
                {
                    response = httpResponse.BodyStr;

                    var result = DeserializeResponse<Eksport.Shops.Definitions.Firmao.Images.Image>(response, false);

                    if (result != null && result.success)
                    {
                        int.TryParse(zdjecie.po_KluczObcy, out idImage);
                    }
                    else
                    {
                        var errorResult = DeserializeResponse<Eksport.Shops.Definitions.Firmao.Images.Error>(response, false);
                        if (errorResult != null && errorResult.errorCode == "documentAlreadyExists")
                        {
                            int.TryParse(zdjecie.po_KluczObcy, out idImage);
                        }
                    }
                }
            }
            else
            {
                idImage = 0;
            }

            return idImage;
        }
        /// <summary>
        /// Stores the base URL and runs Authorize on every call. When setting differs from the
        /// previous value, the flag and token are cleared first, so the earlier setting's token is
        /// dropped.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(string url, int setting)
        {
            Url = url;
            if (setting != Setting)
            {
                isAuthorized = false;
                AccessToken = string.Empty;
                TokenExpireTime = DateTime.Now.AddMinutes(-5);
            }

            Setting = setting;


            Authorize();
        }
        /// <summary>
        /// Builds the Basic token as Base64 of "username:password" and confirms it with a GET on
        /// "products"; success means SendHelperREST.LastStatusCode is 200. On any other status the
        /// flag is cleared and ErrMsg gets the errorCode parsed from the response body.
        /// </summary>
        static bool Authorize()
        {
            SendHelper.SleepBetweenRequests = false;

            // The flag is raised before the probe so that DoRequest does not call Authorize again
            // and recurse.
            isAuthorized = true;
            AccessToken = objekty.base64.Base64Encode(string.Format("{0}:{1}", Username, Password));

            var response = DoRequest<ixraLio.Eksport.Shops.Definitions.Firmao.Login.Products>("products", SendHelperREST.TypeREST.GET);

            
            if (200 == SendHelperREST.LastStatusCode)
            {
                return true;
            }
            else
            {
                isAuthorized = false;

                var error = Newtonsoft.Json.JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.Firmao.Login.Error>(SendHelperREST.LastResponseBody);

                if(error != null)
                {
                    ErrMsg = error.errorCode;
                }

                isAuthorized = false;

                return false;
			}
        }
        /// <summary>
        /// Must run before Authorize, which reads these values to build the token.
        /// </summary>
        public static void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }
        /// <summary>
        /// Parses the body into T and returns default(T) on any failure. With isSingleObject, the
        /// body must be an object whose first property holds the T; for example, {"item":{...}}
        /// yields the inner object. On failure the body is parsed again in the Login.Error shape so
        /// that its errorCode goes into ErrMsg. If that also fails, ErrMsg gets a Polish message
        /// with both exception texts and the raw body.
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
                    LastErrorOccurred = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.Firmao.Login.Error>(response);
                    ErrMsg = LastErrorOccurred.errorCode;
                }
                catch (JsonSerializationException ex2)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, ex1.Message, ex2.Message, response);
                }
            }
            catch
            {
                // Exceptions other than JsonSerializationException, such as malformed JSON, take
                // this path with the same fallback to the error shape.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.Firmao.Login.Error>(response);
                    ErrMsg = LastErrorOccurred.errorCode;
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ex.Message, response);
                }
            }

            return result;
        }
        /// <summary>
        /// Uses Newtonsoft default settings; a null object serializes to "null".
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Returns the Basic token built by Authorize; before that it is null or empty.
        /// </summary>
        public static string GetAccessToken()
        {
            return AccessToken;
        }
    }
}
