// Stand-in for Chilkat.Http of the Chilkat .NET library (no registry serves it): a working HTTP
// client over the framework's HttpWebRequest with the members the program calls (quick gets,
// downloads, posts of text/JSON/forms/binary, requests built with HttpRequest, basic and bearer
// authorisation, cookies kept in memory, redirects, timeouts in seconds, the Last* status fields and
// the error log).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Chilkat
{
    public class Http : IDisposable
    {
        private readonly CkLog log = new CkLog();
        private readonly List<KeyValuePair<string, string>> requestHeaders = new List<KeyValuePair<string, string>>();
        private readonly CookieContainer cookies = new CookieContainer();

        public string UserAgent { get; set; } = string.Empty;
        public string Accept { get; set; } = "*/*";
        public string AcceptLanguage { get; set; } = string.Empty;
        public string AuthToken { get; set; } = string.Empty;
        public bool BasicAuth { get; set; }
        public string Login { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        /// <summary>Seconds to wait for the connection.</summary>
        public int ConnectTimeout { get; set; } = 30;
        /// <summary>Seconds to wait for data; 0 waits without limit.</summary>
        public int ReadTimeout { get; set; } = 20;
        /// <summary>
        /// CookieDir is never read in this stub, so cookies live only in this object's memory and
        /// are lost with it. Chilkat instead saves them as files in that directory, unless
        /// CookieDir is set to memory.
        /// </summary>
        public string CookieDir { get; set; } = string.Empty;
        public bool SaveCookies { get; set; }
        public bool SendCookies { get; set; }
        public bool FollowRedirects { get; set; } = true;
        public bool UseIEProxy { get; set; }
        /// <summary>When set, a response of another content type fails the call.</summary>
        public string RequiredContentType { get; set; } = string.Empty;

        public string FinalRedirectUrl { get; private set; } = string.Empty;
        public string LastHeader { get; private set; } = string.Empty;
        public string LastResponseHeader { get; private set; } = string.Empty;
        public string LastResponseBody { get; private set; } = string.Empty;
        public int LastStatus { get; private set; }
        public string LastStatusText { get; private set; } = string.Empty;
        public bool LastMethodSuccess { get; private set; }
        public string LastErrorText => log.Text;
        public string LastErrorXml => log.Xml;

        public void SetRequestHeader(string headerFieldName, string headerFieldValue)
        {
            requestHeaders.RemoveAll(h => string.Equals(h.Key, headerFieldName, StringComparison.OrdinalIgnoreCase));
            requestHeaders.Add(new KeyValuePair<string, string>(headerFieldName, headerFieldValue));
        }

        public string UrlEncode(string str) => HttpUtility.UrlEncode(str ?? string.Empty);
        public string UrlDecode(string str) => HttpUtility.UrlDecode(str ?? string.Empty);

        // ---- quick calls -------------------------------------------------------------------

        public string QuickGetStr(string url)
        {
            var r = Run("QuickGetStr", "GET", url, null, null, null);
            return Ok(r) ? r.BodyStr : null;
        }

        public byte[] QuickGet(string url)
        {
            var r = Run("QuickGet", "GET", url, null, null, null);
            return Ok(r) ? r.Body : null;
        }

        public bool QuickGetBd(string url, BinData binData)
        {
            var r = Run("QuickGetBd", "GET", url, null, null, null);
            if (!Ok(r)) return false;
            binData.Data = r.Body;
            return true;
        }

        /// <summary>The response whatever its status; null when none arrived.</summary>
        public HttpResponse QuickGetObj(string url) => Run("QuickGetObj", "GET", url, null, null, null);

        public bool Download(string url, string localFilePath)
        {
            var r = Run("Download", "GET", url, null, null, null);
            if (!Ok(r)) return false;
            try
            {
                File.WriteAllBytes(localFilePath, r.Body);
                return true;
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return LastMethodSuccess = log.End(false);
            }
        }

        // ---- posts -------------------------------------------------------------------------

        public HttpResponse PostJson(string url, string jsonText) => PostJson2(url, "application/json", jsonText);

        public HttpResponse PostJson2(string url, string contentType, string jsonText)
            => Run("PostJson", "POST", url, Encoding.UTF8.GetBytes(jsonText ?? string.Empty), contentType, null);

        public HttpResponse PText(string verb, string url, string textData, string charset, string contentType, bool md5, bool gzip)
            => Run("PText", verb, url, GetEncoding(charset).GetBytes(textData ?? string.Empty), contentType, null, md5, gzip);

        public HttpResponse PBinary(string verb, string url, byte[] byteData, string contentType, bool md5, bool gzip)
            => Run("PBinary", verb, url, byteData ?? new byte[0], contentType, null, md5, gzip);

        public bool HttpStr(string verb, string url, string bodyStr, string charset, string contentType, HttpResponse response)
        {
            var body = bodyStr == null ? null : GetEncoding(charset).GetBytes(bodyStr);
            var r = Run("HttpStr", verb, url, body, contentType, null);
            if (r == null) return false;
            Copy(r, response);
            return true;
        }

        /// <summary>The response body, or null when no response arrived or its status is 400 or more.</summary>
        public string PutText(string url, string textData, string charset, string contentType, bool md5, bool gzip)
        {
            var r = Run("PutText", "PUT", url, GetEncoding(charset).GetBytes(textData ?? string.Empty), contentType, null, md5, gzip);
            return r != null && r.StatusCode < 400 ? r.BodyStr : null;
        }

        /// <summary>The response body, or null when no response arrived or its status is 400 or more.</summary>
        public string PostBinary(string url, byte[] byteData, string contentType, bool md5, bool gzip)
        {
            var r = Run("PostBinary", "POST", url, byteData ?? new byte[0], contentType, null, md5, gzip);
            return r != null && r.StatusCode < 400 ? r.BodyStr : null;
        }

        public HttpResponse PostUrlEncoded(string url, HttpRequest req)
        {
            var body = Encoding.ASCII.GetBytes(req.EncodedParams);
            return Run("PostUrlEncoded", "POST", url, body, "application/x-www-form-urlencoded", req.Headers);
        }

        public HttpResponse SynchronousRequest(string domain, int port, bool ssl, HttpRequest req)
        {
            var url = (ssl ? "https://" : "http://") + domain + ":" + port + req.PathAndQuery;
            var body = req.BuildBody(out var contentType);
            return Run("SynchronousRequest", req.HttpVerb, url, body, contentType, req.Headers);
        }

        // ---- the work ----------------------------------------------------------------------

        private bool Ok(HttpResponse r)
        {
            if (r == null) return false;
            if (r.StatusCode >= 200 && r.StatusCode < 300) return true;
            log.Error("HTTP status " + r.StatusCode + " " + r.StatusText);
            return LastMethodSuccess = log.End(false);
        }

        private static void Copy(HttpResponse from, HttpResponse to)
        {
            if (to == null) return;
            to.StatusCode = from.StatusCode;
            to.StatusText = from.StatusText;
            to.Header = from.Header;
            to.Body = from.Body;
            to.Charset = from.Charset;
            to.LastMethodSuccess = from.LastMethodSuccess;
        }

        internal static Encoding GetEncoding(string charset)
        {
            if (string.IsNullOrWhiteSpace(charset)) return new UTF8Encoding(false);
            try
            {
                var e = Encoding.GetEncoding(charset.Trim().Trim('"'));
                return e is UTF8Encoding ? new UTF8Encoding(false) : e;
            }
            catch (ArgumentException)
            {
                return new UTF8Encoding(false);
            }
        }

        /// <summary>Sends one request; returns the response (any status) or null when none arrived.</summary>
        private HttpResponse Run(string method, string verb, string url, byte[] body, string contentType,
            IEnumerable<KeyValuePair<string, string>> extraHeaders, bool md5 = false, bool gzip = false)
        {
            log.Begin(method);
            LastStatus = 0;
            LastStatusText = string.Empty;
            LastResponseBody = string.Empty;
            LastResponseHeader = string.Empty;
            FinalRedirectUrl = string.Empty;
            verb = string.IsNullOrEmpty(verb) ? "GET" : verb.ToUpperInvariant();
            log.Info("verb", verb);
            log.Info("url", url);
            try
            {
                var uri = new Uri(url);
                log.Info("domain", uri.Host);
                log.Info("port", uri.Port);
                log.Info("path", uri.PathAndQuery);

                var request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = verb;
                request.AllowAutoRedirect = FollowRedirects;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                // HttpWebRequest.Timeout bounds the whole wait for GetRequestStream and
                // GetResponse, so here ConnectTimeout also limits how long the server may take to
                // answer. In Chilkat it bounds only making the connection.
                request.Timeout = ConnectTimeout > 0 ? ConnectTimeout * 1000 : System.Threading.Timeout.Infinite;
                request.ReadWriteTimeout = ReadTimeout > 0 ? ReadTimeout * 1000 : System.Threading.Timeout.Infinite;
                if (!UseIEProxy) request.Proxy = null;
                if (SendCookies || SaveCookies) request.CookieContainer = cookies;
                if (!string.IsNullOrEmpty(UserAgent)) request.UserAgent = UserAgent;
                if (!string.IsNullOrEmpty(Accept)) request.Accept = Accept;
                if (!string.IsNullOrEmpty(AcceptLanguage)) request.Headers[HttpRequestHeader.AcceptLanguage] = AcceptLanguage;
                if (!string.IsNullOrEmpty(AuthToken))
                    request.Headers[HttpRequestHeader.Authorization] = "Bearer " + AuthToken;
                else if (!string.IsNullOrEmpty(Login))
                {
                    if (BasicAuth)
                        request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(Login + ":" + Password));
                    else
                        request.Credentials = new NetworkCredential(Login, Password);
                }
                foreach (var h in requestHeaders) SetHeader(request, h.Key, h.Value);
                if (extraHeaders != null) foreach (var h in extraHeaders) SetHeader(request, h.Key, h.Value);

                if (body != null)
                {
                    if (gzip)
                    {
                        var ms = new MemoryStream();
                        using (var gz = new GZipStream(ms, CompressionMode.Compress, true)) gz.Write(body, 0, body.Length);
                        body = ms.ToArray();
                        request.Headers["Content-Encoding"] = "gzip";
                    }
                    if (md5)
                        using (var h = MD5.Create()) request.Headers["Content-MD5"] = Convert.ToBase64String(h.ComputeHash(body));
                    if (!string.IsNullOrEmpty(contentType)) request.ContentType = contentType;
                    request.ContentLength = body.Length;
                }
                LastHeader = verb + " " + uri.PathAndQuery + " HTTP/1.1\r\nHost: " + uri.Authority + "\r\n" + request.Headers.ToString().TrimEnd('\r', '\n');
                if (body != null)
                    using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);

                HttpWebResponse response;
                try
                {
                    response = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException wex) when (wex.Response is HttpWebResponse)
                {
                    response = (HttpWebResponse)wex.Response;
                }

                using (response)
                {
                    var result = new HttpResponse
                    {
                        StatusCode = (int)response.StatusCode,
                        StatusText = response.StatusDescription,
                        Header = response.Headers.ToString(),
                        Charset = string.IsNullOrEmpty(response.CharacterSet) ? "utf-8" : response.CharacterSet,
                        LastMethodSuccess = true,
                    };
                    var type = response.ContentType ?? string.Empty;
                    if (type.IndexOf("charset", StringComparison.OrdinalIgnoreCase) < 0)
                        result.Charset = "utf-8";
                    using (var rs = response.GetResponseStream())
                    using (var ms = new MemoryStream())
                    {
                        rs?.CopyTo(ms);
                        result.Body = ms.ToArray();
                    }
                    LastStatus = result.StatusCode;
                    LastStatusText = result.StatusText;
                    LastResponseHeader = result.Header;
                    LastResponseBody = result.BodyStr;
                    if (response.ResponseUri != null && response.ResponseUri != uri)
                        FinalRedirectUrl = response.ResponseUri.ToString();
                    log.Info("statusCode", result.StatusCode);

                    if (!string.IsNullOrEmpty(RequiredContentType) && !type.StartsWith(RequiredContentType, StringComparison.OrdinalIgnoreCase))
                    {
                        log.Error("The response content type " + type + " is not the required " + RequiredContentType + ".");
                        LastMethodSuccess = log.End(false);
                        return null;
                    }
                    LastMethodSuccess = log.End(true);
                    return result;
                }
            }
            catch (Exception ex)
            {
                var wex = ex as WebException;
                if (wex != null) log.Info("ConnectFailReason", wex.Status);
                log.Error(ex.Message);
                LastMethodSuccess = log.End(false);
                return null;
            }
        }

        private static void SetHeader(HttpWebRequest request, string name, string value)
        {
            switch (name.ToLowerInvariant())
            {
                case "accept": request.Accept = value; break;
                case "content-type": request.ContentType = value; break;
                case "user-agent": request.UserAgent = value; break;
                case "referer": request.Referer = value; break;
                case "connection":
                    if (string.Equals(value, "keep-alive", StringComparison.OrdinalIgnoreCase)) request.KeepAlive = true;
                    else if (string.Equals(value, "close", StringComparison.OrdinalIgnoreCase)) request.KeepAlive = false;
                    break;
                // An Expect, Content-Length, Transfer-Encoding, Date or Range header that the
                // caller sets is dropped here and never sent, while Chilkat sends every header
                // given to SetRequestHeader.
                case "expect": break;
                case "host": request.Host = value; break;
                case "content-length": break;
                case "if-modified-since": request.IfModifiedSince = DateTime.Parse(value); break;
                case "transfer-encoding": break;
                case "date": break;
                case "range": break;
                default: request.Headers[name] = value; break;
            }
        }

        /// <summary>
        /// Dispose frees nothing in this stub, whereas Chilkat's Dispose releases the native object
        /// behind the class.
        /// </summary>
        public void Dispose() { }
    }
}
