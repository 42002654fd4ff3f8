using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace wapro2sklep.tests.Parcel
{
    /// <summary>
    /// A courier's server for a test, on 127.0.0.1: records each request (method, path with query,
    /// headers, body) and answers it through the given function (status, content type, body).
    /// </summary>
    public sealed class CourierServer : IDisposable
    {
        public class Call
        {
            public string Method;
            public string PathAndQuery;
            public string Body;
            public WebHeaderCollection Headers = new WebHeaderCollection();
        }

        /// <summary>
        /// The courier tests point the program's shared settings at their servers, so they run one at a time,
        /// with the windows that call couriers (packing) among them.
        /// </summary>
        public const string SettingsCollection = "Windows Forms display";

        private readonly HttpListener listener = new HttpListener();
        public readonly List<Call> Calls = new List<Call>();
        public string Url { get; }

        public CourierServer(Func<Call, (int status, string contentType, string body)> answer)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { return; }
                    var call = new Call { Method = ctx.Request.HttpMethod, PathAndQuery = ctx.Request.Url.PathAndQuery };
                    foreach (string k in ctx.Request.Headers.AllKeys) call.Headers[k] = ctx.Request.Headers[k];
                    using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) call.Body = r.ReadToEnd();
                    lock (Calls) Calls.Add(call);
                    var (status, contentType, body) = answer(call);
                    byte[] b = Encoding.UTF8.GetBytes(body ?? "");
                    ctx.Response.StatusCode = status;
                    if (status == 401) ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"courier\"");
                    ctx.Response.ContentType = contentType;
                    ctx.Response.ContentLength64 = b.Length;
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.OutputStream.Close();
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Points one of the program's address settings (ixraLio.Properties.Settings) at this server.
        /// </summary>
        public static void PointSetting(string name, string url)
        {
            var type = typeof(ixraLio.Parcel.Shipping).Assembly.GetType("ixraLio.Properties.Settings");
            var settings = (SettingsBase)type.GetProperty("Default").GetValue(null);
            lock (type) settings[name] = url;
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch { }
        }
    }
}
