/*
 * Calls the eBay REST API using OAuth 2.0 bearer tokens. The caller must first supply tokens
 * through SetUserTokens. Before every DoRequest, EnsureAccessToken renews the access token from
 * the refresh token when it is missing or within 60 s of expiry, and throws if it cannot. JSON
 * calls go through SendHelperREST, while BINARY calls go through a separate HttpClient multipart
 * upload. Both paths copy status and body into the Last* properties, log the exchange via
 * ERPBOX.SaveRequest, retry a 502 once and deserialize the JSON result. GetAccessToken lets the
 * caller read the current token and expiry back after a renewal.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;

namespace ixraLio.Eksport.Shops
{
    class Ebay
    {
        /// <summary>
        /// Obiekt przechowujący informacje o tokenie dostępu oraz jego dacie wygaśnięcia.
        /// </summary>
        public class TokenData
        {
            public string AccessToken { get; set; }
            public DateTime ExpiresAt { get; set; }
        }

        /// <summary>
        /// Static, so token checks and refreshes are serialized across every Ebay instance in the
        /// process.
        /// </summary>
        private static readonly object TokenLock = new object();

        private string ConnStr { get; }

        public string ErrMsg { get; set; }

        /// <summary>
        /// An empty value forces a refresh on the next EnsureAccessToken regardless of
        /// TokenExpiryTime.
        /// </summary>
        private string AccessToken { get; set; } = string.Empty;

        /// <summary>
        /// Only SetUserTokens changes it; without it EnsureAccessToken cannot renew and throws.
        /// </summary>
        private string RefreshToken { get; set; } = string.Empty;

        public int CzasPostoju { get; set; }

        public string LastRequestHeader { get; set; } = string.Empty;

        public string LastResponseHeader { get; set; } = string.Empty;

        public string LastRequestResponse { get; set; } = string.Empty;

        public string LastResponseBody { get; set; } = string.Empty;

        public bool LastRequestResult { get; set; }

        public int LastStatusCode { get; set; }

        // === Parametry OAuth 2.0 ===
        private string ClientID { get; set; } = "YOUR_EBAY_CLIENT_ID";          // Twój ClientID
        private string ClientSecret { get; set; } = "YOUR_EBAY_CLIENT_SECRET";        // Twój ClientSecret
        /// <summary>
        /// false = środowisko produkcyjne, true = sandbox
        /// </summary>
        private readonly bool _sandbox;

        /// <summary>
        /// Adres bazowy API (środowisko produkcyjne lub sandbox).
        /// </summary>
        private string BaseApi;
        /// <summary>
        /// Local time from DateTime.Now, compared against DateTime.Now in EnsureAccessToken.
        /// </summary>
        private DateTime TokenExpiryTime;

        private int IdUstawienia { get; }

        /// <summary>
        /// The sandbox flag fixes BaseApi once; RefreshAccessToken derives the token host from the
        /// same flag independently.
        /// </summary>
        public Ebay(bool sandBox, string connStr, int idUstawienia)
        {
            ConnStr = connStr;
            _sandbox = sandBox;
            BaseApi = sandBox ? "https://api.sandbox.ebay.com" : "https://api.ebay.com";

            
            IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// Ustala token dostępu użytkownika (po logowaniu użytkownika).
        /// </summary>
        public void SetUserTokens(string accessToken, DateTime expiresAt, string refreshToken = null)
        {
            // A null token is stored as empty, which makes the first request refresh first.
            AccessToken = accessToken ?? "";
            // A default expiry is replaced with now plus 100 minutes instead of being treated as
            // already expired.
            TokenExpiryTime = expiresAt == default(DateTime) ? DateTime.Now.AddMinutes(100) : expiresAt;
            // A null or empty refreshToken keeps the previously stored one, so an access token can
            // be updated alone.
            if (!string.IsNullOrEmpty(refreshToken))
                RefreshToken = refreshToken;
        }

        /// <summary>
        /// Zwraca aktualny token (do przechowania po stronie aplikacji).
        /// </summary>
        public TokenData GetAccessToken()
        {
            // Returns a snapshot of the current token and expiry, including values produced by an
            // automatic refresh.
            return new TokenData { AccessToken = AccessToken, ExpiresAt = TokenExpiryTime };
        }

        /// <summary>
        /// Odświeża token dostępu używając refresh_token.
        /// </summary>
        /// <param name="scopes">Opcjonalnie: lista scope'ów do nadania (jeśli null, eBay przedłuży z ostatnio użytych)</param>
        public bool RefreshAccessToken(IEnumerable<string> scopes = null)
        {
            // Uses the same host choice as BaseApi plus the OAuth token path.
            var tokenUrl = (_sandbox ? "https://api.sandbox.ebay.com" : "https://api.ebay.com") + "/identity/v1/oauth2/token";

            // Form fields for a refresh_token grant; an empty RefreshToken is still sent and left
            // for the server to reject.
            var form = new Dictionary<string, string>
            {
                ["grant_type"] = "refresh_token",
                ["refresh_token"] = RefreshToken ?? ""
            };
            // Without scopes no scope field is sent; with them they are joined by single spaces,
            // e.g. {"a", "b"} becomes "a b".
            if (scopes != null)
                form["scope"] = string.Join(" ", scopes); // spacjami oddzielamy scope'y

            try
            {
                using (var http = new HttpClient())
                {
                    // HTTP Basic credentials: Base64 of "ClientID:ClientSecret" in UTF-8.
                    var basic = Convert.ToBase64String(Encoding.UTF8.GetBytes($"{ClientID}:{ClientSecret}"));

                    var request = new HttpRequestMessage(HttpMethod.Post, tokenUrl)
                    {
                        Content = new FormUrlEncodedContent(form)
                    };
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", basic);
                    request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    // Blocks on .Result, so the calling thread waits for the whole exchange;
                    // network failures surface in the catch below.
                    var response = http.SendAsync(request).Result;
                    var content = response.Content.ReadAsStringAsync().Result;

                    // Status and body are stored before the success check, so they describe failed
                    // refreshes too; refreshes are not logged through ERPBOX.
                    LastStatusCode = (int)response.StatusCode;
                    LastResponseBody = content;

                    if (!response.IsSuccessStatusCode)
                    {
                        ErrMsg = $"eBay refresh error: {response.StatusCode} {response.ReasonPhrase} | {content}";
                        return false;
                    }

                    // A success status whose body lacks access_token still counts as failure.
                    var data = JsonConvert.DeserializeObject<EbayTokenResponse>(content);
                    if (data == null || string.IsNullOrEmpty(data.AccessToken))
                    {
                        ErrMsg = "eBay refresh parse error (empty token).";
                        return false;
                    }

                    // Only the access token and its lifetime are taken; a refresh_token in the
                    // response does not replace RefreshToken.
                    AccessToken = data.AccessToken;
                    // wyliczenie czasu wygaśnięcia tokenu
                    var expiresIn = data.ExpiresIn > 0 ? data.ExpiresIn : 7200; // sec
                    // Example: expires_in 7200 sets expiry to now + 2 h, so EnsureAccessToken
                    // refreshes once now + 1 h 59 min is reached; 0 or missing also falls back to
                    // 7200.
                    TokenExpiryTime = DateTime.Now.AddSeconds(expiresIn);

                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a parse error, becomes false plus a message, never a
                // throw.
                ErrMsg = "RefreshAccessToken exception: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Zapewnia ważność access tokena i robi odświeżanie gdy potrzeba.
        /// </summary>
        private void EnsureAccessToken()
        {
            lock (TokenLock)
            {
                // The 60-second margin renews a token just before expiry, so it does not lapse
                // during a request.
                if (string.IsNullOrEmpty(AccessToken) || DateTime.Now >= TokenExpiryTime.AddSeconds(-60))
                {
                    // These exceptions are not caught in DoRequest and reach its caller before
                    // anything is sent or logged.
                    if (string.IsNullOrEmpty(RefreshToken))
                        throw new InvalidOperationException("Brak AccessToken i RefreshToken. Ustaw je najpierw przez SetUserTokens().");

                    if (!RefreshAccessToken(null))
                        throw new InvalidOperationException("Nie udało się odświeżyć AccessTokenu: " + ErrMsg);
                }
            }
        }

        /// <summary>
        /// Raised only during the single 502 retry so the nested call does not retry again.
        /// </summary>
        private bool retrying502;

        /// <summary>
        /// Sends one API call: token check, optional pause, headers, dispatch by type, status copy,
        /// logging, one 502 retry, deserialization. For BINARY the body must be a byte[]. accept
        /// and contentType apply to JSON calls; BINARY uses accept only.
        /// </summary>
        public T DoRequest<T>(
            string endpoint,
            SendHelperREST.TypeREST type,
            object body = null,
            string accept = "application/json",
            string contentType = "application/json")
        {
            // Najpierw upewniamy się, że token dostępu jest ważny
            EnsureAccessToken();

            // Milliseconds via Thread.Sleep; runs on the retry as well.
            if (CzasPostoju > 0)
                Thread.Sleep(CzasPostoju);

            var reqUrl = this.GetUrl(endpoint);

            var now = DateTime.Now;
            var stopwatch = System.Diagnostics.Stopwatch.StartNew();

            // Czy to binary? (akceptujemy starą konwencję: BINARY + byte[] w body)
            bool isBinary = (type == SendHelperREST.TypeREST.BINARY);

            var response = string.Empty;

            // Set on SendHelperREST after EnsureAccessToken, so a token refreshed just now is the
            // one sent.
            SendHelperREST.SetHeader("Authorization", "Bearer " + AccessToken);

            // Bez jawnego Content-Type dla BINARY (bo i tak nie używamy wrappera)
            if (!isBinary)
            {
                // Jeśli podano Content-Type/Accept, to ustaw; domyślnie application/json
                if (!string.IsNullOrEmpty(contentType)) SendHelperREST.SetHeader("Content-Type", contentType);
                // Null or empty accept/contentType skips that header instead of sending an empty
                // one.
                if (!string.IsNullOrEmpty(accept)) SendHelperREST.SetHeader("Accept", accept);
            }

            // BINARY is sent through UploadBinary, not SendHelperREST; a type not handled here
            // leaves the response empty, so after logging the result is default(T).
            if (type == SendHelperREST.TypeREST.GET)
            {
                response = SendHelperREST.GET(reqUrl, true);
            }
            else if (type == SendHelperREST.TypeREST.DELETE)
            {
                response = SendHelperREST.DELETE(reqUrl, true);
            }
            else if (type == SendHelperREST.TypeREST.BINARY)
            {
                // body musi byc tablica bajtów i oczekiwany jest prawidłowy Content-Type (Accept określa format odpowiedzi z serwera)
                response = UploadBinary(reqUrl, (byte[])body, AccessToken, accept);
            }
            else if (type == SendHelperREST.TypeREST.POST)
            {
                response = SendHelperREST.POST(reqUrl, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true);
            }
            else if (type == SendHelperREST.TypeREST.PUT)
            {
                response = SendHelperREST.PUT(reqUrl, SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true);
            }

            // UploadBinary sets LastStatusCode and LastResponseBody itself, so only the JSON path
            // copies them from SendHelperREST.
            if (!isBinary)
            {
                LastStatusCode = SendHelperREST.LastStatusCode;
                LastResponseBody = SendHelperREST.LastResponseBody;
                LastRequestHeader = SendHelperREST.LastRequestHeader;
                LastResponseHeader = SendHelperREST.LastResponseHeader;
            }
            
            stopwatch.Stop();

            // Logged under ClientID as the API value; a byte[] body is serialized by Json.NET as a
            // Base64 string in the log.
            ERPBOX.SaveRequest(
                new ERPBOX.InputRequest
                {
                    API = this.ClientID,
                    Request = body == null ? string.Empty : SerializeRequest(body),
                    Response = this.LastResponseBody,
                    Url = reqUrl,
                    ConnStr = this.ConnStr,
                    StartExecution = now,
                    ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                    HttpCode = LastStatusCode,
                    RequestHeader = LastRequestHeader,
                    ResponseHeader = LastResponseHeader
                }, IdUstawienia);

            if (!string.IsNullOrWhiteSpace(response))
            {
                // A 502 is retried once after 1.5 s, by recursion; a second 502 is passed on to
                // deserialization. The retry re-checks the token and applies CzasPostoju again. A
                // BINARY upload that fails throws before this point, so it is never retried here.
                if (LastStatusCode == 502 && !retrying502)
                {
                    Thread.Sleep(1500);
                    // Raised before recursing and cleared in finally, so later calls may retry
                    // again even if the nested call throws.
                    retrying502 = true;
                    try
                    {
                        return this.DoRequest<T>(endpoint, type, body, accept, contentType);
                    }
                    finally
                    {
                        retrying502 = false;
                    }
                }

                // The body maps onto T as a whole; a parse failure leaves default(T) and the
                // message in ErrMsg.
                return DeserializeResponse<T>(response, false);
            }

            return default(T);
        }

        /// <summary>
        /// Posts the bytes as multipart/form-data with a fresh HttpClient, outside SendHelperREST,
        /// and returns the response body. Non-success statuses throw, so a failed upload leaves
        /// DoRequest before logging.
        /// </summary>
        private string UploadBinary(string url, byte[] contentBytes, string accessToken, string acceptHeader = "application/json")
        {
            using (var client = new HttpClient())
            {
                // multipart/form-data
                using (var content = new MultipartFormDataContent())
                {
                    // A null array throws here, and a body that is not a byte[] fails on the cast
                    // in DoRequest before this method runs.
                    var fileContent = new ByteArrayContent(contentBytes);
                    fileContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/octet-stream");
                    // The single part is named "file" with file name "upload.bin" and type
                    // application/octet-stream.
                    content.Add(fileContent, "file", "upload.bin");

                    var request = new HttpRequestMessage(HttpMethod.Post, url);
                    // The token is passed in instead of read from the property, so it matches the
                    // one DoRequest just validated.
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
                    if (!string.IsNullOrEmpty(acceptHeader))
                        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));

                    request.Content = content;

                    // Blocks on .Result, like RefreshAccessToken.
                    var response = client.SendAsync(request).Result;
                    var responseContent = response.Content.ReadAsStringAsync().Result;

                    // Stored before the status check so a failed upload still leaves its status
                    // and body readable.
                    LastStatusCode = (int)response.StatusCode;
                    LastResponseBody = responseContent;

                    if (!response.IsSuccessStatusCode)
                        throw new Exception($"eBay API upload error: {(int)response.StatusCode} {response.ReasonPhrase}\n{responseContent}");

                    return responseContent;
                }
            }
        }


        /// <summary>
        /// Składa pełny URL: baza + ścieżka (z opcjonalnym uzupełnieniem "/").
        /// </summary>
        private string GetUrl(string endpoint = "")
        {
            // Adds a leading slash when missing: "a/b" and "/a/b" both become BaseApi + "/a/b"; an
            // empty endpoint returns BaseApi alone.
            if (!string.IsNullOrEmpty(endpoint) && endpoint[0] != '/') endpoint = "/" + endpoint;
            return BaseApi + endpoint;
        }

        /// <summary>
        /// Serializacja zdefiniowanego obiektu.
        /// </summary>
        protected static string SerializeRequest(object @object)
        {
            // Default Json.NET settings; null becomes the text "null".
            return JsonConvert.SerializeObject(@object);
        }

        /// <summary>
        /// Deserializacja odpowiedzi serwera na wskazany obiekt.
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            // Returned unchanged when deserialization throws.
            T wynik = default(T);
            try
            {
                if (isSingleObject)
                    wynik = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                else
                    wynik = JsonConvert.DeserializeObject<T>(response);
            }
            catch (Exception ex)
            {
                // The raw response is kept in the message so the failing body can be inspected.
                ErrMsg = "Błąd deserializacji: " + ex.Message + Environment.NewLine + "Odpowiedź: `" + response + "`";
            }
            return wynik;
        }

        /// <summary>
        /// Maps the OAuth token endpoint JSON onto properties through JsonProperty names;
        /// RefreshAccessToken reads access_token and expires_in from it.
        /// </summary>
        private class EbayTokenResponse
        {
            [JsonProperty("access_token")]
            public string AccessToken { get; set; }

            [JsonProperty("expires_in")]
            public int ExpiresIn { get; set; } // sekundy

            [JsonProperty("refresh_token")]
            public string RefreshToken { get; set; }

            [JsonProperty("refresh_token_expires_in")]
            public int RefreshTokenExpiresIn { get; set; }

            [JsonProperty("token_type")]
            public string TokenType { get; set; }

            [JsonProperty("scope")]
            public string Scope { get; set; }

        }
    }
}
