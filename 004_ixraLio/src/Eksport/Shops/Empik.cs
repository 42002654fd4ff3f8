/*
 * Wraps calls to a marketplace REST API through the static SendHelperREST helper. The constructor
 * picks a sandbox or production base address. DoRequest sets the auth and JSON headers, sends by
 * HTTP verb, copies the status and body into the Last* properties, logs each attempt through
 * SaveRequest, retries a 502 once and deserializes the JSON into T. DoListRequest walks paged list
 * endpoints by calling DoRequest once per page, collecting items and gathering error text in
 * ErrMsg. The helper's headers and Last* values are shared state, so they are read straight after
 * each send, before another call can overwrite them.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using lormeVan;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using static ixraLio.Eksport.Shops.ERPBOX;

namespace ixraLio.Eksport.Shops
{
    class Empik
    {

        /// <summary>
        /// Wiadomość na temat ostatecznego efektu połączenia
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// Milliseconds DoRequest sleeps before every send, including the 502 retry; zero or less
        /// means no delay.
        /// </summary>
        public int CzasPostoju { get; set; }

        /// <summary>
        /// Klucz API dla komunikacji z Empik
        /// </summary>

        private string APIKEY { get; set; } = string.Empty;
        private string ConnStr { get; set; }
        /// <summary>
        /// Passed to SaveRequest with each logged request; it can only be set in the constructor.
        /// </summary>
        private int IdUstawienia { get; }
        /// <summary>
        /// Endpoints are appended to this base by plain concatenation in GetUrl.
        /// </summary>
        private string Url = "https://marketplace.empik.com/api/";


        /// <summary>
        /// Informacja o wyniku ostatniego zapytania
        /// </summary>
        public string LastRequestResponse { get; set; } = string.Empty;
        /// <summary>
        /// Overwritten after every DoRequest, even when the body later fails to deserialize.
        /// </summary>
        public string LastResponseBody { get; set; } = string.Empty;
        /// <summary>
        /// Konstruktor używany w momencie komunikacji
        /// </summary>
        public Empik(string apiKey, bool sandBox, string connStr, int idUstawienia)
        {
            IdUstawienia = idUstawienia;
            ConnStr = connStr;
            APIKEY = apiKey;
            // True selects the staging base address; otherwise the production one is kept.
            if (sandBox)
            {
                Url = "https://stg1.marketplace.empik.com/api/";
            }
            else
                Url = "https://marketplace.empik.com/api/";

        }

        public bool LastRequestResult { get; set; } = false;

        /// <summary>
        /// Updated only by DoRequest; DoRequestUni leaves it untouched.
        /// </summary>
        public int LastStatusCode { get; set; }

        /// <summary>
        /// Splits the raw header text into rows and each row on ':', keeping only rows with exactly
        /// one colon. Names and values are trimmed and matched case-sensitively, and an empty
        /// string is returned when the name is absent. For example "X-Total: 5" yields "5" for
        /// "X-Total", while "Date: 10:20:30" splits into four parts and is skipped.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            string[] headerRows = header.Replace(Environment.NewLine, "~").Split('~');
            Dictionary<string, string> izoFields = new Dictionary<string, string>();
            foreach (string field in headerRows)
            {
                string[] rowFields = field.Split(':');
                if (rowFields.Count() == 2)
                {
                    // When a name repeats, the first value is kept.
                    if (izoFields.Where(a => a.Key == rowFields[0].Trim()).Count() == 0)
                        izoFields.Add(rowFields[0].Trim(), rowFields[1].Trim());
                }
            }
            if (izoFields.ContainsKey(fieldName)) return izoFields[fieldName];
            return string.Empty;
        }

        /// <summary>
        /// Sends to the endpoint exactly as given, without prefixing the base address, setting
        /// headers, sleeping, logging, retrying or updating the Last* properties. A blank response
        /// returns default(T).
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string responseText = string.Empty;


            if (type == SendHelperREST.TypeREST.GET)
            {
                responseText = SendHelperREST.GET(endpoint, true, true, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                responseText = SendHelperREST.DELETE(endpoint, true, true, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                // A null body is serialized by Json.NET as the text "null".
                responseText = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "", 0);

            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                responseText = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "", 0);
            }

            if (!string.IsNullOrWhiteSpace(responseText))
            {
                return DeserializeResponse<T>(responseText, false);
            }
            return default(T);
        }
        /// <summary>
        /// Ensures a 502 is retried only once; it is cleared in finally so the next call may retry
        /// again.
        /// </summary>
        private bool retrying502;

        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type = SendHelperREST.TypeREST.GET, object body = null)
        {
            if (CzasPostoju > 0)
            {
                Thread.Sleep(CzasPostoju);
            }



            // Wall-clock start for the log record, while the stopwatch measures the duration in
            // seconds.
            DateTime StartExecution = DateTime.Now;

            Stopwatch sw = new Stopwatch();
            sw.Start();

            string responseText = string.Empty;

            // Headers are set on the shared static helper before every send, including GET and
            // DELETE.
            SendHelperREST.SetHeader("Authorization", APIKEY);

            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json"); 

            if (type == SendHelperREST.TypeREST.GET)
            {
                responseText = SendHelperREST.GET(GetUrl(endpoint), true, false, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                responseText = SendHelperREST.DELETE(GetUrl(endpoint), true, false, "", 0);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                responseText = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "", 0);

            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                responseText = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "", 0);
            }


            // Copied immediately after the send; a retried call overwrites them with the second
            // attempt's values.
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;

            sw.Stop();
            // The request body is logged only when one was given. The URL, headers and response
            // come from the helper's last call.
            InputRequest request = new InputRequest()
            {
                API = APIKEY,
                Request = body != null ? SerializeRequest(body) : string.Empty,
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = ConnStr,
                StartExecution = StartExecution,
                ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            };
            // Logged before the response is handled, so every attempt is recorded, including a
            // failed one, and a retried 502 gives two records.
            SaveRequest(request, IdUstawienia);

            if (!string.IsNullOrWhiteSpace(responseText))
            {
                // A 502 from the gateway is retried once after 1.5 s with the same endpoint, type
                // and body; a second 502 is passed on to deserialization. The check runs only when the body is not blank, so a 502 with an
                // empty body is not retried and returns the default value.
                if (SendHelperREST.LastStatusCode == 502 && !retrying502)
                {
                    Thread.Sleep(1500);
                    retrying502 = true;
                    try
                    {
                        // The recursive call repeats the delay, header setup and logging for the
                        // second attempt.
                        return DoRequest<T>(endpoint, type, body);
                    }
                    finally
                    {
                        retrying502 = false;
                    }
                }

                // Error responses other than a retried 502 are still deserialized into T; on
                // failure DeserializeResponse sets ErrMsg and returns default.
                return DeserializeResponse<T>(responseText, false);
            }
            return default(T);

        }



        /// <summary>
        /// TOne must expose a public int property "pages" and a property "list" holding TTwo items.
        /// page and pages start at 1, and each response resets pages, so a reply with pages = 3
        /// leads to requests for pages 1, 2 and 3. Partial results are returned alongside ErrMsg.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            List<TTwo> lstObjresults = new List<TTwo>();
            ErrMsg = string.Empty;
            try
            {
                int page = 1;
                int pages = 1;
                do
                {
                    try
                    {
                        string pageEndpoint = endpoint;
                        // This is a substring test, so any occurrence of "limit" in the endpoint
                        // text suppresses the default page size of 25.
                        if (!pageEndpoint.Contains("limit"))
                            pageEndpoint = pageEndpoint.AddGetParameter("limit", "25");
                        pageEndpoint = pageEndpoint.AddGetParameter("page", page.ToString());
                        if (filteringCriteria != null)
                        {
                            if (isUrlEncode)
                            {

                                // The filter object is sent as JSON text, URL-encoded first when
                                // isUrlEncode is set.
                                pageEndpoint = pageEndpoint.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            }
                            else
                                pageEndpoint = pageEndpoint.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }
                        // No body is sent; type only chooses the verb.
                        TOne result = DoRequest<TOne>(pageEndpoint, type);
                        // A missing result stops paging, with the server's error_description
                        // stored when a body exists.
                        if (result == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                Definitions.ShoperRest.ErrorDefinition errorDefinition = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                ErrMsg = errorDefinition.error_description;

                            }
                            pages = 0;
                        }
                        else
                        {
                            // Read by reflection. A missing property causes an exception that the
                            // inner catch records, and the (int) cast requires an int-typed
                            // property.
                            object resultOne = result.GetType().GetProperty("pages").GetValue(result, null);
                            if (resultOne == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    Definitions.ShoperRest.ErrorDefinition errorDefinition = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    ErrMsg = errorDefinition.error_description;

                                }
                                pages = 0;
                            }
                            else
                                pages = (int)resultOne;
                            // Each element is cast to TTwo, so an element of another type throws
                            // into the inner catch after earlier items were added.
                            if (result.GetType().GetProperty("list").GetValue(result, null) is ICollection tempRes)
                            {
                                foreach (TTwo value in tempRes)
                                {
                                    lstObjresults.Add(value);
                                }
                            }
                            else
                            {
                                Definitions.ShoperRest.ErrorDefinition errorDefinition = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                pages = 0;
                                ErrMsg = errorDefinition.error_description;

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from one page are appended on new lines; pages keeps its previous
                        // value, so paging continues while page is still within that count.
                        if (!string.IsNullOrWhiteSpace(ErrMsg)) ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }

                    page++;

                } while (page <= pages);

            }
            catch (Exception ex)
            {
                // An error outside the page loop replaces any accumulated text rather than
                // appending to it.
                ErrMsg = ex.Message;
            }
            // Items gathered before an error are still returned, so callers need to check ErrMsg
            // as well as the list.
            return lstObjresults;
        }
        /// <summary>
        /// Metoda, która zwróci tekstowy endpoint z odpowiednim wyborem - dla testów lub produkcyjnie
        /// </summary>
        /// <param name="endpoint">Końcówka endpointa</param>
        private string GetUrl(string endpoint = "")
        {
            return $"{Url}{endpoint}";
        }

        /// <summary>
        /// With isSingleObject the JSON must be an object whose first property holds T, so
        /// {"item":{...}} yields the inner object. Every call in this class passes false.
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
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
            catch (Exception ex)
            {
                // Replaces ErrMsg with the exception message and the raw server response, then
                // default(T) is returned.
                ErrMsg = $@"Wystąpił błąd podczas serializacji . Treść błędu: `{ex.Message}`{Environment.NewLine}Odpowiedź serwera: `{response}`";
            }
            return result;
        }
        protected static string SerializeRequest(object @object)
        {
            // Uses Json.NET default settings, so null properties are written as null, not omitted.
            return JsonConvert.SerializeObject(@object);
        }
    }
}
