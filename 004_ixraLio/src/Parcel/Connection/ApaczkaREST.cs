/*
 * Signs and posts requests to a parcel REST API whose base URL comes from application settings.
 * For each call, DoRequest turns the endpoint into a route, serializes the body to JSON and sets
 * an expiry ten minutes past the current UTC time. It signs "AppId:route:json:expires" with
 * HMAC-SHA256 keyed by AppSecret and sends the four fields as a form-urlencoded POST through
 * SendHelperREST2. The status code, raw bytes and body are kept in the Last* properties and
 * OrginalByte, and the body is deserialized into T. Deserialization failures go to ErrMsg and
 * return default(T), and debug mode logs every exchange through ERPBOX.SaveRequest.
 */
using ixraLio.Eksport.Shops;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using static ixraLio.Eksport.SendHelperREST;
using static ixraLio.Eksport.SendHelperREST2;

namespace ixraLio.Parcel.Connection
{
    using ixraLio.Eksport;

    internal class ApaczkaREST
    {
        #region Properties...
        public string ErrMsg { get; set; }
        /// <summary>
        /// Pause in milliseconds taken with Thread.Sleep before each request; 0 or a negative value
        /// skips the pause.
        /// </summary>
        public int CzasPostoju { get; set; } = 0;
        private string ConnStrEmo { get; set; }
        private bool IsDebug { get; set; } 
        public byte[] OrginalByte { get; set; }
        public bool LastRequestResult { get; set; }
        public string LastResponseBody { get; set; }
        public int LastStatusCode { get; set; }
        /// <summary>
        /// Requires both credentials to be non-whitespace; DoRequest sends nothing when this is
        /// false.
        /// </summary>
        public bool IsConnect
        {
            get
            {
                return !string.IsNullOrWhiteSpace(AppId) && !string.IsNullOrWhiteSpace(AppSecret);
            }
        }
        #endregion
        #region Apaczka

        private static string BaseUrl => global::ixraLio.Properties.Settings.Default.Parcel_ApaczkaUrl;
        /// <summary>
        /// Added to DateTime.UtcNow to form the signed "expires" field, so a signed request carries
        /// its own ten-minute expiry.
        /// </summary>
        private const int ExpiresMinutes = 10;

        private string AppId { get; set; } = string.Empty;
        private string AppSecret { get; set; } = string.Empty;

        public ApaczkaREST(string appId, string appSecret, string connStrEmo, bool isDebug)
        {
            ConnStrEmo = connStrEmo;
            IsDebug = isDebug;

            this.AppId = appId;
            this.AppSecret = appSecret;
        }

        public T DoRequest<T>(
           string endpoint,
           SendHelperREST.TypeREST type,
           object body = null)
            {
                // Cleared per call so a caller never reads the previous call's bytes or error.
                OrginalByte = null;
                ErrMsg = string.Empty;
                if (CzasPostoju > 0)
                {
                    System.Threading.Thread.Sleep(CzasPostoju);
                }

                // Returns before any HTTP call, so LastStatusCode and LastResponseBody keep the
                // values of the previous request.
                if (!IsConnect)
                {
                LastRequestResult = false;
                ErrMsg = "Apaczka: brak AppId/AppSecret.";
                return default(T);
                }

                SendHelperREST2.SendResult result = new SendHelperREST2.SendResult();
                SendHelperREST2 helper = new SendHelperREST2();

                // Must match the body built by BuildFormUrlEncoded, which is already
                // percent-encoded per field.
                helper.SetHeader("Content-Type", "application/x-www-form-urlencoded");
                helper.SetHeader("Accept-Language", "pl_PL");
                helper.SetHeader("X-User-Agent", "vendor.example");

                // StartTime and the stopwatch feed only the debug log entry.
                DateTime StartTime = DateTime.Now;
                Stopwatch stopWatch = Stopwatch.StartNew();

                // 1) route bez /api/v2/
                var route = NormalizeRoute(endpoint);

                // 2) URL dokładnie jak route + request
                var url = BaseUrl + route;

                // 3) payload
                var requestJson = body == null ? "[]" : SerializeRequest(body);

                // 4) expires (UTC)
                var expires = ToUnixSeconds(DateTime.UtcNow.AddMinutes(ExpiresMinutes));

                // 5) signature
                var signature = HmacSha256HexLower($"{AppId}:{route}:{requestJson}:{expires}", AppSecret);

                // 6) form
                var formBody = BuildFormUrlEncoded(new Dictionary<string, string>
                {
                    ["app_id"] = AppId,
                    ["request"] = requestJson,
                    ["expires"] = expires.ToString(CultureInfo.InvariantCulture),
                    ["signature"] = signature
                });

                // The signature covers the same route and JSON text that are sent, so they must
                // not change after signing. For example, endpoint "/api/v2/orders" gives route
                // "orders/", and a null body sends and signs "[]", giving the message
                // "AppId:orders/:[]:expires".
                result = helper.POST(
                                        url,
                                        SendHelperREST.Type.RAW,
                                        formBody
                                    );

                // Stored before the debug check, so these are set whether or not the call
                // succeeded.
                LastStatusCode = result.StatusCode;
                OrginalByte = result.OriginalByte;
                LastResponseBody = result.OriginalBody;
                // response

                stopWatch.Stop();

                if (IsDebug)
                    ERPBOX.SaveRequest(new ERPBOX.InputRequest
                    {
                        API = AppId,
                        Request = formBody,
                        Response = result.ResponseBody,
                        Url = url,
                        ConnStr = ConnStrEmo,
                        StartExecution = StartTime,
                        ExecuteTime = ((decimal)stopWatch.Elapsed.TotalSeconds),
                        HttpCode = result.StatusCode,
                        RequestHeader = result.RequestHeader,
                        ResponseHeader = result.ResponseHeader
                    }, 0);

                // Only 2xx counts as success, but the body below is still deserialized for error
                // statuses.
                LastRequestResult = (result.StatusCode >= 200 && result.StatusCode < 300);

                // The whole body is mapped to T (isSingleObject false); an empty body yields
                // default(T) without touching ErrMsg.
                if (!string.IsNullOrWhiteSpace(result.OriginalBody))
                    return DeserializeResponse<T>(result.OriginalBody, false);
                else
                    return default(T);
            }


        /// <summary>
        /// Wraps the credentials in an AuthParcel: AppId becomes UserName, AppSecret becomes Pwd,
        /// the other text fields are empty and Sandbox is false.
        /// </summary>
        public AuthParcel GetNewAuth()
        {
            var newAuth = new AuthParcel()
            {
                UserName = AppId,
                Pwd = AppSecret,
                API = "",
                UserID = "",
                Sandbox = false,
                UserID2 = ""
            };

            return newAuth;
        }
        #endregion

        #region Helpery...
        static string NormalizeRoute(string endpoint)
        {
            if (string.IsNullOrWhiteSpace(endpoint))
                return string.Empty;

            var r = endpoint.Trim();

            // jeśli ktoś poda pełny adres API (lub z /api/v2/), to go uciniemy
            var marker = "/api/v2/";
            // Case-insensitive, and only the first occurrence of the marker is cut.
            var idx = r.IndexOf(marker, StringComparison.OrdinalIgnoreCase);
            if (idx >= 0)
                r = r.Substring(idx + marker.Length);

            // Strips leading slashes that remain when the input has no marker, e.g. "/orders"
            // becomes "orders".
            r = r.TrimStart('/');

            // route musi kończyć się '/'
            if (!r.EndsWith("/"))
                r += "/";

            return r;
        }

        /// <summary>
        /// Whole seconds since the Unix epoch, rounded down. A Utc value is left unchanged, while
        /// Local and Unspecified values are converted from local time.
        /// </summary>
        static long ToUnixSeconds(DateTime utc)
        {
            var unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return (long)Math.Floor((utc.ToUniversalTime() - unixEpoch).TotalSeconds);
        }

        /// <summary>
        /// Returns 64 lowercase hex characters. A null message or secret is hashed as an empty
        /// string.
        /// </summary>
        static string HmacSha256HexLower(string message, string secret)
        {
            var keyBytes = Encoding.UTF8.GetBytes(secret ?? "");
            var msgBytes = Encoding.UTF8.GetBytes(message ?? "");

            using (var hmac = new HMACSHA256(keyBytes))
            {
                var hash = hmac.ComputeHash(msgBytes);
                var sb = new StringBuilder(hash.Length * 2);
                foreach (var b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>
        /// Each key and value is escaped separately with Uri.EscapeDataString, so '+' in the JSON
        /// becomes "%2B" and a space "%20" rather than '+'. Pairs are joined with '&amp;' in
        /// dictionary order, and a null value is sent as an empty value.
        /// </summary>
        static string BuildFormUrlEncoded(Dictionary<string, string> fields)
        {
            // Nie używamy WebUtility.UrlEncode dla całego payloadu (zjada '+' itd. i robi mętlik).
            // Tu kodujemy PER pole:
            var sb = new StringBuilder();
            foreach (var kv in fields)
            {
                if (sb.Length > 0) sb.Append("&");
                sb.Append(Uri.EscapeDataString(kv.Key));
                sb.Append("=");
                sb.Append(Uri.EscapeDataString(kv.Value ?? ""));
            }
            return sb.ToString();
        }
        #endregion

        #region Metody pomocnicze...

        /// <summary>
        /// Metoda mapująca odpowiedź na obiekt
        /// jeżeli ma przyjąć wiele obiektów to używamy funkcji First -> metoda pobiera
        /// tylko pierwsza wartość
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            var result = default(T);
            try
            {
                // The single-object mode parses a JSON object keyed by strings and keeps the first
                // property's value; an empty object throws in First() and lands in the catch.
                if (isSingleObject == true)
                    result = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                else
                    result = JsonConvert.DeserializeObject<T>(response);
            }
            catch(Exception ex)
            {                                
                // Failures are swallowed: the message goes to ErrMsg and the caller receives
                // default(T).
                ErrMsg = ex.Message;
            }
            return result;
        }





        /// <summary>
        /// Metoda tworząca string z obiektu
        /// </summary>
        protected string SerializeRequest(object @object)
        {
            // Uses Newtonsoft default settings, so null properties are written as null.
            return JsonConvert.SerializeObject(@object);
        }
        #endregion
    }
}
