/*
 * Wraps a retailer REST API. DoLoginRequest gets a bearer token by sending the client id and
 * secret as basic auth. DoRequest fetches a new token once TokenExpiryTime has passed, then waits
 * CzasPostoju ms. It sends the call through the static SendHelperREST helper, or through
 * UploadInvoice for a binary PDF body. It copies the outcome into the Last* properties, logs each
 * attempt with ERPBOX.SaveRequest and deserializes the JSON. DoListRequest calls DoRequest once
 * per numbered page and gathers the rows. Most errors end up in ErrMsg, but UploadInvoice throws
 * when the status is not a success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using bralaVik.Helpers.New;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;

namespace ixraLio.Eksport.Shops
{
    class BOL
    {
        /** <summary>Objekty ostatniego zapytania</summary> */
        public string LastRequestHeader { get; set; } = string.Empty;
        public string LastResponseHeader { get; set; } = string.Empty;
        /** <summary>Opis błędu</summary> */
        public string ErrMsg { get; set; }
        /** <summary>Czas postoju pomiędzy wywołaniem</summary> */
        public int CzasPostoju { get; set; }
        /// <summary>
        /// UTC instant after which DoRequest logs in again. It starts as DateTime.MinValue, so the
        /// first DoRequest on a new object always calls DoLoginRequest.
        /// </summary>
        private System.DateTime TokenExpiryTime;
        private string ConnStr { get; set; }
        private int IdUstawienia { get; set; }
        /// <summary>
        /// Base address that GetUrl puts in front of every endpoint. Endpoints are appended
        /// directly after its trailing slash.
        /// </summary>
        string Url = "https://api.bol.com/";
        /** <summary>ID klienta</summary> */
        private string ClientID { get; set; } = string.Empty;
        /** <summary>Hasło klienta</summary> */
        private string ClientSecret { get; set; } = string.Empty;
        private string AccessToken { get; set; } = string.Empty;

        /// <summary>
        /// Passed to the login client, so the token request uses the system's Internet Explorer
        /// proxy settings.
        /// </summary>
        private bool UseIEProxy = true;
        /** <summary>Objekty ostatniego zapytania</summary> */
        public string LastRequestResponse { get; set; } = string.Empty;
        public string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// Only stores credentials and the logging settings (connection string and settings id). No
        /// network call happens here; the token is fetched later by DoRequest.
        /// </summary>
        public BOL(string clientID, string clientSecret, bool sandBox, string connStr, int idUstawienia)
        {
            IdUstawienia = idUstawienia;
            ConnStr = connStr;
            ClientID = clientID;
            ClientSecret = clientSecret;
            if (sandBox)
            {
                Url = "https://api.bol.com/";
            }
            else
            {
                Url = "https://api.bol.com/";
            }
        }
        public bool LastRequestResult { get; set; }
        public int LastStatusCode { get; set; }

        /// <summary>
        /// Splits a raw header block into lines on Environment.NewLine by way of '~', then splits
        /// each line on ':'. Only lines with exactly one colon are kept, so a line such as "X:
        /// a:b", or one containing '~', is dropped. The first occurrence of a name wins, lookup is
        /// case-sensitive, and a missing field returns an empty string.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            var headerFields = header.Replace(Environment.NewLine, "~").Split('~');
            var headers = new Dictionary<string, string>();
            foreach (var headerField in headerFields)
            {
                var field = headerField.Split(':');
                if (field.Count() == 2)
                {
                    if (headers.Where(a => a.Key == field[0].Trim()).Count() == 0)
                    {
                        headers.Add(field[0].Trim(), field[1].Trim());
                    }
                }
            }
            if (headers.ContainsKey(fieldName))
            {
                return headers[fieldName];
            }
            return string.Empty;
        }
        /// <summary>
        /// Makes a form-encoded POST with no fields, authenticating with basic auth. On HTTP 200
        /// with a non-empty access_token, it stores the token and returns true. Any other outcome
        /// returns false and leaves the previous AccessToken untouched.
        /// </summary>
        public bool DoLoginRequest()
        {
            // This local Url hides the field, so the login address does not depend on the API base
            // address.
            string Url = "https://login.bol.com/token?grant_type=client_credentials";
            Chilkat.HttpRequest req = new Chilkat.HttpRequest();
            req.Charset = "UTF-8";
            Chilkat.Http http = new Chilkat.Http();
            // If the component does not unlock, nothing is sent and LastStatusCode keeps its old
            // value.
            bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success)
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.RequiredContentType = "application/json";
                http.UseIEProxy = UseIEProxy;
                http.Password = ClientSecret;
                http.Login = ClientID;
                http.UserAgent = webserwisy.UserAgent;
                Chilkat.HttpResponse resultResponse = http.PostUrlEncoded(Url, req);
                if (resultResponse != null)
                {
                    LastStatusCode = resultResponse.StatusCode;
                    // A body that does not parse gives null, and DeserializeResponse writes the
                    // reason into ErrMsg.
                    var json = DeserializeResponse<Response.BOL.Login.Response>(resultResponse.BodyStr, false);
                    if (resultResponse.StatusCode == 200 && json != null && !string.IsNullOrEmpty(json.access_token))
                    {
                        // Expires 50 seconds early. For example, expires_in 299 means DoRequest
                        // logs in again once 249 seconds have passed.
                        TokenExpiryTime = DateTime.UtcNow.AddSeconds(json.expires_in - 50);
                        AccessToken = json.access_token;
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // 0 means that no response object came back at all.
                    LastStatusCode = 0;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Posts pdfBytes as a multipart part named "invoice" with the file name invoice.pdf and a
        /// PDF content type, using the given bearer token. It blocks on the async calls through
        /// .Result. It records the status and body on both the success and the error path. On a
        /// non-2xx status it throws, and the exception leaves DoRequest before that call is logged.
        /// </summary>
        public string UploadInvoice(string url, byte[] pdfBytes, string accessToken)
        {
            using (var client = new HttpClient())
            using (var content = new MultipartFormDataContent())
            {
                var fileContent = new ByteArrayContent(pdfBytes);
                fileContent.Headers.ContentType =
                    System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/pdf");

                content.Add(fileContent, "invoice", "invoice.pdf");

                var request = new HttpRequestMessage(HttpMethod.Post, url);

                request.Headers.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", accessToken);

                request.Headers.Accept.Add(
                    new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(
                        "application/vnd.retailer.v10+json"));

                request.Content = content;

                var response = client.SendAsync(request).Result;

                var respBody = response.Content.ReadAsStringAsync().Result;

                if (!response.IsSuccessStatusCode)
                {
                    LastStatusCode = (int)response.StatusCode;
                    LastResponseBody = respBody;

                    throw new Exception(
                        $"Błąd API: {response.StatusCode}\n{respBody}");
                }

                LastStatusCode = (int)response.StatusCode;
                LastResponseBody = respBody;

                return respBody;
            }
        }

        /// <summary>
        /// Set while the single 502 retry runs, so the nested DoRequest call does not retry again;
        /// the finally block resets it. It is an instance field, so every call on this object
        /// shares it.
        /// </summary>
        private bool retrying502;

        /** <summary>Wywołanie zapytania do API</summary> */
        public T DoRequest<T>(
            string endpoint,
            SendHelperREST.TypeREST type,
            object body = null)
        {
            // The token is refreshed before the pause and before the Authorization header is
            // built, so the header carries the newest token.
            if (DateTime.UtcNow >= TokenExpiryTime)
            {
                DoLoginRequest();
            }

            // Pause in milliseconds before every call. This includes the 502 retry and each page
            // that DoListRequest requests.
            if (CzasPostoju > 0)
            {
                System.Threading.Thread.Sleep(CzasPostoju);
            }

            string Url = GetUrl(endpoint);

            DateTime temp_start = DateTime.Now;
            var sw = new System.Diagnostics.Stopwatch();
            sw.Start();

            var loginSend = false;
            string response = string.Empty;

            // Authorization is set for every type, but BINARY does not go through SendHelperREST.
            // On that path UploadInvoice receives AccessToken directly.
            SendHelperREST.SetHeader("Authorization", "Bearer " + AccessToken);

            if (type != SendHelperREST.TypeREST.BINARY)
            {
                SendHelperREST.SetHeader("Content-Type", "application/vnd.retailer.v10+json");
                SendHelperREST.SetHeader("Accept", "application/vnd.retailer.v10+json");
            }
            else
            {
                // Marks the BINARY path, where UploadInvoice has already filled LastStatusCode and
                // LastResponseBody. The helper's older values must not overwrite them.
                loginSend = true;
            }

            // A TypeREST value not handled below leaves response empty, so the call is still
            // logged and default(T) is returned.
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(Url, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(Url, true);
            }
            else if (type == SendHelperREST.TypeREST.BINARY)
            {
                response = UploadInvoice(Url, (byte[])body, AccessToken);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                // POST and PUT send body as compact JSON; GET and DELETE ignore body.
                response = SendHelperREST.POST(Url, SendHelperREST.Type.JSON, SerializeRequest(body));
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(Url, SendHelperREST.Type.JSON, SerializeRequest(body));
            }
            if (!loginSend)
            {
                LastStatusCode = SendHelperREST.LastStatusCode;
                LastResponseBody = SendHelperREST.LastResponseBody;
                LastRequestHeader = SendHelperREST.LastRequestHeader;
                LastResponseHeader = SendHelperREST.LastResponseHeader;
            }

            sw.Stop();

            // Every attempt is logged, including the first 502 attempt. For BINARY, Json.NET
            // writes the byte array into Request as a Base64 string. The header fields then hold
            // whatever the last non-binary call left in LastRequestHeader and LastResponseHeader.
            var temp = new ERPBOX.InputRequest()
            {
                API = ClientID,
                Request = body == null ? string.Empty : SerializeRequest(body),
                Response = LastResponseBody,
                Url = Url,
                ConnStr = this.ConnStr,
                StartExecution = temp_start,
                ExecuteTime = (decimal)sw.Elapsed.TotalSeconds,
                HttpCode = LastStatusCode,
                RequestHeader = LastRequestHeader,
                ResponseHeader = LastResponseHeader
            };
            ERPBOX.SaveRequest(temp, IdUstawienia);

            // An empty or whitespace-only body returns default(T) without deserializing, whatever
            // the status code.
            if (!string.IsNullOrWhiteSpace(response))
            {
                // A 502 with a non-empty body causes one retry after 1.5 seconds by recursion; a
                // second 502 is passed on to deserialization. Each attempt is logged separately and also
                // waits for CzasPostoju again.
                if (LastStatusCode == 502 && !retrying502)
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
                // A body that does not match T returns default(T) and sets ErrMsg instead of
                // throwing.
                return DeserializeResponse<T>(response, false);
            }
            return default(T);
        }

        /** <summary>Wywołanie zapytania zwracającego listę stronicowaną</summary> */
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            List<TTwo> result = new List<TTwo>();

            // Domyślnie nie ma błędów
            ErrMsg = string.Empty;

            try
            {
                var actualPage = 1;
                var numberOfPages = 1;
                do
                {
                    try
                    {
                        var queryTmp = endpoint;

                        // limit=25 is added only when the text "limit" appears nowhere in the
                        // endpoint, including inside a path segment or another parameter name.
                        if (!queryTmp.Contains("limit"))
                        {
                            queryTmp = queryTmp.AddGetParameter("limit", "25");
                        }

                        // queryTmp starts again from endpoint on each pass, so only one page
                        // parameter is ever present.
                        queryTmp = queryTmp.AddGetParameter("page", actualPage.ToString());

                        if (filteringCriteria != null)
                        {
                            if (isUrlEncode)
                            {
                                // With isUrlEncode, the JSON filter is URL-encoded here before it
                                // is appended; otherwise the raw JSON text is handed to
                                // AddGetParameter.
                                queryTmp = queryTmp.AddGetParameter("filters", System.Web.HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            }
                            else
                            {
                                queryTmp = queryTmp.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                            }
                        }

                        var response = DoRequest<TOne>(queryTmp, type);

                        // A null page comes from an empty body or a failed parse. It ends paging,
                        // and ErrMsg is overwritten with error_description parsed from the
                        // helper's last body.
                        if (response == null)
                        {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                var data = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                ErrMsg = data.error_description;
                            }

                            numberOfPages = 0;
                        }
                        else
                        {
                            // If TOne has no "pages" property, GetProperty returns null. The
                            // exception that follows is caught below, and paging continues only
                            // while actualPage is still within the last known page count.
                            object pages = response.GetType().GetProperty("pages").GetValue(response, null);
                            if (pages == null)
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    var data = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    ErrMsg = data.error_description;
                                }

                                numberOfPages = 0;
                            }
                            else
                            {
                                // The unboxing cast needs a boxed int. An int? with a value
                                // unboxes fine, but a long would throw and be caught per page.
                                numberOfPages = (int)pages;

                            }

                            if (!(response.GetType().GetProperty("list").GetValue(response, null) is System.Collections.ICollection list))
                            {
                                var data = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                // Setting numberOfPages to 0 here, after it has already been set
                                // from the response, ends paging after this page.
                                numberOfPages = 0;
                                ErrMsg = data.error_description;
                            }
                            else
                            {
                                // Each item is cast to TTwo. An item of another type throws
                                // InvalidCastException, which the per-page catch handles; rows
                                // already added from that page are kept.
                                foreach (TTwo row in list)
                                {
                                    result.Add(row);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Page errors are appended on separate lines, so after a multi-page run
                        // ErrMsg can hold several messages.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += System.Environment.NewLine;
                        }
                        ErrMsg += e.Message;
                    }
                    actualPage += 1;
                }
                while (actualPage <= numberOfPages);
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
            }
            return result;
        }

        /** <summary>Ustawienie adresu skryptu</summary> */
        private string GetUrl(string endpoint = "")
        {
            // Plain concatenation with no separator added. For example, endpoint "orders" is
            // placed straight after Url's trailing slash.
            return string.Format("{0}{1}", Url, endpoint);
        }

        /// <summary>
        /// With isSingleObject, the JSON must be an object whose first property value is the
        /// result, so {"order": {...}} yields the inner order. Otherwise the whole body is mapped
        /// onto T. Any failure returns default(T) and puts the exception text and the raw body into
        /// ErrMsg. This includes an empty object, where First() throws.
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
            catch (Exception e)
            {
                ErrMsg = string.Format("Wystąpił błąd podczas serializacji . Treść błędu: `{1}`{0}Odpowiedź serwera: `{2}`", Environment.NewLine, e.Message, response);
            }
            return result;
        }

        protected static string SerializeRequest(object @object)
        {
            // Json.NET's default settings are used, so null properties are written as null rather
            // than left out.
            return JsonConvert.SerializeObject(@object, Formatting.None);
        }
    }
}
