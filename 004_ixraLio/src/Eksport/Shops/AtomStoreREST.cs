/*
 * Talks to a shop's JSON REST API for one configured account. It logs in with user and password,
 * keeps the returned token and its expiry, and sends each call through the static SendHelperREST
 * helper with the token in an X-API-TOKEN header. DoRequest is the central path: it renews the
 * login when needed, waits CzasPostoju milliseconds, sends the call, copies status and body into
 * the Last* properties, logs the exchange through ERPBOX.SaveRequest and deserializes the JSON
 * into T. DoListRequest builds paged URLs on top of DoRequest and collects the items, while
 * DoRequestUni sends to a full URL with no login or header setup. SendHelperREST's headers and
 * last-response values are shared, so Authorize and DoRequest each clear and set headers before
 * sending, and results are read right after each call.
 */
using ixraLio.Eksport.Shops.Definitions.AtomStoreREST;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace ixraLio.Eksport.Shops
{
    internal class AtomStoreREST
    {
        /// <summary>
        /// Pod przypisuje wyświetlaną treść błedu.
        /// </summary>
        public string ErrMsg { get; set; }
        /// <summary>
        /// Sztuczne opóźnienie czasowe odnośnie wyołań do API. Wartość liczbowa w milisekundach
        /// </summary>
        public int CzasPostoju { get; set; }

        /// <summary>
        /// Passed unchanged into every request log entry written by DoRequest.
        /// </summary>
        string ConnStr = string.Empty;
        /// <summary>
        /// Path segment that GetUrl places between Url and the requested endpoint.
        /// </summary>
        string Endpoint = "api/";

        public string user { get; set; } = string.Empty;
        public string password { get; set; } = string.Empty;
        /// <summary>
        /// Holds the token from the last successful login, not a fixed key. Authorize overwrites it
        /// and clears it on failure, and DoRequest sends it as X-API-TOKEN.
        /// </summary>
        public string ApiKey { get; set; } = string.Empty;
        string Url { get; set; }
        /// <summary>
        /// Null until a login succeeds, and reset to null whenever one fails, so the next
        /// GetAuthorized call logs in again.
        /// </summary>
        public DateTime? TokenExpireTime { get; set; }

        /// <summary>
        /// Reading this property can send a login request, because it goes through GetAuthorized.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                return GetAuthorized();
            }
        }

        /// <summary>
        /// Counts the token as valid only until five minutes before its stated expiry, after which
        /// a fresh login is made. With no expiry set, this performs a fresh login.
        /// </summary>
        bool GetAuthorized()
        {
            // Example: with expiry at 12:03 and the time now 12:00, 12:03 is not later than 12:05,
            // so a new login is made.
            if (TokenExpireTime.HasValue && TokenExpireTime.Value > DateTime.Now.AddMinutes(5)) return true;
            else return Authorize();
        }
        /// <summary>
        /// Wynik ostatniego requesta.
        /// </summary>
        public bool LastRequestResult { get; set; }
        /// <summary>
        /// Dane odpowiedzi z ostatniego requesta.
        /// </summary>
        public string LastRequestResponse { get; set; } = string.Empty;
        /// <summary>
        /// Kod ostatniej odpowiedzi serwera.
        /// </summary>
        public int LastStatusCode { get; set; }
        public string LastResponseBody { get; set; } = string.Empty;
        public string LastResponseHeader { get; set; } = string.Empty;
        /// <summary>
        /// Passed to ERPBOX.SaveRequest with each logged request.
        /// </summary>
        private int IdUstawienia { get; }

        public AtomStoreREST(string connStr, int czasPostoju, string url, int idUstawienia)
        {
            ConnStr = connStr; CzasPostoju = czasPostoju; Url = url; IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// Sends straight to the given endpoint as a full URL, with no login check, delay, header
        /// setup or logging, so whatever headers SendHelperREST currently holds go with it. An
        /// empty or whitespace response yields default(T).
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string response = string.Empty;

            if (type == SendHelperREST.TypeREST.GET) response = SendHelperREST.GET(endpoint, true, true);
            else if (type == SendHelperREST.TypeREST.DELETE) response = SendHelperREST.DELETE(endpoint, true, true);
            else if (type == SendHelperREST.TypeREST.POST) response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            else if (type == SendHelperREST.TypeREST.PUT) response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);

            if (!string.IsNullOrWhiteSpace(response)) return DeserializeResponse<T>(response, false);
            else return default(T);
        }

        /// <summary>
        /// Set only while the single 502 retry in DoRequest runs, so the nested call does not retry
        /// again. The finally block resets it so later calls can retry.
        /// </summary>
        private bool retrying502;

        /// <summary>
        /// The url is relative and is joined through GetUrl. If login fails, this returns
        /// default(T) and sets ErrMsg; an empty response body returns default(T) without a message.
        /// </summary>
        public T DoRequest<T>(string url, SendHelperREST.TypeREST type, object XMLDocument = null)
        {
            T result;

            // Must run before the headers below are set, because Authorize clears SendHelperREST's
            // shared headers for its own request.
            if (GetAuthorized())
            {
                if (CzasPostoju > 0)
                {
                    // This throttle is applied once per call, and again for the 502 retry.
                    Thread.Sleep(CzasPostoju);
                }

                // Drops headers left by earlier calls, such as the Accept header set by Authorize.
                SendHelperREST.ClearHeaders();

                SendHelperREST.SetHeader("X-API-TOKEN", ApiKey);
                SendHelperREST.SetHeader("Content-Type", "application/json");

                string response = string.Empty;

                var fullUrl = GetUrl(url);

                // The wall-clock start and the stopwatch duration both go into the log entry.
                DateTime time = DateTime.Now;

                Stopwatch watch = new Stopwatch();
                watch.Start();

                if (type == SendHelperREST.TypeREST.GET) response = SendHelperREST.GET(fullUrl);
                else if (type == SendHelperREST.TypeREST.DELETE) response = SendHelperREST.DELETE(fullUrl);
                else if (type == SendHelperREST.TypeREST.POST) response = SendHelperREST.POST(fullUrl, SendHelperREST.Type.JSON, SerializeRequest(XMLDocument));
                else if (type == SendHelperREST.TypeREST.PUT) response = SendHelperREST.PUT(fullUrl, SendHelperREST.Type.JSON, SerializeRequest(XMLDocument));

                // Copied right away because the next SendHelperREST call overwrites these shared
                // values.
                LastStatusCode = SendHelperREST.LastStatusCode;
                LastResponseBody = SendHelperREST.LastResponseBody;

                watch.Stop();

                // Logs every attempt with status and headers, whether or not it succeeded; the
                // request body is serialized a second time for the log.
                ERPBOX.SaveRequest(new ERPBOX.InputRequest()
                {
                    API = ApiKey,
                    Request = XMLDocument == null ? string.Empty : SerializeRequest(XMLDocument),
                    Response = SendHelperREST.LastResponseBody,
                    Url = SendHelperREST.LastUrl,
                    ConnStr = ConnStr,
                    StartExecution = time,
                    ExecuteTime = (decimal)watch.Elapsed.TotalSeconds,
                    HttpCode = SendHelperREST.LastStatusCode,
                    RequestHeader = SendHelperREST.LastRequestHeader,
                    ResponseHeader = SendHelperREST.LastResponseHeader,

                }, IdUstawienia);


                if (!string.IsNullOrWhiteSpace(response))
                {
                    // A 502 with a non-empty body is retried once after 1.5 s; a second 502 is
                    // passed on to deserialization. Each attempt is logged separately.
                    if (SendHelperREST.LastStatusCode == 502 && !retrying502)
                    {
                        Thread.Sleep(1500);
                        retrying502 = true;
                        try
                        {
                            // The nested call repeats the login check, delay, header setup and
                            // logging.
                            return DoRequest<T>(url, type, XMLDocument);
                        }
                        finally
                        {
                            retrying502 = false;
                        }
                    }
                    // isSingleObject is false, so the whole body maps to T. A parse failure sets
                    // ErrMsg and gives default(T).
                    result = DeserializeResponse<T>(response, false);

                }
                else result = default(T);
            }
            else
            {

                ErrMsg = "Brak autoryzacji. Nie można wykonać żądania.";
                result = default(T);
            }
            return result;
        }

        #region API atomstore

        /// <summary>
        /// DoListRequest in the form the order handler calls it: maxLimit items per page from
        /// startPage on.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string url, SendHelperREST.TypeREST type, int maxLimit, int startPage)
        {
            // Named arguments route to the full overload with isModified false and no date, so no
            // modified filter is added.
            return DoListRequest<TOne, TTwo>(url, type, limit: maxLimit, page: startPage);
        }

        /// <summary>
        /// Wykonuje komunikację z serwerem celem pobrania informacji.
        /// </summary>
        /// <typeparam name="TOne">Główny obiekt zwracejący informację.</typeparam>
        /// <typeparam name="TTwo">Obiekt w ramach którego zwracana jest informacja.</typeparam>
        /// <param name="endpoint">Punkt końcowy do którego wysyłane jest żądanie.</param>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, int limit = 100, int page = 1, bool? isModified = false, DateTime? date = null)
        {
            // Paging continues while a page returns exactly limit items. With limit 100 and 250
            // records, pages return 100, 100 and 50, and the loop stops after the third request;
            // with 200 records, an empty third page ends it. TOne must have public properties
            // named page and list, which are read by reflection.
            var list = new List<TTwo>();
            // Cleared so the message reflects only this listing; errors from separate pages are
            // appended to it.
            ErrMsg = string.Empty;

            try
            {

                int tempPage = page;

                int counter = 0;

                do
                {
                    try
                    {
                        // Reset first, so a page that throws or returns no list leaves counter at
                        // 0 and ends the loop.
                        counter = 0;
                        string url = $"{endpoint}?limit={limit}&page={tempPage}";

                        if ((isModified ?? false) && date != null)
                        {
                            // The date uses DateTime.ToString() in the current culture's default
                            // format and is appended as is.
                            url = url + "&modified[gte]=" + date.Value.ToString();
                        }

                        // The same type is used for every page.
                        TOne item = DoRequest<TOne>(url, type);


                        // On a failed page, tempPage is reset to 1 and counter stays 0, so the
                        // loop ends.
                        if (item == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                // The body is read as an error object with error_description. If
                                // it is not JSON of that shape, the exception lands in the catch
                                // below.
                                var err = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                ErrMsg = err.error_description;
                            }

                            tempPage = 1;
                        }
                        else
                        {
                            // A missing page value is treated as an error response, but a list
                            // found below is still collected.
                            if (item.GetType().GetProperty("page").GetValue(item, null) == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    var err = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    ErrMsg = err.error_description;
                                }
                                tempPage = 1;
                            }

                            // If TOne has no list property, GetProperty returns null and this call
                            // throws, which the catch records.
                            ICollection result = item.GetType().GetProperty("list").GetValue(item, null) as ICollection;

                            if (result == null)
                            {
                                tempPage = 1;
                                // Uses the copy made in DoRequest, which matches
                                // SendHelperREST.LastResponseBody at this point.
                                if (!string.IsNullOrEmpty(LastResponseBody))
                                {
                                    var err = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(LastResponseBody);
                                    ErrMsg = err.error_description;
                                }
                                else
                                {
                                    ErrMsg = "Brak danych w odpowiedzi. Kod:" + LastStatusCode.ToString();
                                }

                            }
                            else
                            {
                                foreach (var i in result)
                                {
                                    list.Add((TTwo)i);
                                }
                                // counter is compared with limit in the loop condition to decide
                                // whether another page is requested.
                                counter = result.Count;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Appends rather than replaces, so errors from several pages stay in one
                        // message.
                        if (!string.IsNullOrWhiteSpace(ErrMsg)) ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }
                    tempPage++;

                } while (limit == counter);
            }
            catch (Exception e)
            {
                // Catches anything thrown outside the per-page handler; the items gathered so far
                // are still returned.
                ErrMsg = e.Message;
            }

            return list;
        }

        /// <summary>
        /// Joins with no separator: Url, then "api/", then invoke. "users/authorize" gives Url +
        /// "api/users/authorize", so a Url without a trailing slash runs straight into "api/".
        /// </summary>
        private string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        /// <summary>
        /// Posts user and password as JSON to users/authorize. On a 200 with a body, it stores the
        /// token and expiry; every failure path clears ApiKey and TokenExpireTime, so the next call
        /// logs in again. Only a 200 without a token, or a 401, sets ErrMsg.
        /// </summary>
        private bool Authorize()
        {
            bool status = false;
            // Removes any token header left by DoRequest; the login request carries only JSON
            // content headers.
            SendHelperREST.ClearHeaders();
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");

            LoginJson creds = new LoginJson
            {
                login = user,
                password = password
            };

            string response = SendHelperREST.POST(GetUrl("users/authorize"), SendHelperREST.Type.JSON, SerializeRequest(creds), "utf-8", true, true);

            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            LastResponseHeader = SendHelperREST.LastResponseHeader;

            if (LastStatusCode == 200 && !string.IsNullOrWhiteSpace(LastResponseBody))
            {
                // Both shapes are read from the same body, and Login wins whenever it deserializes
                // to an object.
                var jsonResp = JsonConvert.DeserializeObject<Login>(LastResponseBody);
                var jsonError = JsonConvert.DeserializeObject<Error>(LastResponseBody);

                if (jsonResp != null)
                {
                    // DateTime.Parse uses the current culture, and a format it cannot read throws
                    // out of Authorize to the caller.
                    TokenExpireTime = DateTime.Parse(jsonResp.expires);
                    ApiKey = jsonResp.token;
                    status = true;
                }
                else
                {
                    TokenExpireTime = null;
                    ApiKey = string.Empty;

                    if (jsonError != null && !string.IsNullOrWhiteSpace(jsonError.error))
                    {
                        ErrMsg = jsonError.error;
                    }
                    else
                    {
                        ErrMsg = "Brak komunikatu";
                    }

                    status = false;

                }

            }
            else if (LastStatusCode == 401)
            {
                ErrMsg = "Brak autoryzacji.";
                TokenExpireTime = null;
                ApiKey = string.Empty;
                status = false;
            }
            else
            {
                TokenExpireTime = null;
                ApiKey = string.Empty;
                status = false;
            }

            return status;
        }

        /// <summary>
        /// Only stores the credentials; the login happens at the next GetAuthorized call that finds
        /// no valid token.
        /// </summary>
        public void SetAuthorizationParams(string login, string password)
        {
            user = login;
            this.password = password;
        }

        /// <summary>
        /// With isSingleObject true, the JSON must be an object whose first property holds T; for
        /// example, {"5":{...}} yields the value under "5". False maps the whole text to T. Any
        /// failure sets ErrMsg with the message and raw response, and returns default(T).
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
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
            catch (Exception e)
            {
                ErrMsg = string.Format("Wystąpił błąd podczas serializacji . Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, e.Message, response);
            }

            return result;
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }
        /// <summary>
        /// Request body for users/authorize, serialized with the property names login and password.
        /// </summary>
        public class LoginJson
        {
            public string login { get; set; }
            public string password { get; set; }
        }
        #endregion
    }

}
