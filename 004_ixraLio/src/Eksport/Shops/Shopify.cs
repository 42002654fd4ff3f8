/*
 * Calls the Shopify Admin API on one shop with an access token, times and logs every attempt, and
 * paces or retries according to the rate-limit signals in each reply. DoRequest builds the
 * versioned URL with GetUrl, sends through a new SendHelperREST2 on each attempt and logs with
 * ERPBOX.SaveRequest. It sleeps on the REST call-limit and Retry-After headers, retries when the
 * body reports a GraphQL THROTTLED error, and otherwise paces by the GraphQL cost data before
 * deserializing. BuildNextEndpointFromLinkHeader turns a Link header into the endpoint of the next
 * page.
 */
using ixraLio.Eksport.Shops.Definitions.Shopify;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;

namespace ixraLio.Eksport.Shops
{
    internal class Shopify
    {
        /// <summary>
        /// Raw header block of the latest attempt, in the form BuildNextEndpointFromLinkHeader
        /// takes when looking for the next page.
        /// </summary>
        public string LastResponseHeader { get; set; }
        public int LastStatusCode { get; set; }
        public string LastResponseBody { get; set; }

        public string LastRequestResponse { get; set; }

        public string ErrMsg { get; set; }

        private int IdUstawienia { get; }

        private string Endpoint = "admin/api"; //https://shopify.dev/api/admin-rest

        private string Url = string.Empty; //https://[account].myshopify.com

        private string AccessToken = string.Empty;

        private string ConnStrEmo = string.Empty;

        /// <summary>
        /// Only stores values; url is expected to end with '/', because GetUrl joins it directly to
        /// admin/api.
        /// </summary>
        public Shopify(string connStrEmo, string url, string accessToken, int idUstawienia)
        {
            LastStatusCode = 0;
            LastResponseBody = string.Empty;
            LastRequestResponse = string.Empty;
            ErrMsg = string.Empty;

            Url = url;
            AccessToken = accessToken;
            ConnStrEmo = connStrEmo;
            IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// For version V and invoke "products.json", this gives url + "admin/api/V/products.json";
        /// invoke may carry a query string.
        /// </summary>
        public string GetUrl(string url, string version, string invoke = "")
        {
            return $"{url}{Endpoint}/{version}/{invoke}"; //https://[account].myshopify.com/admin/api/[version]/[endpoint].json
        }
        /// <summary>
        /// Paces replies that carry GraphQL cost data under extensions.cost; replies without it,
        /// empty bodies and non-JSON bodies return at once with no sleep. The cost used is
        /// requestedQueryCost, or actualQueryCost when that is 0. Missing numbers count as 0, and a
        /// missing restoreRate counts as 50.
        /// </summary>
        private static void RespectShopifyGraphQlLimit(string responseBody)
        {
            if (string.IsNullOrWhiteSpace(responseBody))
            {
                return;
            }

            JObject responseJson;
            try
            {
                responseJson = JObject.Parse(responseBody);
            }
            catch
            {
                return;
            }

            var cost = responseJson["extensions"]?["cost"];
            var throttle = cost?["throttleStatus"];

            if (cost == null || throttle == null)
            {
                return;
            }

            int requestedCost = (int?)cost["requestedQueryCost"] ?? 0;
            int actualCost = (int?)cost["actualQueryCost"] ?? 0;
            int requestCost = requestedCost != 0 ? requestedCost : actualCost;
            int available = (int?)throttle["currentlyAvailable"] ?? 0;
            int restoreRate = (int?)throttle["restoreRate"] ?? 50;

            // Próg: zostaw sobie zawsze zapas ~2 zapytań
            if (requestCost == 0 || available >= requestCost * 2)
            {
                // When points remain for two more such queries, or the cost is unknown, the pause
                // is a fixed 200 ms.
                System.Threading.Thread.Sleep(200);
                return;
            }

            // Waits long enough to regain two queries' worth of points, plus 0.2 s. With cost 100,
            // available 150 and restoreRate 50: (200 - 150) / 50 + 0.2 = 1.2 s, so 1200 ms.
            // Anything under 200 ms is raised to 300 ms.
            int waitMs = (int)(((double)((requestCost * 2) - available) / restoreRate + 0.2) * 1000);
            if (waitMs < 200)
            {
                waitMs = 300;
            }
            System.Threading.Thread.Sleep(waitMs);
        }

        /// <summary>
        /// Returns a delay only when the body has an errors array in which some entry's
        /// extensions.code is THROTTLED, compared case-insensitively. Otherwise, and for an empty
        /// or unparsable body, it returns 0, which DoRequest treats as no retry.
        /// </summary>
        private int GetGraphQlThrottleDelayMs(string responseBody)
        {
            if (string.IsNullOrWhiteSpace(responseBody))
            {
                return 0;
            }

            JObject responseJson;
            try
            {
                responseJson = JObject.Parse(responseBody);
            }
            catch
            {
                return 0;
            }

            var errors = responseJson["errors"] as JArray;
            if (errors == null)
            {
                return 0;
            }

            bool isThrottled = errors
                .Select(e => (string)e["extensions"]?["code"])
                .FirstOrDefault(c => string.Equals(c, "THROTTLED", StringComparison.OrdinalIgnoreCase)) != null;

            if (!isThrottled)
            {
                return 0;
            }

            var cost = responseJson["extensions"]?["cost"];
            var throttle = cost?["throttleStatus"];

            int requested = (int?)cost?["requestedQueryCost"] ?? 0;

            int available = (int?)throttle?["currentlyAvailable"] ?? 0;
            int restoreRate = (int?)throttle?["restoreRate"] ?? 50;

            // ile punktów potrzeba, żeby zapytanie mogło wykonać się od razu
            int missing = Math.Max(0, requested - available);
            // The wait is the time to refill the missing points plus one second. With requested
            // 1000, available 400 and restoreRate 50: 600 / 50 + 1 = 13 s, so 13000 ms. With
            // nothing missing, or no cost data so that requested is 0, it is 1 s. The floor keeps
            // every result at 500 ms or more.
            double seconds = missing <= 0 ? 1.0 : ((double)missing / restoreRate) + 1.0;

            int ms = (int)(seconds * 1000.0);
            if (ms < 500) ms = 500; // minimalny oddech
            return ms;
        }

        /// <summary>
        /// Parses like the Gosbi class: one header per line, only lines that split into exactly two
        /// parts on ':' are kept, the first duplicate wins, and the lookup is case-sensitive. A
        /// missing field gives an empty string.
        /// </summary>
        private string GetHeaderField(string header, string fieldName)
        {
            string[] lines = header.Replace(System.Environment.NewLine, "~").Split('~');
            Dictionary<string, string> headersDictionary = new Dictionary<string, string>();

            foreach (string line in lines)
            {
                string[] field = line.Split(':');
                if (field.Count() == 2)
                {
                    if (headersDictionary.Where(a => a.Key.Trim().ToLower() == field[0].Trim().ToLower()).Count() == 0)
                    {
                        headersDictionary.Add(field[0].Trim(), field[1].Trim());
                    }
                }
            }

            if (headersDictionary.ContainsKey(fieldName))
            {
                return headersDictionary[fieldName];
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns string.Empty when there are no headers, and null when there is no Link line, no
        /// rel="next" entry, or the next URL is not absolute. The Link value is split only at
        /// commas followed by '&lt;', so a comma inside a URL does not break an entry.
        /// </summary>
        public string BuildNextEndpointFromLinkHeader(string allHeaders)
        {
            if (string.IsNullOrEmpty(allHeaders))
                return string.Empty;

            var linkLine = allHeaders
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                .FirstOrDefault(h => h.StartsWith("Link:", StringComparison.OrdinalIgnoreCase));

            if (string.IsNullOrEmpty(linkLine))
                return null;

            // bierzemy zawartość nagłówka Link
            string linkValue = linkLine.Substring(5).Trim();

            // dzielimy po przecinku -> każdy element zawiera <url>; rel="..."; params
            foreach (var part in Regex.Split(linkValue, @",(?=\s*<)"))
            {
                if (part.IndexOf(@"rel=""next""", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // wyciągamy url między < >
                    var m = Regex.Match(part, @"<([^>]+)>");
                    if (m.Success)
                    {
                        // The URL's path and query, minus the leading '/', lose their
                        // admin/api/{version}/ prefix, so admin/api/V/products.json?page_info=abc
                        // becomes products.json?page_info=abc. DoRequest can take that as endpoint
                        // and add its own apiVersion again; a path without the prefix is returned
                        // whole.
                        var fullUrl = m.Groups[1].Value;

                        if (!Uri.TryCreate(fullUrl, UriKind.Absolute, out Uri uri))
                            return null;

                        // pełne PathAndQuery: /admin/api/2025-07/products.json?...
                        var path = uri.PathAndQuery.TrimStart('/');

                        // wytnij wersję API i zostaw endpoint + query
                        var m2 = Regex.Match(path, @"admin/api/[^/]+/(.+)$", RegexOptions.IgnoreCase);
                        if (m2.Success)
                            return m2.Groups[1].Value;

                        return path; // awaryjnie
                    }
                }
            }

            return null; // brak next
        }

        /// <summary>
        /// Makes up to three attempts, and only a THROTTLED error on the first or second attempt
        /// leads to another. An empty body returns default(T) at once, and any other reply is
        /// deserialized, so on the third attempt a throttled reply is deserialized too.
        /// </summary>
        public T DoRequest<T>(string endpoint, SendHelperREST.TypeREST type, object body = null, string apiVersion = "2025-07")
        {
            int MaxRetries = 3;   // liczba retry
            for (int attempt = 1; attempt <= MaxRetries; attempt++)
            {
                DateTime startCapture = DateTime.Now;

                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();

                // A new helper with its own headers on every attempt; nothing from an earlier
                // attempt's helper is reused.
                SendHelperREST2 sendHelper = new SendHelperREST2();
                sendHelper.SetHeader("X-Shopify-Access-Token", string.Format("{0}", AccessToken));
                sendHelper.SetHeader("Accept", "application/json");

                SendHelperREST2.SendResult ResponseBodyAndHeader = new SendHelperREST2.SendResult();

                string url = GetUrl(Url, apiVersion, endpoint);

                switch (type)
                {
                    case SendHelperREST.TypeREST.GET:
                        ResponseBodyAndHeader = sendHelper.GET(url, null, "application/json");
                        break;
                    case SendHelperREST.TypeREST.DELETE:
                        ResponseBodyAndHeader = sendHelper.DELETE(url, null, "application/json");
                        break;
                    case SendHelperREST.TypeREST.POST:
                        ResponseBodyAndHeader = sendHelper.POST(url, SendHelperREST.Type.JSON, SerializeRequest(body), null, null, "application/json", "utf-8");
                        break;
                    case SendHelperREST.TypeREST.PUT:
                        ResponseBodyAndHeader = sendHelper.PUT(url, SendHelperREST.Type.JSON, SerializeRequest(body), null, "utf-8", "application/json");
                        break;
                    case SendHelperREST.TypeREST.PATCH:
                        ResponseBodyAndHeader = sendHelper.PATCH(url, SendHelperREST.Type.JSON, SerializeRequest(body), null, "utf-8", "application/json");
                        break;
                }

                stopWatch.Stop();

                LastStatusCode = ResponseBodyAndHeader.StatusCode;
                LastResponseBody = ResponseBodyAndHeader.ResponseBody;
                LastResponseHeader = ResponseBodyAndHeader.ResponseHeader;

                // Every attempt is logged, and from the second attempt on, " [n]" such as " [2]"
                // is appended to the logged URL.
                ERPBOX.SaveRequest(new ERPBOX.InputRequest()
                {
                    API = AccessToken,
                    Request = body != null ? SerializeRequest(body) : string.Empty,
                    Response = ResponseBodyAndHeader.ResponseBody,
                    Url = attempt > 1 ? $"{ResponseBodyAndHeader.Url} [{attempt}]" : ResponseBodyAndHeader.Url,
                    ConnStr = ConnStrEmo,
                    StartExecution = startCapture,
                    ExecuteTime = (decimal)stopWatch.Elapsed.TotalSeconds,
                    HttpCode = ResponseBodyAndHeader.StatusCode,
                    RequestHeader = ResponseBodyAndHeader.RequestHeader,
                    ResponseHeader = ResponseBodyAndHeader.ResponseHeader
                }, IdUstawienia);

                if (!string.IsNullOrWhiteSpace(ResponseBodyAndHeader.ResponseBody))
                {
                    int MaxValue = 0;
                    int CurrentlyAvailable = 0;
                    int RestoreRate = 0;
                    // REST pacing as in the Gosbi class: the two '/'-separated numbers trigger a
                    // 1.5 s pause when the first is within one of the second, as in "39/40".
                    // Retry-After sleeps that many seconds.
                    string xShopifyShopApiCallLimit = GetHeaderField(ResponseBodyAndHeader.ResponseHeader, "x-shopify-shop-api-call-limit");
                    string retryAfter = GetHeaderField(ResponseBodyAndHeader.ResponseHeader, "Retry-After");

                    if (!string.IsNullOrEmpty(xShopifyShopApiCallLimit))
                    {
                        string[] temp = xShopifyShopApiCallLimit.Split('/');

                        if (temp.Length == 2)
                        {
                            int.TryParse(temp[0], out CurrentlyAvailable);
                            int.TryParse(temp[1], out MaxValue);
                        }
                    }

                    if (!string.IsNullOrEmpty(retryAfter))
                    {
                        int.TryParse(retryAfter, out RestoreRate);
                    }

                    if (RestoreRate > 0)
                    {
                        System.Threading.Thread.Sleep(1000 * RestoreRate); // Sekundy
                    }

                    if (CurrentlyAvailable > 0 && MaxValue > 0 && MaxValue - 1 <= CurrentlyAvailable)
                    {
                        System.Threading.Thread.Sleep(1500); // Milisekundy
                    }

                    // wymuszenie czekania zgodnie z GraphQL bucket
                    int throttleDelayMs = GetGraphQlThrottleDelayMs(ResponseBodyAndHeader.ResponseBody);
                    // Waits and retries only while attempts remain; on the last attempt it falls
                    // through to cost pacing and deserialization.
                    if (throttleDelayMs > 0 && attempt < MaxRetries)
                    {
                        System.Threading.Thread.Sleep(throttleDelayMs);
                        continue; // retry
                    }
                    else
                    {
                        // Sleeps according to the cost data before returning, which spaces out
                        // calls made one after another.
                        RespectShopifyGraphQlLimit(ResponseBodyAndHeader.ResponseBody);
                        return DeserializeResponse<T>(ResponseBodyAndHeader.ResponseBody, false);
                    }
                }
                else
                {
                    return default(T);
                }
            }

            System.Threading.Thread.Sleep(5000); // Milisekundy
            return default(T);
        }

        /// <summary>
        /// isSingleObject unwraps the first property of a JSON object; otherwise the whole reply is
        /// read as T. A failure, such as a body that does not fit T, writes the message and raw
        /// reply to ErrMsg and returns default(T).
        /// </summary>
        protected T DeserializeResponse<T>(string response, bool isSingleObject)
        {
            T deserializedObject = default(T);

            try
            {
                if (isSingleObject)
                {
                    deserializedObject = JsonConvert.DeserializeObject<Dictionary<string, T>>(response).First().Value;
                }
                else
                {
                    deserializedObject = JsonConvert.DeserializeObject<T>(response);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = string.Format("Wystąpił błąd. Treść błędu: `{0}`{1}Odpowiedź serwera: `{2}`",
                    ex.Message,
                    Environment.NewLine,
                    response);
            }

            return deserializedObject;
        }

        protected string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }
    }
}
