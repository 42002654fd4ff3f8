/*
 * Client for a JSON REST API with separate sandbox and production addresses for the API and for
 * authorization. Each DoRequest creates its own SendHelperREST2, sends the key as a Bearer token
 * and takes status, body, URL and headers from the returned SendResult. It then copies them onto
 * the instance, records the exchange with ERPBOX.SaveRequest under IdUstawienia, and parses the
 * body with DeserializeResponse. A 502 is retried once through recursion guarded by retrying502,
 * and DoListRequest builds on DoRequest to fetch a paged list.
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
    /// ErrMsg, LastStatusCode and LastResponseBody reflect only the most recent call on the
    /// instance.
    /// </summary>
    class MelleRaFresh
    {       
        
        public string ErrMsg { get; set; }
        /// <summary>
        /// Milliseconds slept before every DoRequest attempt, retry included; 0 or less disables
        /// it.
        /// </summary>
        public int CzasPostoju { get; set; }

        private string ConnStr { get; set; }
        private int IdUstawienia { get; }

        /// <summary>
        /// Base for ordinary endpoints, ending in a slash; GetUrl appends to it.
        /// </summary>
        private string Url = "https://api.mellera-group.com/inpsa/";
        /// <summary>
        /// Returned by GetUrl in place of Url for authorization endpoints; the constructor switches
        /// it together with Url.
        /// </summary>
        private string UrlAuthorize = "https://account.mellera-group.com/oauth2/authorize";
        /// <summary>
        /// Prefixed with "Bearer " in the Authorization header, but stored in ERPBOX records
        /// without that prefix.
        /// </summary>
        private string APIKEY { get; set; } = string.Empty;

        public string LastRequestResponse {
            get; set;
        } = string.Empty;
        public string LastResponseBody {
            get; set;
        } = string.Empty;
        /// <summary>
        /// sandBox switches both addresses at once, so they always point to the same environment.
        /// </summary>
        public MelleRaFresh(string apiKey, bool sandBox, string connStr, int idUstawienia)
        {
            ConnStr = connStr;
            APIKEY = apiKey;
            IdUstawienia = idUstawienia;

            if (sandBox)
            {
               Url = "https://stage-api.mellera-group.com/inpsa/";
               UrlAuthorize = "https://stage-account.mellera-group.com/oauth2/authorize";
            }
            else
            {
               Url = "https://api.mellera-group.com/inpsa/";
               UrlAuthorize = "https://account.mellera-group.com/oauth2/authorize";
            }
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
        /// Looks fieldName up among "Name: value" lines split at Environment.NewLine and returns ""
        /// when absent. Only lines with a single colon count, so "X-Time: 10:30" is skipped; a
        /// repeated name keeps its first value and matching is case-sensitive.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            string[] linie = header.Replace(Environment.NewLine, "~").Split('~');
            Dictionary<string, string> pola = new Dictionary<string,string>();
            foreach (string item in linie)
            {
                string[] field = item.Split(':');
                if (field.Count() == 2)
                {
                    if(pola.Where(a=>a.Key == field[0].Trim()).Count()== 0)
                        pola.Add(field[0].Trim(), field[1].Trim());
                }
            }
            if (pola.ContainsKey(fieldName))
                return pola[fieldName];
            return string.Empty;
        }


        /// <summary>
        /// Unlike DoRequest it uses the static SendHelperREST with endpoint as the full address,
        /// sets no headers, and neither waits, retries nor records; a blank reply or an unhandled
        /// type gives default(T).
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

        private bool retrying502;

        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)//Auth Authorization -> Bearer ...
        {

            // The pause precedes the timer, so it is not part of the recorded duration.
            if (CzasPostoju > 0)
                System.Threading.Thread.Sleep(CzasPostoju);

            DateTime targetDate = DateTime.Now;
            Stopwatch sw = new Stopwatch();
            sw.Start();

            // Headers are set on this per-call object before the send.
            SendHelperREST2 sh = new SendHelperREST2();
            

            sh.SetHeader("Authorization", "Bearer " + APIKEY);
            sh.SetHeader("Content-Type", "application/json");
            sh.SetHeader("Accept", "application/json");
            
            // Starts as an empty SendResult, so a type other than the four handled sends nothing
            // and the code below works on that object's defaults.
            SendHelperREST2.SendResult res = new SendHelperREST2.SendResult();

            if (type == SendHelperREST.TypeREST.GET)
                res= sh.GET(GetUrl(endpoint));
            else if (type == SendHelperREST.TypeREST.DELETE)
                res = sh.DELETE(GetUrl(endpoint));
            else if (type == SendHelperREST.TypeREST.POST)
                res = sh.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));
            else if (type == SendHelperREST.TypeREST.PUT)
                res = sh.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body));

            // Stored on the instance so callers can check this call's status and body.
            LastStatusCode = res.StatusCode;
            LastResponseBody = res.ResponseBody;
            
            // Stopped before recording; ExecuteTime is in seconds, e.g. 850 ms gives 0.85.
            sw.Stop();

            // Each attempt is saved, so a retried call leaves two records; a missing body is
            // stored as an empty string.
            ERPBOX.SaveRequest(new ERPBOX.InputRequest
            {
                API = APIKEY,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = res.ResponseBody,
                Url = res.Url,
                ConnStr = ConnStr,
                StartExecution = targetDate,
                ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                HttpCode = res.StatusCode,
                RequestHeader = res.RequestHeader,
                ResponseHeader = res.ResponseHeader,
            }, 
            IdUstawienia);


            if (res != null)
            {
                // A 502 is retried once, waiting 1500 ms plus CzasPostoju; a second 502 is
                // passed on to deserialisation.
                if (res.StatusCode == 502 && !retrying502)
                {
                    System.Threading.Thread.Sleep(1500);
                    // Set before the nested call so that call parses a second 502 instead of
                    // retrying; any other DoRequest on the same instance during the retry also
                    // skips its own retry.
                    retrying502 = true;
                    try
                    {
                        // The nested call's result replaces this attempt's, whose body is never
                        // parsed.
                        return DoRequest<T>(endpoint, type, body);
                    }
                    finally
                    {
                        // Reset in finally, so an exception in the retry still leaves later calls
                        // free to retry.
                        retrying502 = false;
                    }
                }
                // Unlike the other request paths, a blank body is not turned into default(T) here;
                // it goes straight to DeserializeResponse.
                return DeserializeResponse<T>(res.ResponseBody, false);
            }
            else
                return default(T);
        }

        /// <summary>
        /// Joins all pages of a list endpoint into a List&lt;TTwo&gt;, reading the "pages" (int)
        /// and "list" (ICollection) properties of TOne by reflection. ErrMsg is reset first and
        /// returned items may be partial when it is not empty.
        /// </summary>
        public List<TTwo> DoListRequest<TOne,TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null,  bool isUrlEncode = false)
        {
            List<TTwo> result = new List<TTwo>();

            ErrMsg= string.Empty;

            try
            {
                // Starting at 1/1 forces a first request; each reply's "pages" then sets the
                // bound, so with 2 pages the loop fetches pages 1 and 2.
                int strona = 1;
                int stronyCount = 1;

                do
                 {
                    try
                    {
                        string endpointComplete = endpoint;

                        // Any "limit" anywhere in the endpoint text, not only as a parameter,
                        // prevents adding limit=25.
                        if(!endpointComplete.Contains("limit"))
                            endpointComplete = endpointComplete.AddGetParameter("limit", "25");
                        endpointComplete = endpointComplete.AddGetParameter("page", strona.ToString());

                        if (filteringCriteria != null)
                        {
                            // Criteria are sent as JSON in filters, URL-escaped only when
                            // isUrlEncode is true.
                            if (isUrlEncode)
                                endpointComplete = endpointComplete.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            else
                                endpointComplete = endpointComplete.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }

                        TOne getProducts = DoRequest<TOne>(endpointComplete, type, null);

                        // Null from DoRequest means a blank body or a parse failure; ErrMsg takes
                        // error_description when a body exists, and the loop stops.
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
                            // A missing "pages" property throws here; the catch records it and
                            // leaves stronyCount unchanged.
                            object pagesGet = getProducts.GetType().GetProperty("pages").GetValue(getProducts, null);
                            if (pagesGet == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    Definitions.ShoperRest.ErrorDefinition info = JsonConvert.DeserializeObject<Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    ErrMsg = info.error_description;
                                }

                                // Stops after this page while still collecting its items below.
                                stronyCount = 0;
                            }
                            else
                                stronyCount = (int)pagesGet;

                            // A value that is not an ICollection becomes null and ends paging as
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
                        // Per-page errors are appended on new lines and paging continues while
                        // strona stays within the last known count.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }
                    strona++;
                }
                while (strona <= stronyCount);
            }
            catch(Exception err)
            {
                // Replaces all text gathered so far.
                ErrMsg = err.Message;
            }

            return result;
        }

        private string GetUrl(string endpoint = "")
        {           
            // Any endpoint containing "ouath2/authorize" yields UrlAuthorize alone, so its path
            // and query text are dropped; others are appended to Url.
            if (endpoint.Contains("ouath2/authorize"))
                return UrlAuthorize;
            else
                return $"{Url}{endpoint}";
        }

        /// <summary>
        /// isSingleObject unwraps the first property of a JSON object, as in {"item": {...}}; every
        /// call here passes false. Failures overwrite ErrMsg with the exception text and raw
        /// response, and default(T) is returned.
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
        /// Json.NET defaults; a null body serializes to "null" and is sent that way by POST and
        /// PUT.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

    }
}
