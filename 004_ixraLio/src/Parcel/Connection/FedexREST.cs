using ixraLio.Eksport;
using ixraLio.ExtensionMethods;

using Newtonsoft.Json;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;

using static ixraLio.Eksport.SendHelperREST;

namespace ixraLio.Parcel.Connection
{
    /// <summary>
    /// Client for the FedEx REST API. It keeps an OAuth access token with a local expiry time,
    /// renews the token before each request when needed, and stores the status, body and bytes of
    /// the last call in public properties.
    /// </summary>
    internal class FedexREST
    {
        /// <summary>
        /// Komunikat o błędzie zwracany z metod DoRequest
        /// </summary>
        public string ErrMsg { get; set; }

        /// <summary>
        /// Czas postoju w milisekundach między requestami
        /// </summary>
        public int CzasPostoju { get; set; }

        /// <summary>
        /// Access token pobrany z systemu FEDEX
        /// </summary>
        public string AccessToken { get; private set; }

        /// <summary>
        /// Connection string do bazy Calbetro
        /// </summary>
        private string ConnStrCalbetro { get; set; }

        /// <summary>
        /// Sandbox
        /// </summary>
        private bool Sandbox { get; set; }

        /// <summary>
        /// Tryb debugowania
        /// </summary>
        private bool IsDebug { get; set; }

        /// <summary>
        /// Oryginalne dane bajtowe uzyskane z requesta do serwera (np. PDF)
        /// </summary>
        public byte[] OrginalByte { get; set; }

        /// <summary>
        /// True = DoRequest wykonał się poprawnie
        /// </summary>
        public bool LastRequestResult { get; set; }

        /// <summary>
        /// Zawiera body z odpowiedzi serwera
        /// </summary>
        public string LastResponseBody { get; set; }

        /// <summary>
        /// Kod HTTP ostatniego requestu
        /// </summary>
        public int LastStatusCode { get; set; }

        /// <summary>
        /// Czy jest połączenie i czy token jest ważny (lokalnie sprawdzamy 'exp')
        /// </summary>
        public bool IsConnect => !string.IsNullOrWhiteSpace(AccessToken) && DateTime.UtcNow < AccessTokenExpiresAtUtc;

        /// <summary>
        /// Id fedex z aplikacji
        /// </summary>
        private string ClientId { get; set; } = string.Empty;

        /// <summary>
        /// Hasło API Fedex
        /// </summary>
        private string ClientSecret { get; set; } = string.Empty;

        /// <summary>
        /// Przechowuje nr klienta
        /// </summary>
        private string AccountNumber { get; set; } = string.Empty;

        /// <summary>
        /// Przechowuje 'exp' pobrany z serwera autoryzacyjnego (UTC)
        /// </summary>
        private DateTime AccessTokenExpiresAtUtc { get; set; } = DateTime.MinValue;

        /// <summary>
        /// The constructor may already perform an HTTP token request. SetAuthorizationParams calls
        /// EnsureAccessToken, so passing an empty or expired token fetches a new one here.
        /// </summary>
        public FedexREST(string client_id, string client_secret, string access_token, string data, string accountNumber, bool sandbox, string connStrCalbetro, bool isDebug)
        {
            this.ConnStrCalbetro = connStrCalbetro;
            this.IsDebug = isDebug;
            AccountNumber = accountNumber;

            // This must run after ConnStrCalbetro and IsDebug are set. The token fetch inside it
            // sets ErrMsg, LastStatusCode and LastResponseBody.
            SetAuthorizationParams(client_id, client_secret, access_token, data, sandbox);
        }

        /// <summary>
        /// Do zastosowania w zależności od wymagań dla różnych wywołań, głównie zwracających listy
        /// W zestawie pobrany kod błędu z response oraz test z response (w przypadku błędu)
        /// Oryginalny byte pozostawiony dla statusKod +200 -300 manualus
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="endpoint"></param>
        /// <param name="type"></param>
        /// <param name="body"></param>
        /// <returns></returns>
        public T DoRequest<T>(string endpoint, TypeREST type, object body = null)
        {
            // Cleared first so that an early return for a missing token does not leave the bytes
            // from the previous call.
            OrginalByte = null;

            if (CzasPostoju > 0)
            {
                // Optional throttle that runs before every request, and so before every page in
                // DoListRequest. Zero or a negative value skips it.
                Thread.Sleep(CzasPostoju);
            }

            // zawsze przed requestem sprawdzamy token
            EnsureAccessToken();

            // EnsureAccessToken sets AccessToken to null when the token fetch fails. The request
            // is then skipped, ErrMsg keeps the OAuth error, and default(T) is returned.
            if (string.IsNullOrWhiteSpace(AccessToken))
            {
                LastRequestResult = false;
                return default;
            }

            SendHelperREST2.SendResult result = new SendHelperREST2.SendResult();
            SendHelperREST2 sendHelper = new SendHelperREST2();

            // FedEx REST: Authorization = "Bearer <token>"
            sendHelper.SetHeader("Authorization", "Bearer " + AccessToken);
            // Content-Type is sent on GET and DELETE as well, because the same header set is used
            // for every method.
            sendHelper.SetHeader("Content-Type", "application/json");
            sendHelper.SetHeader("Accept-Language", "pl_PL");
            sendHelper.SetHeader("X-User-Agent", "toolkit.example");

            DateTime sendStart = DateTime.Now;
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // The endpoint is appended directly to the host, so it must start with "/", for
            // example "/ship/v1/shipments".
            string url = GetUrl(endpoint);
            if (type is TypeREST.GET)
            {
                result = sendHelper.GET(url, null, string.Empty, 0);
            }
            else if (type is TypeREST.DELETE)
            {
                result = sendHelper.DELETE(url, null, string.Empty, 0);
            }
            else if (type is TypeREST.POST)
            {
                // A null body is serialized by Newtonsoft as the text "null" and sent as the POST
                // body.
                result = sendHelper.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body), null, null, "", "utf-8", 0);
            }
            else if (type is TypeREST.PUT)
            {
                // A TypeREST value other than GET, DELETE, POST or PUT sends nothing, and result
                // stays an empty SendResult.
                result = sendHelper.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body), null, "utf-8", "", 0);
            }

            LastStatusCode = result.StatusCode;
            LastRequestResult = result.StatusCode >= 200 && result.StatusCode < 300;
            OrginalByte = result.OriginalByte;
            // LastResponseBody holds OriginalBody, while the debug record below stores
            // ResponseBody.
            LastResponseBody = result.OriginalBody;

            stopwatch.Stop();

            // The debug trace includes the bearer token in the API field, and the request body is
            // serialized a second time for it.
            if (IsDebug)
            {
                Eksport.Shops.ERPBOX.SaveRequest(new Eksport.Shops.ERPBOX.InputRequest()
                {
                    API = AccessToken,
                    Request = body == null ? string.Empty : SerializeRequest(body),
                    Response = result.ResponseBody,
                    Url = url,
                    ConnStr = ConnStrCalbetro,
                    StartExecution = sendStart,
                    ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                    HttpCode = result.StatusCode,
                    RequestHeader = result.RequestHeader,
                    ResponseHeader = result.ResponseHeader,
                }, 0);
            }

            // An empty or whitespace body returns default(T). A body that fails to parse also
            // returns default, through DeserializeResponse.
            if (!string.IsNullOrWhiteSpace(result.OriginalBody))
            {
                return DeserializeResponse<T>(result.OriginalBody, false);
            }

            return default;
        }

        /// <summary>
        /// REST jest asynchroniczny co oznacza, że zwraca paczki danych. Funkcja używająca tej funkcji wyłapuje kolejną stronę i odpytuje API do momentu wyłapania wszystkiego i
        /// zwraca spójne dane jako 1 listę. Działa dla każdego pola zwracanego jako items *
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="response"></param>
        /// <returns></returns>
        public List<TTwo> DoListRequest<TOne, TTwo>(string endpoint, TypeREST type, object filteringCriteria = null, bool isUrlEncode = false)
        {
            // Collects every page into one list. The URL gets page=1, 2, … up to the total_pages
            // value taken from the first page and from each later page.
            List<TTwo> listaObjektow = new List<TTwo>();
            this.ErrMsg = string.Empty;

            try
            {
                // Pages are 1-based. totalPages starts at 1 so the first request always runs.
                int page = 1;
                int totalPages = 1;

                do
                {
                    try
                    {
                        string urlWithPage = endpoint;

                        urlWithPage = urlWithPage.AddGetParameter("page", page.ToString());

                        TOne returnType_with_items = DoRequest<TOne>(urlWithPage, type, filteringCriteria);

                        if (returnType_with_items == null)
                        {
                            // Setting totalPages to 0 makes the loop condition false, so the loop
                            // ends after this page.
                            totalPages = 0;

                            continue;
                        }

                        // wyciągamy typ ogólny
                        var returnType_with_items_objType = returnType_with_items.GetType();

                        // TOne must have public properties named total_pages and items. A missing
                        // property throws a NullReferenceException, which is caught below and
                        // appended to ErrMsg; the loop then continues with the unchanged
                        // totalPages.
                        object totalPagesObj = returnType_with_items_objType.GetProperty("total_pages")
                            .GetValue(returnType_with_items, null);

                        if (totalPagesObj == null)
                        {
                            totalPages = 0;
                        }
                        else
                        {
                            // The cast requires an int (boxed) property. With total_pages = 3 the
                            // loop requests pages 1, 2 and 3.
                            totalPages = (int)totalPagesObj;
                        }

                        // uzyskujemy listę zwróconych obiektów
                        ICollection itemsObj = returnType_with_items_objType.GetProperty("items")
                            .GetValue(returnType_with_items, null) as ICollection;

                        if (itemsObj == null)
                        {
                            totalPages = 0;
                            continue;
                        }

                        // przygotowujemy listę
                        foreach (TTwo objItems in itemsObj)
                        {
                            // Each item must be castable to TTwo. A failed cast stops this page
                            // partway through and its message is added to ErrMsg.
                            listaObjektow.Add(objItems);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from separate pages accumulate, one per line. This can overwrite
                        // an OAuth message set by DoRequest.
                        if (!string.IsNullOrWhiteSpace(ErrMsg))
                        {
                            ErrMsg += Environment.NewLine;
                        }
                        ErrMsg += ex.Message;
                    }

                } while (++page <= totalPages);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
            }

            return listaObjektow;
        }

        /// <summary>
        /// Funkcja zwraca URL do FedEx API z parametrem
        /// </summary>
        /// <param name="invoke">Parametr URL</param>
        /// <returns></returns>
        private string GetUrl(string invoke = "") => (Sandbox ? global::ixraLio.Properties.Settings.Default.Parcel_FedexSandboxUrl : global::ixraLio.Properties.Settings.Default.Parcel_FedexUrl) + invoke;

        /// <summary>
        /// Zwraca auth potrzebny do uruchomienia metod (np jak uruchamiamy nasz program na kilku klientów, żeby nie logować się od nowa
        /// </summary>
        /// <returns></returns>
        public AuthParcel GetNewAuth() => new AuthParcel()
        {
            UserName = this.ClientId,
            Pwd = this.ClientSecret,
            API = this.AccessToken,
            UserID = AccessTokenExpiresAtUtc.ToString("O", CultureInfo.InvariantCulture), // "exp" jako ciąg ISO8601
            Sandbox = this.Sandbox,
            UserID2 = AccountNumber,
        };

        /// <summary>
        /// The accessTokenExpiresAtString value is the ISO 8601 text written by GetNewAuth into
        /// UserID, so parsing uses the round-trip kind. If parsing fails, the expiry stays MinValue
        /// and a new token is fetched at once.
        /// </summary>
        private void SetAuthorizationParams(string client_id, string client_secret, string accessToken, string accessTokenExpiresAtString, bool sandbox)
        {
            Sandbox = sandbox;

            ClientId = client_id;
            ClientSecret = client_secret;

            // access token (Bearer)
            AccessToken = accessToken;

            // expiration
            if (DateTime.TryParse(
                accessTokenExpiresAtString,
                CultureInfo.InvariantCulture,
                DateTimeStyles.RoundtripKind,
                out var parsed))
            {
                AccessTokenExpiresAtUtc = parsed;
            }

            // auto-pobranie, gdy brak tokena lub token wygasł
            EnsureAccessToken();
        }

        private void EnsureAccessToken()
        {
            if (string.IsNullOrWhiteSpace(AccessToken)
                || DateTime.UtcNow >= AccessTokenExpiresAtUtc)
            {
                // A failed fetch stores null here. IsConnect then reports false, and the next call
                // tries again.
                string newAccessToken = GetAccessTokenFromFedex();
                AccessToken = newAccessToken;
            }
        }

        /// <summary>
        /// Pobierz access token z FedEx OAuth2 (Client Credentials Grant)
        /// Dokumentacja: https://developer.fedex.com/api/en-pl/catalog/authorization/v1/docs.html
        /// </summary>
        /// <returns></returns>
        private string GetAccessTokenFromFedex()
        {
            // ErrMsg is reset on every token fetch, which happens inside DoRequest and so also
            // during paging.
            this.ErrMsg = string.Empty;
            try
            {
                using (var http = new HttpClient())
                {
                    string tokenUrl = GetUrl("/oauth/token");

                    List<KeyValuePair<string, string>> keyValues = new List<KeyValuePair<string, string>>();
                    keyValues.Add(new KeyValuePair<string, string>("grant_type", "client_credentials"));
                    keyValues.Add(new KeyValuePair<string, string>("client_id", ClientId));
                    keyValues.Add(new KeyValuePair<string, string>("client_secret", ClientSecret));

                    using (var request = new FormUrlEncodedContent(keyValues))
                    {
                        request.Headers.ContentType =
                            new MediaTypeHeaderValue("application/x-www-form-urlencoded");

                        // .Result blocks until the request finishes. Exceptions from it arrive
                        // wrapped in AggregateException and are caught below.
                        HttpResponseMessage httpResponse = http.PostAsync(tokenUrl, request).Result;
                        LastStatusCode = (int)httpResponse.StatusCode;

                        var content = httpResponse.Content.ReadAsStringAsync().Result;
                        LastResponseBody = content;

                        if (!httpResponse.IsSuccessStatusCode)
                        {
                            this.ErrMsg = $"FedEx OAuth error ({httpResponse.StatusCode}): {content}";
                            return null;
                        }

                        var json = JsonConvert.DeserializeObject<FedexTokenResponse>(content);

                        if (json == null || string.IsNullOrWhiteSpace(json.AccessToken))
                        {
                            this.ErrMsg = "FedEx OAuth: nie udało się zdeserializować access_token.";
                            return null;
                        }

                        // The expiry is set 60 seconds early so a token is not used right at its
                        // end. For example, expires_in 3600 gives now + 3540 s. If expires_in is
                        // 60 or less, the token counts as expired immediately.
                        AccessTokenExpiresAtUtc = DateTime.UtcNow.AddSeconds(json.ExpiresIn - 60);

                        return json.AccessToken;
                    }
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = "Błąd podczas pobierania tokenu FedEx: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Funkcja serializująca dane z zapytania
        /// </summary>
        /// <typeparam name="T">Typ oczekiwanego obiektu</typeparam>
        /// <param name="response">Tekst do serializacji</param>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            // Returns default(T) on any error. A JsonSerializationException is swallowed without
            // setting ErrMsg, while other exceptions, such as a JsonReaderException for bad JSON,
            // put their message in ErrMsg.
            T responseObject = default;

            try
            {
                if (isSingleObject)
                {
                    // In single-object mode the reply must be a JSON object, and only the value of
                    // its first property is returned. An empty object makes First() throw, and
                    // that message goes to ErrMsg.
                    responseObject = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    responseObject = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (JsonSerializationException)
            {
            }
            catch (Exception ex)
            {
                try
                {
                    ErrMsg = ex.Message;
                }
                catch (Exception exx)
                {
                    ErrMsg = $"Wystąpił błąd. Treść błędu: `{exx.Message}`" +
                        Environment.NewLine +
                        $"Odpowiedź serwera: `{response}`";
                }
            }

            return responseObject;
        }

        /// <summary>
        /// Funkcja serializująca obiekt do ciągu znaków
        /// </summary>
        /// <param name="object"></param>
        protected string SerializeRequest(object @object) => JsonConvert.SerializeObject(@object);

        // Minimalna klasa modelu odpowiedzi FedEx OAuth
        private class FedexTokenResponse
        {
            [JsonProperty("access_token")]
            public string AccessToken { get; set; }

            [JsonProperty("token_type")]
            public string TokenType { get; set; }

            [JsonProperty("expires_in")]
            public int ExpiresIn { get; set; }

            [JsonProperty("scope")]
            public string Scope { get; set; }
        }
    }
}
