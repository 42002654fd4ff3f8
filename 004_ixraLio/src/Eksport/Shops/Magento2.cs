/*
 * Wraps calls to a Magento 2 REST API behind a bearer token. SetAuthorizationParams stores the
 * credentials, ForceAuthorizationIfNecessary sets the base Url and logs in, and DoRequest then
 * builds the URL, sends it through the static SendHelperREST helper, logs the exchange with
 * ERPBOX.SaveRequest and deserializes the JSON into the caller's type. DoListRequest repeats
 * DoRequest page by page through searchCriteria and collects the items of every page.
 * Authorization is lazy: a DoRequest logs in again whenever the flag is off or the token's
 * 30-minute lifetime has passed. Deserialization and paging errors are reported through ErrMsg and
 * LastErrorOccurred rather than exceptions, so the result is default or a partial list.
 */
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;

namespace ixraLio.Eksport.Shops
{
    internal class Magento2
    {
        /// <summary>
        /// Relative API prefix that GetUrl puts between Url and the endpoint, unless the caller
        /// asks for a path from the site root.
        /// </summary>
        private static string Endpoint = "rest/V1/";
        /// <summary>
        /// Backing flag for IsAuthorized. It is not enough on its own, because the token expiry
        /// must also lie in the future.
        /// </summary>
        private bool isAuthorized;
        public string ErrMsg { get; set; }
        private string ConnStr { get; set; }
        private string AccessToken { get; set; }
        private DateTime TokenExpireTime { get; set; }
        /// <summary>
        /// True only while the login flag is set and TokenExpireTime has not passed. DoRequest
        /// checks it before every call and logs in again once it turns false.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                if (!isAuthorized)
                    return false;
                if (TokenExpireTime > DateTime.Now)
                    return true;
                return false;
            }
        }
        private string Username { get; set; }
        private string Password { get; set; }
        private string Url { get; set; }

        /// <summary>
        /// Old/New text pair that DoRequest substitutes in the raw response body before
        /// deserializing it.
        /// </summary>
        public class Replace
        {
            public string Old { get; set; }
            public string New { get; set; }
        }

        public bool LastRequestResult { get; set; }

        /// <summary>
        /// Holds the raw body of the last request after Replace substitutions, or the token reply
        /// after a login attempt.
        /// </summary>
        public string LastRequestResponse { get; set; }
        public int LastStatusCode { get; set; }

        /// <summary>
        /// Holds the error payload parsed from the last non-2xx reply, failed login or failed
        /// deserialization. It is set to null when a failed login reply cannot be parsed.
        /// </summary>
        public Shops.Magento.Definitions.Login.Response LastErrorOccurred { get; set; }

        /// <summary>
        /// Looks up one field in a raw header block. Lines are split at Environment.NewLine and
        /// each line at ':', and only lines with exactly two parts are kept, with the first
        /// occurrence of a name winning. For example 'X-Time: 10:00' has three parts and is
        /// skipped. The match on fieldName is exact and case-sensitive, and an absent field yields
        /// an empty string.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            // Line breaks are turned into '~' first so that a single-character split works. A '~'
            // inside a header value therefore also splits the line.
            var tmp = header.Replace(Environment.NewLine, "~");
            var spl = tmp.Split('~');
            Dictionary<string, string> splsp = new Dictionary<string, string>();

            foreach (var line in spl)
            {
                var field = line.Split(':');
                if (field.Count() == 2 && splsp.Where(a => a.Key == field[0].Trim()).Count() == 0)
                    splsp.Add(field[0].Trim(), field[1].Trim());
            }
            if(splsp.ContainsKey(fieldName))
            {
                return splsp[fieldName];
            }
            return string.Empty;
        }
        /// <summary>
        /// Passed with every logged request to ERPBOX.SaveRequest.
        /// </summary>
        private int IdUstawienia { get;  set; }

        public string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// Only stores the connection string and setting id. Credentials and the base Url must
        /// follow through SetAuthorizationParams and ForceAuthorizationIfNecessary before DoRequest
        /// can log in or build a URL.
        /// </summary>
        public Magento2(string connstr, int idUstawienia)
        {
            ConnStr = connstr;
            IdUstawienia = idUstawienia;
        }
        /// <summary>
        /// Sends one request and deserializes the reply into T. If the token is missing or expired
        /// it logs in first; if that fails, nothing is sent and default(T) is returned. Only GET,
        /// DELETE, POST and PUT are sent, and any other type leaves the response empty. An empty or
        /// whitespace response also returns default(T) and skips both logging and the Last*
        /// updates.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, bool withOutEndPoint = false, List<Replace> replaceReponse = null, bool useCredentialsAtRequestUri = false)
        {
            if (!IsAuthorized)
                Authorize();
            if (IsAuthorized)
            {
                DateTime startExecution = DateTime.Now;
                Stopwatch sw = new Stopwatch();
                sw.Start();
                // a path from the site root (rest/all/V1/…) is sent as given, with the same token
                var url = GetUrl(endpoint, withOutEndPoint || useCredentialsAtRequestUri);
                var requestResponse = string.Empty;
                // The headers go onto the static SendHelperREST, so they are shared by every
                // instance. Each call therefore sets them again, the current token included.
                SendHelperREST.SetHeader("Content-Type", "application/json");
                SendHelperREST.SetHeader("Accept", "application/json");
                SendHelperREST.SetHeader("Authorization", string.Format("Bearer {0}", AccessToken));
                if (type == SendHelperREST.TypeREST.GET)
                    requestResponse = SendHelperREST.GET(url);
                else if (type == SendHelperREST.TypeREST.DELETE)
                    requestResponse = SendHelperREST.DELETE(url);
                else if (type == SendHelperREST.TypeREST.POST)
                    requestResponse = SendHelperREST.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                else if (type == SendHelperREST.TypeREST.PUT)
                    requestResponse = SendHelperREST.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body));
                // A status outside 200–299 parses the original, unreplaced body into
                // LastErrorOccurred. The call still goes on and tries to deserialize the reply
                // into T.
                if(SendHelperREST.LastStatusCode < 200 || SendHelperREST.LastStatusCode > 299)
                    LastErrorOccurred = DeserializeResponse<Shops.Magento.Definitions.Login.Response>(SendHelperREST.OrginalBody, false);
                if (!string.IsNullOrWhiteSpace(requestResponse))
                {
                    // Pairs are applied in list order, each one to the output of the previous, so
                    // a later pair can rewrite text produced by an earlier one. For example, [a→b,
                    // b→c] turns 'a' into 'c'.
                    if(replaceReponse != null)
                    {
                        foreach(var toReplace in replaceReponse)
                        {
                            if(requestResponse.Contains(toReplace.Old))
                            {
                                requestResponse = requestResponse.Replace(toReplace.Old, toReplace.New);
                            }
                        }
                    }
                    // These Last* values are copied only on this non-empty path, so after an empty
                    // reply they still describe the previous request.
                    LastStatusCode = SendHelperREST.LastStatusCode;
                    LastResponseBody = SendHelperREST.LastResponseBody;
                    LastRequestResponse = requestResponse;
                    sw.Stop();
                    // Each logged entry carries the serialized request body, the unmodified
                    // response body, the timing and the headers, keyed by IdUstawienia.
                    ERPBOX.SaveRequest(new ERPBOX.InputRequest()
                    {
                        API = string.Empty,
                        Request = (body == null ? string.Empty : SerializeRequest(body)),
                        Response = SendHelperREST.LastResponseBody,
                        Url = SendHelperREST.LastUrl,
                        ConnStr = ConnStr,
                        StartExecution = startExecution,
                        ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                        HttpCode = SendHelperREST.LastStatusCode,
                        RequestHeader = SendHelperREST.LastRequestHeader,
                        ResponseHeader = SendHelperREST.LastResponseHeader
                    }, IdUstawienia);
                    // isSingleObject is false here, so the whole replaced body is mapped straight
                    // onto T.
                    return DeserializeResponse<T>(requestResponse, false);
                }
            }
            return default;
        }

        /// <summary>
        /// Pages through searchCriteria with pages starting at 1 and a page size of 100, unless the
        /// endpoint already sets its own pageSize. Paging continues while a page returns exactly
        /// that many items.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type = SendHelperREST.TypeREST.GET, object filteringCriteria = null, List<Replace> replaceReponse = null)
        {
            List<TTwo> returned = new List<TTwo>();
            // ErrMsg is cleared so that it holds only messages from this listing. Errors of
            // individual pages are appended line by line.
            ErrMsg = string.Empty;
            try
            {
                // lastOffset is the 1-based page number. currentRecordOffset holds the size of the
                // page just read and decides whether paging continues.
                int lastOffset = 1, currentRecordOffset = 1, limit = 100;
                // A pageSize already present in the endpoint replaces the default of 100, so the
                // stop test compares against the real page size. The pattern only accepts values
                // starting with 1–9; for example, 'searchCriteria[pageSize]=50' gives limit 50.
                var ownPageSize = System.Text.RegularExpressions.Regex.Match(endpoint, @"searchCriteria\[pageSize\]=([1-9]\d*)");
                if (ownPageSize.Success)
                    limit = int.Parse(ownPageSize.Groups[1].Value);
                do
                {
                    try
                    {
                        var endpointThis = endpoint;
                        if(!endpointThis.Contains("searchCriteria[pageSize]"))
                            endpointThis = endpointThis.AddGetParameter2("searchCriteria[pageSize]", limit.ToString());
                        // endpointThis is rebuilt from the original endpoint on every pass, so
                        // only the current page number is appended.
                        endpointThis = endpointThis.AddGetParameter2("searchCriteria[currentPage]", lastOffset.ToString());
                        if (filteringCriteria != null)
                        {
                            // Filter criteria are sent as one JSON-serialized 'filters' parameter
                            // through AddGetParameter, not as searchCriteria fields.
                            endpointThis = endpointThis.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                        }
                        var response = DoRequest<TOne>(endpointThis, type, replaceReponse: replaceReponse);
                        if (response != null)
                        {
                            // TOne is read by reflection and must have total_count and items
                            // properties. Otherwise GetProperty returns null, the call throws into
                            // the catch below, and paging stops.
                            var count = response.GetType().GetProperty("total_count").GetValue(response);
                            if (count != null)
                                currentRecordOffset = (int)count;
                            // The item count overrides total_count, so the loop stops at the first
                            // page shorter than limit. With limit 100, pages of 100, 100 and 37
                            // items mean three requests and 237 items. Exactly 200 items cost a
                            // third request that returns none.
                            var iC = response.GetType().GetProperty("items").GetValue(response) as System.Collections.ICollection;
                            if (iC != null)
                                currentRecordOffset = iC.Count;
                            else
                                currentRecordOffset = 0;
                            if (iC != null)
                            {
                                // Each element is cast to TTwo. A failing cast throws into the
                                // catch, keeping the items added before it.
                                foreach (TTwo o in iC)
                                    returned.Add(o);
                            }
                        }
                        else
                        {
                            // A null result means the request or its deserialization failed.
                            // Paging stops, and a prefix is put before whatever ErrMsg already
                            // holds.
                            currentRecordOffset = 0;
                            ErrMsg = "Błąd serializacji zamówienia. Opis: " + ErrMsg;
                        }

                    }
                    catch (Exception ex)
                    {
                        // Errors stop paging but keep the items already collected.
                        currentRecordOffset = 0;
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                            ErrMsg += Environment.NewLine;
                        ErrMsg += ex.Message;
                    }
                    lastOffset++;
                } while (limit == currentRecordOffset);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }
            return returned;
        }
        /// <summary>
        /// Joins Url and the path with no separator, so Url must end with '/'. For example, Url
        /// 'U/' and 'orders' give 'U/rest/V1/orders', or 'U/orders' when withOutEndPoint is set.
        /// </summary>
        private string GetUrl(string invoke = "", bool withOutEndPoint = false)
        {
            if (withOutEndPoint)
                return string.Format("{0}{1}",
                    Url,
                    invoke);
            return string.Format("{0}{1}",
                                Url,
                                (Endpoint + invoke));
        }

        /// <summary>
        /// Must be called before DoRequest, because it is the only place that sets Url, which both
        /// GetUrl and the token request use.
        /// </summary>
        public void ForceAuthorizationIfNecessary(string url)
        {
            Url = url;
            if (!IsAuthorized)
                Authorize();
        }

        /// <summary>
        /// Expects Username and Password to have been set by SetAuthorizationParams. Returns the
        /// new state of the authorized flag.
        /// </summary>
        private bool Authorize()
        {
            // Sets the static SendHelper.SleepBetweenRequests switch to false, and the value stays
            // for later users of that helper.
            SendHelper.SleepBetweenRequests = false;
            // For the user name '2fa' in any case, the password is taken as a ready access token
            // and no login call is made. Instead, the token is tested by fetching tax rates
            // through a second instance.
            if(Username.ToLower() == "2fa")
            {
                isAuthorized = true;
                AccessToken = Password;
                TokenExpireTime = DateTime.Now.AddMinutes(30);
                // The second instance gets the same credentials, and its SetAuthorizationParams
                // marks it authorized. Its ForceAuthorizationIfNecessary therefore only sets Url
                // and does not call Authorize, which keeps this path from recursing.
                var connection = new Magento2(ConnStr, IdUstawienia);
                connection.SetAuthorizationParams(Username, Password);
                connection.ForceAuthorizationIfNecessary(Url);
                // The token counts as valid only if the tax-rate query succeeds.
                isAuthorized = GetTaxes(connection);
                return isAuthorized;
            }
            var auth = new Shops.Magento.Definitions.Login.auth();
            auth.password = Password;
            auth.username = Username;
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");
            // The token endpoint takes the credentials as JSON and answers 200 with the token as a
            // JSON string, hence the string deserialization below.
            string requestResponse = SendHelperREST.POST(GetUrl("integration/admin/token"), SendHelperREST.Type.JSON, SerializeRequest(auth));
            LastRequestResponse = requestResponse;
            if (SendHelperREST.LastStatusCode == 200)
            {
                var response = JsonConvert.DeserializeObject<string>(requestResponse);
                AccessToken = response;
                // The expiry is a local 30-minute estimate and is not read from the reply. After
                // it passes, IsAuthorized is false and the next DoRequest logs in again.
                TokenExpireTime = DateTime.Now.AddMinutes(30);
                isAuthorized = true;
                return true;
            }
            else
            {
                // A reply that cannot be parsed as an error object leaves LastErrorOccurred null
                // rather than throwing.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Shops.Magento.Definitions.Login.Response>(requestResponse);
                }
                catch
                {
                    LastErrorOccurred = null;
                }
            }
            isAuthorized = false;
            return false;
        }

        /// <summary>
        /// Probes the token by running a search on conn for tax rates of at least 0. Success means
        /// any returned rate, or a last status of 200 on the static SendHelperREST, so an empty but
        /// successful list still counts. On failure the helper's original body is parsed into
        /// LastErrorOccurred, and any exception yields false.
        /// </summary>
        private bool GetTaxes(Magento2 conn)
        {
            var endpoint = "taxRates/search?searchCriteria[filterGroups][0][filters][0][field]=rate&searchCriteria[filterGroups][0][filters][0][value]=0&searchCriteria[filterGroups][0][filters][0][conditionType]=gteq";
            bool taxesReceived = false;
            try
            {
                var taxes = conn.DoListRequest<ixraLio.Eksport.Interface.Produkt.Magento2.TaxesRates, ixraLio.Eksport.Interface.Produkt.Magento2.TaxRatesItem>(endpoint, SendHelperREST.TypeREST.GET);
                if ((taxes != null && taxes.Count > 0) || SendHelperREST.LastStatusCode == 200)
                {
                    taxesReceived = true;
                }
                else
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Shops.Magento.Definitions.Login.Response>(SendHelperREST.OrginalBody);
                }
            }
            catch (Exception)
            {
                taxesReceived = false;
            }
            return taxesReceived;
        }

        /// <summary>
        /// Stores the credentials. For '2fa' the password becomes the access token, and the
        /// instance is authorized at once for 999 minutes without a login call. For other users, a
        /// change of user name or password drops the token and backdates the expiry, so the next
        /// DoRequest logs in again. Passing the same credentials keeps the current token.
        /// </summary>
        public void SetAuthorizationParams(string username, string password)
        {
            if(username.ToLower() == "2fa")
            {
                Username = username;
                Password = password;
                TokenExpireTime = DateTime.Now.AddMinutes(-5);
                isAuthorized = true;
                AccessToken = password;
                TokenExpireTime = DateTime.Now.AddMinutes(999);
                return;
            }
            if (Username != username || password != Password)
            {
                isAuthorized = false;
                AccessToken = string.Empty;
                TokenExpireTime = DateTime.Now.AddMinutes(-5);
            }
            Username = username;
            Password = password;
        }

        /// <summary>
        /// Deserializuje odpowiedź na obiekt.
        /// </summary>
        /// <typeparam name="T">Typ odpowiedzi do zwrócenia.</typeparam>
        /// <param name="response">Odpowiedź.</param>
        /// <param name="isSingleObject">Czy obiekt jest złożony tylko z jednego obiektu.</param>
        /// <returns>Odpowiedź.</returns>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T loginResponse = default(T);
            try
            {
                // With isSingleObject the JSON must be an object with a wrapping key, and the
                // first value is returned. For example, {"order":{...}} yields the inner order.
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
                // A body that is valid JSON but does not fit T is read again as an error object.
                // Its message goes to ErrMsg, falling back to the serializer's message when empty.
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Shops.Magento.Definitions.Login.Response>(response);
                    ErrMsg = LastErrorOccurred.message;
                    if (string.IsNullOrEmpty(ErrMsg))
                        ErrMsg = ex.Message;
                }
                catch (JsonSerializationException ex2)
                {
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{Environment.NewLine}{ex.Message}{Environment.NewLine}" +
                              $"Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{Environment.NewLine}{ex2.Message}{Environment.NewLine}" +
                              $"Treść odpowiedzi:{Environment.NewLine}{response}";
                }
            }
            catch (Exception ex)
            {
                // Other failures, such as malformed JSON or a null body, start ErrMsg with the
                // exception message and append the error object's message. If that also fails,
                // ErrMsg is replaced by one text holding the second error and the raw body.
                ErrMsg = ex.Message;
                try
                {
                    LastErrorOccurred = JsonConvert.DeserializeObject<Shops.Magento.Definitions.Login.Response>(response);
                    ErrMsg += LastErrorOccurred.message;
                }
                catch(Exception ex2)
                {
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{ex2.Message}`{Environment.NewLine}Odpowiedź serwera: `{response}`";
                }
            }
            // default(T) is returned whenever deserialization failed, so callers see failure as a
            // null or default result.
            return loginResponse;
        }
        /// <summary>
        /// Uses the Newtonsoft defaults, so null properties are written and no naming conversion is
        /// applied.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }
    }
}
