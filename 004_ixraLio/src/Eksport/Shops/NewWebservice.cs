/*
 * Sends form-encoded POST requests and file downloads through the Chilkat HTTP component, using
 * per-instance settings: timeout, credentials, redirect and proxy flags, custom headers and POST
 * parameters. Each call creates a new Chilkat.Http, unlocks the component and applies those
 * settings. It reports the outcome as a Msg instead of throwing. POST also times the call and
 * passes the request text, headers, response and duration to ERPBOX.SaveRequest, together with the
 * DraraVio and IdUstawienia values given to the constructor. Download writes into a temporary file
 * and returns its bytes in Msg.Content.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ixraLio.Eksport.Shops
{
    public class NewWebservice
    {
        /// <summary>
        /// Holds the outcome of one call. Error, HttpCode and ErrMsg are filled on every path,
        /// BodyStr is set by POST, and Content is set only by a successful Download.
        /// </summary>
        public class Msg
        {
            /// <summary>
            /// Global last HTTP request status
            /// </summary>
            public bool Error { get; set; }
            /// <summary>
            /// Global last HTTP request code
            /// </summary>
            public int HttpCode { get; set; }
            /// <summary>
            /// Global last HTTP request status text
            /// </summary>
            public string ErrMsg { get; set; }
            /// <summary>
            /// Global last HTTP request  content response
            /// </summary>
            public byte[] Content { get; set; }
            /// <summary>
            /// Global last HTTP content response unzip
            /// </summary>
            public string BodyStr { get; set; }
        }

        public bool UseIEProxy { get; set; }
        public string Encoding { get; set; }

        private string DraraVio { get; set; } = string.Empty;
        public bool FallowRedirection { get; set; }

        public int TimeOut { get; set; }
        public string Login { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Lista parametrów HTTP headers
        /// </summary>
        public List<SendHelper.Params> Headers { get; set; }
        public List<SendHelper.Params> POSTParams { get; set; }

        public string ErrMsg { get; set; }
        private int IdUstawienia { get; }

        /// <summary>
        /// By default redirects are followed, the system proxy is used, encoding is "utf-8" and the
        /// header and parameter lists start empty. TimeOut stays 0 until the caller sets it.
        /// </summary>
        public NewWebservice(string draraVio, int idUstawienia)
        {
            FallowRedirection = true;
            Encoding = "utf-8";
            Headers = new List<SendHelper.Params>();
            POSTParams = new List<SendHelper.Params>();
            UseIEProxy = true;

            DraraVio = draraVio;
            IdUstawienia = idUstawienia;
        }

        /// <summary>
        /// A null or empty Login or Password leaves the component's own value unchanged.
        /// </summary>
        private void SetCredentials(ref Chilkat.Http web)
        {
            if (!string.IsNullOrEmpty(Login))
                web.Login = Login;
            if (!string.IsNullOrEmpty(Password))
                web.Password = Password;
        }
        /// <summary>
        /// Headers whose name appears in ommit are skipped, matched by exact string equality. A
        /// null ommit sends every header.
        /// </summary>
        private void SetRequestHeader(ref Chilkat.Http web, List<string> ommit = null)
        {
            foreach (var param in Headers)
            {
                if (ommit is null || !ommit.Contains(param.paramName))
                    web.SetRequestHeader(param.paramName, param.paramValue);
            }
        }

        /// <summary>
        /// When UnlockComponent returns false, nothing is sent or logged, and the initial Msg is
        /// returned with Error false and HttpCode 0.
        /// </summary>
        public Msg POST(string url)
        {
            Msg result = new Msg() { BodyStr = string.Empty, HttpCode = 0, ErrMsg = string.Empty, Error = false };

            try
            {
                var _start = DateTime.Now;
                var stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();


                Chilkat.Http web = new Chilkat.Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
                {
                    // Only the connect timeout comes from TimeOut; the read timeout is set
                    // separately to 0.
                    web.ConnectTimeout = TimeOut;
                    web.ReadTimeout = 0;
                    web.UrlDecode(Encoding);
                    web.FollowRedirects = FallowRedirection;
                    web.BasicAuth = true;
                    web.UseIEProxy = UseIEProxy;
                    web.UserAgent = webserwisy.UserAgent;
                    SetRequestHeader(ref web);
                    SetCredentials(ref web);

                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                    req.Charset = "utf-8";
                    // The user agent is applied both to the connection and to this request's
                    // headers.
                    req.AddHeader("User-Agent", webserwisy.UserAgent);

                    // Each POSTParams entry becomes one field of the url-encoded body, and entries
                    // with repeated names are all added.
                    foreach (var param in POSTParams)
                    {
                        req.AddParam(param.paramName, param.paramValue);
                    }

                    // A null response is treated as a failed call. The error summary built from
                    // LastErrorXml becomes ErrMsg, and HttpCode stays 0.
                    Chilkat.HttpResponse resp = web.PostUrlEncoded(url, req);
                    if (resp is object)
                    {
                        result.HttpCode = resp.StatusCode;
                        result.BodyStr = resp.BodyStr;
                        result.ErrMsg = resp.StatusText;
                        // For a received response, Error follows LastMethodSuccess, and the status
                        // text goes into ErrMsg even when the call succeeds.
                        result.Error = !resp.LastMethodSuccess;
                    }
                    else
                    {
                        var errorMessage = ChilkatLogParser.SummarizeChilkatError(web.LastErrorXml);

                        result.HttpCode = 0;
                        result.BodyStr = string.Empty;
                        result.ErrMsg = errorMessage;
                        result.Error = true;
                    }

                    //  Log the execution time
                    stopwatch.Stop();

                    // The request headers are rebuilt as "Name: value" lines joined with CRLF for
                    // the log record.
                    var headerLines = new List<string>();
                    for (int i = 0; i < req.NumHeaderFields; i++)
                    {
                        var name = req.GetHeaderName(i);
                        var value = req.GetHeaderValue(i);
                        headerLines.Add(name + ": " + value);
                    }

                    string headerString = string.Join("\r\n", headerLines);

                    // With a response, the log record gets its body, status and headers. Without
                    // one, it gets the error summary, web.LastStatus and empty response headers.
                    // ExecuteTime is in seconds, for example 1.25.
                    if (!(resp is null))
                        ERPBOX.SaveRequest(new ERPBOX.InputRequest
                        {
                            API = string.Empty,
                            Request = req.GenerateRequestText(),
                            Response = resp.BodyStr,
                            Url = url,
                            ConnStr = DraraVio,
                            StartExecution = _start,
                            ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                            HttpCode = resp.StatusCode,
                            RequestHeader = headerString,
                            ResponseHeader = resp.Header
                        }, IdUstawienia);
                    else
                        ERPBOX.SaveRequest(new ERPBOX.InputRequest
                        {
                            API = string.Empty,
                            Request = req.GenerateRequestText(),
                            Response = result.ErrMsg,
                            Url = url,
                            ConnStr = DraraVio,
                            StartExecution = _start,
                            ExecuteTime = (decimal)stopwatch.Elapsed.TotalSeconds,
                            HttpCode = web.LastStatus,
                            RequestHeader = headerString,
                            ResponseHeader = string.Empty
                        }, IdUstawienia);
                }
            }
            catch (Exception e)
            {
                // Exceptions, including any thrown while logging, set Error and keep only the
                // message. HttpCode and BodyStr may already hold values from a received response.
                result.Error = true;
                result.ErrMsg = e.Message;
            }

            return result;
        }
        public Msg Download(string url)
        {
            Msg result = new Msg() { BodyStr = string.Empty, HttpCode = 0, ErrMsg = string.Empty, Error = false };

            try
            {
                Chilkat.Http web = new Chilkat.Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
                {
                    // Download uses a fixed 90 for the connect timeout instead of TimeOut, and
                    // sets no read timeout.
                    web.ConnectTimeout = 90;
                    web.UrlDecode(Encoding);
                    web.FollowRedirects = FallowRedirection;
                    web.BasicAuth = true;
                    web.UseIEProxy = UseIEProxy;
                    web.UserAgent = webserwisy.UserAgent;
                    SetRequestHeader(ref web);

                    SetCredentials(ref web);
                    // GetTempFileName creates an empty file, which the download then writes into.
                    var tmp = System.IO.Path.GetTempFileName();

                    // Content is set only when Download returns true; otherwise it stays null.
                    if (web.Download(url, tmp))
                    {
                        result.Content = File.ReadAllBytes(tmp);

                        if (File.Exists(tmp))
                            File.Delete(tmp);
                    }

                    // The status fields are read from the component after every attempt, whatever
                    // the outcome. BodyStr stays empty because the payload is in Content.
                    result.HttpCode = web.LastStatus;
                    result.BodyStr = string.Empty;
                    result.ErrMsg = web.LastStatusText;
                    result.Error = !web.LastMethodSuccess;
                }
            }
            catch (Exception e)
            {
                result.Error = true;
                result.ErrMsg = e.Message;
            }
            return result;
        }
    }
}
