/*
 * Wraps the Chilkat Http component to send REST requests and return their outcome as a SendResult.
 * Each verb method unlocks Chilkat and creates a new Http object. It sets timeouts, the proxy
 * flag, Accept and the instance headers, and adds credentials when asked. It then sends the
 * request and copies the status, headers and body into the result. GET, DELETE and POST go through
 * HttpStr, while PUT and PATCH build an HttpRequest in MethodWithContent and send it with
 * SynchronousRequest. Headers added with SetHeader stay on the instance and go with every later
 * request.
 */
using Chilkat;
using bralaVik.Rejestry.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using static ixraLio.Eksport.SendHelperREST2;

namespace ixraLio.Eksport
{
    public class SendHelperREST2
    {
        /// <summary>
        /// Key passed to ChilkatUnlock.UnlockComponent before each request. When unlocking fails,
        /// the verb methods return a default SendResult with IsSuccess false and StatusCode 0.
        /// </summary>
        private const string ChilkatUnlockCode = "CHILKAT_UNLOCK_CODE";
        /// <summary>
        /// Fallback body used when no response object is available. It is JSON with error and
        /// error_description fields, so callers that parse those fields still get values.
        /// </summary>
        private const string ServerNoAnswer = "{\"error\":\"server_unavailable\",\"error_description\":\"Serwer postanowił zachować milczenie i nie powiedział ani słowa.\r\nAplikacja grzecznie zapukała, ale skoro nikt nie otworzył, to wracamy do domu .\"}";

        /// <summary>
        /// Copied into Http.UseIEProxy on every request. No code in this class changes it, so it
        /// stays true.
        /// </summary>
        private bool UseIEProxy = true;
        /// <summary>
        /// Header list kept across calls; every request made by this instance sends all of it.
        /// </summary>
        private List<SendHelper.Params> Headers = new List<SendHelper.Params>();

        /// <summary>
        /// Wstawianie header
        /// </summary>
        /// <param name="headerFieldName"></param>
        /// <param name="headerFieldValue"></param>
        public void SetHeader(string headerFieldName, string headerFieldValue)
        {
            // Name matching is exact and case-sensitive, so "Accept" and "accept" become two
            // entries. An existing name only gets its value replaced.
            var findHeader = Headers.Where(a => a.paramName == headerFieldName).FirstOrDefault();

            if (findHeader == null)
            {
                Headers.Add(new SendHelper.Params() { paramName = headerFieldName, paramValue = headerFieldValue });
            }
            else
            {
                findHeader.paramValue = headerFieldValue;
            }
        }


        /// <summary>
        /// Ustawienie headerów
        /// </summary>
        /// <param name="web"></param>
        private void SetRequestHeader(Http web)
        {
            foreach (var header in Headers)
            {
                web.SetRequestHeader(header.paramName, header.paramValue);
            }
        }

        /// <summary>
        /// Uwierzytelnienie
        /// </summary>
        /// <param name="web"></param>
        /// <param name="login"></param>
        /// <param name="pwd"></param>
        private void SetCredentials(Http web, string login, string pwd)
        {
            // A blank login or password leaves that Http property untouched, so one can be set
            // without the other.
            if (!String.IsNullOrEmpty(login))
            {
                web.Login = login;
            }

            if (!String.IsNullOrEmpty(pwd))
            {
                web.Password = pwd;
            }
        }


        /// <summary>
        /// Za pomocą metody GET
        /// </summary>
        /// <returns></returns>
        public SendResult GET(string url, Credential setCredential = null, string accept = "", int timeOut = 0)
        {
            var rValue = new SendResult();
            // A null credential means the request is sent without authentication.
            if (setCredential == null)
            {
                setCredential = new Credential()
                {
                    IsAuthenticated = false,
                };
            }

            using (Http web = new Http())
            {
                String licChilkat = ChilkatUnlockCode;
                bool success = ChilkatUnlock.UnlockComponent(licChilkat);
                if (success)
                {
                    // ReadTimeout is fixed at 60. ConnectTimeout uses timeOut only when it is
                    // positive: 0 gives 30, and 10 gives 10.
                    web.ReadTimeout = 60;
                    web.ConnectTimeout = timeOut > 0 ? timeOut : 30;
                    web.UrlDecode("utf-8");
                    web.FollowRedirects = true;
                    web.BasicAuth = true;
                    web.UseIEProxy = UseIEProxy;
                    web.UserAgent = webserwisy.UserAgent;


                    // Accept is set only when a value is given; otherwise it is left as it is.
                    if (!String.IsNullOrEmpty(accept))
                    {
                        web.Accept = accept;
                    }

                    if (Headers.Count > 0)
                    {
                        SetRequestHeader(web);
                    }

                    //ustenienie wymaganych credentials
                    if (setCredential.IsAuthenticated)
                    {
                        SetCredentials(web, setCredential.Login, setCredential.Password);
                    }


                    using (Chilkat.HttpResponse r = new Chilkat.HttpResponse())
                    {

                        // GET sends no body, and the response is written into r.
                        bool success2 = web.HttpStr("GET", url, null, "UTF-8", "application/json", r);
                        rValue.IsSuccess = success2;
                        // LastHeader, the header of the request just sent, is stored in
                        // RequestHeader.
                        rValue.RequestHeader = web.LastHeader;
                        rValue.Url = url;

                        if (r == null)
                        {
                            rValue.OriginalByte = null;
                            rValue.OriginalBody = ServerNoAnswer;
                            rValue.StatusCode = web.LastStatus;
                            rValue.ResponseHeader = web.LastResponseHeader;
                            rValue.ResponseBody = web.LastResponseBody;
                        }
                        else
                        {
                            // Both the raw bytes and the text of the body are kept. ResponseBody
                            // and OriginalBody hold the same text.
                            rValue.OriginalByte = r.Body;
                            rValue.OriginalBody = r.BodyStr;
                            rValue.StatusCode = r.StatusCode;
                            rValue.ResponseHeader = r.Header;
                            rValue.ResponseBody = r.BodyStr;
                        }

                        return rValue;
                    }
                }
                else
                {
                    return rValue;
                }
            }
        }

        /// <summary>
        /// Za pomocą metody DELETE
        /// </summary>
        /// <returns></returns>
        public SendResult DELETE(string url, Credential setCredential = null, string accept = "", int timeOut = 0)
        {
            var rValue = new SendResult();
            if (setCredential == null)
            {
                // A default Credential has IsAuthenticated false, so DELETE without a credential
                // sends no login.
                setCredential = new Credential();
            }

            using (Http web = new Http())
            {
                String licChilkat = ChilkatUnlockCode;
                bool success = ChilkatUnlock.UnlockComponent(licChilkat);
                if (success)
                {
                    web.ConnectTimeout = timeOut > 0 ? timeOut : 30;
                    web.ReadTimeout = 60;
                    web.UrlDecode("utf-8");
                    web.FollowRedirects = true;
                    web.BasicAuth = true;
                    web.UseIEProxy = UseIEProxy;
                    web.UserAgent = webserwisy.UserAgent;

                    if (!String.IsNullOrEmpty(accept))
                    {
                        web.Accept = accept;
                    }

                    if (Headers.Count > 0)
                    {
                        SetRequestHeader(web);
                    }

                    //ustenienie wymaganych credentials
                    if (setCredential.IsAuthenticated)
                    {
                        SetCredentials(web, setCredential.Login, setCredential.Password);
                    }


                    using (Chilkat.HttpResponse r = new Chilkat.HttpResponse())
                    {

                        bool success2 = web.HttpStr("DELETE", url, null, "UTF-8", "application/json", r);
                        rValue.IsSuccess = success2;
                        rValue.RequestHeader = web.LastHeader;
                        rValue.Url = url;

                        // Unlike GET, DELETE does not fill OriginalByte.
                        if (r != null)
                        {
                            rValue.OriginalBody = r.BodyStr;
                            rValue.StatusCode = r.StatusCode;
                            rValue.ResponseHeader = r.Header;
                            rValue.ResponseBody = r.BodyStr;
                        }

                    }
                }
            }

            // Reached both after a response and after a failed unlock; in the second case rValue
            // keeps its defaults.
            return rValue;

        }


        /// <summary>
        /// Za pomocą metody POST
        /// </summary>
        /// <param name="url"></param>
        /// <param name="type"></param>
        /// <param name="content"></param>
        /// <param name="setCredential"></param>
        /// <param name="setHeader"></param>
        /// <param name="accept"></param>
        /// <param name="charset"></param>
        /// <param name="timeOut"></param>
        /// <returns></returns>
        public SendResult POST(
            string url,
            SendHelperREST.Type type,
            string content,
            Credential setCredential = null,
            List<SendHelper.Params> setHeader = null,
            string accept = "",
            string charset = "utf-8",
            int timeOut = 0)
        {
            var rValue = new SendResult();

            if (setHeader == null)
            {
                setHeader = new List<SendHelper.Params>();
            }
            if (setCredential == null)
            {
                setCredential = new Credential()
                {
                    IsAuthenticated = false,
                };
            }

            using (Http web = new Http())
            {
                String licChilkat = ChilkatUnlockCode;
                bool success = ChilkatUnlock.UnlockComponent(licChilkat);
                if (success)
                {
                    web.ConnectTimeout = timeOut > 0 ? timeOut : 30;
                    web.ReadTimeout = 60;
                    web.UrlDecode("utf-8");
                    web.FollowRedirects = true;
                    web.BasicAuth = true;
                    web.UseIEProxy = UseIEProxy;
                    web.UserAgent = webserwisy.UserAgent;

                    if (!String.IsNullOrEmpty(accept))
                    {
                        web.Accept = accept;
                    }

                    if (Headers.Count > 0)
                    {
                        SetRequestHeader(web);
                    }

                    //ustenienie wymaganych credentials
                    if (setCredential.IsAuthenticated)
                    {
                        SetCredentials(web, setCredential.Login, setCredential.Password);
                    }

                    using (Chilkat.HttpResponse r = new Chilkat.HttpResponse())
                    {
                        rValue.Url = url;
                        Boolean success2 = false;
                        // Enum GetHashCode gives the underlying value, so a type whose value is 0
                        // also takes this path. Such a type is sent as application/xml unless it
                        // is JSON.
                        if (type == SendHelperREST.Type.JSON || type.GetHashCode()==0) //domyślnie
                        {
                            success2 = web.HttpStr("POST", url, content, "UTF-8", type == SendHelperREST.Type.JSON ? "application/json" : "application/xml", r);
                            rValue.IsSuccess = success2;
                            rValue.StatusCode = r.StatusCode;
                            rValue.ResponseHeader = r.Header;
                            rValue.ResponseBody = r.BodyStr;
                            rValue.OriginalBody = r.BodyStr;
                            rValue.OriginalByte = r.Body;
                        }
                        else if(type == SendHelperREST.Type.Binary)
                        {
                            // Binary still posts the content as application/json; only the
                            // handling of the response differs.
                            success2 = web.HttpStr("POST", url, content, "UTF-8", "application/json", r);
                            rValue.IsSuccess = success2;
                            if (r == null)
                            {
                                rValue.ResponseHeader = string.Empty;
                                rValue.StatusCode = web.LastStatus;
                                rValue.ResponseBody =
                                    rValue.OriginalBody = ServerNoAnswer;
                            }
                            else
                            {
                                // The body bytes are base64-encoded. OriginalBody wraps them as
                                // {"base64Content":"..."}, while ResponseBody holds the bare
                                // string, and OriginalByte is not set.
                                rValue.OriginalBody = "{\"base64Content\":\"" + Convert.ToBase64String(r.Body) + "\"}";
                                rValue.StatusCode = r.StatusCode;
                                rValue.ResponseHeader = r.Header;
                                rValue.ResponseBody = Convert.ToBase64String(r.Body);
                            }
                        }
                        else if (type == SendHelperREST.Type.RAW)
                        {
                            // Content-Type i charset
                            string ct = GetHeaderValue("Content-Type", Headers);
                            // Content-Type comes from the instance Headers, matched ignoring case,
                            // and defaults to text/plain. Charset is the caller's, "utf-8" by
                            // default. A null content is sent as an empty body.
                            if (String.IsNullOrWhiteSpace(ct)) ct = "text/plain";
                            success2 = web.HttpStr("POST", url, content ?? "", charset, ct, r);
                            rValue.IsSuccess = success2;

                            if (r == null)
                            {
                                rValue.ResponseHeader = string.Empty;
                                rValue.StatusCode = web.LastStatus;
                                rValue.ResponseBody = rValue.OriginalBody = "{\"error\":\"server_unavailable\",\"error_description\":\"Serwer nie zwrócił odpowiedzi.\"}";
                            }
                            else
                            {
                                rValue.StatusCode = r.StatusCode;
                                rValue.ResponseHeader = r.Header;
                                rValue.ResponseBody = r.BodyStr;
                                rValue.OriginalBody = r.BodyStr;
                                rValue.OriginalByte = r.Body;
                            }
                        }

                        // A type that matches none of the branches sends nothing and returns a
                        // result with only Url set.
                        return rValue;
                    }
                }
                else
                {
                    return rValue;
                }
            }

        }

        private string GetHeaderValue(string headerName, List<SendHelper.Params> headers)
        {
            // Returns null when there are no headers or no match. If SetHeader left entries
            // differing only in case, the first one wins.
            if (headers == null || headers.Count == 0) return null;
            return headers
                .FirstOrDefault(x => string.Equals(x.paramName, headerName, StringComparison.OrdinalIgnoreCase))?.paramValue;
        }


        /// <summary>
        /// Za pomocą metody PUT
        /// </summary>
        /// <returns></returns>
        public SendResult PUT(
            string url,
            SendHelperREST.Type type,
            string content,
            Credential setCredential = null,
            string charset = "utf-8",
            string accept = "",
            int timeOut = 0)
        {
            var rStatus = new SendResult();

            if (setCredential == null)
            {
                setCredential = new Credential();
            }

            // PUT unlocks before creating Http. Unlike the other verbs, it does not set UserAgent
            // or call UrlDecode.
            String licChilkat = ChilkatUnlockCode;
            Boolean success = ChilkatUnlock.UnlockComponent(licChilkat);

            if (!success)
            {
                return rStatus;
            }


            using (var http = new Http())
            {

                http.ConnectTimeout = timeOut > 0 ? timeOut : 30;
                http.ReadTimeout = 60;
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UseIEProxy = UseIEProxy;

                if (!string.IsNullOrEmpty(accept)) http.Accept = accept;
                if (Headers.Count > 0) SetRequestHeader(http);
                if (setCredential.IsAuthenticated) SetCredentials(http, setCredential.Login, setCredential.Password);

                return MethodWithContent(http, url, "PUT", content, type, accept);
            }
        }
        public SendResult MethodWithContent(Chilkat.Http http, string url, string httpMethod, string content, SendHelperREST.Type type, string accept = "")
        {
            var rValue = new SendResult();

            var uri = new Uri(url);

            using (var req = new Chilkat.HttpRequest
            {
                HttpVerb = httpMethod,
                Path = uri.PathAndQuery,
                ContentType = type == SendHelperREST.Type.JSON ? "application/json" : "application/xml",
                Charset = "utf-8"
            })
            {
                // Nagłówki z Headers
                if (Headers.Count > 0)
                {
                    // The instance headers are also added to the request itself, on top of those
                    // already set on http.
                    foreach (var h in Headers)
                        req.AddHeader(h.paramName, h.paramValue);
                }
                if (!string.IsNullOrEmpty(accept)) req.AddHeader("Accept", accept);

                req.LoadBodyFromString(content, "utf-8");

                var isHttps = uri.Scheme.Equals("https", StringComparison.OrdinalIgnoreCase);
                // IsDefaultPort is true for 443 on https and 80 on http, so the result equals
                // uri.Port. An explicit port such as :8080 is used as given.
                var port = uri.IsDefaultPort ? (isHttps ? 443 : 80) : uri.Port;

                rValue.Url = url;

                using (var r = http.SynchronousRequest(uri.Host, port, isHttps, req))
                {
                    rValue.RequestHeader = http.LastHeader;

                    if (r != null)
                    {
                        // With a response, IsSuccess comes from the response's LastMethodSuccess.
                        rValue.IsSuccess = r.LastMethodSuccess;
                        rValue.StatusCode = r.StatusCode;
                        rValue.ResponseHeader = r.Header;
                        rValue.ResponseBody = r.BodyStr;
                        rValue.OriginalBody = r.BodyStr;

                    }
                    else
                    {
                        // With no response object, the status and header come from the Http
                        // object's last values, and the body becomes ServerNoAnswer.
                        rValue.StatusCode = http.LastStatus;
                        rValue.ResponseHeader = http.LastResponseHeader ?? "";
                        rValue.ResponseBody = rValue.OriginalBody = ServerNoAnswer;
                        rValue.IsSuccess = false;

                    }
                    return rValue;
                }
            }
        }


        /// <summary>
        /// Za pomocą metody PATCH
        /// </summary>
        /// <returns></returns>
        public SendResult PATCH(
            string url,
            SendHelperREST.Type type,
            string content,
            Credential setCredential = null,
            string charset = "utf-8",
            string accept = "",
            int timeOut = 0)
        {
            var rStatus = new SendResult();

            if (setCredential == null)
            {
                setCredential = new Credential();
            }

            using (var http = new Http())
            {
                String licChilkat = ChilkatUnlockCode;
                bool success = ChilkatUnlock.UnlockComponent(licChilkat);
                if (success)
                {
                    http.ConnectTimeout = timeOut > 0 ? timeOut : 30;
                    http.ReadTimeout = 60;
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UseIEProxy = UseIEProxy;
                    http.UserAgent = webserwisy.UserAgent;

                    if (!string.IsNullOrEmpty(accept)) http.Accept = accept;
                    if (Headers.Count > 0) SetRequestHeader(http);
                    if (setCredential.IsAuthenticated) SetCredentials(http, setCredential.Login, setCredential.Password);

                    string wynik = string.Empty;
                    rStatus.Url = url;

                    return MethodWithContent(http, url, "PATCH", content, type, accept);

                }

            }
            // Reached only when unlocking fails, so rStatus holds its defaults. On success,
            // MethodWithContent's result is returned instead.
            return rStatus;
        }

        /// <summary>
        /// Wynik metody synchronicznej
        /// </summary>
        public class SendResult
        {
            /// <summary>
            /// Set from the result of Chilkat's call; the HTTP status is stored separately in
            /// StatusCode.
            /// </summary>
            public bool IsSuccess { get; set; }

            public int StatusCode { get; set; }

            public string Url { get; set; } = string.Empty;

            public string ResponseHeader { get; set; } = string.Empty;

            public string ResponseBody { get; set; } = string.Empty;

            /// <summary>
            /// Same text as ResponseBody for JSON and RAW responses. For Binary it is the base64
            /// text wrapped in JSON, and with no response it is a fallback error JSON.
            /// </summary>
            public string OriginalBody { get; set; } = string.Empty;

            /// <summary>
            /// Raw response bytes, filled by GET and by POST for the JSON, value-0 and RAW types.
            /// </summary>
            public byte[] OriginalByte { get; set; }

            /// <summary>
            /// Header of the request as sent, filled by GET, DELETE, PUT and PATCH; POST leaves it
            /// empty.
            /// </summary>
            public string RequestHeader { get; set; } = string.Empty;
        }


        public class Credential
        {
            /// <summary>
            /// Login and Password are applied to the Http object only when this is true, and blank
            /// values are still skipped.
            /// </summary>
            public bool IsAuthenticated { get; set; }

            public string Login { get; set; } = string.Empty;

            public string Password { get; set; } = string.Empty;
        }
    }
}
