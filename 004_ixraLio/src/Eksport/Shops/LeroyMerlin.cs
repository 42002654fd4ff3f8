/*
 * Client for a JSON REST marketplace API that switches between a sandbox and a production base
 * address. DoRequest prefixes the endpoint with Url, sends it through SendHelperREST with the key
 * as Authorization, copies status and body onto the instance, and passes each exchange to
 * ERPBOX.SaveRequest before parsing it with DeserializeResponse. A 502 is retried once by a
 * recursive call guarded by the retrying502 field. DoListRequest pages through a list endpoint via
 * DoRequest and collects the items, and failures are gathered in ErrMsg instead of being thrown.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web;
using ixraLio.ExtensionMethods;

namespace ixraLio.Eksport.Shops
{
    /// <summary>
    /// LastStatusCode, LastResponseBody and ErrMsg describe only the latest call on this instance.
    /// </summary>
    class LeroyMerlin
    {
        public string ErrMsg { get; set; }
        /// <summary>
        /// Pause in milliseconds before each DoRequest attempt; values of 0 or below skip it.
        /// </summary>
        public int CzasPostoju { get; set; }

        private string ConnStr { get; set; }
        private int IdUstawienia { get; }

        /// <summary>
        /// Always ends in a slash; GetUrl appends endpoints to it directly.
        /// </summary>
        private string Url = "https://adeo-marketplace.mirakl.net/api/";
        /// <summary>
        /// Sent as the bare Authorization header value and stored in every ERPBOX record.
        /// </summary>
        private string APIKEY { get; set; } = string.Empty;

        public string LastRequestResponse {
            get; set;
        } = string.Empty;
        public string LastResponseBody {
            get; set;
        } = string.Empty;
        /// <summary>
        /// sandBox only picks the base address; apiKey and connStr are stored without checks.
        /// </summary>
        public LeroyMerlin(string apiKey, bool sandBox, string connStr, int idUstawienia)
        {
            ConnStr = connStr;
            APIKEY = apiKey;

            if (sandBox)
            {
                Url = "https://sgt1.adeo-marketplace.mirakl.net/api/";
             }
            else
            {
                Url = "https://adeo-marketplace.mirakl.net/api/";
            }
            IdUstawienia = idUstawienia;
        }

        public bool LastRequestResult
        {
            get;
            set;
        }
        public int LastStatusCode
        {
            get;
            set;
        }

        /// <summary>
        /// Parses "Name: value" lines, separated by Environment.NewLine, and returns fieldName's
        /// value or an empty string. A line with any other number of colons, such as "X-Time:
        /// 10:30", is dropped, the first of duplicate names is kept, and names are compared
        /// case-sensitively.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            string[] linie = header.Replace(Environment.NewLine, "~").Split('~');
            Dictionary<string, string> pola = new Dictionary<string, string>();
            foreach (string item in linie)
            {
                string[] field = item.Split(':');
                if (field.Count() == 2)
                {
                    if (pola.Where(a => a.Key == field[0].Trim()).Count() == 0)
                        pola.Add(field[0].Trim(), field[1].Trim());
                }
            }
            if (pola.ContainsKey(fieldName))
                return pola[fieldName];
            return string.Empty;
        }


        /// <summary>
        /// Takes endpoint as a complete address; it skips the base URL, headers, pause, retry,
        /// recording and the Last* properties, and returns default(T) for a blank reply or an
        /// unhandled type.
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string result = string.Empty;
            if (type == SendHelperREST.TypeREST.GET)
                result = SendHelperREST.GET(endpoint, true, true);
            else if (type == SendHelperREST.TypeREST.DELETE)
                result = SendHelperREST.DELETE(endpoint, true, true);
            else if (type == SendHelperREST.TypeREST.POST)
                result = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            else if (type == SendHelperREST.TypeREST.PUT)
                result = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
            if (!string.IsNullOrWhiteSpace(result))
                return DeserializeResponse<T>(result, false);
            else
                return default(T);
        }

        /// <summary>
        /// Shared by all calls on the instance: while a retry runs, a 502 in any other DoRequest on
        /// the same object is not retried.
        /// </summary>
        private bool retrying502;

        /// <summary>
        /// Parses a non-blank body as T and returns default(T) for a blank one; each attempt, retry
        /// included, sleeps, sends and is recorded separately.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {

            if (CzasPostoju > 0)
                System.Threading.Thread.Sleep(CzasPostoju);

            // Taken after the pause, so the record's start time and duration exclude CzasPostoju.
            DateTime targetDate = DateTime.Now;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            string result = string.Empty;

            SendHelperREST.SetHeader("Authorization", APIKEY);
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");

            if (type == SendHelperREST.TypeREST.GET)
                result = SendHelperREST.GET(GetUrl(endpoint), true, false);
            else if (type == SendHelperREST.TypeREST.DELETE)
                result = SendHelperREST.DELETE(GetUrl(endpoint), true, false);
            else if (type == SendHelperREST.TypeREST.POST)
                result = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true);
            else if (type == SendHelperREST.TypeREST.PUT)
                result = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true);
            // Kept on the instance so callers, including DoListRequest, can inspect the outcome.
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            // Stopped before saving, so ExecuteTime in seconds covers headers and the exchange
            // only.
            sw.Stop();

            // Saved for every attempt, errors included; Request holds the body serialized again,
            // or an empty string when there is none.
            ERPBOX.SaveRequest(new ERPBOX.InputRequest
            {
                API = APIKEY,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = ConnStr,
                StartExecution = targetDate,
                ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            },
            IdUstawienia);

                
           

            // A 502 with a blank body skips the retry and returns default(T).
            if (!string.IsNullOrWhiteSpace(result))
            {
                if (SendHelperREST.LastStatusCode == 502 && !retrying502)
                {
                    // Retried once, waiting 1500 ms plus CzasPostoju; a second 502 is passed on to
                    // deserialisation.
                    System.Threading.Thread.Sleep(1500);
                    // Set before recursing so the nested call sees it and parses its own 502
                    // instead of retrying again.
                    retrying502 = true;
                    try
                    {
                        // The nested call's result is returned as is; this attempt's body is never
                        // parsed.
                        return DoRequest<T>(endpoint, type, body);
                    }
                    finally
                    {
                        // Cleared in finally so a throwing retry still lets later calls retry.
                        retrying502 = false;
                    }
                }
                return DeserializeResponse<T>(result, false);
            }
            else
                return default(T);
        }

        /// <summary>
        /// Fetches every page of a list endpoint into one List&lt;TTwo&gt;. TOne must expose
        /// "pages", an int, and "list", an ICollection of items castable to TTwo, both read by
        /// reflection. Partial results are returned alongside ErrMsg.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            List<TTwo> result = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {
                // The loop runs once with the provisional count 1, and each page's "pages" value
                // then sets how far it goes: with 4, strona runs 1 to 4.
                int strona = 1;
                int stronyCount = 1;

                do
                {
                    try
                    {
                        string endpointComplete = endpoint;

                        // Substring check on the whole endpoint, so any "limit" text stops the
                        // default of 25 from being added.
                        if (!endpointComplete.Contains("limit"))
                            endpointComplete = endpointComplete.AddGetParameter("limit", "25");
                        endpointComplete = endpointComplete.AddGetParameter("page", strona.ToString());

                        if (filteringCriteria != null)
                        {
                            // JSON criteria go into filters, escaped by HttpUtility.UrlEncode only
                            // when isUrlEncode is set.
                            if (isUrlEncode)
                                endpointComplete = endpointComplete.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            else
                                endpointComplete = endpointComplete.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }

                        TOne getProducts = DoRequest<TOne>(endpointComplete, type, null);

                        // Null comes from a blank body or a parse failure; the error_description
                        // from the last body then replaces ErrMsg and the loop stops.
                        if (getProducts == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                Definitions.ShoperRest.ErrorDefinition info = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                ErrMsg = info.error_description;
                            }

                            stronyCount = 0;
                        }
                        else
                        {
                            // A TOne without "pages" makes GetProperty return null; the exception
                            // is caught below and stronyCount keeps its previous value.
                            object pagesGet = getProducts.GetType().GetProperty("pages").GetValue(getProducts, null);
                            if (pagesGet == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    Definitions.ShoperRest.ErrorDefinition info = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    ErrMsg = info.error_description;
                                }

                                // The loop ends after this page, yet its list is still collected
                                // below.
                                stronyCount = 0;
                            }
                            else
                                stronyCount = (int)pagesGet;

                            // Anything that is not an ICollection becomes null and is treated as
                            // an error.
                            ICollection products = getProducts.GetType().GetProperty("list").GetValue(getProducts, null) as ICollection;

                            if (products == null)
                            {
                                Definitions.ShoperRest.ErrorDefinition info = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                stronyCount = 0;
                                ErrMsg = info.error_description;
                            }
                            else
                                foreach (TTwo product in products)
                                    result.Add(product);

                        }
                    }
                    catch (Exception ex)
                    {
                        // Per-page errors accumulate line by line; strona still advances, so later
                        // pages are tried while stronyCount allows.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }
                    strona++;
                }
                while (strona <= stronyCount);
            }
            catch (Exception err)
            {
                // Overwrites ErrMsg completely, unlike the per-page catch.
                ErrMsg = err.Message;
            }

            return result;
        }

        private string GetUrl(string endpoint = "")
        {
            // Endpoint text is appended unescaped, e.g. "offers?max=10" goes right after the slash
            // ending Url.
            return $"{Url}{endpoint}";
        }

        /// <summary>
        /// With isSingleObject the body must be a JSON object whose first property is the T; every
        /// call here passes false. On any exception ErrMsg is replaced by a message holding the
        /// exception text and the response, and default(T) is returned.
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T obj = default(T);
            try
            {
                if (isSingleObject)
                    obj = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                else
                    obj = JsonConvert.DeserializeObject<T>(response);
            }
            catch (Exception ex)
            {
                ErrMsg = string.Format("Wystąpił błąd podczas serializacji . Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ex.Message, response);
            }
            return obj;
        }

        /// <summary>
        /// Json.NET defaults; null becomes "null", which is the body POST and PUT send when none is
        /// given.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

    }
}
