/*
 * Talks to the shop's admin REST API: it gets an OAuth password-grant token, sends JSON requests
 * through the shared SendHelperREST helper, uploads images and PDF documents with Chilkat, and
 * logs every call through ERPBOX.SaveRequest. Callers build the object, call
 * SetAuthorizationParams, then ForceAuthorizationIfNecessary to set the base Url before any
 * DoRequest or DoListRequest. DoRequest gets a token again by itself once IsAuthorized turns
 * false. DoListRequest calls DoRequest once per page, and DoRequest hands the raw JSON to
 * DeserializeResponse. Errors end up in ErrMsg, LastStatusCode, LastResponseBody and
 * LastErrorOccurred rather than as exceptions, so callers check these after each call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ixraLio.Eksport.Shops.Definitions;
using ixraLio.Eksport.Shops.Definitions.Shopware6;
using System.Web;
using System.Diagnostics;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update;
using Chilkat;
using Newtonsoft.Json.Linq;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Document;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Media;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Media;
using ixraLio.Eksport.Shops.Definitions.Shopware6.Input.GetOrdersPOST;

namespace ixraLio.Eksport.Shops
{
    /// <summary>
    /// Each instance holds one set of credentials, one token and one base Url. The last-request
    /// properties are overwritten by every call, so read them right after the call they belong to.
    /// </summary>
    internal class Shopware6
    {
        /// <summary>
        /// Set only by Authorize. The public IsAuthorized also checks that the token has not
        /// expired.
        /// </summary>
        private bool isAuthorized;

        public bool IsAuthorized
        {
            get
            {
                // A token is treated as valid only while more than one minute remains before
                // TokenExpireTime, which Authorize already set one minute early. With expires_in =
                // 600 seconds, the expiry is set 9 minutes ahead and this returns false after
                // about 8 minutes.
                if (!isAuthorized)
                    return false;
                if (TokenExpireTime.AddMinutes(-1) > DateTime.Now)
                    return true;
                return false;
            }
        }
        public string ErrMsg { get; set; }
        public bool LastRequestResult { get; set; }
        public string LastRequestResponse { get; set; }
        public int LastStatusCode { get; set; }
        /// <summary>
        /// Parsed error body from the last failed authorization, invoice upload or failed
        /// deserialization. It is not cleared on success, so it can describe an older call.
        /// </summary>
        public Definitions.Shopware6.Output.Error.Body LastErrorOccurred { get; set; }
        public string LastResponseBody { get; set; } = string.Empty;

        private string Url { get; set; }
        private string Username { get; set; }
        private string Password { get; set; }
        /// <summary>
        /// Bearer token for DoRequest, and the auth token that DoRequestImage and DoRequestInvoice
        /// use as it stands. Those two never authorize by themselves.
        /// </summary>
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public DateTime TokenExpireTime { get; set; }
        private int IdUstawienia { get; }
        private string ConnStr { get; set; } = string.Empty;

        #region Publiczne metody

        #region Publiczne get
        

        /// <summary>
        /// Metoda zwraca pełną listę wyszukanych rekordów, pobieranych stronami; Po więcej dokumentacja: https://api.shopware.com/tags/sales-channel-api/endpoints/product-listing-route
        /// </summary>
        /// <typeparam name="TOne">Zawiera odpowiedź wyszukanych rekordów</typeparam>
        /// <typeparam name="TTwo">Zawiera docelową klasę przechowującą pojedyncze rekordy</typeparam>
        /// <param name="endpoint">Adres endpointa</param>
        /// <param name="type">Typ requestu</param>
        /// <param name="filteringCriteria">Kryteria wyszukiwania</param>
        /// <param name="isUrlEncode">Czy treść requestu jest URL encode</param>
        /// <returns>Lista wyszukanych rekordów</returns>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, GetOrdersPOST filteringCriteria = null, bool isUrlEncode = false)
        {
            // Collects the records of every page. On failure the pages fetched so far are still
            // returned, and ErrMsg holds the reason.
            List<TTwo> ret = new List<TTwo>();
            ErrMsg = string.Empty;


            try
            {
                // Pages start at 1. The count of the last page decides whether another page is
                // asked for.
                int page = 1;
                int count = 0;
                do
                {
                    count = 0;
                    try
                    {
                        // Without filtering criteria there is no page number or limit to compare
                        // against, so the loop runs only once.
                        if (filteringCriteria != null)
                            filteringCriteria.page = page;

                        // DoRequest may return null when authorization fails, the response is
                        // empty, or deserialization fails. Each of these ends paging.
                        TOne objectPage = this.DoRequest<TOne>(endpoint, type, filteringCriteria);
                        if (objectPage == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Error.Error error = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Error.Error>(SendHelperREST.LastResponseBody);
                                if (error != null && !string.IsNullOrEmpty(error.detail))
                                    ErrMsg = error.detail;
                            }
                            count = 0;
                        }
                        else
                        {
                            // The response type must have a property named exactly "data". If it
                            // does not, GetProperty gives null and the call throws, which the
                            // inner catch turns into an ErrMsg entry.
                            if ((objectPage.GetType().GetProperty("data").GetValue(objectPage, null) == null) && (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody)))
                            {
                                ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Error.Error error = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.Shopware6.Output.Error.Error>(SendHelperREST.LastResponseBody);
                                if (error != null && !string.IsNullOrEmpty(error.detail))
                                    ErrMsg = error.detail;
                            }
                            // The "data" value has to be an ICollection so its Count can be
                            // compared with the page limit.
                            var Data = (objectPage.GetType().GetProperty("data").GetValue(objectPage, null)) as System.Collections.ICollection;

                            if (Data == null)
                            {
                                ixraLio.Eksport.Shops.Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.SellyAPI.Error>(SendHelperREST.LastResponseBody);
                                ErrMsg = error.error_description;
                                count = 0;
                            }
                            else
                            {
                                // Each element is cast to TTwo. A type that doesn't match throws
                                // InvalidCastException, which the inner catch records, and paging
                                // stops.
                                foreach (TTwo tmp in Data)
                                {
                                    ret.Add(tmp);
                                }
                                // With limit 100, pages of 100, 100 and 37 records give three
                                // requests and 237 records. If the total is an exact multiple of
                                // the limit, one more request returns 0 records and ends the loop.
                                count = Data.Count;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Exception messages are appended on a new line after any detail already
                        // read from the error body, so both are kept.
                        if (!string.IsNullOrWhiteSpace(this.ErrMsg))
                            this.ErrMsg += System.Environment.NewLine;
                        this.ErrMsg += e.Message;
                        count = 0;
                    }
                    // The page is increased even after a failure, but count is 0 then, so the loop
                    // condition ends paging.
                    page++;
                }
                while (filteringCriteria != null && count == filteringCriteria.limit);
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
            }
            return ret;
        }
        #endregion publiczne get


        /// <summary>
        /// Uploads a base64-encoded JPEG to the media entry with the given id. It returns "OK", or
        /// an empty string when unlocking Chilkat fails, there is no response, or the status is 400
        /// or higher. The url must end with a slash because the API path is appended directly.
        /// </summary>
        public string DoRequestImage(string url, string base64file, string guid)
        {
            string ret_value = string.Empty;
            // The base64 content is decoded and posted as the picture's bytes.
            var body = Convert.FromBase64String(base64file);

            var http = new Chilkat.Http();
            // Nothing is sent or logged if the Chilkat component can't be unlocked.
            bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success != true)
            {
                ret_value = String.Empty;
            }
            else
            {
                DateTime timeStart = DateTime.Now;

                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;
                http.AuthToken = AccessToken;
                // The extension is always jpg and the content type image/jpg, whatever the decoded
                // bytes are.
                Chilkat.HttpResponse resp = http.PBinary("POST", url + @"api/_action/media/" + guid + "/upload?extension=jpg", body, "image/jpg", false, false);
                // Only a response without an HTTP error status counts as "OK". A null response,
                // meaning no response at all, or an error status gives an empty result.
                if (resp == null || resp.StatusCode >= 400)
                {
                    ret_value = String.Empty;
                }
                else
                {
                    ret_value = "OK";
                }

                stopwatch.Stop();
                double time = stopwatch.Elapsed.TotalSeconds;
                // The log stores the base64 text as the request and the Chilkat response body,
                // while URL, status and headers are read from SendHelperREST's last call.
                ERPBOX.SaveRequest(new ERPBOX.InputRequest
                {
                    API = AccessToken,
                    Request = base64file,
                    Response = resp != null ? resp.BodyStr : string.Empty,
                    Url = SendHelperREST.LastUrl,
                    ConnStr = this.ConnStr,
                    StartExecution = timeStart,
                    ExecuteTime = (decimal)time,
                    HttpCode = SendHelperREST.LastStatusCode,
                    RequestHeader = SendHelperREST.LastRequestHeader,
                    ResponseHeader = SendHelperREST.LastResponseHeader
                }, IdUstawienia);
            }
            return ret_value;
        }
        /// <summary>
        /// Uploads PDF bytes to the document with documentMediaId. It returns "OK" on success, or
        /// an empty string with ErrMsg, LastStatusCode and LastResponseBody filled in. The guid
        /// parameter is not used in the body of this method.
        /// </summary>
        public string DoRequestInvoice(string url, byte[] fileContent, string documentMediaId, string guid)
        {
            string ret_value = string.Empty;

            var http = new Chilkat.Http();
            bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success != true)
            {
                ret_value = String.Empty;
            }
            else
            {
                DateTime timeStart = DateTime.Now;

                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.UseIEProxy = true;
                http.Accept = "application/vnd.api+json";
                http.UserAgent = webserwisy.UserAgent;
                http.AuthToken = AccessToken;
                // The file name sent is a fixed prefix followed by the document media id.
                string body = http.PostBinary(url + @"api/_action/document/" + documentMediaId + "/upload?extension=pdf&fileName=nazwa_pliku_" + documentMediaId, fileContent, "application/pdf", false, false);

                // Counted as success when Chilkat returns a null body or the status is 200 or 204.
                // Any other status with a body is parsed as an error list, and the first error's
                // detail becomes ErrMsg, or else the status and raw body.
                if (body != null && http.LastStatus != 200 && http.LastStatus != 204)
                {
                    ret_value = String.Empty;
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.Shopware6.Output.Error.Body>(body);
                    if (LastErrorOccurred != null && LastErrorOccurred.errors != null && LastErrorOccurred.errors.Count() > 0)
                        ErrMsg = LastErrorOccurred.errors.FirstOrDefault().detail;
                    else
                        ErrMsg = string.Format("Błąd: {0}. Opis: {1}", http.LastStatus, body);
                    this.LastStatusCode = http.LastStatus;
                    this.LastResponseBody = body;
                }
                else
                {
                    ret_value = "OK";
                    this.LastStatusCode = http.LastStatus;
                    this.LastResponseBody = body;
                    ErrMsg = String.Empty;
                }
                stopwatch.Stop();
                double time = stopwatch.Elapsed.TotalSeconds;

                // The PDF bytes are decoded as UTF-8 text only to store them in the request log.
                ERPBOX.SaveRequest(new ERPBOX.InputRequest
                {
                    API = AccessToken,
                    Request = fileContent != null ? System.Text.Encoding.UTF8.GetString(fileContent) : string.Empty,
                    Response = body,
                    Url = SendHelperREST.LastUrl,
                    ConnStr = this.ConnStr,
                    StartExecution = timeStart,
                    ExecuteTime = (decimal)time,
                    HttpCode = SendHelperREST.LastStatusCode,
                    RequestHeader = SendHelperREST.LastRequestHeader,
                    ResponseHeader = SendHelperREST.LastResponseHeader
                }, IdUstawienia);
            }
            return ret_value;
        }
        /// <summary>
        /// Sends one JSON request to Url plus endpoint and deserializes the reply into T. It
        /// returns default(T) when authorization fails, the reply is empty, or deserialization
        /// fails; in that last case DeserializeResponse sets ErrMsg.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, string content_type = "application/json", string[] includeNullFor = null)
        {
            // Authorizes only when there is no token or the current one is about to expire.
            if (!IsAuthorized)
                Authorize();

            if (IsAuthorized)
            {
                string jsonBody = string.Empty;
                // Default serialization writes null properties as JSON nulls. The other branch
                // leaves out every null except the named properties declared on the Update type,
                // so a PATCH can clear those fields without sending the rest.
                if (includeNullFor == null)
                {
                    jsonBody = SerializeRequest(body);
                }
                else
                {
                    // Each name is paired with the Update type because the resolver matches on the
                    // declaring type and the JSON property name.
                    var contractResolver = new ForceIncludeNullContractResolver(
                        includeNullFor.Select(
                            name => (typeof(ixraLio.Eksport.Shops.Definitions.Shopware6.Input.Update.Update), name)
                        )
                    );
                    var settings = new JsonSerializerSettings
                    {
                        ContractResolver = contractResolver,
                        NullValueHandling = NullValueHandling.Ignore
                    };
                    jsonBody = JsonConvert.SerializeObject(body, settings);
                }

                // Url must already be set by ForceAuthorizationIfNecessary; the endpoint is
                // appended to it with no separator added.
                string url = this.GetUrl(endpoint);

                DateTime timeStart = DateTime.Now;

                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();
                string ret = String.Empty;

                // SendHelperREST keeps these headers between calls. Authorize changes the same
                // headers, so they are set again on every request.
                SendHelperREST.SetHeader("Content-Type", content_type);
                SendHelperREST.SetHeader("Accept", "application/json");
                SendHelperREST.SetHeader("Authorization", "Bearer " + AccessToken);

                // Login and password are cleared so that only the bearer header authenticates the
                // request.
                SendHelperREST.Login = string.Empty;
                SendHelperREST.Password = string.Empty;
                // GET and DELETE send no body, so jsonBody is ignored for them. A TypeREST value
                // not handled here leaves ret empty and the method returns default(T).
                if (type == SendHelperREST.TypeREST.GET)
                {
                    ret = SendHelperREST.GET(url);
                }
                else if (type == SendHelperREST.TypeREST.DELETE)
                {
                    ret = SendHelperREST.DELETE(url);
                }
                else if (type == SendHelperREST.TypeREST.POST)
                {
                    ret = SendHelperREST.POST(url, encoding: "utf-8", data: jsonBody);
                }
                else if (type == SendHelperREST.TypeREST.PUT)
                {

                    // When PUT has no body object, an empty string is sent instead of the
                    // serialized "null".
                    ret = SendHelperREST.PUT(url: url, type: SendHelperREST.Type.JSON, data: body == null ? string.Empty : jsonBody);
                }
                else if (type == SendHelperREST.TypeREST.PATCH)
                {
                    ret = SendHelperREST.PATCH(url: url, data: jsonBody);
                }
                // The last-request properties are copied from SendHelperREST before logging, so
                // they reflect this request even if the caller ignores the return value.
                this.LastRequestResponse = ret;
                this.LastStatusCode = SendHelperREST.LastStatusCode;
                this.LastResponseBody = SendHelperREST.LastResponseBody;

                stopwatch.Stop();
                double time = stopwatch.Elapsed.TotalSeconds;
                ERPBOX.SaveRequest(new ERPBOX.InputRequest
                {
                    API = AccessToken,
                    Request = body == null ? String.Empty : jsonBody,
                    Response = ret,
                    Url = SendHelperREST.LastUrl,
                    ConnStr = this.ConnStr,
                    StartExecution = timeStart,
                    ExecuteTime = (decimal)time,
                    HttpCode = SendHelperREST.LastStatusCode,
                    RequestHeader = SendHelperREST.LastRequestHeader,
                    ResponseHeader = SendHelperREST.LastResponseHeader
                }, IdUstawienia);

                // A reply that is empty or only whitespace, such as after a 204, gives default(T)
                // without any attempt to deserialize.
                if (!String.IsNullOrWhiteSpace(ret))
                {
                    T response = this.DeserializeResponse<T>(ret);

                    return response;
                }
            }

            return default(T);
        }

        #endregion Publiczne metody

        /// <summary>
        /// Serializes nulls only for listed (declaring type, JSON name) pairs and leaves out all
        /// other null properties.
        /// </summary>
        public class ForceIncludeNullContractResolver : DefaultContractResolver
        {
            /// <summary>
            /// Lookups use the JSON property name, not the C# member name, so a renamed property
            /// must be listed under its JSON name.
            /// </summary>
            private readonly HashSet<(Type, string)> _forceIncludeProperties;

            public ForceIncludeNullContractResolver(IEnumerable<(Type, string)> propertiesToInclude)
            {
                _forceIncludeProperties = new HashSet<(Type, string)>(propertiesToInclude);
            }

            /// <remarks>Ref. https://stackoverflow.com/q/22636811 </remarks>
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                // Every property starts as null-ignoring, whatever the serializer settings say.
                var prop = base.CreateProperty(member, memberSerialization);
                prop.NullValueHandling = NullValueHandling.Ignore;
                // A property inherited from a base class has that base class as its DeclaringType,
                // so it matches only when listed with the base type.
                if (_forceIncludeProperties.Contains((member.DeclaringType, prop.PropertyName)))
                {
                    prop.NullValueHandling = NullValueHandling.Include;
                }
                return prop;
            }
        }
        #region Metody prywatne

        /// <summary>
        /// Generuje całe zapytanie do API
        /// </summary>
        /// <param name="invoke">Metoda używana w ścieżce do wywoływania</param>
        /// <returns>Cały url do wywołania</returns>
        private string GetUrl(string invoke = "")
        {
            // Plain concatenation: a Url ending with a slash and an endpoint like "api/product"
            // give the full address.
            return $"{Url}{invoke}";
        }

        /// <summary>
        /// Metoda używana do autoryzacji w API
        /// </summary>
        /// <returns>Czy otrzymano poprawny token</returns>
        private bool Authorize()
        {
            // Uses the password grant with the fixed client id and write scope. Username and
            // Password come from SetAuthorizationParams.
            LoginUsernamePassword login = new LoginUsernamePassword()
            {
                client_id = "administration",
                grant_type = "password",
                scopes = "write",
                username = Username,
                password = Password
            };

            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");
            // The token request uses the default JSON serialization, so null credentials are sent
            // as JSON nulls.
            string ret = SendHelperREST.POST(url: Url + @"api/oauth/token", encoding: "utf-8", data: SerializeRequest(login));
            this.LastRequestResponse = ret;
            this.LastResponseBody = SendHelperREST.LastResponseBody;
            this.LastStatusCode = SendHelperREST.LastStatusCode;
            // Only status 200 counts as success; any other status, including other 2xx codes, goes
            // to the error branch.
            if (SendHelperREST.LastStatusCode == 200)
            {
                Token tokenResponse = JsonConvert.DeserializeObject<Token>(ret);
                AccessToken = tokenResponse.access_token;
                RefreshToken = tokenResponse.refresh_token;
                // One minute is taken off the lifetime here. With expires_in = 300, the token
                // counts as expiring 4 minutes from now.
                TokenExpireTime = DateTime.Now.AddMinutes(tokenResponse.expires_in / 60 - 1);

                isAuthorized = true;
                return true;
            }
            else
            {
                // The first error's title becomes ErrMsg; when no error list can be read, the
                // whole raw reply is used.
                LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.Shopware6.Output.Error.Body>(ret);
                if (LastErrorOccurred != null && LastErrorOccurred.errors != null && LastErrorOccurred.errors.Count() > 0)
                    ErrMsg = LastErrorOccurred.errors.FirstOrDefault().title;
                else
                    ErrMsg = ret;
            }
            // A failed attempt clears the flag, so IsAuthorized is false and the next DoRequest
            // tries again.
            this.isAuthorized = false;
            return false;
        }

        /// <summary>
        /// Metoda używana do deserializacji odpowiedzi
        /// </summary>
        /// <typeparam name="T">Zawiera typ zwracanego wyniku</typeparam>
        /// <param name="response">Odpowiedź wygenerowana przez metodę requestującą</param>
        /// <returns>Obiekt o podanym typie generycznym</returns>
        protected T DeserializeResponse<T>(string response)
        {
            // On any failure default(T) is returned and ErrMsg holds the reason, so callers test
            // for null rather than catch exceptions.
            T rtVal = default(T);
            try
            {
                rtVal = JsonConvert.DeserializeObject<T>(response);
            }
            catch (JsonSerializationException deserializationException)
            {
                // The reply may be an API error object instead of T, so it is parsed as an error
                // body, and the first error's title is used when there is one.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.Shopware6.Output.Error.Body>(response);
                    if (LastErrorOccurred != null && LastErrorOccurred.errors != null && LastErrorOccurred.errors.Count() > 0)
                        ErrMsg = LastErrorOccurred.errors.FirstOrDefault().title;
                    else
                        ErrMsg = $"Błąd podczas serializacji: {deserializationException.Message}. Zawartość: {System.Environment.NewLine}{response} {deserializationException.Path}{response} ";
                }
                catch (JsonSerializationException innerException)
                {
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shopware6:{System.Environment.NewLine}{deserializationException.Message}{System.Environment.NewLine}Błąd podczas deserializacji komunikatu błędu Shopware6:{System.Environment.NewLine}{innerException.Message}{System.Environment.NewLine}Treść odpowiedzi:{System.Environment.NewLine}{response}";
                }
            }
            catch (Exception exception)
            {
                // Other exceptions, such as malformed JSON, get the same error-body parse, with a
                // more general message as fallback.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.Shopware6.Output.Error.Body>(response);
                    if (LastErrorOccurred != null && LastErrorOccurred.errors != null && LastErrorOccurred.errors.Count() > 0)
                        ErrMsg = LastErrorOccurred.errors.FirstOrDefault().title;
                    else
                        ErrMsg = $"Błąd podczas serializacji: {exception.Message}. Zawartość: {System.Environment.NewLine}{response} ";
                }
                catch (Exception innerException)
                {
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{innerException.Message}`{System.Environment.NewLine}Odpowiedź serwera: `{response}`";
                }

            }
            return rtVal;
        }

        #endregion Metody prywatne
        /// <summary>
        /// Only the connection string and settings id are stored here; credentials and Url are set
        /// later by the configuration methods.
        /// </summary>
        public Shopware6(string connStr, int idUstawienia)
        {
            this.ConnStr = connStr;
            IdUstawienia = idUstawienia;
        }

        #region Method

        #region Set
        /// <summary>
        /// Metoda używana do serializacji obiektów
        /// </summary>
        /// <param name="object">Obiekt do zamiany</param>
        /// <returns>Obiekt w formacie json</returns>
        protected static string SerializeRequest(object @object)
        {
            // Uses Newtonsoft defaults, so null properties are written as JSON nulls.
            return JsonConvert.SerializeObject(@object);
        }
        #endregion Method
        #endregion Method
        #region Metody konfiguracyjne
        /// <summary>
        /// Metoda ustawia parametry do autoryzacji
        /// </summary>
        /// <param name="username">Nazwa użytkownika do autoryzacji</param>
        /// <param name="password">Hasło użytkownika do autoryzacji</param>
        public void SetAuthorizationParams(string username, string password)
        {
            // Only stores the credentials. The next Authorize call uses them.
            this.Username = username;
            this.Password = password;
        }

        public void ForceAuthorizationIfNecessary(string url)
        {
            this.Url = url;
            // Sets the base Url used by every later request. A still valid token is kept even if
            // the Url changed, so switching shops needs a new instance.
            if (!IsAuthorized)
                this.Authorize();
        }
        #endregion Metody konfiguracyjne
    }
}
