/*
 * Starts an HTTP listener on a free loopback port and serves it from a background thread. It
 * records each request and replies with whatever the test's function returns for that request.
 * Tests read Requests and Url. The loop ends after maxRequests requests, or once Dispose stops the
 * listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// A test's own HTTP server on 127.0.0.1: records each request and answers it through the
    /// given function. Serves a bounded number of requests and stops on Dispose.
    /// </summary>
    public sealed class LocalHttpServer : IDisposable
    {
        public class Request
        {
            public string Method;
            public string Path;
            public string Query;
            public string Body;
            public string ContentType;
            public WebHeaderCollection Headers;
        }

        public class Answer
        {
            /// <summary>
            /// The defaults give a 200 with an empty body when a test sets nothing.
            /// </summary>
            public int Status = 200;
            public string Body = "";
            public Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Thread thread;
        private readonly Func<Request, Answer> answer;
        public readonly List<Request> Requests = new List<Request>();
        public string Url { get; }

        public LocalHttpServer(Func<Request, Answer> answer, int maxRequests = 50)
        {
            this.answer = answer;
            // Binding to port 0 lets the OS pick a free port, which is read and then released so
            // that HttpListener can register it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            thread = new Thread(() =>
            {
                // Each pass serves one request, and a stopped listener ends the loop before the
                // limit is reached.
                for (int i = 0; i < maxRequests && listener.IsListening; i++)
                {
                    HttpListenerContext ctx;
                    // After Dispose, GetContext throws and the thread returns quietly.
                    try { ctx = listener.GetContext(); } catch { return; }
                    var req = new Request
                    {
                        Method = ctx.Request.HttpMethod,
                        Path = ctx.Request.Url.AbsolutePath,
                        Query = ctx.Request.Url.Query,
                        ContentType = ctx.Request.ContentType,
                        Headers = new WebHeaderCollection(),
                    };
                    foreach (string k in ctx.Request.Headers.AllKeys) req.Headers[k] = ctx.Request.Headers[k];
                    // The body is always read as UTF-8, whatever charset the request declares.
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) req.Body = r.ReadToEnd();
                    // Requests is filled from the server thread while tests read it, so the add is
                    // locked.
                    lock (Requests) Requests.Add(req);
                    Answer a = this.answer(req);
                    ctx.Response.StatusCode = a.Status;
                    // JSON is the default content type; the answer's headers are set after it, so
                    // a Content-Type among them replaces it.
                    ctx.Response.ContentType = "application/json; charset=utf-8";
                    foreach (var h in a.Headers) ctx.Response.Headers[h.Key] = h.Value;
                    // A null body is sent as empty, and the length is set before the bytes are
                    // written.
                    byte[] b = Encoding.UTF8.GetBytes(a.Body ?? "");
                    ctx.Response.ContentLength64 = b.Length;
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    // Closing the output stream completes the response.
                    ctx.Response.OutputStream.Close();
                }
            }) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            // Errors while stopping are ignored, so Dispose does not throw at the end of a using
            // block.
            try { listener.Stop(); listener.Close(); } catch { }
        }
    }
}
