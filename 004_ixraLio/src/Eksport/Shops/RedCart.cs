/*
 * Calls the RedCart API by posting form fields (key, output type, module, method, options and
 * parameters) to a fixed base URL and deserializing the JSON answer. The API key, error state and
 * request counter are static, so every instance shares them, and SetAuthorizationParams must run
 * before any request. DoRequest encodes nested parameters into bracketed field names and logs each
 * call through ERPBOX.SaveRequest. DoSelectAllRequest pages through a select with offset and limit
 * by repeating DoRequest, while DoRequestJson sends a request as a single JSON field instead. Both
 * request methods pause 200 ms after each non-empty reply and about 10 s after every 200 of them.
 */
using ixraLio.Eksport.Shops.Definitions.RedCart;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Web;

namespace ixraLio.Eksport.Shops
{
    internal class RedCart
    {
        /// <summary>
        /// Static, so messages from any instance land here. DoSelectAllRequest clears it at its
        /// start.
        /// </summary>
        public static string ErrMsg { get; set; }
        public static Definitions.RedCart.ErrorDefinition LastErrorOccurred { get; set; }
        /// <summary>
        /// Shared by all instances and set only through SetAuthorizationParams.
        /// </summary>
        private static string Key { get; set; }
        private static string Url = "https://api2.redcart.pl";
        /// <summary>
        /// Counts non-empty replies across all instances and both request methods. Reaching 200
        /// triggers the long pause and resets it.
        /// </summary>
        private static int licznik = 0;
        private static int reset = 0;
        private int IdUstawienia { get; }
        private string ConnStr = string.Empty;

        public RedCart(string connStr, int idUstawienia)
        {
            ConnStr = connStr;
            IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// Builds one form call and returns the reply deserialized as T, or default(T) when the
        /// reply is empty. Options become options[name] fields. For example, parameter rows
        /// [{id:5},{id:6}] give parameters[0][id]=5 and parameters[1][id]=6.
        /// </summary>
        public T DoRequest<T>(string module, string method, Dictionary<string, string> options = null, List<Dictionary<string, string>> parameters = null, bool isWarianty = false, bool isSingleOrder = false)
        {
            var requestResponse = string.Empty;
            DateTime startExecution = DateTime.Now;
            Stopwatch sw = new Stopwatch();
            sw.Start();
            var headers = new List<SendHelper.Params>();
            headers.Add(new SendHelper.Params() { paramName = "key", paramValue = Key });
            headers.Add(new SendHelper.Params() { paramName = "viewType", paramValue = "json" });
            headers.Add(new SendHelper.Params() { paramName = "module", paramValue = module });
            headers.Add(new SendHelper.Params() { paramName = "method", paramValue = method });
            if (parameters != null)
            {
                // i is the row index and advances once per dictionary in parameters, not once per
                // entry.
                int i = 0;
                foreach (var param_row in parameters)
                {
                    foreach (var param in param_row)
                    {
                        // A '|' in a value turns it into a list indexed by position, ignoring the
                        // row index: id='5|7' gives parameters[id][0]=5 and parameters[id][1]=7.
                        // This check comes first, so it also applies when isWarianty or
                        // isSingleOrder is set.
                        if (param.Value.Contains("|"))
                        {
                            var splitted = param.Value.Split('|');
                            int k = 0;
                            foreach (var splitter in splitted)
                            {
                                var paramName = string.Format("parameters[{0}][{1}]", param.Key, k);
                                headers.Add(new SendHelper.Params() { paramName = paramName, paramValue = splitter });
                                k++;
                            }
                        }
                        else if (isWarianty)
                        {
                            // In variant mode the key follows the row index without brackets. Key
                            // 'x' in row 0 gives parameters[0]x, so any brackets must come with
                            // the key itself.
                            var paramName = string.Format("parameters[{0}]{1}", i, param.Key);
                            headers.Add(new SendHelper.Params() { paramName = paramName, paramValue = param.Value });
                        }
                        else
                        {
                            var paramName = string.Format("parameters[{0}][{1}]", i, param.Key);
                            // For a single order or selectIds the order is swapped to key first,
                            // then index. For example, id=5 in row 0 gives parameters[id][0].
                            if (isSingleOrder || method == "selectIds")
                                paramName = string.Format("parameters[{0}][{1}]", param.Key, i);
                            headers.Add(new SendHelper.Params() { paramName = paramName, paramValue = param.Value });
                        }

                    }
                    i++;
                }
            }

            if (options != null)
            {
                foreach (var kvp in options)
                {
                    headers.Add(new SendHelper.Params() { paramName = string.Format("options[{0}]", kvp.Key), paramValue = kvp.Value });
                }
            }

            // The fields are posted to the bare base URL through SendHelperREST's list overload.
            requestResponse = SendHelperREST.POST(GetUrl(), headers);
            sw.Stop();
            // Logging runs for every call, including calls with an empty reply.
            ERPBOX.SaveRequest(new ERPBOX.InputRequest()
            {
                API = string.Empty,
                Request = (requestResponse == null ? string.Empty : SerializeRequest(requestResponse)),
                Response = SendHelperREST.LastResponseBody,
                Url = SendHelperREST.LastUrl,
                ConnStr = ConnStr,
                StartExecution = startExecution,
                ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                HttpCode = SendHelperREST.LastStatusCode,
                RequestHeader = SendHelperREST.LastRequestHeader,
                ResponseHeader = SendHelperREST.LastResponseHeader
            }, IdUstawienia);


            if (!string.IsNullOrWhiteSpace(requestResponse))
            {
                // Throttling counts only non-empty replies. Each one waits 200 ms, and the 200th
                // since the last reset adds a 10.1 s wait before the counter restarts.
                licznik++;
                Thread.Sleep(200);
                if (licznik > 199)
                {
                    Thread.Sleep(10100);
                    licznik = 0;
                    reset++;
                }
                return DeserializeResponse<T>(requestResponse, false);
            }
            return default;
        }
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Reads all records of a module page by page and returns them without duplicates. Paging
        /// stops at the first page whose reported count is not 100, or at the first error, keeping
        /// what was read. With IDSs set the 'selectIds' method is used, otherwise 'select'.
        /// </summary>
        public List<TTwo> DoSelectAllRequest<TOne, TTwo>(string module, string propertyName, Dictionary<string, string> options = null, List<Dictionary<string, string>> parameters = null, bool IDSs = false)
        {
            List<TTwo> returned = new List<TTwo>();
            ErrMsg = string.Empty;
            try
            {
                int lastOffset = 0, limit = 100, loadedRecords = 0;
                do
                {
                    try
                    {
                        // A new options dictionary is built for every page and holds only offset
                        // and limit.
                        options = new Dictionary<string, string>();
                        options.Add("offset", lastOffset.ToString());
                        options.Add("limit", limit.ToString());
                        bool hasToBeRepeated = false;
                        // An answer without the named collection is retried after 500 ms.
                        // hasToBeRepeated flips to true on the first miss and back to false on the
                        // second, so each page gets at most two attempts.
                        do
                        {
                            var response = DoRequest<TOne>(module, IDSs ? "selectIds" : "select", options, parameters);
                            // TOne must expose an int count and the collection named by
                            // propertyName. A null response or a missing property throws into the
                            // catch below and ends paging.
                            loadedRecords = (int)response.GetType().GetProperty("count").GetValue(response);
                            var iC = response.GetType().GetProperty(propertyName).GetValue(response) as System.Collections.ICollection;
                            if (iC == null)
                            {
                                if (hasToBeRepeated)
                                    hasToBeRepeated = false;
                                else
                                    hasToBeRepeated = true;
                                System.Threading.Thread.Sleep(500);
                            }
                            else
                            {
                                hasToBeRepeated = false;
                                foreach (TTwo o in iC)
                                {
                                    // Contains relies on the element's Equals, so duplicates are
                                    // dropped only where TTwo equality treats them as equal.
                                    if (!returned.Contains(o))
                                        returned.Add(o);
                                }
                            }
                        } while (hasToBeRepeated);
                    }
                    catch (Exception ex)
                    {
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                        loadedRecords = 0;
                    }
                    // Offsets advance by the limit, so counts of 100, 100 and 42 give requests at
                    // offsets 0, 100 and 200.
                    lastOffset = lastOffset + limit;
                } while (loadedRecords == limit);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return returned;
        }

        /// <summary>
        /// The ?input=json form is the one DoRequestJson posts to, while DoRequest uses the bare
        /// URL.
        /// </summary>
        private string GetUrl(bool json = false)
        {
            if (json)
                return Url + "/?input=json";
            else
                return Url;
        }

        /// <summary>
        /// A body that is JSON but does not fit T is read as an ErrorDefinition, and its
        /// error.message goes to ErrMsg. Any other failure tries the error object on the unmodified
        /// body. Returns default(T) on failure.
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T loginResponse = default(T);
            try
            {
                if (isSingleObject)
                {
                    var temp = JsonConvert.DeserializeObject<Dictionary<string, T>>(response);
                    loginResponse = temp.First().Value;
                }
                else
                {
                    loginResponse = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (JsonSerializationException ex)
            {
                try
                {
                    // Runs of four backslash characters are removed before the error body is
                    // parsed again.
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.RedCart.ErrorDefinition>(response.Replace("\\\\\\\\", string.Empty));
                    ErrMsg = LastErrorOccurred.error.message;
                }
                catch (JsonSerializationException ex2)
                {
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Redcart:{Environment.NewLine}{ex.Message}{Environment.NewLine}" +
                              $"Błąd podczas deserializacji komunikatu błędu Redcart:{Environment.NewLine}{ex2.Message}{Environment.NewLine}" +
                              $"Treść odpowiedzi:{Environment.NewLine}{response}";
                }
            }
            catch
            {
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Definitions.RedCart.ErrorDefinition>(response);
                    ErrMsg = LastErrorOccurred.error.message;
                }
                catch (Exception ex)
                {
                    // If the error object cannot be read either, ErrMsg gets the exception message
                    // together with the raw body.
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{ex.Message}`{Environment.NewLine}Odpowiedź serwera: `{response}`";
                }
            }
            return loginResponse;
        }

        /// <summary>
        /// The key is static, so setting it for one instance changes it for all of them.
        /// </summary>
        public void SetAuthorizationParams(string key) {
            Key = key;
        }

        /// <summary>
        /// Sends module, method, options and parameters as one JSON document in a single form field
        /// named json, posted to the ?input=json URL through objekty.webserwis. Unlike DoRequest it
        /// writes no ERPBOX log, but it shares the same static throttle counter.
        /// </summary>
        public T DoRequestJson<T>(string module, string method, object options = null, object parameters = null)
        {
            var requestResponse = string.Empty;
            var headers = new List<SendHelper.Params>();
            Definitions.RedCart.Skeleton.Request request = new Definitions.RedCart.Skeleton.Request();
            request.key = Key;
            request.viewType = "json";
            request.module = module;
            request.method = method;

            if (parameters != null)
            {
                request.parameters = parameters;
            }


            if (options != null)
            {
                request.options = options;
            }


            headers.Add(new SendHelper.Params() { paramName = "json", paramValue = JsonConvert.SerializeObject(request) });

            var headerEncoded = string.Empty;
            // headerEncoded is reassigned on each pass. With the single json entry added above,
            // the body is json= followed by the URL-encoded JSON.
            foreach (var header in headers)
            {
                headerEncoded = string.Format("{0}={1}", HttpUtility.UrlEncode(header.paramName),
             HttpUtility.UrlEncode(header.paramValue));
            }
            var http = new objekty.webserwis();
            requestResponse = http.POST(GetUrl(true), headerEncoded);

            if (!string.IsNullOrWhiteSpace(requestResponse))
            {
                licznik++;
                Thread.Sleep(200);
                if (licznik > 199)
                {
                    Thread.Sleep(10100);
                    licznik = 0;
                    reset++;
                }
                return DeserializeResponse<T>(requestResponse, false);
            }
            return default;
        }
    }
}
