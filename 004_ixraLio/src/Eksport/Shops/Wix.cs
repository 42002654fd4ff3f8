/*
 * Calls the Wix REST API at a fixed base URL and keeps failures as text in ErrMsg instead of
 * throwing. DoRequest sends the API key as a Bearer token plus the site id header, dispatches by
 * verb, copies the helper's last status and body, and parses the reply with DeserializeResponse;
 * it does not log. DoRequestUni takes absolute URLs, times each call and stores it, with headers
 * and timing, through ERPBOX.SaveRequest under IdUstawienia. DoListRequest pages through
 * DoRequest, reading "page" and "list" by reflection. There is no token exchange here; the key is
 * used as given.
 */
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ixraLio.Eksport.Shops.Definitions.ShoperRest;
using bralaVik.Helpers.New;
using ixraLio.ExtensionMethods;
using System.Web;
using static ixraLio.Eksport.Shops.Amazon;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using System.Management;
using System.Web.UI;
using ixraLio.DataNew;
using System.Data.Entity;

namespace ixraLio.Eksport.Shops {
    class Wix {
        public string ErrMsg { get; set; }
        /// <summary>
        /// API Key przypisany do APP Marketplace.
        /// </summary>
        private string APIKey { get; set; } = string.Empty;
        /// <summary>
        /// Api site id aplikacji Wix jego identyfikator
        /// </summary>
        private string WixSiteId { get; set; }
        private string ConnStr = string.Empty;
        /// <summary>
        /// Przechowuje adres URL do komunikacji z serwisem Wix
        /// </summary>
        private string Url { get; set; } = "https://www.wixapis.com/";
        public bool LastRequestResult { get; set; }
        public ErrorDefinition LastErrorOccurred { get; set; }
        /// <summary>
        /// Updated only by DoRequest; DoRequestUni reads the helper's status straight into its log
        /// record instead.
        /// </summary>
        public int LastStatusCode { get; set; }
        public string LastRequestResponse { get; set; } = string.Empty;
        public string LastResponseBody { get; set; } = string.Empty;

        /// <summary>
        /// Passed with every log record to ERPBOX.SaveRequest.
        /// </summary>
        private int IdUstawienia { get; }

        public class LastReq {
            public int Count { get; set; }
            public int Second { get; set; }
        }

        /// <summary>
        /// Within Wix this nested type takes precedence over Amazon.ResponseNet, which the using
        /// static directive also brings into scope.
        /// </summary>
        public class ResponseNet {
            public HttpStatusCode StatusCode { get; set; }
            public string Content { get; set; }
            public string ErrMsg { get; set; }
            public bool IsSuccess { get; set; }
        }

        /// <summary>
        /// Lista zdarzeń (logów)
        /// </summary>
        public List<EventLogHelper> evLog { get; set; } = new List<EventLogHelper>();

        /// <summary>
        /// The key and site id are stored as given and sent on each DoRequest call.
        /// </summary>
        public Wix(string connStr, string apiKey, string wixSiteId, int idUstawienia) {
            ConnStr = connStr;
            APIKey = apiKey;
            WixSiteId = wixSiteId;
            IdUstawienia = idUstawienia;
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

            // Start time and stopwatch are taken just before the send and stopped just after it,
            // so ExecuteTime covers only the HTTP call; a call of 1.25 seconds is logged as 1.25.
            string response = string.Empty;
            DateTime StartExecution = DateTime.Now;
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();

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

            sw.Stop();
            // The record is saved before the reply is checked, so failed and empty calls are
            // logged too; Request holds only the serialized body, while the headers come from the
            // helper.
            ERPBOX.InputRequest ir = new ERPBOX.InputRequest();
            ir.API = APIKey;
            ir.Request = body == null ? string.Empty : SerializeRequest(body);
            ir.Response = SendHelperREST.LastResponseBody;
            ir.Url = SendHelperREST.LastUrl;
            ir.ConnStr = ConnStr;
            ir.StartExecution = StartExecution;
            ir.ExecuteTime = (decimal)sw.Elapsed.TotalSeconds;
            ir.HttpCode = SendHelperREST.LastStatusCode;
            ir.RequestHeader = SendHelperREST.LastRequestHeader;
            ir.ResponseHeader = SendHelperREST.LastResponseHeader;
            ERPBOX.SaveRequest(ir, IdUstawienia);

            // An empty reply returns default(T) with ErrMsg untouched.
            if (!string.IsNullOrWhiteSpace(response)) { //Jeżeli mamy odpowiedź od serwera
                return DeserializeResponse<T>(response, false);
            }

            return default(T);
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
            // Both headers must be set before the send; a GET with a body falls to the later
            // branch and needs a List<string> of query parts.
            string response = string.Empty;
            //Dodajemy nagłówki
            SendHelperREST.SetHeader("Authorization", $"Bearer {this.APIKey}");
            SendHelperREST.SetHeader("wix-site-id", this.WixSiteId);

            if (type == SendHelperREST.TypeREST.GET && body == null) {
                response = SendHelperREST.GET(GetUrl(endpoint), true, false, "application/json");
            }
            else if (type == SendHelperREST.TypeREST.DELETE) {
                response = SendHelperREST.DELETE(GetUrl(endpoint), true, false, "application/json");
            }
            else if (type == SendHelperREST.TypeREST.POST) {
                // Endpoints containing "media" are posted as raw bytes, so the body must be a
                // byte[].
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
                response = SendHelperREST.GET(GetUrlBuilder(endpoint, (List<string>)body), true, false, "application/json");
            }
            else if (type == SendHelperREST.TypeREST.PATCH) {
                response = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json");
            }

            // Copied straight after the send, before another request through the helper replaces
            // them.
            this.LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            string request = $"{SendHelperREST.LastRequestHeader}{System.Environment.NewLine}{System.Environment.NewLine}{(body == null ? string.Empty : SerializeRequest(body))}";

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
            // Clears ErrMsg, then requests pages from 1 until the "page" value of the reply, read
            // as the total page count, is passed: with 2 it fetches pages 1 and 2.
            List<TTwo> result = new List<TTwo>();
            ErrMsg = string.Empty;
            try {
                int iterator = 1; //Iterator paginacji
                int lastPage = 1; //Ilość stron
                do {
                    try {
                        string tmpEndpoint = endpoint;
                        // Adds limit=50 unless "limit" appears anywhere in the endpoint text.
                        if (!tmpEndpoint.Contains("limit")) {
                            tmpEndpoint = tmpEndpoint.AddGetParameter("limit", "50");
                        }
                        tmpEndpoint = tmpEndpoint.AddGetParameter("page", iterator.ToString());

                        if (filteringCriteria != null) {
                            if (isUrlEncode) {
                                tmpEndpoint = tmpEndpoint.AddGetParameter("filters", HttpUtility.UrlEncode(SerializeRequest(filteringCriteria)));
                            }
                            else {
                                tmpEndpoint = tmpEndpoint.AddGetParameter("filters", SerializeRequest(filteringCriteria));
                            }
                        }

                        TOne listResponse = DoRequest<TOne>(tmpEndpoint, type);

                        // A null or unparsable reply sets lastPage to 0 so the loop ends after
                        // this pass.
                        if (listResponse == null) {
                            if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody)) {
                                ErrorDefinition _ed = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                this.ErrMsg = _ed.error_description;
                            }
                            lastPage = 0;//Zjezdzam bo jest pusta odpowiedź serwera
                        }
                        else {
                            // TOne needs public "page" and "list" properties; a missing one
                            // throws, and the inner catch appends the message and moves on to the
                            // next page.
                            object oo = ((object)listResponse).GetType().GetProperty("page").GetValue(listResponse, null);
                            if (oo == null) {
                                if (!string.IsNullOrEmpty(SendHelperREST.LastResponseBody)) {
                                    ErrorDefinition _ed = JsonConvert.DeserializeObject<ErrorDefinition>(SendHelperREST.LastResponseBody);
                                    this.ErrMsg = _ed.error_description;
                                }
                                lastPage = 0;//Zjezdzam bo jest pusta odpowiedź serwera
                            }
                            else {
                                // Unboxing cast: the property must hold an int, or this throws.
                                lastPage = (int)oo;
                            }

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
            // Plain concatenation with the base URL, which already ends in "/".
            return $"{this.Url}{invoke}";
        }

        /// <summary>
        /// Metoda do tworzenia url 
        /// </summary>
        /// <param name="invoke">Wywołanie</param>
        /// <param name="getParams">Parametry wywołania</param>
        /// <returns></returns>
        private string GetUrlBuilder(string invoke = "", List<string> getParams = null) {
            // Items must already be "key=value" strings; the first gets "?", the rest "&", so
            // ["a=1","b=2"] appends "?a=1&b=2"; getParams must not be null.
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
            // state is inserted unencoded as the path segment after "ecom/".
            return $"https://www.wixapis.com/ecom/{state}";
        }

        /// <summary>
        /// On any failure it returns default(T) and tries the reply as an ErrorDefinition,
        /// preferring its error_description; if that parse fails too, ErrMsg quotes the raw reply.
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
                    this.LastErrorOccurred = JsonConvert.DeserializeObject<ErrorDefinition>(response);
                    ErrMsg = !string.IsNullOrWhiteSpace(this.LastErrorOccurred.error_description) ? this.LastErrorOccurred.error_description : jex.Message;//Przypisywanie treści informacji w przypadku gdy zdeserializuje się właściwy błąd API
                }
                catch (JsonSerializationException jexx) {
                    ErrMsg = $"Błąd podczas deserializacji odpowiedzi Shoper/ClickShop:{System.Environment.NewLine}{jex.Message}{System.Environment.NewLine}Błąd podczas deserializacji komunikatu błędu Shoper/ClickShop:{System.Environment.NewLine}{jexx.Message}{System.Environment.NewLine}Treść odpowiedzi:" +
                        $"{System.Environment.NewLine}{response}";
                }
            }
            catch (Exception ex) {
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
            // Default Newtonsoft settings; DoRequestUni also uses this to write the request body
            // into its log record.
            return JsonConvert.SerializeObject(@object);
        }
    }
}
