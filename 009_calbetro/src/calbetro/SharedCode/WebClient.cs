using System;
using ixraLio.Eksport;
using Newtonsoft.Json;

namespace calbetro.SharedCode
{
    /// <summary>
    /// Client of the program's ERP web service at baseUrl: each call sends its body as JSON and reads
    /// the answer's JSON into T. LastStatusCode and LastResponseBody keep the latest answer (status 0
    /// and an empty body when none came); T is null when the answer holds no such JSON.
    /// </summary>
    public class WebClient
    {
        private readonly string baseUrl;
        private readonly int timeout;

        public int LastStatusCode { get; private set; }

        public string LastResponseBody { get; private set; } = string.Empty;

        /// <param name="apiKey">The callers give none: the service takes the session from the body.</param>
        /// <param name="timeout">Seconds to wait for an answer.</param>
        public WebClient(string apiKey, string baseUrl, int timeout)
        {
            this.baseUrl = baseUrl ?? string.Empty;
            this.timeout = timeout;
        }

        public T DoRequest<T>(string resource, RESTHttpClient.TypeREST type, object body, RESTHttpClient.ContentType contentType) where T : class
        {
            string url = baseUrl.TrimEnd('/') + "/" + (resource ?? string.Empty).TrimStart('/');
            string json = body == null ? string.Empty : JsonConvert.SerializeObject(body);

            SendHelperREST.POST(url, SendHelperREST.Type.JSON, json, "utf-8", false, false, "application/json", timeout);
            LastStatusCode = SendHelperREST.LastStatusCode;
            LastResponseBody = SendHelperREST.LastResponseBody ?? string.Empty;

            if (string.IsNullOrWhiteSpace(LastResponseBody))
                return null;
            try
            {
                return JsonConvert.DeserializeObject<T>(LastResponseBody);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
