/*
 * Sends JSON REST calls to the Gosbi API through the static SendHelperREST helper and turns each
 * reply into a caller-chosen type. DoRequest sets the headers, dispatches on the HTTP verb and
 * copies the helper's status code and body into this class's Last* properties. It then pauses when
 * the response headers report a near-exhausted call limit or a Retry-After value, and hands the
 * body to DeserializeResponse. All state is static, so every caller shares the same Last* values
 * and ErrMsg, and each call overwrites what the previous one left.
 */
using ixraLio.Eksport.Shops.Definitions.Gosbi;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using static System.Net.Mime.MediaTypeNames;

namespace ixraLio.Eksport.Shops
{
    internal class Gosbi
    {
        public static bool LastRequestResult { get; set; }
        public static string LastRequestResponse { get; set; }
        public static string LastResponseBody { get; set; } = string.Empty;

        public static int LastStatusCode { get; set; }

        public static string ErrMsg { get; set; }

        /// <summary>
        /// Joins the base address and endpoint with no separator; the base ends in a slash, so
        /// endpoint is given without a leading one.
        /// </summary>
        public static string GetUrl(string endpoint) {
            return string.Format("{0}{1}", Url, endpoint);
        }

        private static string Url = "https://api.gosbi.com/";

        /// <summary>
        /// Reads one header's value from a raw header block with one header per line. A line is
        /// kept only when splitting on ':' gives exactly two parts, so a header whose value
        /// contains a colon is skipped. Duplicate names are compared case-insensitively and the
        /// first one wins, but the final lookup is case-sensitive, so fieldName must match the
        /// stored spelling. A missing field gives an empty string.
        /// </summary>
        private static string GetHeaderField(string header, string fieldName)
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
        /// Only GET, DELETE, POST, PUT and PATCH send anything; any other value leaves the body
        /// empty and yields default(T). POST, PUT and PATCH serialize body, so a null body goes out
        /// as JSON null.
        /// </summary>
        public static T DoRequest<T>(string endpoint, string AccessToken, SendHelperREST.TypeREST type, object body = null)
        {
            string responseBody = string.Empty;
            SendHelperREST.SetHeader("X-Authorization-Id", string.Format("{0}", AccessToken));
            SendHelperREST.SetHeader("Accept-Language", "en");
            SendHelperREST.SetHeader("Content-Type:", "application/json");
            switch (type)
            {
                case SendHelperREST.TypeREST.GET:
                    responseBody = SendHelperREST.GET(GetUrl(endpoint), true, false, "application/json");
                    break;
                case SendHelperREST.TypeREST.DELETE:
                    responseBody = SendHelperREST.DELETE(GetUrl(endpoint), true, false, "application/json");
                    break;
                case SendHelperREST.TypeREST.POST:
                    responseBody = SendHelperREST.POST(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json");
                    break;
                case SendHelperREST.TypeREST.PUT:
                    responseBody = SendHelperREST.PUT(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json");
                    break;
                case SendHelperREST.TypeREST.PATCH:
                    responseBody = SendHelperREST.PATCH(GetUrl(endpoint), SendHelperREST.Type.JSON, SerializeRequest(body), "utf-8", true, false, "application/json");
                    break;
            }
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody;
            LastRequestResponse = responseBody;

            if (!string.IsNullOrWhiteSpace(responseBody))
            {
                int MaxValue = 0;
                int CurrentlyAvailable = 0;
                int RestoreRate = 0;
                string xShopifyShopApiCallLimit = GetHeaderField(SendHelperREST.LastResponseHeader, "x-shopify-shop-api-call-limit");
                string retryAfter = GetHeaderField(SendHelperREST.LastResponseHeader, "Retry-After");

                // The header is read as two integers separated by '/': the first goes to
                // CurrentlyAvailable and the second to MaxValue. Any other shape, or a non-numeric
                // part, leaves that value at 0.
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

                // Retry-After is taken as whole seconds, so "2" sleeps 2000 ms; this pause and the
                // one below can both happen for one response.
                if (RestoreRate > 0)
                {
                    System.Threading.Thread.Sleep(1000 * RestoreRate); // Sekundy
                }

                // Pauses 1.5 s once the first number is within one of the second: for "39/40", 39
                // >= 39 waits, while "20/40" does not.
                if (CurrentlyAvailable > 0 && MaxValue > 0 && MaxValue - 1 <= CurrentlyAvailable)
                {
                    System.Threading.Thread.Sleep(1500); // Milisekundy
                }

                return DeserializeResponse<T>(responseBody, false);
            }

            return default(T);
        }

      

        /// <summary>
        /// With isSingleObject, the reply must be a JSON object whose first property holds the
        /// value, so {"order": {...}} yields the inner object; otherwise the whole reply is read as
        /// T. Any exception, including First() on an empty object, is written to ErrMsg and
        /// default(T) is returned.
        /// </summary>
        protected static T DeserializeResponse<T>(string response, bool isSingleObject)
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
            catch (System.Exception ex)
            {
               ErrMsg = $"Wystąpił błąd. Treść błędu: `{ex.Message}`{System.Environment.NewLine}Odpowiedź serwera: `{response}`";
            }

            return deserializedObject;
        }

        protected static string SerializeRequest(object @object)
        {
            return JsonConvert.SerializeObject(@object);
        }

    }
}
