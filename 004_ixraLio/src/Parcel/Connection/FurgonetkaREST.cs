/*
 * A synchronous client for the Furgonetka REST API. It gets an OAuth client-credentials token with
 * Basic authentication, caches it with its expiry, and sends every call through one HttpClient
 * with a Bearer header. DoRequest first calls EnsureToken. It then builds the URL, maps TypeREST
 * to an HTTP method and turns the body into content according to its runtime type. After the call
 * it stores the status, raw bytes and decoded text, and returns bytes, text or a Json.NET result
 * depending on T. RawBody lets callers send exact bytes or text with their own content type.
 */
using ixraLio.Eksport;
using ixraLio.ExtensionMethods;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;

using static ixraLio.Eksport.SendHelperREST;

namespace ixraLio.Parcel.Connection
{
    internal sealed class FurgonetkaREST : IDisposable
    {
        /// <summary>
        /// Both URLs append a fixed suffix straight onto the configured setting, with no separator
        /// inserted.
        /// </summary>
        private static string OAuthTokenUrl => global::ixraLio.Properties.Settings.Default.Parcel_FurgonetkaUrl + "oauth/token";
        private static string ApiBaseUrl => global::ixraLio.Properties.Settings.Default.Parcel_FurgonetkaUrl + "api/rest/";

        private readonly string _clientId;
        private readonly string _clientSecret;
        private readonly bool _debug;
        /// <summary>
        /// One HttpClient per instance serves both token and API calls, so the constructor's
        /// timeout applies to each of them; Dispose releases it.
        /// </summary>
        private readonly HttpClient _http;

        private string _accessToken;
        /// <summary>
        /// Starts as DateTime.MinValue and _accessToken as null, so the first EnsureToken always
        /// fetches a token.
        /// </summary>
        private DateTime _tokenExpiresUtc;

        /// <summary>Status ostatniego requestu</summary>
        public int LastStatusCode { get; private set; }

        /// <summary>
        /// UTF-8 text of OriginalByte, or an empty string when the response had no body.
        /// </summary>
        public string LastResponseBody { get; private set; }

        public byte[] OriginalByte { get; private set; }
        public FurgonetkaREST(string clientId, string clientSecret, bool debug = false, int timeoutSec = 60)
        {
            _clientId = clientId;
            _clientSecret = clientSecret;
            _debug = debug;

            var handler = new HttpClientHandler();

            _http = new HttpClient(handler)
            {
                Timeout = TimeSpan.FromSeconds(timeoutSec)
            };
        }

        public void Dispose()
        {
            _http?.Dispose();
        }

        // ============================================================
        // Główna metoda “jak w Mellera/Fedex”
        // - endpoint: np. "v1/account", "v2/orders?limit=20"
        // - body: obiekt, string, byte[] i RawBody
        // ============================================================
        public T DoRequest<T>(string endpoint, TypeREST type, object body = null)
        {
            // An OAuth failure throws out of here, before any API request is sent.
            EnsureToken();

            string url = BuildUrl(endpoint);

            using (var req = new HttpRequestMessage(MapMethod(type), url))
            {
                req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _accessToken);
                req.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // body
                if (body != null && req.Method != System.Net.Http.HttpMethod.Get)
                {
                    // A body is never attached to GET. The checks run in this order: RawBody keeps
                    // its own content type, byte[] goes as octet-stream, a string is sent verbatim
                    // as JSON, and anything else is serialized with null properties omitted.
                    if (body is RawBody rb)
                    {
                        req.Content = rb.ToHttpContent();
                    }
                    else if (body is byte[] bytes)
                    {
                        req.Content = new ByteArrayContent(bytes);
                        req.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    }
                    else if (body is string s)
                    {
                        req.Content = new StringContent(s, Encoding.UTF8, "application/json");
                    }
                    else
                    {
                        // C#7.3-compatible serialization (Newtonsoft.Json)
                        var json = JsonConvert.SerializeObject(body, new JsonSerializerSettings
                        {
                            NullValueHandling = NullValueHandling.Ignore
                        });
                        req.Content = new StringContent(json, Encoding.UTF8, "application/json");
                    }
                }

                // Blocks on the async call with GetAwaiter().GetResult(), so failures surface as
                // the original exception rather than an AggregateException.
                using (var resp = _http.SendAsync(req).GetAwaiter().GetResult())
                {
                    this.LastStatusCode = (int)resp.StatusCode;
                    // The status is not checked here, so error bodies are stored and deserialized
                    // the same way as successful ones.
                    this.OriginalByte = resp.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
                    this.LastResponseBody = TryDecodeUtf8(this.OriginalByte);

                    // Gdy potrzebujesz pliku (np. etykieta) → T = byte[]
                    if (typeof(T) == typeof(byte[]))
                        return (T)(object)this.OriginalByte;

                    if (typeof(T) == typeof(string))
                        return (T)(object)this.LastResponseBody;

                    // Dla elastyczności (bez znajomości schematów) często przydaje się JToken
                    if (typeof(T) == typeof(JToken) || typeof(T) == typeof(JObject))
                    {
                        return JsonConvert.DeserializeObject<T>(this.LastResponseBody);
                    }

                    // For all other types an empty body, such as a 204 reply, yields default(T)
                    // instead of a deserialization attempt.
                    if (string.IsNullOrWhiteSpace(this.LastResponseBody))
                        return default;

                    return JsonConvert.DeserializeObject<T>(this.LastResponseBody);
                }
            }
        }

        // ============================================================
        // OAuth 2.0 Client Credentials (Basic Auth)
        // ============================================================
        private void EnsureToken()
        {
            // A cached token is reused until 30 seconds before its expiry; with expires_in 3600 it
            // is refreshed on the first call after 3570 seconds.
            if (!string.IsNullOrWhiteSpace(_accessToken) && DateTime.UtcNow < _tokenExpiresUtc.AddSeconds(-30))
                return;

            var form = new Dictionary<string, string>()
            {
                ["grant_type"] = "client_credentials",
                ["scope"] = "api"
            };

            using (var req = new HttpRequestMessage(System.Net.Http.HttpMethod.Post, OAuthTokenUrl))
            {
                // The Basic credential is the Base64 of the UTF-8 bytes of
                // "clientId:clientSecret".
                string basic = Convert.ToBase64String(Encoding.UTF8.GetBytes(_clientId + ":" + _clientSecret));
                req.Headers.Authorization = new AuthenticationHeaderValue("Basic", basic);

                req.Content = new FormUrlEncodedContent(form);

                using (var resp = _http.SendAsync(req).GetAwaiter().GetResult())
                {
                    var json = resp.Content.ReadAsStringAsync().GetAwaiter().GetResult();

                    // On a non-success status the cached token and expiry are left unchanged and
                    // the exception carries the status code and body.
                    if (!resp.IsSuccessStatusCode)
                        throw new Exception($"Furgonetka OAuth token error {(int)resp.StatusCode}: {json}");

                    var tok = JsonConvert.DeserializeObject<FurgonetkaTokenResponse>(json);
                    this._accessToken = tok.access_token;
                    // An expires_in of zero or less falls back to a lifetime of 3600 seconds.
                    this._tokenExpiresUtc = DateTime.UtcNow.AddSeconds(tok.expires_in > 0 ? tok.expires_in : 3600);
                }
            }
        }

        private static string BuildUrl(string endpoint)
        {
            // A null endpoint becomes empty and leading slashes are stripped, so "/v1/account" and
            // "v1/account" both give the base URL + "/v1/account". Query strings pass through
            // unchanged.
            endpoint = (endpoint ?? "").Trim().TrimStart('/');
            return ApiBaseUrl.TrimEnd('/') + "/" + endpoint;
        }

        private static System.Net.Http.HttpMethod MapMethod(TypeREST t)
        {
            switch (t)
            {
                case TypeREST.GET: return System.Net.Http.HttpMethod.Get;
                case TypeREST.POST: return System.Net.Http.HttpMethod.Post;
                case TypeREST.PUT: return System.Net.Http.HttpMethod.Put;
                case TypeREST.PATCH: return new System.Net.Http.HttpMethod("PATCH");
                case TypeREST.DELETE: return System.Net.Http.HttpMethod.Delete;
                // Any TypeREST value not listed here is sent as POST.
                default: return System.Net.Http.HttpMethod.Post;
            }
        }

        private static string TryDecodeUtf8(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return string.Empty;
            // If decoding throws, the bytes are returned as Base64 so that LastResponseBody is
            // still a string.
            try { return Encoding.UTF8.GetString(bytes); }
            catch { return Convert.ToBase64String(bytes); }
        }
    }

    /// <summary>
    /// “Surowe” body (bytes / text) – np. alternatywa do Multipart, gdy API wymaga dokładnego formatu.
    /// </summary>
    internal sealed class RawBody
    {
        public byte[] Data { get; }
        public string Text { get; }
        public string ContentType { get; }

        /// <summary>
        /// Only the two factory methods call this. Each one sets either Data or Text, and a blank
        /// content type becomes application/octet-stream.
        /// </summary>
        private RawBody(byte[] data, string text, string contentType)
        {
            Data = data;
            Text = text;
            ContentType = string.IsNullOrWhiteSpace(contentType) ? "application/octet-stream" : contentType;
        }

        public static RawBody Bytes(byte[] data, string contentType = "application/octet-stream")
            => new RawBody(data, null, contentType);

        public static RawBody TextUtf8(string text, string contentType = "application/json")
            => new RawBody(null, text, contentType);

        /// <summary>
        /// Data takes precedence over Text. A null Text produces an empty UTF-8 body with the
        /// stored content type.
        /// </summary>
        public HttpContent ToHttpContent()
        {
            if (Data != null)
            {
                var bc = new ByteArrayContent(Data);
                bc.Headers.ContentType = new MediaTypeHeaderValue(ContentType);
                return bc;
            }

            return new StringContent(Text ?? "", Encoding.UTF8, ContentType);
        }
    }
    /// <summary>
    /// The lowercase property names match the OAuth JSON fields directly, so no JsonProperty
    /// attributes are needed.
    /// </summary>
    internal sealed class FurgonetkaTokenResponse
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string scope { get; set; }
    }
}
