/*
 * Wraps a REST shop API in generic request methods that send through the static SendHelperREST
 * helper and parse JSON replies into typed objects with Newtonsoft.Json.
 * ForceAuthorizationIfNecessary must run before DoRequest or DoListRequest, because it sets the
 * base URL that GetUrl joins with the fixed webhook/ segment. DoRequest copies the helper's last
 * status, body and headers into this object, passes a timing record to ERPBOX.SaveRequest, and
 * then parses the reply. DoListRequest calls DoRequest page by page and gathers the list items.
 * Most parsing and paging errors are reported through ErrMsg and the static LastErrorOccurred
 * rather than thrown, so callers must check ErrMsg after a call.
 */
using ixraLio;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using ixraLio.ExtensionMethods;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Shops
{
    internal class ASPShop
    {
        #region Public Properties

        #region Public Properties

        /// <summary>
        /// Passed as the second argument to ERPBOX.SaveRequest with every request that DoRequest
        /// records.
        /// </summary>
        private int Setting { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Fixed path segment that GetUrl places between the base URL and every DoRequest endpoint.
        /// </summary>
        private string Endpoint = "webhook/";
        /// <summary>
        /// Only copied into the records passed to ERPBOX.SaveRequest.
        /// </summary>
        private string ConnStr = string.Empty;

        /// <summary>
        /// These hold a copy of SendHelperREST's last exchange. Only DoRequest refreshes them;
        /// DoRequestUni leaves them untouched.
        /// </summary>
        public string LastRequestHeader { get; set; } = string.Empty;
        public string LastResponseHeader { get; set; } = string.Empty;


        public string LastRequestResponse { get; set; } = string.Empty;

        public string LastResponseBody { get; set; } = string.Empty;

        public ASPShop(string connStr, int setting)
        {
            ConnStr = connStr;
            Setting = setting;
        }

        /// <summary>
        /// Null until ForceAuthorizationIfNecessary sets it. Until then, GetUrl yields only
        /// webhook/ plus the endpoint.
        /// </summary>
        private string Url { get; set; }

        public bool LastRequestResult { get; set; }

        public int LastStatusCode { get; set; }

        /// <summary>
        /// Static, so an error parsed by any instance's DeserializeResponse overwrites the value
        /// every other instance sees.
        /// </summary>
        public static ErrorDefinition LastErrorOccurred { get; set; }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends to endpoint exactly as given, with no base URL, no header and no logging, and
        /// parses a non-blank reply as a whole T. A blank reply, or a verb outside the four
        /// handled, gives default(T). Its helper calls differ from DoRequest's only in the last
        /// flag passed.
        /// </summary>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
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
                // POST and PUT always serialize body, so a null body goes out as the JSON literal
                // null.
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
            else
            {
                return default(T);
            }
        }

        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null)
        {
            var response = string.Empty;
            string url = GetUrl(endpoint);
            // Wall-clock start time for the record. The stopwatch measures the duration
            // separately, covering the send and the copying below.
            var timeStart = DateTime.Now;
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();
            // Set on the shared helper before every verb, not only GET.
            SendHelperREST.SetHeader("Accept-Language", "pl-pl");
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(url, true, false);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(url, true, false);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false);
            }

            // Read straight after the send, because the helper holds only the most recent
            // exchange.
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            LastRequestHeader = SendHelperREST.LastRequestHeader;
            LastResponseHeader = SendHelperREST.LastResponseHeader;


            stopWatch.Stop();
            // Every call is recorded before any parsing, including failures and unrecognised
            // verbs. The request text is the serialized body, or empty when body is null.
            ERPBOX.SaveRequest(
                        new ERPBOX.InputRequest
                        {
                            API = string.Empty,
                            Request = body == null ? string.Empty : SerializeRequest(body),
                            Response = LastResponseBody,
                            Url = url,
                            ConnStr = ConnStr,
                            StartExecution = timeStart,
                            ExecuteTime = (decimal)stopWatch.Elapsed.TotalSeconds,
                            HttpCode = LastStatusCode,
                            RequestHeader = LastRequestHeader,
                            ResponseHeader = LastResponseHeader
                        }, Setting);

            // A blank reply skips parsing, so the caller gets default(T) and this call leaves
            // ErrMsg unchanged.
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
        /// Pages through a listing. TOne is the page wrapper and must expose an int property pages
        /// and a collection property list whose elements cast to TTwo. Each pass reads pages again
        /// as the new upper bound, so with pages 3 it fetches pages 1, 2 and 3. A page with no
        /// pages or no list sets maxPage to 0 and ends the loop. Items from earlier pages are kept,
        /// and ErrMsg is cleared first and then collects messages.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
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
                        // This is a substring test: any 'limit' text in the endpoint, even inside
                        // another parameter, suppresses the default of 50.
                        if (!parameteredEndpoint.Contains("limit"))
                        {
                            parameteredEndpoint = parameteredEndpoint.AddGetParameter("limit", "50");
                        }
                        parameteredEndpoint = parameteredEndpoint.AddGetParameter("page", page.ToString());
                        if (filteringCriteria != null)
                        {
                            // Filters are added as raw JSON text in the query string.
                            parameteredEndpoint = parameteredEndpoint.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }
                        // The call goes through DoRequest, so the endpoint is prefixed with the
                        // base URL and webhook/, and each page is logged.
                        var response = DoRequest<TOne>(parameteredEndpoint, type);
                        // If DoRequest returned default(T), or TOne has no pages property, this
                        // throws and the catch below records the message. maxPage keeps its
                        // previous value, so a failure on page 1 ends the loop, while a later
                        // failure still continues up to the earlier bound.
                        var pages = response.GetType().GetProperty("pages").GetValue(response, null);
                        if(pages == null)
                        {
                            // The error text comes from the raw body the helper holds, not from
                            // the object that failed to parse.
                            ErrorDefinition oAPIErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody); ;
                            maxPage = 0;
                            ErrMsg = oAPIErrorOccurred.error_description;

                        }
                        else
                        {
                            // This is an unboxing cast, so a pages property of any other numeric
                            // type throws InvalidCastException, which the catch below records.
                            maxPage = (int)pages;
                        }

                        var items = response.GetType().GetProperty("list").GetValue(response, null) as ICollection;
                        if (items == null)
                        {
                            ErrorDefinition oAPIErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody); ;
                            maxPage = 0;
                            ErrMsg = oAPIErrorOccurred.error_description;
                        }
                        else
                        {
                            // Each element is cast to TTwo. A mismatched element throws and
                            // abandons the rest of this page, but items already added stay.
                            foreach (TTwo item in items)
                            {
                                result.Add(item);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Appends rather than replaces, so a message left by DeserializeResponse
                        // and the exception from the same page end up on separate lines.
                        if (!String.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }

                    page++;
                } while (page <= maxPage);
            }
            catch (Exception exe)
            {
                // Reached only for failures outside the per-page try, and it replaces any messages
                // gathered so far.
                ErrMsg = exe.Message;
            }

            return result;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Joins Url, the webhook/ segment and the endpoint; for example, base shop/ with orders
        /// gives shop/webhook/orders.
        /// </summary>
        private string GetUrl(string invoke = "")
        {
            return string.Format("{0}{1}", Url, Endpoint + invoke);
        }

        /// <summary>
        /// Removes every /webhook/ segment from the base, so shop/webhook/ becomes shop/ and
        /// GetUrl's own webhook/ is not doubled. A URL without the segment is stored unchanged.
        /// </summary>
        public void ForceAuthorizationIfNecessary(string url)
        {
            if (url.Contains("/webhook/"))
            {
                url = url.Replace("/webhook/", "/");
            }
            Url = url;
        }

       

        #endregion

        #region Protected Methods

        /// <summary>
        /// With isSingleObject, the reply is read as a keyed object and the value of its first
        /// entry is returned. The calls in this class pass false, so the whole reply is parsed as
        /// T. On failure, result stays default(T) and the reply is reread as an ErrorDefinition to
        /// fill ErrMsg.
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
            catch (JsonSerializationException sException)
            {
                // A JsonSerializationException means the JSON was readable but did not fit T, so
                // the body is tried as an API error. If that also fails, ErrMsg gets both parser
                // messages and the full reply.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                } catch(JsonSerializationException jException)
                {
                    ErrMsg = string.Format("Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{0}{1}{0}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{0}{2}{0}Treść odpowiedzi:{0}{3}",
                    Environment.NewLine, sException.Message, jException.Message, response);
                }
            }
            catch (Exception)
            {

                // Other failures, such as malformed JSON, take the same fallback. Here the message
                // holds only the last exception and the reply.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(response);
                    ErrMsg = LastErrorOccurred.error_description;
                }
                catch (Exception ex)
                {
                    ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`",
                                        Environment.NewLine, ex.Message, response);

                }
            }
            return result;

        }

        /// <summary>
        /// Uses the default Newtonsoft settings, so null members are written out as nulls.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        #endregion
    }
}
