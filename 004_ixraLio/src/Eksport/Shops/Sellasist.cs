/*
 * Wraps a REST API whose base address and API key are supplied at run time, and offers a plain
 * call, a logged and paced call, and a paging loop. ForceAuthorizationIfNecessary must run first
 * to set the base address and settings id, and SetAuthorizationParams sets the key. DoRequest then
 * pauses for CzasPostoju, sends through the static SendHelperREST helper, logs the exchange with
 * ERPBOX.SaveRequest, retries one 502 and deserializes. DoListRequest calls DoRequest page by page
 * and gathers the items, collecting failures in ErrMsg.
 */
using ixraLio.Eksport.Shops.Definitions.Sellasist;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Diagnostics;

namespace ixraLio.Eksport.Shops
{
    internal class Sellasist
    {
        public string ErrMsg { get; set; }
        public string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// Milliseconds that DoRequest sleeps before every request, a 502 retry included; 0 or less
        /// means no pause.
        /// </summary>
        public int CzasPostoju { get; set; }

        private string ConnStr = string.Empty;

        private string Url { get; set; }
        private string Endpoint = "api/v1/";

        public bool LastRequestResult { get; set; }
        public string LastRequestResponse { get; set; } = string.Empty;
        public int LastStatusCode { get; set; }
        public string AccessToken { get; set; } = string.Empty;

        /// <summary>
        /// Settings id passed to ERPBOX.SaveRequest with every logged request; it is set by
        /// ForceAuthorizationIfNecessary.
        /// </summary>
        private int IdUstawienia { get; set; }

        public Sellasist(string connStr, int czasPostoju)
        {
            ConnStr = connStr;
            CzasPostoju = czasPostoju;
        }

        /// <summary>
        /// Sends to endpoint as given, a full URL rather than a path under api/v1/. It sets no
        /// headers, does not pause or log, and does not copy status values into this instance. POST
        /// and PUT serialize body; any other verb returns default(T).
        /// </summary>
        public T DoRequestUni<T> (string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            string responseBody = string.Empty;
            switch (type)
            {
                case SendHelperREST.TypeREST.GET:
                    responseBody = SendHelperREST.GET(endpoint, true, true);
                    break;
                case SendHelperREST.TypeREST.DELETE:
                    responseBody = SendHelperREST.DELETE(endpoint, true, true);
                    break;
                case SendHelperREST.TypeREST.POST:
                    responseBody = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
                    break;
                case SendHelperREST.TypeREST.PUT:
                    responseBody = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
                    break;
            }

            if (!string.IsNullOrWhiteSpace(responseBody))
            {
                return DeserializeResponse<T>(responseBody, false);
            }

            return default(T);
        }
        /// <summary>
        /// True only while DoRequest is inside its single 502 retry, which keeps that retry from
        /// retrying again; the finally block resets it, so the next call may retry.
        /// </summary>
        private bool retrying502;

        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            //Poczeka w watku przed kolejnym requestem zdefiniowana liczbe ms. Usawiane indywidualnie dla kazdego wlaczonego ustawienia w panelu.
            if (CzasPostoju > 0) {
                System.Threading.Thread.Sleep(CzasPostoju);
            }

            string responseBody = string.Empty;

            // Headers go onto the shared static helper on every call, so the key used is whatever
            // AccessToken holds at call time.
            SendHelperREST.SetHeader("apiKey", AccessToken);
            SendHelperREST.SetHeader("Accept-Language", "pl-pl");

            // The start time and stopwatch begin after the CzasPostoju sleep, so the logged
            // ExecuteTime covers only the HTTP exchange.
            DateTime startCapture = DateTime.Now;
            string url = GetUrl(endpoint);

            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            switch (type)
            {
                case SendHelperREST.TypeREST.GET:
                    responseBody = SendHelperREST.GET(url, true, false);
                    break;
                case SendHelperREST.TypeREST.DELETE:
                    responseBody = SendHelperREST.DELETE(url, true, false);
                    break;
                case SendHelperREST.TypeREST.POST:
                    responseBody = SendHelperREST.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
                    break;
                case SendHelperREST.TypeREST.PUT:
                    responseBody = SendHelperREST.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
                    break;
            }

            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;

            stopWatch.Stop();

            // Every attempt is logged, so a retried 502 produces two entries; the URL, headers and
            // response come from the helper's Last* values for this call.
            ERPBOX.SaveRequest(new ERPBOX.InputRequest()
            {
                API = AccessToken,
                Request = body != null ? SerializeRequest(body) : string.Empty,
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = ConnStr,
                StartExecution = startCapture,
                ExecuteTime = (decimal)stopWatch.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            }, IdUstawienia);

            if (!string.IsNullOrWhiteSpace(responseBody))
            {
                // A 502 with a non-empty body waits 1.5 s and calls itself again, once; a second
                // 502 is passed on to deserialization.
                if (SendHelperREST.LastStatusCode == 502 && !retrying502)
                {
                    System.Threading.Thread.Sleep(1500);
                    retrying502 = true;
                    try
                    {
                        return DoRequest<T>(endpoint, type, body);
                    }
                    finally
                    {
                        retrying502 = false;
                    }
                }

                return DeserializeResponse<T>(responseBody, false);
            }

            return default(T);
        }

        /// <summary>
        /// Pages with limit and offset query parameters: each pass asks for currentLimit items at
        /// currentOffset, moves the offset on by the limit, and stops when a page holds fewer items
        /// than the limit. With limit 100 and 237 items, it asks at offsets 0, 100 and 200 and gets
        /// 100, 100 and 37. With exactly 200 items, a third request returns 0 and ends the loop.
        /// endpoint must carry no query string of its own, because '?' is appended to it.
        /// </summary>
        public List<TOne> DoListRequest<TOne>(string endpoint, SendHelperREST.TypeREST type, int limit = 100, int offset = 0)
        {
            List<TOne> allEntities = new List<TOne>();
            // Cleared once per list call, so afterwards ErrMsg reflects only this paging run.
            ErrMsg = string.Empty;
            try
            {
                int currentOffset = offset;
                int currentLimit = limit;
                int countElements = 0;

                do
                {
                    try
                    {
                        var url = $"{endpoint}?limit={currentLimit}&offset={currentOffset}";
                        TOne[] temp = DoRequest<TOne[]>(url, type);
                        // A null page, from an empty reply or failed deserialization, ends the
                        // loop. The raw body is then read as a ShoperRest ErrorDefinition and its
                        // error_description replaces ErrMsg; if that parse throws, the catch below
                        // appends the exception text instead.
                        if (temp == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                ixraLio.Eksport.Shops.Definitions.ShoperRest.ErrorDefinition definition = JsonConvert.DeserializeObject<ixraLio.Eksport.Shops.Definitions.ShoperRest.ErrorDefinition>(SendHelperREST.LastResponseBody);
                                ErrMsg = definition.error_description;
                            }
                            countElements = 0;
                        }
                        else
                        {
                            countElements = temp.Length; //Liczba pobranych elemenów == liczba elementów maksymalna. Oznacza to, że należy pobrać 'kolejną stronę' danych.
                            foreach (TOne ord in temp) //Dodanie pobranych elementów do listy zbiorczej.
                            {
                                allEntities.Add(ord);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception on one page is appended to ErrMsg on a new line and ends
                        // paging, keeping the items already collected.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += Environment.NewLine;
                        }

                        ErrMsg += ex.Message;
                        countElements = 0;
                    }

                    currentOffset += currentLimit;

                } while (countElements == currentLimit);
            }
            catch (Exception ex)
            {
                // Returns the items gathered before the failure instead of throwing.
                ErrMsg = ex.Message;
                return allEntities;
            }
            return allEntities;
        }

        /// <summary>
        /// Builds base + "api/v1/" + invoke; ForceAuthorizationIfNecessary makes the base end in a
        /// slash, so invoke takes no leading one, e.g. "orders?limit=100&amp;offset=0".
        /// </summary>
        private string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        /// <summary>
        /// Appends a trailing slash when it is missing, so an address given with or without a final
        /// '/' produces the same URLs in GetUrl.
        /// </summary>
        public void ForceAuthorizationIfNecessary(string url, int setting)
        {
            if (!url.EndsWith("/"))
            {
                Url = $"{url}/";
            }
            else
            {
                Url = url;
            }

            IdUstawienia = setting;
        }

        public void SetAuthorizationParams(string apiKey)
        {
            AccessToken = apiKey;
        }

        /// <summary>
        /// isSingleObject unwraps the first property of a JSON object; otherwise the whole reply is
        /// read as T. A failure writes the message and raw reply to ErrMsg and yields default(T).
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T deserializedObject = default(T);

            try
            {
                if (isSingleObject)
                {
                    deserializedObject = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    deserializedObject = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (System.Exception ex)
            {
                ErrMsg = $"Wystąpił błąd podczas serializacji . Treść błędu: `{ex.Message}`{System.Environment.NewLine}Odpowiedź serwera: `{response}`";
            }

            return deserializedObject;
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }
    }
}
