/*
 * Wraps a token-protected REST API reached under webapi/rest/, with one instance per connection.
 * After SetAuthorizationParams and ForceAuthorizationIfNecessary, Authorize trades the client id
 * and secret for a bearer token with an expiry, and IsAuthorized stays true only until that time.
 * DoRequest sends one call with that token, hands it to ERPBOX.SaveRequest, retries on 429 or
 * missing response headers and pauses when the rate-limit headers near their cap. DoListRequest
 * reads page 1 through DoRequest and fetches the other pages in parallel. Failures are reported
 * through ErrMsg, LastErrorOccurred and the Last* properties rather than as exceptions.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ixraLio.ExtensionMethods;
using System.Collections;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Chilkat;

namespace ixraLio.Eksport.Shops
{
    class ShoperREST
    {
        /// <summary>
        /// One parsed header line as built by GetHeaderField, with key and value already lowercased
        /// and trimmed.
        /// </summary>
        public class HeaderValue
        {
            public string Key { get; set; }
            public string Value { get; set; }
        }

        /// <summary>
        /// Path segment that GetUrl puts between Url and the endpoint.
        /// </summary>
        static string Endpoint = "webapi/rest/";

        /// <summary>
        /// Counts consecutive retries of the current DoRequest call chain. A call with isRepeat
        /// false resets it.
        /// </summary>
        private int CountRepeat = 0;

        public string ErrMsg { get; set; }
        /// <summary>
        /// Number of milliseconds DoRequest sleeps before each request. Zero or less means no
        /// pause.
        /// </summary>
        public int CzasPostoju { get; set; }

        private string AccessToken { get; set; }
        private DateTime TokenExpireTime { get; set; }

        private bool isAuthorized;
        /// <summary>
        /// True only while a token was obtained and its expiry still lies in the future. Authorize
        /// sets that expiry five minutes earlier than the server's lifetime.
        /// </summary>
        public bool IsAuthorized { get { if (!isAuthorized) { return false; }if (TokenExpireTime > DateTime.Now) { return true; } return false; } }

        private string Username { get; set; }
        private string Password { get; set; }

        private string Url { get; set; }

        public string LastResponseBody { get; set; }

        public bool LastRequestResult { get; set; }

        public string LastRequestResponse { get; set; }

        public Definitions.ShoperRest.ErrorDefinition LastErrorOccurred { get; set; }

        public int LastStatusCode { get; set; }

        /// <summary>
        /// Finds one header value by case-insensitive name in a raw header block. Lines are split
        /// on Environment.NewLine and then on colons. Only lines with exactly one colon count, so a
        /// value that itself holds a colon is never found. The first occurrence of a name wins, and
        /// the result is lowercased. An absent field gives an empty string, and a null header
        /// throws, so callers check for an empty header first.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            // inicjalizujemy zmienne
            var headers = header.Replace(Environment.NewLine, "~").Split('~');

            List<HeaderValue> values = new List<HeaderValue>();

            foreach (var field in headers)
            {
                var fld = field.Split(':');

                if (fld.Count() == 2 && values.Where(a => a.Key.Trim().ToLower() == fld[0].Trim().ToLower()).Count() == 0)
                {
                    values.Add(new HeaderValue() { Key = fld[0].ToLower().Trim(), Value = fld[1].ToLower().Trim() });
                }
            }


            var result = values.Where(a => a.Key.ToLower() == fieldName.ToLower()).FirstOrDefault();

            if (result != null)
            {
                return result.Value;
            }
            else
            {
                return string.Empty;
            }

        }



        /// <summary>
        /// connStr and idUstawienia are not used for requests; they are only passed on with every
        /// ERPBOX.SaveRequest record.
        /// </summary>
        public ShoperREST(string connStr, int idUstawienia)
        {
            ConnStr = connStr;
            IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// Sends to endpoint exactly as given, through the static SendHelperREST, without GetUrl,
        /// the bearer token, retries or logging. Only GET, DELETE, POST and PUT send anything;
        /// other verbs give default(T).
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = string.Empty;

            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(endpoint, true, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(endpoint, true, true);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            if (!string.IsNullOrWhiteSpace(response))
            {
                return DeserializeResponse<T>(response, false);
            }
            else
            {
                return default(T);
            }

        }

        
        int IdUstawienia = 0;
        bool UseIEProxy=true;
        string ConnStr=string.Empty;

        /// <summary>
        /// Main request path. It makes sure a token exists, sends the call, records the result,
        /// then decides between returning, retrying or pausing for the rate limit. Recursion
        /// through isRepeat carries the retries.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, bool isRepeat=false)
        {
            // Authorize is tried once here. If it fails, the IsAuthorized check below returns
            // default(T) with an ErrMsg.
            if (!IsAuthorized)
            {
                Authorize();
            }
            if (isRepeat)
            {
                CountRepeat++;
            }
            else
            {
                CountRepeat = 0;
            }

            if (IsAuthorized)
            {
                if (CzasPostoju > 0)
                {
                    // wstrzymujemy o zadany czas
                    System.Threading.Thread.Sleep(CzasPostoju);
                }

                DateTime start = DateTime.Now;

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                var check = GetUrl(endpoint);

                // A fresh helper per call keeps the Authorization header of one request from
                // leaking into another.
                SendHelperREST2 helper = new SendHelperREST2();


                helper.SetHeader("Authorization", string.Format("Bearer {0}", AccessToken));

                helper.SetHeader("Accept-Language", "pl-pl");

     
                SendHelperREST2.SendResult res;

                var dataBody = (body == null) ? null : SerializeRequest(body);

                // Anything other than GET, DELETE or POST, PATCH included, is sent as PUT.
                if (type == SendHelperREST.TypeREST.GET)
                {
                    
                    res = helper.GET(check, null, "", 0);
                }
                else if (type == SendHelperREST.TypeREST.DELETE)
                {
                    res = helper.DELETE(check, null, "", 0);
                }
                else if (type == SendHelperREST.TypeREST.POST)
                {
                    
                    res = helper.POST(check, SendHelperREST.Type.JSON, dataBody, null, null, "", "utf-8", 0);
                }
                else
                {
                    res = helper.PUT(check, SendHelperREST.Type.JSON, dataBody, null, "utf-8", "", 0);
                }

                string response = res.ResponseBody ?? string.Empty;



                // The static SendHelperREST fields are filled as well, because DoListRequest reads
                // SendHelperREST.LastResponseBody to explain a failed first page.
                SendHelperREST.LastStatusCode = res.StatusCode;
                SendHelperREST.LastResponseBody = res.ResponseBody;
                SendHelperREST.LastResponseHeader = res.ResponseHeader;
                SendHelperREST.LastRequestHeader = res.RequestHeader;


                LastStatusCode = res.StatusCode;
                LastResponseBody = res.ResponseBody;
                LastRequestResponse = response;

                stopWatch.Stop();



                // Each attempt is handed to ERPBOX.SaveRequest, with retries marked in the Url
                // text. The timing covers the request and the bookkeeping before this point, not
                // the CzasPostoju sleep.
                ERPBOX.SaveRequest(new ERPBOX.InputRequest()
                {
                    API = AccessToken,
                    Request = dataBody ?? string.Empty,
                    Response = res.ResponseBody,
                    Url = isRepeat ? string.Format("{0} [Ponowna próba]", check) : check,
                    ConnStr = ConnStr,
                    StartExecution = start,

                    ExecuteTime = (decimal)stopWatch.Elapsed.TotalSeconds,
                    HttpCode = res.StatusCode,
                    RequestHeader = res.RequestHeader,
                    ResponseHeader = res.ResponseHeader

                }, IdUstawienia);


                // Retry and rate-limit handling only apply when there is a body. An empty body
                // with status 429 returns default(T) at once.
                if (!string.IsNullOrWhiteSpace(response))
                {
                    int Limit = 0;
                    int Calls = 0;
                    // A body without response headers counts as a failed exchange. The method
                    // sleeps 1.5 s and calls itself with isRepeat true. CountRepeat then goes 1,
                    // 2, 3, 4, and the call that sees 4 returns the built error body. That makes
                    // five requests in total.
                    if (string.IsNullOrEmpty(res.ResponseHeader))
                    {
                        System.Threading.Thread.Sleep(1500);
                        if (CountRepeat > 3)
                        {
                            ErrMsg = "Przekroczono maksymalną liczbę powtórzeń. Sprawdź połączenie z API.";
                            response = "{ \"error\":\"server_unavailable\",\"error_description\":\"Kod odpowiedz:"+LastStatusCode.ToString()+". Serwer postanowił zachować milczenie i nie powiedział ani słowa.\r\nAplikacja grzecznie zapukała 3 razy… ale skoro nikt nie otworzył, to wracamy do domu 🙈.\"}";

                            return DeserializeResponse<T>(response, false);
                        }

                        {
                            // The recursive result is returned directly, so a later success
                            // replaces this attempt's response.
                            return DoRequest<T>(endpoint, type, body, true);
                        }
                    }
                    // 429 uses the same 1.5 s pause and the same five-request limit as the
                    // missing-header case.
                    if (res.StatusCode == 429)
                    {
                        System.Threading.Thread.Sleep(1500);
                        if (CountRepeat > 3)
                        {
                            ErrMsg = "Przekroczono maksymalną liczbę powtórzeń. Sprawdź połączenie z API.";
                            response = "{ \"error\":\"server_unavailable\",\"error_description\":\"Kod odpowiedzi: 429 🚫. Nasza aplikacja jest zbyt rozmowna i serwer poprosił ją o chwilę ciszy.\r\nSpróbujemy ponownie za kilka chwil – serwery też czasem muszą odetchnąć 😅.\r\n 🚫 Aplikacja próbowała trzykrotnie, ale w końcu rozłożyła ręce i zakończyła działanie..\"}";
                            return DeserializeResponse<T>(response, false);
                        }
                        return DoRequest<T>(endpoint, type, body, true);
                    }
                    else
                    {
                        // Both headers must parse as integers, otherwise no pause happens. The
                        // sleep triggers once calls exceeds limit minus one. With a limit of 10,
                        // 10 calls pause and 9 do not.
                        if (int.TryParse(GetHeaderField(res.ResponseHeader, "x-shop-api-limit"), out Limit) && int.TryParse(GetHeaderField(res.ResponseHeader, "x-shop-api-calls"), out Calls))
                        {
                            if (Limit - 1 < Calls)
                            {
                                System.Threading.Thread.Sleep(1500);
                            }
                        }
                    }

                    // The reply is still deserialized for non-2xx codes other than 429. API error
                    // bodies then end up in ErrMsg and LastErrorOccurred through
                    // DeserializeResponse.
                    return DeserializeResponse<T>(response, false);
                }
                else
                {
                    return default(T);
                }
            }
            else
            {
                ErrMsg = "Nie można autoryzować użytkownika. Sprawdź dane logowania.";
                return default(T);
            }
        }
               
        /// <summary>
        /// Reads a page-numbered list, with limit=50 unless the endpoint already sets one. Page 1
        /// goes through DoRequest to learn the page count. Pages 2 and up are fetched in parallel,
        /// at most maxParallel at a time. Item order across pages is not kept, because results
        /// collect in a ConcurrentBag. maxParallel must be positive or -1, or ParallelOptions
        /// throws and only page 1's items come back.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool urlEncoding = false, int maxParallel = 4)
        {
            ConcurrentBag<TTwo> allItems = new ConcurrentBag<TTwo>();
            ErrMsg = string.Empty;

            try
            {
                string baseCall = endpoint;
                if (!baseCall.Contains("limit"))
                {
                    baseCall = baseCall.AddGetParameter("limit", "50");
                }

                string filterParam = null;
                if (filteringCriteria != null)
                {
                    // Filters are sent as JSON text in the filters parameter. urlEncoding only
                    // controls whether that JSON is URL-encoded first.
                    filterParam = urlEncoding ? HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)) : SerializeRequest(filteringCriteria);
                }


                // Strona 1 jako synchronous request (potrzebujemy liczby stron)
                string first = baseCall.AddGetParameter("page", "1");
                if (filterParam != null)
                {
                    first = first.AddGetParameter("filters", filterParam);
                }

                TOne firstItems = DoRequest<TOne>(first, type);
                // DoRequest gives null on auth failure or an empty body. The error is then read
                // from the last raw body; if that is not valid error JSON, the throw lands in the
                // outer catch.
                if (firstItems == null)
                {
                    if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                    {
                        var err = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                        ErrMsg = err.error_description;
                    }
                    return new List<TTwo>();
                }

                int pages = 0;
                // TOne must expose pages and list properties. If either is missing, GetProperty
                // returns null and the call throws into the outer catch.
                var pagesObj = firstItems.GetType().GetProperty("pages").GetValue(firstItems);
                if (pagesObj != null)
                {
                    pages = (int)pagesObj;
                }

                // Dodaj wyniki z pierwszej strony
                var firstList = firstItems.GetType().GetProperty("list").GetValue(firstItems) as ICollection;
                if (firstList != null)
                {
                    foreach (var e in firstList)
                    {
                        allItems.Add((TTwo)e);
                    }
                }

                if (pages <= 1)
                {
                    return allItems.ToList();
                }

                // Pobierz pozostałe strony równolegle, ograniczając maxParallel
                var pagesList = Enumerable.Range(2, pages - 1).ToList();
                var options = new ParallelOptions { MaxDegreeOfParallelism = maxParallel };

                // These calls skip DoRequest, so there is no token refresh, no CzasPostoju pause
                // and no CountRepeat. They rely on the token obtained for page 1.
                Parallel.ForEach(pagesList, options, page =>
                {
                    try
                    {
                        string url = baseCall.AddGetParameter("page", page.ToString());
                        if (filterParam != null)
                        {
                            url = url.AddGetParameter("filters", filterParam);
                        }

                        SendHelperREST2.SendResult res = null;
                        int retries = 0;

                        // ponawiamy przy 429 lub braku nagłówków odpowiedzi
                        do
                        {
                            res = DoGetREST2(url);
                            // Each page gets up to three attempts, sleeping 1.5 s after the first
                            // failure and 3 s after the second. The third failure leaves the loop
                            // without sleeping, and the last result is kept.
                            if (res.StatusCode == 429 || string.IsNullOrEmpty(res.ResponseHeader))
                            {
                                retries++;
                                if (retries >= 3)
                                {
                                    break;
                                }
                                System.Threading.Thread.Sleep(1500 * retries);
                            }
                            else
                            {
                                int limit = 0;
                                int calls = 0;
                                // Unlike DoRequest, the pause here already starts at limit minus
                                // one calls. With a limit of 10, 9 calls pause.
                                if (int.TryParse(GetHeaderField(res.ResponseHeader, "x-shop-api-limit"), out limit) && int.TryParse(GetHeaderField(res.ResponseHeader, "x-shop-api-calls"), out calls) && calls >= limit - 1)
                                {
                                    System.Threading.Thread.Sleep(1500);
                                }
                                break;
                            }
                        } while (retries < 3);

                        // Log raw response header
                        try
                        {
                            // The log record here holds the response header in place of the body,
                            // with the current time and zero duration. Any failure while logging
                            // is ignored, so the page still gets processed.
                            ERPBOX.SaveRequest(new ERPBOX.InputRequest()
                            {
                                API = AccessToken,
                                Request = string.Empty,
                                Response = res.ResponseHeader ?? string.Empty,
                                Url = GetUrl(url) + (retries > 0 ? string.Format(" [Retry:{0}]", retries) : ""),
                                ConnStr = ConnStr,
                                StartExecution = DateTime.Now,
                                ExecuteTime = 0,
                                HttpCode = res.StatusCode,
                                RequestHeader = string.Empty,
                                ResponseHeader = res.ResponseHeader ?? string.Empty
                            }, IdUstawienia);
                        }
                        catch { }

                        // Only status 200 with a non-blank body is used. Any other outcome writes
                        // ErrMsg, and since threads overwrite one another, only the last such
                        // message remains.
                        if (res.StatusCode == 200 && !string.IsNullOrWhiteSpace(res.ResponseBody))
                        {
                            var response = JsonConvert.DeserializeObject<TOne>(res.ResponseBody);
                            if (response == null)
                            {
                                ErrMsg = string.Format("Nie pobrano strony {0}. Pusta odpowiedź serwera.", page);
                            }
                            if (response != null)
                            {
                                var items = response.GetType().GetProperty("list").GetValue(response) as ICollection;
                                if (items != null)
                                {
                                    foreach (var item in items)
                                    {
                                        // An item that is not a TTwo throws here. That drops the
                                        // rest of this page and records the error, while other
                                        // pages carry on.
                                        allItems.Add((TTwo)item);
                                    }
                                }
                            }
                        }
                        else
                        {
                            ErrMsg = string.Format("Nie pobrano strony {0}. Kod odpowiedzi: {1}", page, res.StatusCode);
                        }
                    }
                    catch (Exception ex)
                    {
                        // błąd pojedynczej strony zapisujemy w ErrMsg
                        ErrMsg = string.Format("Nie pobrano strony {0}. Opis: {1}", page, ex.Message);
                    }
                });

                return allItems.ToList();
            }
            catch (Exception ex)
            {
                // Items gathered before the failure are still returned below.
                ErrMsg = ex.Message;
            }

            return allItems.ToList();
        }

        // SendHelperREST2 GET helper used for raw response header access
        private SendHelperREST2.SendResult DoGetREST2(string endpoint)
        {
            SendHelperREST2 helper = new SendHelperREST2();
            helper.SetHeader("Authorization", string.Format("Bearer {0}", AccessToken));
            helper.SetHeader("Accept-Language", "pl-pl");


            var check = GetUrl(endpoint);

            return helper.GET(check);
        }

        /// <summary>
        /// Joins with no separator checks. For example, Url "base/" and "products" give
        /// "base/webapi/rest/products".
        /// </summary>
        private string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        /// <summary>
        /// Must run after SetAuthorizationParams, because Authorize reads Username. A URL ending in
        /// /webapi/json/ is cut back to its root. For example, "base/webapi/json/" becomes "base/",
        /// so GetUrl can add webapi/rest/.
        /// </summary>
        public void ForceAuthorizationIfNecessary(string url)
        {
            if (url.Contains("/webapi/json/"))
            {
                url = url.Replace("/webapi/json/", "/");
            }

            Url = url;

            if (!IsAuthorized)
            {
                Authorize();
            }

        }

        /// <summary>
        /// Posts an empty URL-encoded form with basic authentication from Username and Password and
        /// returns the body text. It returns an empty string if the component cannot be unlocked or
        /// no response arrives; only the second case sets LastStatusCode to 0.
        /// </summary>
        public string DoRequest(string url)
        {
            var http = new Chilkat.Http();

            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UseIEProxy = UseIEProxy;
                http.Password = Password;
                http.Login = Username;

                http.UserAgent = webserwisy.UserAgent;


                var req = new Chilkat.HttpRequest();

                req.Charset = "UTF-8";

                var response = http.PostUrlEncoded(url, req);

                if (response != null)
                {
                    LastStatusCode = response.StatusCode;
                    return response.BodyStr;
                }
                else
                {
                    LastStatusCode = 0;
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }

            
        }

        private bool Authorize()
        {
            SendHelper.SleepBetweenRequests = false;

            // With a 32-character Username, a token endpoint is called through the basic-auth
            // DoRequest. Its reply is not read, and false is returned without setting
            // isAuthorized. A null Username throws here.
            if (Username.Length == 32)
            {
                var responseOAuth = DoRequest(GetUrl("auth/token?grant_type=authorization_code"));
                return false;
            }

            else
            {



                List<SendHelper.Params> getParams = new List<SendHelper.Params>();
                getParams.Add(new SendHelper.Params() { paramName = "client_id", paramValue = Username });
                getParams.Add(new SendHelper.Params() { paramName = "client_secret", paramValue = Password });

                // Sends client_id and client_secret through the static SendHelper, and the status
                // is read back from SendHelper.LastStatusCode.
                var response = SendHelper.DoRequest(GetUrl("auth"), getParams);
                LastRequestResponse = response;

                if (200 == SendHelper.LastStatusCode)
                {
                    var authData = JsonConvert.DeserializeObject<Definitions.ShoperRest.AuthDefinition>(response);

                    AccessToken = authData.access_token;

                    // The token counts as expired five minutes before the server lifetime ends.
                    // For example, expires_in 3600 gives 3600 / 60 − 5 = 55 minutes. Any lifetime
                    // of 300 seconds or less yields an expiry no later than now, so IsAuthorized
                    // is false right away.
                    TokenExpireTime = DateTime.Now.AddMinutes((authData.expires_in / 60) - 5);

                    isAuthorized = true;

                    return true;
                }
                else
                {
                    // LastErrorOccurred is null when the reply is not readable as error JSON.
                    LastStatusCode = SendHelper.LastStatusCode;

                    try
                    {
                        LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
                    }
                    catch
                    {
                        LastErrorOccurred = null;
                    }


                    isAuthorized = false;
                    return false;
                }
            }
        }

        public void SetAuthorizationParams(string username, string password)
        {
            Username = username;
            Password = password;
        }

        /// <summary>
        /// Clears ErrMsg, then deserializes the reply. With isSingleObject, the reply is read as a
        /// one-key wrapper and the first value is returned; an empty object then throws in First
        /// and is handled by the general catch. On any failure, the reply is read again as an error
        /// object so that the API's error_description lands in ErrMsg, and default(T) is returned.
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            ErrMsg = string.Empty;

            T ret = default(T);

            try
            {
                

                if (isSingleObject)
                {
                    ret = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    ret = JsonConvert.DeserializeObject<T>(response);
                }



            }
            catch (JsonSerializationException ex)
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
                    if (LastErrorOccurred != null)
                    {
                        ErrMsg = LastErrorOccurred.error_description;
                    }
                    else
                    {
                        ErrMsg = "Wyjątek serializacji JSON. Opis: " + ex.Message;
                    }
                }
                catch (JsonSerializationException jse)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{0}{2}{0}Treść odpowiedzi:{0}{3}", Environment.NewLine, ex.Message, jse.Message, response);
                }
            }
            catch (Exception e)
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(response);
                    if (LastErrorOccurred != null)
                    {
                        ErrMsg = LastErrorOccurred.error_description;
                    }
                    else
                    {
                        ErrMsg = "Wyjatek serializacji. Opis: " + e.Message;
                    }
                }
                catch (Exception se)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, se.Message, response);
                }
            }

            return ret;
        }

        /// <summary>
        /// A null body gives the JSON text null, which is why DoRequest keeps null bodies as null.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }



    }
}
