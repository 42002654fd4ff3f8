/*
 * Sends JSON REST calls to a fixed base address through the static SendHelperREST helper, setting
 * the stored API key as the Authorization header on every DoRequest. DoRequest optionally pauses,
 * sends, copies the helper's last status and body, and records the exchange with
 * ERPBOX.SaveRequest. It then retries once on a 502 and parses the reply. DoListRequest walks
 * pages through DoRequest and gathers the list items, while DoRequestUni sends to a full URL
 * without the auth headers but still records the call. Parse failures leave default(T) and a
 * message in ErrMsg.
 */
using bralaVik.Helpers;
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
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops
{
    internal class BRW
    {
        public string ErrMsg { get; set; }
        private string ConnStr { get; set; }

        /// <summary>
        /// Delay in milliseconds applied before each DoRequest, including a 502 retry. A value of 0
        /// or less means no delay.
        /// </summary>
        public int CzasPostoju { get; set; } = 0;

        /// <summary>
        /// Passed as the second argument to ERPBOX.SaveRequest for every recorded call.
        /// </summary>
        private int IdUstawienia { get; }

        /// <summary>
        /// Base address that GetUrl puts in front of each DoRequest endpoint. The constructor
        /// assigns the same value again.
        /// </summary>
        private string Url = "https://blackredwhitepl-prod.mirakl.net/api/";

        /// <summary>
        /// Sent unchanged as the Authorization header value and copied into every request record.
        /// </summary>
        private string APIKEY { get; set; } = string.Empty;

        public string LastRequestResponse { get; set; } = string.Empty;

        public string LastResponseBody { get; set; } = string.Empty;

        public BRW(string apiKey, string connStr, int idUstawienia)
        {
            APIKEY = apiKey;
            ConnStr = connStr;
            Url = "https://blackredwhitepl-prod.mirakl.net/api/";
            IdUstawienia = idUstawienia;
        }


        public bool LastRequestResult { get; set; }
        public int LastStatusCode { get; set; }

        /// <summary>
        /// Looks up one field in a raw header block. The block is split on Environment.NewLine, and
        /// a literal ~ in the text also splits it; each line is then split on ':'. Only lines with
        /// exactly one colon are kept, so a value containing colons, such as a time, is dropped.
        /// Names and values are trimmed, the first occurrence of a name wins, the lookup is
        /// case-sensitive, and a missing field gives an empty string.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            string[] headers = header.Replace(Environment.NewLine, "~").Split('~');
            Dictionary<string, string> headerDic = new Dictionary<string, string>();
            foreach (var item in headers)
            {
                string[] field = item.Split(':');
                if (field.Count() == 2)
                {
                    if (headerDic.Where(a => a.Key == field[0].Trim()).Count() == 0)
                    {
                        headerDic.Add(field[0].Trim(), field[1].Trim());
                    }
                }
            }
            if (headerDic.ContainsKey(fieldName))
            {
                return headerDic[fieldName];
            }
            return string.Empty;
        }


        /// <summary>
        /// endpoint must be a complete URL. The record uses the helper's LastUrl and last status,
        /// but this method does not update LastStatusCode or LastResponseBody.
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            var response = string.Empty;
            var timeStart = DateTime.Now;
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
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
            // Stopped straight after the send, so ExecuteTime covers only the helper call.
            stopWatch.Stop();
            ERPBOX.SaveRequest(
                new ERPBOX.InputRequest
                {
                    API = APIKEY,
                    Request = body == null ? string.Empty : SerializeRequest(body),
                    Response = SendHelperREST.LastResponseBody,
                    Url = SendHelperREST.LastUrl,
                    ConnStr = ConnStr,
                    StartExecution = timeStart,
                    ExecuteTime = (decimal)stopWatch.Elapsed.TotalSeconds,
                    HttpCode = SendHelperREST.LastStatusCode,
                    RequestHeader = SendHelperREST.LastRequestHeader,
                    ResponseHeader = SendHelperREST.LastResponseHeader
                }, IdUstawienia);

            if (!String.IsNullOrWhiteSpace(response))
            {
                return DeserializeResponse<T>(response, false);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Re-entry guard that is true only while the nested retry call runs, which limits the
        /// retry to one level.
        /// </summary>
        private bool retrying502;

        /// <summary>
        /// Sends with the auth and JSON headers set on the shared helper. A 502 with a non-empty
        /// body waits 1.5 s and is retried once; a second 502 is passed on to deserialization.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type = SendHelperREST.TypeREST.GET, object body = null)
        {
            // The pause comes before the stopwatch starts, so it is not counted in ExecuteTime.
            if (CzasPostoju > 0)
                Thread.Sleep(CzasPostoju);


            var timeStart = DateTime.Now;
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            var response = string.Empty;

            // Set again on every call, including the retry.
            SendHelperREST.SetHeader("Authorization", APIKEY);
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(GetUrl(endpoint), true, false);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(GetUrl(endpoint), true, false);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
            }


            // Copied before logging and the retry check. After a retry, these reflect the second
            // attempt.
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;

            stopWatch.Stop();
            // Every attempt is recorded, so a retried 502 leaves two records.
            ERPBOX.SaveRequest(
                        new ERPBOX.InputRequest
                        {
                            API = APIKEY,
                            Request = body == null ? string.Empty : SerializeRequest(body),
                            Response = SendHelperREST.LastResponseBody,
                            Url = SendHelperREST.LastUrl,
                            ConnStr = ConnStr,
                            StartExecution = timeStart,
                            ExecuteTime = (decimal)stopWatch.Elapsed.TotalSeconds,
                            HttpCode = SendHelperREST.LastStatusCode,
                            RequestHeader = SendHelperREST.LastRequestHeader,
                            ResponseHeader = SendHelperREST.LastResponseHeader
                        }, IdUstawienia);

            if (!String.IsNullOrWhiteSpace(response))
            {
                // Reads the status from the helper. It holds the same value just copied into
                // LastStatusCode.
                if (SendHelperREST.LastStatusCode == 502 && !retrying502)
                {
                    Thread.Sleep(1500);
                    retrying502 = true;
                    try
                    {
                        // The nested call repeats the pause, headers, send and record with the
                        // same arguments. Its result, parsed or default, is returned as it is.
                        return DoRequest<T>(endpoint, type, body);
                    }
                    finally
                    {
                        // Reset in finally, so the next top-level call can retry again even if the
                        // retry throws.
                        retrying502 = false;
                    }
                }
                return DeserializeResponse<T>(response, false);
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Pages through a listing with a default page size of 25. TOne is the page wrapper,
        /// exposing an int pages and a list whose elements cast to TTwo. A null page result is
        /// handled before any reflection: the error text is taken from the helper's last body when
        /// there is one, and paging stops. Example: with pages 2 it fetches pages 1 and 2; a null
        /// result on page 2 sets maxPage to 0, ends the loop and keeps page 1's items.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            var result = new List<TTwo>();
            ErrMsg = string.Empty;
            try
            {
                var page = 1;
                var maxPage = 1;

                do
                {
                    try
                    {
                        var parameteredEndpoint = endpoint;
                        // Any 'limit' substring in the endpoint suppresses the default.
                        if (!parameteredEndpoint.Contains("limit"))
                        {
                            parameteredEndpoint = parameteredEndpoint.AddGetParameter("limit", "25");
                        }
                        parameteredEndpoint = parameteredEndpoint.AddGetParameter("page", page.ToString());
                        if (filteringCriteria != null)
                        {
                            // With isUrlEncode, the filters JSON is percent-encoded before it is
                            // passed to AddGetParameter. Without it, the raw JSON text is passed.
                            if (isUrlEncode)
                                parameteredEndpoint = parameteredEndpoint.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            else
                                parameteredEndpoint = parameteredEndpoint.AddGetParameter("filters", SerializeRequest(filteringCriteria));

                        }
                        // The call goes through DoRequest, so every page gets the pause, the auth
                        // headers, logging and the 502 retry.
                        var response = DoRequest<TOne>(parameteredEndpoint, type);
                        if(response == null)
                        {
                            // A non-empty body is reread as an ErrorDefinition, and its
                            // description replaces any message DeserializeResponse left. With an
                            // empty body, paging just stops and ErrMsg is unchanged.
                            if(!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                ErrorDefinition oAPIErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody); ;
                                ErrMsg = oAPIErrorOccurred.error_description;
                            }
                            maxPage = 0;
                            
                        }
                        else
                        {
                            // TOne must have a pages property. Without one, GetProperty returns
                            // null, this call throws, and the catch below appends the message.
                            var pages = response.GetType().GetProperty("pages").GetValue(response, null);
                            if (pages == null)
                            {
                                if(!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    ErrorDefinition oAPIErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody); ;
                                    ErrMsg = oAPIErrorOccurred.error_description;
                                }
                                maxPage = 0;
                            }
                            else
                            {
                                // This is an unboxing cast, so pages must be an int.
                                maxPage = (int)pages;
                            }

                            // A page without a list stops paging and takes its message from the
                            // helper's last body.
                            var items = response.GetType().GetProperty("list").GetValue(response, null) as ICollection;
                            if (items == null)
                            { 
                                ErrorDefinition oAPIErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody); ;
                                maxPage = 0;
                                ErrMsg = oAPIErrorOccurred.error_description;
                            }
                            else
                            {
                                // Each element is cast to TTwo. A mismatch throws mid-page, and
                                // only the items before it are kept.
                                foreach (TTwo item in items)
                                {
                                    result.Add(item);
                                }
                            }
                        }

                        
                    }
                    catch (Exception ex)
                    {
                        // Messages accumulate one per line across pages.
                        if (!String.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }

                    page++;
                } while (page <= maxPage);
            }
            catch (Exception exe)
            {
                ErrMsg = exe.Message;
            }


            return result;
        }

        #region Private Methods

        /// <summary>
        /// Plain concatenation: the base already ends with a slash, so a leading slash in endpoint
        /// gives a double slash.
        /// </summary>
        private string GetUrl(string endpoint = "")
        {
            return string.Format("{0}{1}", Url, endpoint);
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// With isSingleObject, the reply is read as an object and its first property's value is
        /// returned as T; the calls in this class pass false. Any exception leaves default(T) and
        /// puts the message and the raw reply in ErrMsg, replacing what was there before. No error
        /// object is parsed here.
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
                ErrMsg = string.Format("Wystąpił błąd podczas serializacji . Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, ex.Message, response);
            }
            return result;
        }

        /// <summary>
        /// Uses the default Newtonsoft settings, so null members are written.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        #endregion

    }
}
