/*
 * Sends HTTP requests through HttpWebRequest and returns the response text. Each public verb
 * method turns its input into a byte body and a content type, then passes them to Send. Send
 * applies Basic auth, the shared header list and the timeout, writes the body, reads the answer
 * and records it in the Last* properties. Login, Password and the header list are static and
 * shared by every caller. Send clears the header list after each call unless keepPublicHeaders is
 * true, so headers must be set again before each call that needs them. Each call first resets the
 * Last* properties, so they describe only the newest request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace ixraLio.Eksport
{
    /// <summary>
    /// Shared static REST client of the shop connectors. Headers set through SetHeader, Login and
    /// Password stay on the helper for the next calls; the Last* fields hold only the latest call.
    /// Every verb returns the response body, also for an error status; a call that gets no answer
    /// returns an empty string with status 0.
    /// </summary>
    public static class SendHelperREST
    {
        public enum TypeREST { GET, POST, PUT, DELETE, PATCH, BINARY }

        /// <summary>
        /// Body kind: XML (the default, value 0), JSON, Binary or RAW (Content-Type from the
        /// headers, else text/plain).
        /// </summary>
        public enum Type { XML, JSON, Binary, RAW }

        /// <summary>
        /// Name/value pairs kept in the order they were first set. Send copies them onto each
        /// request after the body's content type, so a Content-Type, Accept or User-Agent entry
        /// here overrides the one taken from the call's arguments.
        /// </summary>
        private static List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// When either Login or Password is non-empty, Send adds a Basic Authorization header built
        /// from both. Send never clears them, so they apply to every later call until they are
        /// reset.
        /// </summary>
        public static string Login { get; set; } = string.Empty;
        public static string Password { get; set; } = string.Empty;

        /// <summary>
        /// Holds the HTTP status of the latest answer, including error statuses such as 404; it
        /// stays 0 when the request failed before any answer arrived.
        /// </summary>
        public static int LastStatusCode { get; set; }
        public static string LastUrl { get; set; } = string.Empty;
        public static string LastRequestHeader { get; set; } = string.Empty;
        public static string LastResponseHeader { get; set; } = string.Empty;
        public static string LastResponseBody { get; set; } = string.Empty;
        /// <summary>
        /// Gets the same decoded text as LastResponseBody when an answer arrives. When a call fails
        /// without an answer, it stays empty while LastResponseBody holds the exception message.
        /// </summary>
        public static string OrginalBody { get; set; } = string.Empty;

        /// <summary>
        /// Adds a header, or replaces the value of one already set under the same name.
        /// </summary>
        public static void SetHeader(string headerFieldName, string headerFieldValue)
        {
            // The name match is exact and case-sensitive, so "content-type" and "Content-Type"
            // become two entries; Send then applies both, and the later one in the list wins.
            int i = Headers.FindIndex(a => a.Key == headerFieldName);
            if (i < 0)
                Headers.Add(new KeyValuePair<string, string>(headerFieldName, headerFieldValue));
            else
                Headers[i] = new KeyValuePair<string, string>(headerFieldName, headerFieldValue);
        }

        /// <summary>
        /// Empties the list at once; Send does the same after any call made without
        /// keepPublicHeaders.
        /// </summary>
        public static void ClearHeaders()
        {
            Headers.Clear();
        }

        /// <summary>
        /// No body and no content type are passed, so Send writes no request stream and sets no
        /// Content-Length.
        /// </summary>
        public static string GET(string url, bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", int timeOut = 0)
        {
            return Send("GET", url, null, null, keepPublicHeaders, ignoreCache, accept, timeOut);
        }

        public static string DELETE(string url, bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", int timeOut = 0)
        {
            return Send("DELETE", url, null, null, keepPublicHeaders, ignoreCache, accept, timeOut);
        }

        /// <summary>
        /// The trace runs after Send, so it logs the status and body of this very call; data is
        /// logged as the caller's text, not as the encoded bytes.
        /// </summary>
        public static string POST(string url, Type type = Type.JSON, string data = "", string encoding = "utf-8", bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", int timeOut = 0, bool writeRequestResponse = false)
        {
            string response = Send("POST", url, GetBytes(data, encoding), ContentType(type, encoding), keepPublicHeaders, ignoreCache, accept, timeOut);
            if (writeRequestResponse)
                WriteRequestResponse("POST", url, data);
            return response;
        }

        public static string POST(string url, Type type, string content)
        {
            return POST(url, type, content, "utf-8");
        }

        /// <summary>
        /// Form POST (application/x-www-form-urlencoded) of the fields as name=value pairs.
        /// </summary>
        public static string POST(string url, List<SendHelper.Params> fields, bool keepPublicHeaders = false)
        {
            // Each name and value is percent-escaped before joining: fields q="a&b" and n="1 2"
            // give "q=a%26b&n=1%202". Null names or values become empty, and a null list gives an
            // empty body.
            string data = string.Join("&", (fields ?? new List<SendHelper.Params>()).Select(f => Uri.EscapeDataString(f.paramName ?? string.Empty) + "=" + Uri.EscapeDataString(f.paramValue ?? string.Empty)));
            // Always UTF-8, with no cache bypass, no Accept header and the default 60-second
            // timeout.
            return Send("POST", url, Encoding.UTF8.GetBytes(data), "application/x-www-form-urlencoded", keepPublicHeaders, false, string.Empty, 0);
        }

        public static string PUT(string url, Type type = Type.JSON, string data = "", string encoding = "utf-8", bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", int timeOut = 0, bool writeRequestResponse = false)
        {
            string response = Send("PUT", url, GetBytes(data, encoding), ContentType(type, encoding), keepPublicHeaders, ignoreCache, accept, timeOut);
            if (writeRequestResponse)
                WriteRequestResponse("PUT", url, data);
            return response;
        }

        public static string PATCH(string url, Type type = Type.JSON, string data = "", string encoding = "utf-8", bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", int timeOut = 0, bool writeRequestResponse = false)
        {
            string response = Send("PATCH", url, GetBytes(data, encoding), ContentType(type, encoding), keepPublicHeaders, ignoreCache, accept, timeOut);
            if (writeRequestResponse)
                WriteRequestResponse("PATCH", url, data);
            return response;
        }

        /// <summary>
        /// Sends bytes as they are, with contentType or else the type's content type.
        /// </summary>
        public static string POST(string url, Type type, byte[] data, string contentType = null, bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", int timeOut = 0)
        {
            // A null data array is sent as an empty body with Content-Length 0.
            return Send("POST", url, data ?? new byte[0], contentType ?? ContentType(type, null), keepPublicHeaders, ignoreCache, accept, timeOut);
        }

        public static string PUT(string url, Type type, byte[] data, string contentType = null, bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", int timeOut = 0)
        {
            return Send("PUT", url, data ?? new byte[0], contentType ?? ContentType(type, null), keepPublicHeaders, ignoreCache, accept, timeOut);
        }

        /// <summary>
        /// Output layout: method and URL on the first line, the request text on the next, then the
        /// status code and the response body separated by a space.
        /// </summary>
        private static void WriteRequestResponse(string method, string url, string data)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}{2}{3}{2}{4} {5}", method, url, Environment.NewLine, data, LastStatusCode, LastResponseBody));
        }

        /// <summary>
        /// POST of a file's bytes (Apilo media): application/pdf when isPDF, else the type's
        /// content type.
        /// </summary>
        public static string POSTAPILO(string url, Type type, byte[] data, string encoding = "utf-8", bool keepPublicHeaders = false, bool ignoreCache = false, string accept = "", bool isPDF = false)
        {
            // Passes 0 as the timeout, so Send's 60-second default always applies here.
            return Send("POST", url, data ?? new byte[0], isPDF ? "application/pdf" : ContentType(type, encoding), keepPublicHeaders, ignoreCache, accept, 0);
        }

        private static byte[] GetBytes(string data, string encoding)
        {
            Encoding enc;
            // A blank name means UTF-8. A name GetEncoding does not know throws ArgumentException
            // and also falls back to UTF-8.
            try { enc = Encoding.GetEncoding(string.IsNullOrWhiteSpace(encoding) ? "utf-8" : encoding); }
            catch (ArgumentException) { enc = new UTF8Encoding(false); }
            // Any UTF-8 result is replaced by a UTF8Encoding created without a byte order mark.
            if (enc is UTF8Encoding)
                enc = new UTF8Encoding(false);
            return enc.GetBytes(data ?? string.Empty);
        }

        private static string ContentType(Type type, string encoding)
        {
            // XML is the enum's default and lands in the default branch, as would any value
            // outside the four named ones.
            switch (type)
            {
                case Type.JSON: return "application/json";
                case Type.Binary: return "application/octet-stream";
                case Type.RAW: return "text/plain";
                default: return "application/xml";
            }
        }

        private static string Send(string method, string url, byte[] body, string contentType, bool keepPublicHeaders, bool ignoreCache, string accept, int timeOut)
        {
            // Every Last* property is reset before anything can fail, so after a failed call none
            // of them still shows the previous request.
            LastUrl = url;
            LastStatusCode = 0;
            LastResponseHeader = LastResponseBody = OrginalBody = LastRequestHeader = string.Empty;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = method;
                req.UserAgent = webserwisy.UserAgent;
                req.AllowAutoRedirect = true;
                // timeOut is in seconds, and zero or negative means 60: timeOut 30 gives 30000 ms,
                // timeOut 0 gives 60000 ms.
                req.Timeout = (timeOut > 0 ? timeOut : 60) * 1000;
                if (!string.IsNullOrEmpty(accept))
                    req.Accept = accept;
                // Example: Login "a" and Password "b" are joined as "a:b", UTF-8 encoded and
                // Base64-encoded, giving "Basic YTpi".
                if (!string.IsNullOrEmpty(Login) || !string.IsNullOrEmpty(Password))
                    req.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password));
                if (ignoreCache)
                {
                    // Bypasses local caches and also sends Cache-Control: no-cache so that servers
                    // and proxies do not answer from theirs.
                    req.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
                    req.Headers[HttpRequestHeader.CacheControl] = "no-cache";
                }
                // Set before the shared headers so a Content-Type header from SetHeader replaces
                // it; null leaves the request without one.
                if (contentType != null)
                    req.ContentType = contentType;
                foreach (var h in Headers)
                {
                    // a header set by the caller wins over the body type's content type
                    if (string.Equals(h.Key, "Content-Type", StringComparison.OrdinalIgnoreCase))
                        req.ContentType = h.Value;
                    else if (string.Equals(h.Key, "Accept", StringComparison.OrdinalIgnoreCase))
                        req.Accept = h.Value;
                    else if (string.Equals(h.Key, "User-Agent", StringComparison.OrdinalIgnoreCase))
                        req.UserAgent = h.Value;
                    else
                        req.Headers[h.Key] = h.Value;
                }
                // Captured before the body is written, from the request's header collection after
                // all headers above are applied.
                LastRequestHeader = FormatHeaders(req.Headers);
                // Content-Length must be set before GetRequestStream. GET and DELETE pass null and
                // skip the body entirely, while the byte overloads pass at least an empty array.
                if (body != null)
                {
                    req.ContentLength = body.Length;
                    using (Stream s = req.GetRequestStream())
                        s.Write(body, 0, body.Length);
                }

                HttpWebResponse resp;
                try
                {
                    // An HTTP error status throws WebException. When the exception carries a
                    // response, that response is read like a success, so callers get the error
                    // body and its status.
                    resp = (HttpWebResponse)req.GetResponse();
                }
                catch (WebException wex) when (wex.Response != null)
                {
                    resp = (HttpWebResponse)wex.Response;
                }
                using (resp)
                {
                    LastStatusCode = (int)resp.StatusCode;
                    LastResponseHeader = FormatHeaders(resp.Headers);
                    using (var ms = new MemoryStream())
                    {
                        // The whole body is buffered before decoding so the charset can be chosen
                        // first.
                        resp.GetResponseStream().CopyTo(ms);
                        Encoding enc = Encoding.UTF8;
                        // Decodes with the charset the response declares; no charset, or a name
                        // .NET does not know, leaves UTF-8.
                        try { if (!string.IsNullOrEmpty(resp.CharacterSet)) enc = Encoding.GetEncoding(resp.CharacterSet); }
                        catch (ArgumentException) { }
                        LastResponseBody = OrginalBody = enc.GetString(ms.ToArray());
                    }
                }
                return LastResponseBody;
            }
            catch (Exception ex)
            {
                // no answer from the server: the reason stays in LastResponseBody
                LastResponseBody = ex.Message;
                // Failures with no answer, such as DNS, connection or timeout errors or a
                // WebException without a response, end here. The status stays 0 unless the failure
                // came after the status was read.
                return string.Empty;
            }
            finally
            {
                // Runs on success and failure alike, so headers set for one call do not carry into
                // the next unless keepPublicHeaders is true.
                if (!keepPublicHeaders)
                    Headers.Clear();
            }
        }

        /// <summary>
        /// Writes one "Name: value" line per header, joined with the platform newline.
        /// </summary>
        private static string FormatHeaders(WebHeaderCollection headers)
        {
            return string.Join(Environment.NewLine, headers.AllKeys.Select(k => k + ": " + headers[k]));
        }
    }
}
