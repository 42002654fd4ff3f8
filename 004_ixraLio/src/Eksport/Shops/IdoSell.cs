/*
 * Client for a shop admin REST API that authenticates with an X-API-KEY header.
 * ForceAuthorizationIfNecessary is expected to run first to set the base Url and the settings id
 * used for logging; until then Url is null and formats as empty. SetAuthorizationParams supplies
 * the key. DoRequest sends to Url + "api/admin/v6/" + endpoint after a CzasPostoju pause, logs
 * each attempt, retries one 502 and deserializes. DoListRequest pages through DoRequest by limit
 * and offset, while DoRequestUni sends to an address as given.
 */
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Shops
{
    class IdoSell
    {
        /** <summary>Opis błędu</summary> */
        public string ErrMsg { get; set; }
        /** <summary>Czas postoju pomiędzy wywołaniem</summary> */
        public int CzasPostoju { get; set; }
        /** <summary>Adres API</summary> */
        private string Url { get; set; }
        /** <summary>Klucz API</summary> */
        public string ApiKey { get; set; } = string.Empty;
        public string LastRequestResponse { get; set; } = string.Empty;
        public string LastResponseBody { get; set; } = string.Empty;

        public bool LastRequestResult { get; set; }
        public int LastStatusCode { get; set; }
        /** <summary>Prefix endpointów</summary> */
        private string Endpoint = "api/admin/v6/";
        /** <summary>Dane identyfikujące połączenie</summary> */
        private int IdUstawienia { get; set; }
        private string ConnStr = string.Empty;
        /// <summary>
        /// czasPostoju is the pause in milliseconds that DoRequest waits before every call.
        /// </summary>
        public IdoSell(string connStr, int czasPostoju)
        {
            ConnStr = connStr;
            CzasPostoju = czasPostoju;
        }
        /** <summary>Wykonanie żądania uniwersalnego do dowolnego adresu</summary> */
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            // endpoint is used as the full address here. This path has no pause, no X-API-KEY
            // header, no Last* update, no logging and no 502 retry.
            var response = string.Empty;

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
            if (!String.IsNullOrWhiteSpace(response))
            {
                return DeserializeResponse<T>(response, false);
            }
            return default(T);
        }

        /// <summary>
        /// Guards the single 502 retry in DoRequest, so the nested call cannot retry again; the
        /// finally block clears it.
        /// </summary>
        private bool retrying502;

        /** <summary>Wywołanie zapytania do API</summary> */
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            if (CzasPostoju > 0)
            {
                System.Threading.Thread.Sleep(CzasPostoju);
            }

            var response = string.Empty;

            // Puts the key on the static helper before every call, so the header always reflects
            // the current ApiKey.
            SendHelperREST.SetHeader("X-API-KEY", ApiKey);

            DateTime temp_start = DateTime.Now;

            var Url = GetUrl(endpoint);

            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(Url, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(Url, true);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(Url, SendHelperREST.Type.JSON, SerializeRequest(body));
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(Url, SendHelperREST.Type.JSON, SerializeRequest(body));
            }

            // Only the status and body are kept on this object; the headers go only into the log
            // record below.
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;

            sw.Stop();

            // The log takes SendHelperREST.LastUrl and the helper's own values rather than the
            // local Url.
            ERPBOX.InputRequest temp = new ERPBOX.InputRequest()
            {
                API = ApiKey,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = this.ConnStr,
                StartExecution = temp_start,
                ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            };
            ERPBOX.SaveRequest(temp, IdUstawienia);

            if (!String.IsNullOrWhiteSpace(response))
            {
                // One retry when the helper reports 502 with a non-empty body. It waits 1.5 s plus
                // CzasPostoju again inside the nested call, which logs its own record.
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
                return DeserializeResponse<T>(response, false);
            }
            return default(T);
        }

        /// <summary>
        /// Pages by offset. Each request asks for limit items from actualOffset, then actualOffset
        /// grows by limit, and paging stops once a page returns fewer than limit items. For
        /// example, limit 100 with 250 items sends offsets 0, 100 and 200, and the third page of 50
        /// ends the loop. With exactly 200 items, a third request returns an empty array and ends
        /// it.
        /// </summary>
        public List<TOne> DoListRequest<TOne>(string endpoint, SendHelperREST.TypeREST type, int limit = 100, int offset = 0)
        {
            List<TOne> result = new List<TOne>();

            // Domyślnie nie ma błędów
            ErrMsg = string.Empty;

            try
            {
                var actualOffset = offset;
                var actualLimit = limit;
                int numberOfResults = 0;
                do
                {
                    try
                    {
                        // "?limit=" is appended directly, so endpoint is expected to have no query
                        // string of its own.
                        var query = string.Format("{0}?limit={1}&offset={2}", endpoint, actualLimit, actualOffset);

                        var response = DoRequest<TOne[]>(query, type);

                        // A null result (empty body or failed parse) sets the count to 0 and stops
                        // paging. ErrMsg then takes error_description from the helper's last body.
                        if (response == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                var data = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                ErrMsg = data.error_description;
                            }
                            numberOfResults = 0;
                        }
                        else
                        {
                            numberOfResults = response.Length;

                            if (!(response is System.Collections.ICollection list))
                            {
                                var data = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);

                                ErrMsg = data.error_description;
                            }
                            else
                            {
                                foreach (TOne row in list)
                                {
                                    result.Add(row);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += System.Environment.NewLine;
                        }
                        ErrMsg += e.Message;
                        // Any exception stops paging, since 0 never equals a positive limit.
                        numberOfResults = 0;
                    }
                    actualOffset += actualLimit;
                }
                while (numberOfResults == actualLimit);
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }
            return result;
        }

        /** <summary>Ustawienie adresu skryptu</summary> */
        private string GetUrl(string invoke = "")
        {
            // For example, invoke "orders" gives Url followed by "api/admin/v6/orders".
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }


        /// <summary>
        /// Makes no request. It stores the settings id for logging and makes the base address end
        /// with '/', so "x" and "x/" both become "x/".
        /// </summary>
        public void ForceAuthorizationIfNecessary(string url, int setting)
        {
            IdUstawienia = setting;
            if (!url.EndsWith("/"))
            {
                Url = string.Format("{0}/", url);
            }
            else
            {
                Url = url;
            }
        }

        public void SetAuthorizationParams(string apiKey)
        {
            ApiKey = apiKey;
        }
        /** <summary>Rozpakowanie i zwrócenie wartości</summary> */

        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            // With isSingleObject, the first property value of a JSON object is returned;
            // otherwise the whole body is mapped onto T. Failures return default(T) and put the
            // exception text and the raw body into ErrMsg.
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
            catch (Exception e)
            {
                ErrMsg = string.Format("Wystąpił błąd podczas serializacji . Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, e.Message, response);
            }
            return result;
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object, Formatting.None);
        }
    }
}
