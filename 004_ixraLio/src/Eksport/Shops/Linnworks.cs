/*
 * Wraps a remote REST API behind static state. Authorize trades the application credentials and a
 * token for an access token and a server-specific base URL, which count as valid for 29 minutes,
 * and the request methods send that token as the Authorization header. DoRequest authorizes on
 * demand, then sends GETs through SendHelperREST and other verbs as form fields through
 * SendHelper. DoRequestNew sends JSON bodies through SendHelperREST without authorizing first, and
 * DoListRequest walks a paged list endpoint by writing the page number into a filter object. The
 * header list, token, base URL and last status and error are static, so every caller shares them,
 * and replies that fail to parse are recorded in ErrMsg and LastErrorOccurred rather than thrown.
 */
using ixraLio.Eksport.Shops.Definitions.Linnworks;
using ixraLio.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ixraLio.Eksport.Shops
{
    class Linnworks
    {
        /// <summary>
        /// Base URL for GetUrl and DoListRequest; Authorize replaces it with the server it returns,
        /// so later requests go to that host.
        /// </summary>
        private static string Endpoint = "https://api.linnworks.net/api/";

        /// <summary>
        /// Sent with ApplicationSecret and Token as form fields on every authorization call.
        /// </summary>
        private const string ApplicationId = "YOUR_APPLICATION_ID";
        private const string ApplicationSecret = "YOUR_APPLICATION_SECRET";

        /// <summary>
        /// Identifies which configuration Token belongs to; ForceAuthorizationIfNecessary drops the
        /// session when a different value is passed.
        /// </summary>
        private static int Setting { get; set; }
        public static string ErrMsg { get; set; }

        /// <summary>
        /// Value passed as url to ForceAuthorizationIfNecessary, sent as the Token field when
        /// authorizing.
        /// </summary>
        private static string Token { get; set; }
        private static string AccessToken { get; set; }
        /// <summary>
        /// Set 29 minutes ahead on success, or 5 minutes in the past to force re-authorization.
        /// </summary>
        private static DateTime TokenExpireTime { get; set; }
        /// <summary>
        /// True only while the last Authorize succeeded and its expiry time has not passed, so a
        /// session lapses on its own after 29 minutes.
        /// </summary>
        public static bool IsAuthorized
        {
            get
            {
                if (!isAuthorized)
                    return false;

                if (TokenExpireTime > DateTime.Now)
                    return true;
                else
                    return false;
            }
        }
        

        /// <summary>
        /// Shared by every SendHelper call in this class; SetHeader updates entries in place, so
        /// headers persist between requests.
        /// </summary>
        private static List<SendHelper.Params> Headers = new List<SendHelper.Params>();
        private static bool isAuthorized = false;

        public static bool LastRequestResult { get; set; }
        public static string LastRequestResponse { get; set; }
        public static string LastErrorOccurred { get; set; }
        public static int LastStatusCode { get; set; }

        /// <summary>
        /// Splits the raw header text into lines and keeps only lines that split on ':' into
        /// exactly two parts, so a value that itself contains a colon is dropped. For example
        /// "Content-Type: application/json" yields the key "Content-Type" with the value
        /// "application/json". The first occurrence of a name wins, lookup is case-sensitive, and a
        /// missing name gives an empty string.
        /// </summary>
        private static string GetHeaderField(string header, string fieldName)
        {
            var allFields = header.Replace(Environment.NewLine, "~").Split('~');
            Dictionary<string, string> parsedHeader = new Dictionary<string, string>();
            foreach (var field in allFields)
            {
                var nameValue = field.Split(':');
                if (nameValue.Count() == 2)
                {
                    if (parsedHeader.Where(a => a.Key == nameValue[0].Trim()).Count() == 0)
                    {
                        parsedHeader.Add(nameValue[0].Trim(), nameValue[1].Trim());
                    }
                }
            }

            if (parsedHeader.ContainsKey(fieldName))
                return parsedHeader[fieldName];

            return string.Empty;
        }
        
        /// <summary>
        /// Adds the header or overwrites the value of an existing entry with the same exact name,
        /// so repeated calls never create duplicates in the shared list.
        /// </summary>
        private static void SetHeader(string headerFieldName, string headerFieldValue)
        {
            var foundHeader = Headers.Where(a => a.paramName == headerFieldName).FirstOrDefault();
            if (foundHeader == null)
                Headers.Add(new SendHelper.Params() { paramName = headerFieldName, paramValue = headerFieldValue });
            else
                foundHeader.paramValue = headerFieldValue;
        }

        /// <summary>
        /// If not yet authorized, authorizes first and then waits 650 ms. If authorization still
        /// fails, returns default(T) without sending anything. A GET carries its headers through
        /// SendHelperREST; any other verb sends the public properties of body as form fields
        /// through SendHelper. signleObject is passed on to DeserializeResponse.
        /// </summary>
        public static T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, bool signleObject = false, object body = null)
        {
            if (!IsAuthorized)
            {
                Authorize();
            }

            System.Threading.Thread.Sleep(650);
            if (IsAuthorized)
            {
                string responseRAW = string.Empty;
                if (type == SendHelperREST.TypeREST.GET)
                {
                    SendHelperREST.SetHeader("Accept", "application/json");
                    SendHelperREST.SetHeader("Content-Type", "application/x-www-form-urlencoded");
                    SendHelperREST.SetHeader("Authorization", AccessToken);
                    responseRAW = SendHelperREST.GET(GetUrl(endpoint));
                    LastStatusCode = SendHelperREST.LastStatusCode;
                    // For GETs this holds the response body whatever the status, and
                    // LastRequestResponse is not updated on this path.
                    LastErrorOccurred = SendHelperREST.LastResponseBody;
                }
                else
                {
                    SetHeader("Accept", "application/json");
                    SetHeader("Content-Type", "application/x-www-form-urlencoded");
                    SetHeader("Authorization", AccessToken);
                    List<SendHelper.Params> Body = new List<SendHelper.Params>();
                    if (body != null)
                    {
                        Body = GetPropertyValues(body);
                    }
                    responseRAW = SendHelper.DoRequest(GetUrl(endpoint), Body, Headers);
                    LastStatusCode = SendHelper.LastStatusCode;
                    LastErrorOccurred = SendHelper.LastError;
                    LastRequestResponse = responseRAW;
                }

                return DeserializeResponse<T>(responseRAW, signleObject);
            }
            return default(T);
        }
        /// <summary>
        /// Does not call Authorize, so it uses whatever AccessToken an earlier call left, possibly
        /// empty. A verb other than GET, DELETE, POST or PUT sends nothing and returns default(T).
        /// </summary>
        public static T DoRequestNew<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string responseRAW = string.Empty;
            SendHelperREST.SetHeader("Accept", "application/json");
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Authorization", AccessToken);
            if (type == SendHelperREST.TypeREST.GET)
            {
                responseRAW = SendHelperREST.GET(GetUrl(endpoint));
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                responseRAW = SendHelperREST.DELETE(GetUrl(endpoint));
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                responseRAW = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                responseRAW = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));
            }
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastRequestResponse = SendHelperREST.LastResponseBody;

            // An empty reply returns default(T) at once; only a non-empty one pauses 650 ms before
            // parsing.
            if (!string.IsNullOrWhiteSpace(responseRAW))
            {
                System.Threading.Thread.Sleep(650);
                return DeserializeResponse<T>(responseRAW, false);
            }
            return default(T);
        }


        /// <summary>
        /// Wykonuje zapytania do API Linnworks obsługujące paginację
        /// </summary>
        /// <typeparam name="TOne">Obiekt odpowiedzi API</typeparam>
        /// <typeparam name="TTwo">Obiekt danych do zgetowania</typeparam>
        /// <param name="endpoint">Url do którego należy wyslać zapytanie</param>
        /// <param name="filteringCriteria">Obiekt filtrów</param>
        /// <param name="pageNumberProp">Nazwa pola w obiekcie filtrów oznaczające aktualny numer strony</param>
        /// <returns></returns>
        public static List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, object filteringCriteria, string pageNumberProp)
        {
            // TOne must expose public TotalPages and Data properties, and each Data element must
            // cast to TTwo. The loop runs while page <= totalPages, with totalPages re-read from
            // every reply. For example, TotalPages 3 fetches pages 1, 2 and 3. A reply that is
            // null or lacks TotalPages or Data sets totalPages to 0, which stops the loop after
            // the current page. ErrMsg is cleared at the start and collects messages, and the
            // items gathered so far are always returned.
            List<TTwo> ret = new List<TTwo>();
            ErrMsg = string.Empty;
                try
                {
                    int page = 1;
                    int totalPages = 1;

                    do
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(650);
                            SetHeader("Accept", "application/json");
                            SetHeader("Content-Type", "application/x-www-form-urlencoded");
                            SetHeader("Authorization", AccessToken);

                            // Built from Endpoint directly, so it uses the host Authorize last
                            // set, but this method never authorizes by itself.
                            var getURL = Endpoint + endpoint;

                            // The same filter object is reused for each page, and the caller's
                            // instance is left holding the last page number.
                            SetPropertyValue(filteringCriteria, pageNumberProp, page);

                            var Response = Newtonsoft.Json.JsonConvert.DeserializeObject<TOne>(SendHelper.DoRequest(getURL, GetPropertyValues(filteringCriteria), Headers));
                            LastStatusCode = SendHelper.LastStatusCode;
                            LastErrorOccurred = SendHelper.LastError;

                            if (Response == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                    ErrMsg = Newtonsoft.Json.JsonConvert.DeserializeObject<Shops.Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody).error_description;
                                totalPages = 0;
                            }
                            else
                            {
                                // GetProperty returns null when TOne has no such property, and the
                                // resulting exception lands in the per-page catch below.
                                var tp = Response.GetType().GetProperty("TotalPages").GetValue(Response, null);
                                if (tp == null)
                                {
                                    if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                        ErrMsg = Newtonsoft.Json.JsonConvert.DeserializeObject<Shops.Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody).error_description;
                                    totalPages = 0;
                                }
                                else
                                {
                                    totalPages = (int)tp;
                                }

                                var d = Response.GetType().GetProperty("Data").GetValue(Response, null) as System.Collections.ICollection;
                                if (d == null)
                                {
                                    var body = Newtonsoft.Json.JsonConvert.DeserializeObject<Shops.Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    // Setting totalPages to 0 ends the loop after this page.
                                    totalPages = 0;
                                    ErrMsg = body.error_description;
                                }
                                else
                                {
                                    // Each element is cast to TTwo; a failed cast stops adding
                                    // items for this page, and that exception is caught below.
                                    foreach (TTwo i in d)
                                    {
                                        ret.Add(i);
                                    }
                                }
                            }
                        }
                        catch (Exception x)
                        {
                            // Per-page errors are appended on new lines and the loop goes on. If
                            // this happens on the first page, totalPages is still 1 and the loop
                            // ends.
                            if (!string.IsNullOrWhiteSpace(ErrMsg))
                                ErrMsg += Environment.NewLine;
                            ErrMsg += x.Message;
                        }
                        page++;
                    }
                    while (page <= totalPages);
                }
                catch (Exception ex)
                {
                    ErrMsg = ex.Message;
                }

            return ret;
        }


        /// <summary>
        /// Always targets the fixed base host, because Endpoint is only known after authorization
        /// succeeds.
        /// </summary>
        private static string GetUrlAuth(string invoke = "")
        {
            return string.Format("https://api.linnworks.net/api/{0}", invoke);
        }

        private static string GetUrl(string invoke = "")
        {
            return string.Format("{0}", Endpoint + invoke);
        }

        /// <summary>
        /// Wymusza aktualizację tokenu autoryzacyjnego.
        /// </summary>
        public static void ForceAuthorizationIfNecessary(string url, int setting)
        {
            if (setting != Setting)
            {
                Token = url;
                isAuthorized = false;

                AccessToken = string.Empty;
                TokenExpireTime = DateTime.Now.AddMinutes(-5);
            }
            Setting = setting;
            if (!IsAuthorized)
            {
                Authorize();
            }
        }

        /// <summary>
        /// Generuje listę parametrów do wykonania zapytania na podstawie atrybutów token - wartość z obiektu modelu.
        /// </summary>
        /// <param name="obj">Obiekt żądania.</param>
        /// <returns>Lista obiektów typu SendHelper.Params</returns>
        private static List<SendHelper.Params> GetPropertyValues(object obj)
        {
            // Reads the public properties of the runtime type. It skips those declared as object
            // and those whose value is null, and turns the rest into strings with ToString. For
            // example, a PageNumber property of 2 becomes the pair ("PageNumber", "2").
            List<SendHelper.Params> requestValues = new List<SendHelper.Params>();
            Type type = obj.GetType();
            foreach (PropertyInfo p in type.GetProperties())
            {
                if (p.PropertyType.Name != "Object")
                {
                    object propertyValue = p.GetValue(obj);
                    if (propertyValue != null)
                    {
                        requestValues.Add(new SendHelper.Params() { paramName = p.Name, paramValue = propertyValue.ToString() });
                    }
                }
            }
            return requestValues;
        }

        /// <summary>
        /// Matches the property name exactly, including case. No match leaves obj unchanged, while
        /// a value of the wrong type makes SetValue throw.
        /// </summary>
        private static void SetPropertyValue(object obj, string name, object value)
        {
            Type type = obj.GetType();
            foreach (PropertyInfo p in type.GetProperties())
            {
                if (p.Name == name)
                {
                    p.SetValue(obj, value);
                }
            }
        }

        /// <summary>
        /// Autoryzuje dostęp do web serwisów na podstawie danych aplikacji i tokenu
        /// </summary>
        /// <returns>Wartość logiczna określająca czy operacja przebiegła pomyślnie.</returns>
        private static bool Authorize()
        {
            SendHelper.SleepBetweenRequests = false;
            List<SendHelper.Params> Body = new List<SendHelper.Params>()
            {
                new SendHelper.Params() { paramName = "ApplicationId", paramValue = ApplicationId },
                new SendHelper.Params() { paramName = "ApplicationSecret", paramValue = ApplicationSecret },
                new SendHelper.Params() { paramName = "Token", paramValue = Token }
            };

            var response = SendHelper.DoRequest(GetUrlAuth("Auth/AuthorizeByApplication"), Body);
            LastRequestResponse = response;
            if (200 == SendHelper.LastStatusCode)
            {
                var auth = Newtonsoft.Json.JsonConvert.DeserializeObject<AuthDefinition>(response);
                AccessToken = auth.Token;
                Endpoint = string.Format("{0}/api/", auth.Server);
                TokenExpireTime = DateTime.Now.AddMinutes(29);
                isAuthorized = true;
                return true;
            }
            else
            {
                LastStatusCode = SendHelper.LastStatusCode;
                LastErrorOccurred = response;
                isAuthorized = false;
                return false;
            }
        }

        /// <summary>
        /// Parsuje dane otrzymane z API do obiektu typu T
        /// </summary>
        /// <typeparam name="T">Typ obiektu do którego można sparsować dane otrzymane z API.</typeparam>
        /// <param name="response">Dane otrzymane z API.</param>
        /// <param name="isSingleObject">Parametr logiczny określający czy dane przekazane w parametrze response należy zdeserializować do pojedynczej wartości.</param>
        /// <returns>Obiekt typu T sparsowany z danych zawartych w response.</returns>
        protected static T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T obj = default(T);
            try
            {

                // In single-object mode the reply must be a JSON object whose first property holds
                // the T value, for example {"item": {...}} gives the inner object. An empty object
                // makes First throw, which the general catch handles.
                if (isSingleObject)
                {
                    obj = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    obj = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (Newtonsoft.Json.JsonSerializationException ex)
            {
                // On any parse failure, the raw response is copied to LastErrorOccurred and ErrMsg
                // and default(T) is returned.
                try
                {
                    LastErrorOccurred = response;
                    ErrMsg = LastErrorOccurred;
                }
                catch (Newtonsoft.Json.JsonSerializationException exe)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, ex.Message, exe.Message, response);
                }
            }
            catch
            {
                try
                {
                    LastErrorOccurred = response;
                    ErrMsg = LastErrorOccurred;
                }
                catch (Exception exe)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, exe.Message, response);
                }
            }
            return obj;
        }
             
        /// <summary>
        /// Uses default Newtonsoft.Json settings, so null properties are written as JSON null.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(@object);
        }

        public static string GetAccessToken()
        {
            return AccessToken;
        }

        /// <summary>
        /// Holds the same three fields that Authorize sends as form parameters.
        /// </summary>
        public class GetKey
        {
            public string ApplicationId { get; set; }
            public string ApplicationSecret { get; set; }
            public string Token { get; set; }
        }
    }
}
