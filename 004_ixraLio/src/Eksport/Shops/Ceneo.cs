/*
 * Wraps a JSON REST API that needs a short-lived bearer token, built on the static SendHelperREST
 * helper. DoRequest waits, gets a token through Authorize when none is valid, sets the shared
 * request headers and sends the verb. It then copies status and body into the Last* properties and
 * turns the text into T through DeserializeResponse. DoCollectionRequest and DoListRequest call
 * DoRequest once per page and read paging data and items from the typed reply by reflection, so
 * the property names they look up must exist on TOne. The paging methods catch exceptions into
 * ErrMsg and return the items gathered so far, while DeserializeResponse records parse failures in
 * ErrMsg and LastErrorOccurred and returns default.
 */
using ixraLio.Eksport.Shops.Definitions.Ceneo.Error;
using ixraLio.ExtensionMethods;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace ixraLio.Eksport.Shops
{
    /// <summary>
    /// Token state is kept per instance, and each request sets the Authorization header on
    /// SendHelperREST again before sending, so the header matches this instance's current token at
    /// send time.
    /// </summary>
    internal class Ceneo
    {
        #region parameters
        private string ConnStr { get; set; } = string.Empty;

        /// <summary>
        /// Sent as-is after "Basic " in Authorize, so it must already be in the encoded form the
        /// token endpoint expects.
        /// </summary>
        private string ApiKey { get; set; } = string.Empty;

        /// <summary>
        /// Set to true only by a successful Authorize; IsAuthorized also needs an unexpired token
        /// before it reports true.
        /// </summary>
        private bool isAuthorized;

        /// <summary>
        /// Milliseconds DoRequest sleeps before every request, including each page of the paging
        /// methods; zero or less skips the pause.
        /// </summary>
        public int CzasPostoju { get; set; }

        public bool LastRequestResult { get; set; }

        public int LastStatusCode { get; set; }

        /// <summary>
        /// Filled when an error body is parsed in Authorize or DeserializeResponse; Authorize sets
        /// it back to null when the error body cannot be parsed.
        /// </summary>
        public Error LastErrorOccurred { get; set; }

        public string ErrMsg { get; set; } = string.Empty;

        public string LastRequestResponse { get; set; } = string.Empty;

        public string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// Only Authorize writes this, so after DoRequest it still holds the headers of the last
        /// token response.
        /// </summary>
        public string LastResponseHeader { get; set; } = string.Empty;

        public string AccessToken { get; set; }

        private string Url = "https://developers.ceneo.pl/";

        public DateTime TokenExpireTime { get; set; }

        public bool IsAuthorized
        {
            get
            {
                if (!isAuthorized)
                    return false;

                // Treats the token as expired five minutes early: Authorize sets expiry to now
                // plus 15 minutes, so a token fetched at time t is reused until t+10 min, and the
                // next DoRequest after that fetches a new one.
                return this.TokenExpireTime.AddMinutes(-5) > DateTime.Now;
            }
        }

        private string ClientId { get; set; }

        private string ClientSecret { get; set; }
        #endregion parameters


        public Ceneo(string apiKey, string connStr)
        {
            this.ApiKey = apiKey;
            this.ConnStr = connStr;
        }

        /// <summary>
        /// endpoint is relative to Url. Returns default when authorization fails (ErrMsg is then
        /// set by Authorize) or when the response text is blank; otherwise it returns the
        /// deserialized T, which is also default if parsing failed.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, string content_type = "application/json")
        {
            if (CzasPostoju > 0)
                Thread.Sleep(CzasPostoju);

            // Authorize runs before the headers below are set because it writes its own Basic
            // Authorization header; setting the Bearer header afterwards replaces it for the real
            // request.
            if(!IsAuthorized)
                Authorize();

            // Checked again so that a failed Authorize skips the call entirely.
            if(IsAuthorized)
            {
                string response = string.Empty;

                SendHelperREST.SetHeader("Content-Type", content_type);
                SendHelperREST.SetHeader("Accept", "application/json");
                SendHelperREST.SetHeader("Authorization", $"Bearer {this.AccessToken}");
                // Emptied before each call so no Login or Password left on the shared helper by
                // earlier code stays set for this request.
                SendHelperREST.Login = string.Empty;
                SendHelperREST.Password = string.Empty;

                // wykonaj odpowiednie żądanie
                if (type == SendHelperREST.TypeREST.GET)
                {
                    response = SendHelperREST.GET(GetUrl(endpoint), true, true);
                }
                else if (type == SendHelperREST.TypeREST.DELETE)
                {
                    response = SendHelperREST.DELETE(GetUrl(endpoint), true, true);
                }
                else if (type == SendHelperREST.TypeREST.POST)
                {
                    // A null body is serialized by Json.NET as the text null for POST and PATCH,
                    // while PUT sends an empty string instead.
                    response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
                }
                else if (type == SendHelperREST.TypeREST.PUT)
                {
                    response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, body == null ? string.Empty : SerializeRequest(body), "utf-8", true, true);
                }
                else if (type == SendHelperREST.TypeREST.PATCH)
                {
                    response = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true);
                }

                // zapisz informację o ostatnio wykoanym żądaniu
                LastStatusCode = SendHelperREST.LastStatusCode;
                // Status and body are copied straight after the call. A verb not handled above
                // leaves response empty, so the method returns default.
                LastResponseBody = SendHelperREST.LastResponseBody;
                LastRequestResponse = response;

                // jeżeli wystąpi odpowiedź serwara - przetwórz ją
                if (!string.IsNullOrWhiteSpace(response))
                    return DeserializeResponse<T>(response);

                return default;
            }

            return default;
        }

        /// <summary>
        /// TOne must expose an int property pages and an _embedded object whose items property is a
        /// collection of TTwo. Missing properties throw inside the per-page try and are appended to
        /// ErrMsg. ErrMsg is reset at the start, so it holds only this call's errors.
        /// </summary>
        public List<TTwo> DoCollectionRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null)
        {
            var result = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {
                // Pages are 1-based. maxPages starts at 1 so the first page is fetched, then the
                // reply's pages value sets how many follow; for example pages = 3 gives requests
                // for pages 1, 2 and 3.
                int pageNumber = 1;
                int maxPages = 1;

                do
                {
                    try
                    {
                        // dodaj argumenty zapytania 
                        string ep = endpoint;
                        // Any occurrence of the text limit in the endpoint, even inside another
                        // word or value, stops the default page size of 50 from being added.
                        if (!ep.Contains("limit"))
                            ep = ep.AddGetParameter("limit", "50");
                        ep = ep.AddGetParameter("page", pageNumber.ToString());
                        // Filters travel as one JSON text in a single filters parameter.
                        if (filteringCriteria != null)
                            ep = ep.AddGetParameter("filters", SerializeRequest(filteringCriteria));

                        TOne response = DoRequest<TOne>(ep, type);

                        if (response != null)
                        {
                            // Unboxing cast: pages must hold an int value, otherwise this page
                            // throws and the error is recorded.
                            maxPages = (int)response.GetType().GetProperty("pages").GetValue(response, null);
                            object _embedded = response.GetType().GetProperty("_embedded").GetValue(response, null);
                            // Each element is cast to TTwo by the foreach; a null items collection
                            // throws and is recorded for that page.
                            foreach (TTwo item in (_embedded.GetType().GetProperty("items").GetValue(_embedded, null) as ICollection))
                                result.Add(item);
                        }
                        else
                            break;    
                    }
                    catch (Exception ex)
                    {
                        // A failed page is logged on its own line and the loop moves on to the
                        // next page with maxPages unchanged.
                        ErrMsg += string.IsNullOrWhiteSpace(ErrMsg) ? "" : Environment.NewLine;
                        ErrMsg += ex.Message;
                    }

                    pageNumber++;
                } while (pageNumber <= maxPages);
            }
            catch (Exception ex)
            {
                // The outer catch replaces any per-page messages already collected.
                ErrMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// Differs from DoCollectionRequest in the reply shape and in how filters are sent. TOne
        /// must have __metadata with an int page_count and a data collection of TTwo, and filter
        /// properties become separate query parameters. Any page with a missing piece sets maxPages
        /// to 0, so the loop stops after it.
        /// </summary>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            var result = new List<TTwo>();

            ErrMsg = string.Empty;

            try
            {
                int pageNumber = 1;
                int maxPages = 1;

                do
                {
                    try
                    {
                        // dodaj argumenty zapytania 
                        string ep = endpoint;
                        if (!ep.Contains("limit"))
                            ep = ep.AddGetParameter("limit", "50");
                        ep = ep.AddGetParameter("page", pageNumber.ToString());
                        if (filteringCriteria != null)
                        {
                            // Only non-null public properties are sent, each as name = ToString()
                            // of the value. With isUrlEncode the values are URL-encoded first;
                            // names never are.
                            List<SendHelper.Params> properties = GetPropertyValues(filteringCriteria);
                            if (properties != null && properties.Count() > 0)
                            {
                                foreach (SendHelper.Params item in properties)
                                {
                                    if (isUrlEncode)
                                        ep = ep.AddGetParameter(item.paramName, System.Web.HttpUtility.UrlEncode(item.paramValue));
                                    else
                                        ep = ep.AddGetParameter(item.paramName, item.paramValue);
                                }
                            }
                        }

                        // pobierz wyniki 
                        TOne response = DoRequest<TOne>(ep, type, null);

                        if (response != null)
                        {
                            // odczytaj metadane
                            var metadata = response.GetType().GetProperty("__metadata").GetValue(response, null);
                            // A null __metadata is read as an error reply: error_description from
                            // the raw body goes into ErrMsg and paging stops.
                            if (metadata != null)
                                maxPages = (int)metadata.GetType().GetProperty("page_count").GetValue(metadata, null);
                            else
                            {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                                {
                                    Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(SendHelperREST.LastResponseBody);
                                    this.ErrMsg = error.error_description;
                                }

                                // Setting 0 ends the do-while after this page because pageNumber
                                // is already at least 1 when the condition is checked.
                                maxPages = 0;
                            }
                            // odczytaj liste obiektów
                            ICollection data = response.GetType().GetProperty("data").GetValue(response, null) as ICollection;
                            if (data != null)
                            {
                                foreach (TTwo item in data)
                                    result.Add(item);
                            }
                            else
                            {
                                Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(SendHelperREST.LastResponseBody);
                                // With no "data", the loop ends after the current page.
                                maxPages = 0;
                                this.ErrMsg = error.error_description;
                            }
                        }
                        else
                        {
                            // A null response means DoRequest returned default (failed
                            // authorization, or blank or unparseable text); the body, if there is
                            // one, is tried as an error reply.
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody))
                            {
                                Definitions.SellyAPI.Error error = JsonConvert.DeserializeObject<Definitions.SellyAPI.Error>(SendHelperREST.LastResponseBody);
                                this.ErrMsg = error.error_description;
                            }

                            maxPages = 0;
                        }    
                    }
                    catch (Exception ex)
                    {
                        ErrMsg += string.IsNullOrWhiteSpace(ErrMsg) ? "" : Environment.NewLine;
                        ErrMsg += ex.Message;
                    }

                    pageNumber++;
                } while (pageNumber <= maxPages);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return result;
        }

        /// <summary>
        /// obj must not be null. Example: an object with status = 2, name = null and tag declared
        /// as object yields one pair, status = "2"; name is dropped for being null and tag because
        /// its declared type name is Object.
        /// </summary>
        private List<SendHelper.Params> GetPropertyValues(object obj)
        {
            var values = new List<SendHelper.Params>();

            Type MyType = obj.GetType();
            PropertyInfo[] props = MyType.GetProperties();
            foreach (PropertyInfo prop in props)
            {
                if (prop.PropertyType.Name != "Object")
                {
                    object propValue = prop.GetValue(obj);

                    if (propValue != null)
                        values.Add(new SendHelper.Params() { paramName = prop.Name, paramValue = propValue.ToString() });
                }
            }

            return values;
        }

        /// <summary>
        /// Metoda zwraca URL funkcji
        /// </summary>
        /// <param name="invoke">Wywoływana funkcja</param>
        /// <returns>Url funkcji</returns>
        private string GetUrl(string invoke = "")
        {
            // Plain concatenation with no separator added, so the endpoint should not start with a
            // slash, since Url already ends with one.
            return $"{this.Url}{invoke}";
        }

        /// <summary>
        /// Returns true only for status 204 with response headers that contain an access_token
        /// entry. Every failure empties AccessToken, clears isAuthorized and leaves a reason in
        /// ErrMsg. It overwrites the shared Content-Type, Accept and Authorization headers.
        /// </summary>
        private bool Authorize()
        {
            SendHelperREST.SetHeader("Content-Type", "application/json");
            SendHelperREST.SetHeader("Accept", "application/json");
            SendHelperREST.SetHeader("Authorization", $"Basic {this.ApiKey}");

            // The token comes back in the response headers, not the body, which is why
            // LastResponseHeader is kept below.
            string response = SendHelperREST.GET($"{this.Url}AuthorizationService.svc/GetToken?grantType=client_credentials", true, true);

            // zapisz informację o ostatnio wykoanym żądaniu
            LastRequestResponse = response;
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            LastResponseHeader = SendHelperREST.LastResponseHeader;

            // jeżeli żądanie zakończone sukcesem - przetwórz nagłówek odpowiedzi
            if (LastStatusCode == 204 && !string.IsNullOrWhiteSpace(LastResponseHeader))
            {
                // Captures the run of non-space characters after "access_token:" and any spaces;
                // for a header line "access_token: abc123", group 1 is "abc123".
                string pattern = @"access_token:\s*(\S+)";
                System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(LastResponseHeader, pattern);

                if (match.Success)
                {
                    // pobierz dane z nagłowków odpowiedzi
                    string tokenAccess = match.Groups[1].Value;

                    // zapisz dane
                    this.AccessToken = tokenAccess;
                    // A fixed local-clock lifetime of 15 minutes; nothing from the response is
                    // used for it.
                    this.TokenExpireTime = DateTime.Now.AddMinutes(15);
                    this.isAuthorized = true;
                    this.ErrMsg = string.Empty;
                    return true;
                }
                else
                {
                    this.ErrMsg = "Błąd podczas pobierania tokenu.";
                    this.AccessToken = string.Empty;
                    this.isAuthorized = false;
                    return false;
                }
            }
            else if (LastStatusCode == 401)  // brak autoryzacji
            {
                this.ErrMsg = "Brak autoryzacji.";
                this.AccessToken = string.Empty;
                this.isAuthorized = false;
                return false;
            }
            else
            {
                // przetwórz błąd i zapisz
                try
                {
                    // For any other status the body is tried as an Error; a non-JSON body ends in
                    // the catch, with the exception text as ErrMsg.
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<Error>(response);
                    this.ErrMsg = this.LastErrorOccurred?.Message;
                }
                catch (Exception ex)
                {
                    this.LastErrorOccurred = null;
                    this.ErrMsg = ex.Message;
                }
                this.AccessToken = string.Empty;
                this.isAuthorized = false;
                return false;
            }
        }

        public void SetAuthorizationParams(string client_id, string client_secret)
        {
            ClientId = client_id;
            ClientSecret = client_secret;
        }

        /// <summary>
        /// Metoda serilizuje obiekt
        /// </summary>
        /// <param name="object">Obiekt do serializacji</param>
        /// <returns>ciąg tekstowy - obiekt zserializowany</returns>
        protected string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Metoda deserializuje odpowiedź z serwera
        /// </summary>
        /// <param name="response">Ciąg znaków JSON</param>
        /// <returns>Odpowiedź serwera zdeserializowana</returns>
        protected T DeserializeResponse<T>(string response)
        {
            // Returns default whenever parsing into T fails. A JsonSerializationException (JSON of
            // the wrong shape) and any other exception, such as malformed text, take separate
            // branches. Both try the text as an Error and put its Message in ErrMsg, falling back
            // to a message that quotes the raw response.
            T result = default;

            try
            {
                result = JsonConvert.DeserializeObject<T>(response);
            }
            catch (JsonSerializationException jsonSerializationException)
            {
                try
                {
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<Error>(response);

                    ErrMsg = this.LastErrorOccurred.Message;
                }
                catch (JsonSerializationException ex)
                {
                    // Reached only if the Error parse also throws a JsonSerializationException;
                    // the message joins both exception texts and the response body.
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Ceneo:{Environment.NewLine}{jsonSerializationException.Message}{Environment.NewLine}Błąd podczas deserializacji komunikatu błędu Ceneo:{Environment.NewLine}{ex.Message}{Environment.NewLine}Treść odpowiedzi:{Environment.NewLine}{response}";
                }
            }
            catch (Exception ex)
            {
                try
                {
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<Error>(response);

                    // The Error's Message is preferred; when it is missing, the original exception
                    // text and the body are reported instead.
                    if (this.LastErrorOccurred != null && !string.IsNullOrEmpty(this.LastErrorOccurred.Message))
                        ErrMsg = this.LastErrorOccurred.Message;
                    else
                        ErrMsg = $"Wystąpił błąd. Treść błędu: `{ex.Message}`{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}Odpowiedź serwera:{Environment.NewLine} `{response}`";
                }
                catch (Exception e)
                {
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{e.Message}`{Environment.NewLine}{Environment.NewLine}{Environment.NewLine}Odpowiedź serwera:{Environment.NewLine} `{response}`";
                }
            }

            return result;
        }
    }
}
