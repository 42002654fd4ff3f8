/*
 * Wraps calls to a Bitrix REST API and logs every call. DoRequest builds the URL from the base
 * address, a fixed path segment and the API key, sets JSON headers on SendHelperREST, and sends
 * the request. It logs the exchange through ERPBOX.SaveRequest, retries a 502 once, and
 * deserializes the JSON into the caller's type. DoListRequest calls DoRequest page by page and
 * merges the pages into one list, collecting problems in ErrMsg. DoRequestUni sends to a URL the
 * caller supplies as is, with no pause, no header setup and no retry. The API key, connection
 * string and IdUstawienia from the constructor are reused on every call.
 */
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web;

namespace ixraLio.Eksport.Shops
{
    class Bitrix
    {
        public string ErrMsg { get; set; }

        /// <summary>
        /// The key is used twice in DoRequest: as the raw Authorization header value and as a path
        /// segment built by GetUrl.
        /// </summary>
        private string APIKEY { get; set; } = string.Empty;

        private string ConnStr { get; set; }

        /// <summary>
        /// Milliseconds passed to Thread.Sleep before each DoRequest, so it also delays the 502
        /// retry and each page of DoListRequest; 0 or less skips the pause.
        /// </summary>
        public int CzasPostoju { get; set; }

        public string LastRequestResponse { get; set; } = string.Empty;

        /// <summary>
        /// Filled only by DoRequest; DoRequestUni leaves it and LastStatusCode unchanged.
        /// </summary>
        public string LastResponseBody { get; set; } = string.Empty;

        private string Url = string.Empty;

        /// <summary>
        /// Set only while the one allowed 502 retry runs, so the nested call cannot retry again.
        /// </summary>
        private bool retrying502;

        /// <summary>
        /// Passed unchanged to every ERPBOX.SaveRequest call.
        /// </summary>
        private int IdUstawienia { get; }

        public Bitrix(string url, string apiKey, string connStr, int idUstawienia)
        {
            this.APIKEY = apiKey;
            ConnStr = connStr;

            Url = url;

            IdUstawienia = idUstawienia;
        }

        public bool LastRequestResult { get; set; }

        public int LastStatusCode { get; set; }

        /// <summary>
        /// Parses a raw header block into name/value pairs and returns the value for fieldName, or
        /// an empty string when it is absent.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            // Newlines become '~' so one Split handles them; a '~' inside a header value also
            // splits the line.
            var lines = header.Replace(Environment.NewLine, "~").Split('~');

            var headerParams = new Dictionary<string, string>();

            foreach (var l in lines)
            {
                var field = l.Split(':');
                // Only lines with exactly one colon count, so "Key: a:b" splits into three parts
                // and is skipped.
                if (field.Count() == 2)
                {
                    // The first occurrence of a name wins, and lookup is case-sensitive.
                    if (headerParams.Where(a => a.Key == field[0].Trim()).Count() == 0)
                    {
                        headerParams.Add(field[0].Trim(), field[1].Trim());
                    }
                }
            }

            if (headerParams.ContainsKey(fieldName))
            {
                return headerParams[fieldName];
            }

            return string.Empty;
        }

        /// <summary>
        /// Sends to endpoint as a complete URL, with no GetUrl, CzasPostoju pause or 502 retry. A
        /// type not handled below leaves the response empty, so the call is still logged and
        /// default(T) is returned.
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            var response = string.Empty;

            // The start time and stopwatch cover only the HTTP call and go into the log entry.
            var now = DateTime.Now;
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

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
                // A null body is serialized by Json.NET as the text "null" and sent as such.
                response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            }

            stopwatch.Stop();

            // The URL is taken from SendHelperREST.LastUrl because this method builds no URL of
            // its own.
            ERPBOX.SaveRequest(new ERPBOX.InputRequest()
            {
                API = this.APIKEY,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = this.ConnStr,
                StartExecution = now,
                ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            }, IdUstawienia);

            // An empty or whitespace response yields default(T) without touching ErrMsg.
            if (!string.IsNullOrWhiteSpace(response))
            {
                return this.DeserializeResponse<T>(response, false);
            }

            return default(T);
        }

        /// <summary>
        /// Main request path: optional pause, headers, URL from GetUrl, send, copy status and body,
        /// log, one retry on 502, then deserialize.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {

            // Runs before every call, including the recursive retry below, which therefore waits
            // CzasPostoju plus 1.5 s.
            if (CzasPostoju > 0)
                Thread.Sleep(CzasPostoju);

            var now = DateTime.Now;
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            var response = string.Empty;

            // Ustawienia headerów
            SendHelperREST.SetHeader("Authorization", APIKEY);
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");


            // Headers above are set on SendHelperREST before each call; the endpoint is then
            // wrapped into the full address by GetUrl.
            var reqUrl = this.GetUrl(endpoint);
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(reqUrl, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(reqUrl, true);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(reqUrl, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(reqUrl, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true);
            }

            // Copied right after the send so callers and DoListRequest can read the status and
            // body of this call.
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;

            stopwatch.Stop();

            // Every attempt is logged, so a retried 502 produces two log entries.
            ERPBOX.SaveRequest(new ERPBOX.InputRequest()
            {
                API = this.APIKEY,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = SendHelperREST.LastResponseBody,
                Url = reqUrl,
                ConnStr = this.ConnStr,
                StartExecution = now,
                ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            }, IdUstawienia);

            if (!string.IsNullOrWhiteSpace(response))
            {
                // A 502 from the gateway is retried once after 1.5 s by recursion. A second 502 is
                // passed on to deserialization. A 502 with an empty body is not retried.
                if (SendHelperREST.LastStatusCode == 502 && !retrying502)
                {
                    Thread.Sleep(1500);
                    // The flag is raised before recursing and lowered in finally, so later
                    // top-level calls may retry again even if the nested call throws.
                    retrying502 = true;
                    try
                    {
                        return this.DoRequest<T>(endpoint, type, body);
                    }
                    finally
                    {
                        retrying502 = false;
                    }
                }
                // isSingleObject is false, so the whole body maps onto T; a parse failure leaves
                // default(T) and the message in ErrMsg.
                return this.DeserializeResponse<T>(response, false);
            }

            return default(T);
        }

        /// <summary>
        /// Fetches every page of a list endpoint and returns all items as TTwo. TOne must expose
        /// properties named "pages" and "list", and the "list" items must be TTwo. Failures do not
        /// throw; they end up in ErrMsg, and the items gathered so far are returned.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            var originalList = new List<TTwo>();

            this.ErrMsg = string.Empty;

            try
            {
                var currentPage = 1;
                // Starting pageCount at 1 makes the do-while send at least the first page request
                // before the real page count is known.
                var pageCount = 1;

                do
                {

                    try
                    {
                        var url = endpoint;

                        // A plain substring check: any "limit" in the endpoint, even inside
                        // another word, suppresses the default of 25.
                        if (!url.Contains("limit"))
                        {
                            url = url.AddGetParameter("limit", "25");
                        }

                        url = url.AddGetParameter("page", currentPage.ToString());

                        if (filteringCriteria != null)
                        {
                            if (isUrlEncode)
                            {
                                // Filters are sent as JSON in the query, URL-encoded only when
                                // isUrlEncode is true.
                                url = url.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            }
                            else
                            {
                                url = url.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                            }
                        }

                        var response = DoRequest<TOne>(url, type);

                        if (response == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                var error = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                this.ErrMsg = error.error_description;
                            }

                            // continue in a do-while jumps to the condition and skips
                            // currentPage++, but 1 <= 0 is false, so the loop ends.
                            pageCount = 0;
                            continue;
                        }

                        // Read by reflection; if TOne has no "pages" property the null from
                        // GetProperty throws and the inner catch records it.
                        var pageCountVal = response.GetType().GetProperty("pages").GetValue(response, null);

                        if (pageCountVal == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                var error = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                this.ErrMsg = error.error_description;
                            }

                            pageCount = 0;
                        }
                        else
                        {
                            // The boxed value must be an int, or the cast throws into the inner
                            // catch.
                            pageCount = (int)pageCountVal;
                        }

                        // An error body with no list gives null here, which is read as an error
                        // response.
                        var responseList = response.GetType().GetProperty("list").GetValue(response, null) as ICollection;

                        if (responseList == null)
                        {

                            var error = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);

                            pageCount = 0;
                            this.ErrMsg = error.error_description;

                        }
                        else
                        {
                            // Each element is cast to TTwo; an element of another type throws into
                            // the inner catch and stops adding that page.
                            foreach (TTwo i in responseList)
                            {
                                originalList.Add(i);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from several pages are kept one per line instead of overwriting
                        // each other.
                        if (!string.IsNullOrWhiteSpace(this.ErrMsg))
                        {
                            this.ErrMsg += Environment.NewLine;
                        }

                        this.ErrMsg += ex.Message;

                    }

                    // Example: a first response with pages = 3 sets pageCount to 3, so pages 1, 2
                    // and 3 are requested and the loop stops when currentPage becomes 4.
                    currentPage++;
                } while (currentPage <= pageCount);
            }
            catch (Exception p)
            {
                // The outer catch replaces any messages collected so far.
                this.ErrMsg = p.Message;
            }

            return originalList;
        }

        /// <summary>
        /// Example: Url "base/", endpoint "x", APIKEY "k" gives "base/rest/280/k/x"; no slash is
        /// added, so Url must end with one.
        /// </summary>
        private string GetUrl(string endpoint = "")
        {
            return string.Format("{0}rest/280/{2}/{1}", Url, endpoint, APIKEY);
        }

        /// <summary>
        /// Deserializacja odpowiedzi serwera na wskazany obiekt
        /// </summary>
        /// <typeparam name="T">Typ obiektu</typeparam>
        /// <param name="response">Odpowiedź serwera REST API w formacie JSON</param>
        /// <returns>Obiekt typu <typeparamref name="T"/></returns>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T rezultatDeserializacji = default(T);

            try
            {
                if (isSingleObject)
                {
                    // With isSingleObject the body must be a JSON object, and only the value of
                    // its first property is returned, so {"result": {...}} yields the inner
                    // object.
                    rezultatDeserializacji = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    rezultatDeserializacji = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (Exception ex)
            {
                // The raw response is kept in ErrMsg so the failing body can be inspected; the
                // result stays default(T).
                ErrMsg = string.Format("Wystąpił błąd podczas serializacji . Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ex.Message, response);
            }

            return rezultatDeserializacji;
        }

        /// <summary>
        /// Serializacja zdefiniowanego obiektu
        /// </summary>
        /// <param name="object">Obiekt do serializacji</param>
        /// <returns>Sformatowany string odpowiedź serwera REST API w formacie JSON</returns>
        protected static string SerializeRequest(object @object)
        {
            // Json.NET settings are defaults here, so null becomes the text "null".
            return JsonConvert.SerializeObject(@object);
        }
    }
}
