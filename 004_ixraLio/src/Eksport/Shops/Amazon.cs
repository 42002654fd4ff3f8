/*
 * Calls a marketplace REST API and its OAuth token service, and turns every failure into text in
 * ErrMsg or entries in evLog instead of throwing. DoRequest puts a Bearer header built from
 * AccessToken on the SendHelperREST helper, sends by verb to the base Url plus the endpoint, then
 * at once copies the helper's last status and body into this instance, logs the call through
 * SaveRequest with the token masked, and parses the reply with DeserializeResponse. DoListRequest
 * loops over DoRequest page by page, reading "page" and "list" by reflection. GetAccessToken and
 * GetRefreshToken post form data through DoNetRequest, a separate HttpClient path, and log each
 * outcome to evLog.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Net.Http;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using bralaVik.Helpers.New;
using ixraLio.ExtensionMethods;
using System.Web;
using System.Net;
using System.Management;
using System.Web.UI;
using ixraLio.DataNew;
using System.Data.Entity;
using Newtonsoft.Json.Linq;

namespace ixraLio.Eksport.Shops {
    class Amazon {
        /// <summary>
        /// Sent as the Bearer token by DoRequest and masked in its log; GetAccessToken returns a
        /// new token but does not write it here, so callers must assign it.
        /// </summary>
        public string AccessToken { get; set; } = string.Empty;
        public string RefreshToken { get; set; } = string.Empty;
        public bool IsRenewal { get; set; }
        public string ErrMsg { get; set; }
        /// <summary>
        /// Inserted as application_id into the consent URL built by GetAuthUrl.
        /// </summary>
        private string ApplicationId { get; set; }
        private string MarketplaceId { get; set; } = string.Empty; //Id Marketplace
        /// <summary>
        /// Both token requests send this and ClientSecret in the form body.
        /// </summary>
        private string ClientID { get; set; } = "YOUR_CLIENT_ID";
        private string ClientSecret { get; set; } = "YOUR_CLIENT_SECRET";
        /// <summary>
        /// Appended to the consent URL as redirect_uri without URL encoding.
        /// </summary>
        private string RedirectUri { get; set; } = "https://www.marketplace-app.example/Marketplace/AmazonReceive";
        /// <summary>
        /// GetEmoAuthUrl uses EmoSetUri when start is true and EmoGetUri otherwise.
        /// </summary>
        private string EmoSetUri { get; set; } = "https://www.marketplace-app.example/Marketplace/AmazonStart";
        private string EmoGetUri { get; set; } = "https://www.marketplace-app.example/Marketplace/GetAccessCode";
        /// <summary>
        /// When empty, SaveRequest skips the database entirely, so nothing is logged.
        /// </summary>
        private string ConnStr = string.Empty;
        /// <summary>
        /// Przechowuje adres URL do komunikacji z serwisem Amazon
        /// </summary>
        private string Url { get; set; }
        public bool LastRequestResult { get; set; }
        /// <summary>
        /// Set by DeserializeResponse when a reply that does not fit the target type parses as an
        /// ErrorDefinition.
        /// </summary>
        public ErrorDefinition LastErrorOccurred { get; set; }
        /// <summary>
        /// Updated only by DoRequest, from the helper's value right after the send; DoRequestUni
        /// leaves it unchanged.
        /// </summary>
        public int LastStatusCode { get; set; }
        public string LastRequestResponse { get; set; } = string.Empty;
        public string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// SaveRequest returns one of these with Count and Second left at zero.
        /// </summary>
        public class LastReq {
            public int Count { get; set; }
            public int Second { get; set; }
        }

        /// <summary>
        /// Lista zdarzeń (logów)
        /// </summary>
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        public Amazon(string url, string connStr, string marketplaceId, string accessToken, string refreshToken) {
            ConnStr = connStr;
            MarketplaceId = marketplaceId;
            AccessToken = accessToken;
            RefreshToken = refreshToken;
            Url = url;
        }

        /// <summary>
        /// Metoda uniwersalna do wykonywania 
        /// zapytań REST, zwraca obiekt w postaci jsona
        /// </summary>
        /// <param name="endpoint">Punkt końcowy</param>
        /// <param name="type">Typ zapytania (get,put,post,delete)</param>
        /// <param name="body">Dowolna klasa która jest serializowana w json i doklejana do body requestu</param>
        /// <returns></returns>
        public T DoRequestUni<T>(string endpoint, SendHelperREST.TypeREST type, object body = null) {

            // Takes an absolute URL, adds no Authorization header, neither logs the call nor
            // copies Last* values; a PATCH type matches no branch, leaves the response empty and
            // so returns default(T).
            string response = string.Empty;

            if (type == SendHelperREST.TypeREST.GET) {
                response = SendHelperREST.GET(endpoint, true, true, "");
            }
            else if (type == SendHelperREST.TypeREST.DELETE) {
                response = SendHelperREST.DELETE(endpoint, true, true, "");
            }
            else if (type == SendHelperREST.TypeREST.POST) {
                response = SendHelperREST.POST(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "");
            }
            else if (type == SendHelperREST.TypeREST.PUT) {
                response = SendHelperREST.PUT(endpoint, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, true, "");
            }

            // An empty or whitespace reply returns default(T) without touching ErrMsg, so callers
            // cannot tell it from a reply that failed to parse.
            if (!string.IsNullOrWhiteSpace(response)) { //Jeżeli mamy odpowiedź od serwera
                return DeserializeResponse<T>(response, false);
            }

            return default(T);
        }

        /// <summary>
        /// Writes one request row stamped with the current time and then deletes every row older
        /// than seven days, so the table holds a rolling week of calls; any exception is discarded,
        /// so a logging failure never reaches the API call.
        /// </summary>
        private LastReq SaveRequest(string API, string request, string response, string url) {
            LastReq last = new LastReq { Count = 0, Second = 0 };
            try {
                if (!string.IsNullOrEmpty(ConnStr)) {
                    using (ModelERP nst = new ModelERP(ConnStr)) {
                        DateTime StartExecution = DateTime.Now;
                        nst.BulkInsert(new request[] {
                            new request {
                                req_Date = StartExecution,
                                req_Key = API,
                                req_Request = request,
                                req_Response = response,
                                req_Url = url
                            }
                        });

                        // Cutoff for the purge: a call at noon on the 10th removes rows stamped
                        // before noon on the 3rd.
                        DateTime date = DateTime.Now.AddDays(-7);
                        List<request> rr = nst.requests.Where(a => a.req_Date < date).ToList();
                        nst.BulkDelete(rr);
                    }
                }
            }
            catch {
            }

            return last;
        }

        /// <summary>
        /// Metoda do wykonywania zapytań do API
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="type"></param>
        /// <param name="body"></param>
        /// <param name="xParams"></param>
        /// <param name="isPDF"></param>
        /// <returns></returns>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, List<SendHelper.Params> xParams = null, bool isPDF = false) {
            // The header has to be set before the send below; the helper sends whatever headers it
            // holds at that moment.
            string response = string.Empty;
            //Dodajemy nagłówki
            SendHelperREST.SetHeader("Authorization", $"Bearer {this.AccessToken}");

            // Order of the branches matters: GET without a body goes here, while GET with a body
            // falls through to the later branch, which requires that body to be a List<string> of
            // query parts or the cast throws.
            if (type == SendHelperREST.TypeREST.GET && body == null) {
                response = SendHelperREST.GET(GetUrl(endpoint), true, false, "application/json");
            }
            else if (type == SendHelperREST.TypeREST.DELETE) {
                response = SendHelperREST.DELETE(GetUrl(endpoint), true, false, "application/json");
            }
            else if (type == SendHelperREST.TypeREST.POST) {
                // Any endpoint containing "media" anywhere is posted as raw bytes, so the body
                // must then be a byte[] or the cast throws InvalidCastException.
                if (endpoint.Contains("media")) {
                    response = SendHelperREST.POSTAPILO(GetUrl(endpoint), SendHelperREST.Type.Binary, (byte[])body, "utf-8", true, false, "application/json", isPDF);
                }
                else {
                    response = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json");
                }
            }
            else if (type == SendHelperREST.TypeREST.PUT) {
                response = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json");
            }
            else if (type == SendHelperREST.TypeREST.GET) {
                // Reached only by GET with a non-null body; the list items become the query string
                // built by GetUrlBuilder.
                response = SendHelperREST.GET(GetUrlBuilder(endpoint, (List<string>)body), true, false, "application/json");
            } else if (type == SendHelperREST.TypeREST.PATCH) {
                response = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json");
            }

            // Read straight after the send, before any other request through the helper replaces
            // these values.
            this.LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            // Masks every occurrence of the token as "***" before logging; the empty check is
            // needed because String.Replace throws ArgumentException on an empty search string.
            string header = string.IsNullOrEmpty(this.AccessToken) ? SendHelperREST.LastRequestHeader : SendHelperREST.LastRequestHeader?.Replace(this.AccessToken, "***");
            // Log text is the request header, a blank line, then the body as JSON; a byte[] media
            // body is written as a base64 string by Newtonsoft.
            string request = $"{header}{Environment.NewLine}{Environment.NewLine}{(body == null ? String.Empty : this.SerializeRequest(body))}";
            // The marketplace id is written into the log as the req_Key value.
            SaveRequest(MarketplaceId, request, SendHelperREST.LastResponseBody, SendHelperREST.LastUrl);

            if (!string.IsNullOrWhiteSpace(response)) { //Jeżeli mamy odpowiedź od serwera
                return DeserializeResponse<T>(response, false);
            }

            return default(T);
        }

        /// <summary>
        /// Wykonuje zapytanie do API pobierając kolejne strony listy.
        /// </summary>
        /// <typeparam name="TOne">Typ obiektu zwracanego przez pojedyncze zapytanie</typeparam>
        /// <typeparam name="TTwo">Typ elementów listy zwracanej przez API</typeparam>
        /// <param name="endpoint">Endpoint API względem adresu bazowego.</param> 
        /// <param name="type">Typ operacji REST (np. GET, POST, PUT, PATCH).</param> 
        /// <param name="filteringCriteria">Obiekt z kryteriami filtrowania danych (np. { status = "active" }).</param>
        /// <returns>Lista przetworzonych obiektów typu TTwo.</returns>
        /// <remarks>Pobiera wszystkie strony danych (domyślnie limit=50).<br />Wszystkie błędy są przypisywane do ErrMsg bez rzucania wyjątków.</remarks>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, SendHelperREST.TypeREST type, object filteringCriteria = null, bool isUrlEncode = false) {
            // ErrMsg is cleared first so it holds only the errors of this listing.
            List<TTwo> result = new List<TTwo>();
            ErrMsg = string.Empty;
            try {
                // Starting lastPage at 1 makes the do-while send at least one request; each reply
                // then resets lastPage from its "page" value.
                int iterator = 1; //Iterator paginacji
                int lastPage = 1; //Ilość stron
                do {
                    try {
                        // Query parameters are added to a fresh copy each pass, so page numbers do
                        // not pile up across iterations.
                        string tmpEndpoint = endpoint;
                        // A plain substring test: an endpoint containing "limit" anywhere, even
                        // inside another word, gets no limit=50.
                        if (!tmpEndpoint.Contains("limit")) {
                            tmpEndpoint = tmpEndpoint.AddGetParameter("limit", "50");
                        }
                        tmpEndpoint = tmpEndpoint.AddGetParameter("page", iterator.ToString());

                        // Filters go into the query as JSON, URL-encoded only when isUrlEncode is
                        // true.
                        if (filteringCriteria != null) {
                            if (isUrlEncode) {
                                tmpEndpoint = tmpEndpoint.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            }
                            else {
                                tmpEndpoint = tmpEndpoint.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                            }
                        }

                        TOne listResponse = DoRequest<TOne>(tmpEndpoint, type);

                        // A null result, from an empty reply or one that failed to parse, ends the
                        // loop after this pass.
                        if (listResponse == null) {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody)) {
                                ErrorDefinition _ed = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                this.ErrMsg = _ed.error_description;
                            }
                            lastPage = 0;//Zjezdzam bo jest pusta odpowiedź serwera
                        }
                        else {
                            // TOne must have a public property named "page"; if it lacks one,
                            // GetValue is called on null and throws, which the inner catch adds to
                            // ErrMsg.
                            object oo = ((object)listResponse).GetType().GetProperty("page").GetValue(listResponse, null);
                            if (oo == null) {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody)) {
                                    ErrorDefinition _ed = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    this.ErrMsg = _ed.error_description;
                                }
                                lastPage = 0;//Zjezdzam bo jest pusta odpowiedź serwera
                            }
                            else {
                                // The "page" value is taken as the total page count: with 3 the
                                // loop requests pages 1, 2 and 3 and stops when iterator reaches
                                // 4; the unboxing cast needs a boxed int, so any other numeric
                                // type throws.
                                lastPage = (int)oo;
                            }

                            // The "list" property must hold an ICollection; each item is cast to
                            // TTwo in the foreach, so a mismatched element type throws and ends
                            // this page's collection.
                            ICollection list = ((object)listResponse).GetType().GetProperty("list").GetValue(listResponse, null) as ICollection;
                            if (list == null) {
                                ErrorDefinition _ed = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                lastPage = 0;
                                this.ErrMsg = _ed.error_description;
                            }
                            else {
                                foreach (TTwo val in list) {
                                    result.Add(val);
                                }
                            }
                        }

                    }
                    catch (Exception x) {
                        if (!string.IsNullOrWhiteSpace(this.ErrMsg)) {
                            this.ErrMsg += Environment.NewLine;
                        }
                        this.ErrMsg += x.Message;
                    }
                    iterator++;

                } while (iterator <= lastPage);
            }
            catch (Exception x) {
                this.ErrMsg = x.Message;
            }

            return result;
        }

        /// <summary>
        /// Metoda do tworzenia url 
        /// </summary>
        /// <param name="invoke">Wywołanie</param>
        /// <returns></returns>
        public string GetUrl(string invoke = "") {
            // No separator is added, so the base URL and endpoint must carry the slash between
            // them.
            return $"{this.Url}{invoke}";
        }

        /// <summary>
        /// Metoda do tworzenia url 
        /// </summary>
        /// <param name="invoke">Wywołanie</param>
        /// <param name="getParams">Parametry wywołania</param>
        /// <returns></returns>
        private string GetUrlBuilder(string invoke = "", List<string> getParams = null) {
            // Items must already be "key=value" strings, encoded where needed; ["a=1","b=2"]
            // appends "?a=1&b=2". The first item always gets "?", so invoke must carry no query of
            // its own, and getParams must not be null or the foreach throws.
            string retVal = string.Empty;
            retVal = $"{this.Url}{invoke}";
            int i = 0;

            foreach (string param in getParams) {
                if (i == 0)
                    retVal += "?" + param;
                else
                    retVal += "&" + param;

                i++;
            }

            return retVal;
        }

        public string GetAuthUrl(string state) {
            // state and RedirectUri are inserted without URL encoding, so they must already be
            // safe in a query string.
            return $"https://sellercentral.amazon.com/apps/authorize/consent?application_id={this.ApplicationId}&state={state}&redirect_uri={this.RedirectUri}";
        }

        public string GetEmoAuthUrl(string state, bool start) {
            return $"{(start ? EmoSetUri : EmoGetUri)}?state={state}";
        }

        /// <summary>
        /// Uses the refresh_token grant; returns the new access token, or an empty string when
        /// refreshToken is empty, the call is not successful, or anything throws, with each case
        /// recorded in evLog.
        /// </summary>
        public string GetAccessToken(string refreshToken) {
            string _return = string.Empty;

            try {
                evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken", Type = bralaVik.Helpers.New.EventType.DataRefresh, SKU = "Auth" });
                if (!string.IsNullOrEmpty(refreshToken)) {
                    evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken. Pobieranie", Type = bralaVik.Helpers.New.EventType.DataRefresh, SKU = "Auth" });

                    var formContent = new FormUrlEncodedContent(new[]
                    {
                    new KeyValuePair<string, string>("grant_type", "refresh_token"),
                    new KeyValuePair<string, string>("refresh_token", refreshToken),
                    new KeyValuePair<string, string>("client_id", ClientID),
                    new KeyValuePair<string, string>("client_secret", ClientSecret)});
                    var call = DoNetRequest("https://api.amazon.com/auth/o2/token", SendHelperREST.TypeREST.POST, formContent);


                    if (call.IsSuccess) {
                        // A reply without "access_token" makes the indexer return null and
                        // ToString throw, which the outer catch turns into an empty result and an
                        // error entry.
                        _return = JObject.Parse(call.Content)["access_token"].ToString();
                        
                        evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken (Positive)", Type = bralaVik.Helpers.New.EventType.DataRefresh, SKU = "Auth" });
                    }
                    else {
                        evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken (Negative)", Type = bralaVik.Helpers.New.EventType.ErrorOccurred, SKU = "Auth" });
                    }
                }
                else {
                    evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken (Negative). Brak RefreshTokenu proszę ponownie sparować konto.", Type = bralaVik.Helpers.New.EventType.ErrorOccurred, SKU = "Auth" });
                }
            }
            catch (Exception ex) {
                evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken (Negative). Błąd: " + ex.Message, Type = bralaVik.Helpers.New.EventType.ErrorOccurred, SKU = "Auth" });
            }

            return _return;
        }
        /// <summary>
        /// Builds a new HttpClient for each call and blocks on .Result; only GET and POST are
        /// handled, so any other type returns a ResponseNet with IsSuccess false and empty content.
        /// </summary>
        private ResponseNet DoNetRequest(string url, SendHelperREST.TypeREST type, FormUrlEncodedContent request = null) {
            ResponseNet rn = new ResponseNet();
            try {
                using (var httpClient = new HttpClient()) {
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    
                    if (type == SendHelperREST.TypeREST.GET) {
                        var response = httpClient.GetAsync(url).Result;

                        rn.Content  = response.Content.ReadAsStringAsync().Result;
                        rn.StatusCode = response.StatusCode;
                        rn.IsSuccess = response.IsSuccessStatusCode;
                    }
                    else if (type == SendHelperREST.TypeREST.POST) {
                        var response = httpClient.PostAsync(url, request).Result;

                        rn.Content = response.Content.ReadAsStringAsync().Result;
                        rn.StatusCode = response.StatusCode;
                        rn.IsSuccess = response.IsSuccessStatusCode;
                    }
                }
            }
            catch (Exception ex) {
                // On an exception IsSuccess stays false and StatusCode is reset to zero, so
                // callers must check IsSuccess or ErrMsg rather than trust the status.
                rn.ErrMsg = ex.Message;
                rn.StatusCode = default(HttpStatusCode);
            }

            return rn;
        }
        /// <summary>
        /// Exchanges an authorization code from the consent redirect for a refresh token using the
        /// authorization_code grant; returns an empty string when the call fails or throws.
        /// </summary>
        public string GetRefreshToken(string authorizationCode) {
            string _return = string.Empty;

            try {
                evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetRefreshToken", Type = bralaVik.Helpers.New.EventType.DataRefresh, SKU = "Auth" });

                var formContent = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("grant_type", "authorization_code"),
                    new KeyValuePair<string, string>("code", authorizationCode),
                    new KeyValuePair<string, string>("client_id", ClientID),
                    new KeyValuePair<string, string>("client_secret", ClientSecret)});
                var call = DoNetRequest("https://api.amazon.com/auth/o2/token", SendHelperREST.TypeREST.POST, formContent);


                if (call.IsSuccess) {
                    // Only refresh_token is read from the reply; any access token in it is dropped
                    // here.
                    _return = JObject.Parse(call.Content)["refresh_token"].ToString();

                    evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken (Positive).", Type = bralaVik.Helpers.New.EventType.DataRefresh, SKU = "Auth" });
                }
                else {
                    evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetAccessToken (Negative).", Type = bralaVik.Helpers.New.EventType.ErrorOccurred, SKU = "Auth" });
                }
            }
            catch (Exception ex) {
                evLog.Add(new EventLogHelper { ErrMsg = "Amazon - GetRefreshToken (Negative). Błąd: " + ex.Message, Type = bralaVik.Helpers.New.EventType.ErrorOccurred, SKU = "Auth" });
            }

            return _return;
        }

        public class ResponseNet {
            public HttpStatusCode StatusCode { get; set; }
            public string Content { get; set; }
            public string ErrMsg { get; set; }
            public bool IsSuccess { get; set; }
        }

        /// <summary>
        /// Parses the reply as T, or with isSingleObject as an object whose first property holds T,
        /// so {"item":{...}} yields the inner object; on any failure it returns default(T) and
        /// fills ErrMsg. Both callers here pass false.
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject) {
            T retVal = default(T);

            try {
                if (isSingleObject) { //Czy pojedynczy obiekt
                    retVal = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else {
                    retVal = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (JsonSerializationException jex) { //Gdy API zwróci błąd, wystąpi błąd przy próbie zdeserializowania json'a na model wynikowy
                try {
                    // An API error body usually fits ErrorDefinition; its error_description is
                    // preferred and the serializer message is the fallback.
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(response);
                    ErrMsg = !string.IsNullOrWhiteSpace(this.LastErrorOccurred.error_description) ? this.LastErrorOccurred.error_description : jex.Message;//Przypisywanie treści informacji w przypadku gdy zdeserializuje się właściwy błąd API
                }
                catch (JsonSerializationException jexx) {
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{System.Environment.NewLine}{jex.Message}{System.Environment.NewLine}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{System.Environment.NewLine}{jexx.Message}{System.Environment.NewLine}Treść odpowiedzi:" +
                        $"{System.Environment.NewLine}{response}";
                }
            }
            catch (Exception ex) {
                // Also covers an empty single-object wrapper, where First throws, and non-JSON
                // replies such as HTML, where the second parse usually fails too and ErrMsg then
                // quotes the raw reply.
                try {
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(response);
                    ErrMsg = !string.IsNullOrWhiteSpace(this.LastErrorOccurred.error_description) ? this.LastErrorOccurred.error_description : ex.Message;//Przypisywanie treści informacji w przypadku gdy zdeserializuje się właściwy błąd API
                }
                catch (Exception exx) {
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{exx.Message}`{Environment.NewLine}Odpowiedź serwera: `{response}`";
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sposób serializowania obiektu, użyta biblioteka `Newtonsoft.Json`
        /// </summary>
        /// <param name="object">Klasa do zserializowania</param>
        /// <returns>Zserializowana klasa</returns>
        protected string SerializeRequest(object @object) {
            // Default Newtonsoft settings: property names unchanged, and a null object becomes the
            // text "null".
            return JsonConvert.SerializeObject(@object);
        }
    }
}
