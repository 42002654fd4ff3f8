// Stand-in for Chilkat.HttpRequest of the Chilkat .NET library (no registry serves it): the verb,
// path, headers, parameters, uploads and body of a request that Http.SynchronousRequest or
// Http.PostUrlEncoded sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace Chilkat
{
    public class HttpRequest : IDisposable
    {
        internal sealed class Upload
        {
            public string Name, FileName, ContentType;
            public byte[] Data;
        }

        internal readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
        internal readonly List<KeyValuePair<string, string>> Params = new List<KeyValuePair<string, string>>();
        internal readonly List<Upload> Uploads = new List<Upload>();
        internal byte[] Body;
        private string boundary;

        public string HttpVerb { get; set; } = "GET";
        public string Path { get; set; } = "/";
        public string HttpVersion { get; set; } = "1.1";
        public string Charset { get; set; } = "utf-8";
        public string ContentType { get; set; } = "application/x-www-form-urlencoded";

        public void AddHeader(string name, string value)
        {
            Headers.RemoveAll(h => string.Equals(h.Key, name, StringComparison.OrdinalIgnoreCase));
            Headers.Add(new KeyValuePair<string, string>(name, value));
        }

        public int NumHeaderFields => Headers.Count;
        public string GetHeaderName(int index) => index >= 0 && index < Headers.Count ? Headers[index].Key : null;
        public string GetHeaderValue(int index) => index >= 0 && index < Headers.Count ? Headers[index].Value : null;

        public void AddParam(string name, string value) => Params.Add(new KeyValuePair<string, string>(name, value ?? string.Empty));

        public bool AddBytesForUpload(string name, string remoteFileName, byte[] byteData)
            => AddBytesForUpload2(name, remoteFileName, byteData, "application/octet-stream");

        public bool AddBytesForUpload2(string name, string remoteFileName, byte[] byteData, string contentType)
        {
            if (byteData == null) return false;
            Uploads.Add(new Upload { Name = name, FileName = remoteFileName, Data = byteData, ContentType = contentType });
            return true;
        }

        public bool LoadBodyFromString(string bodyStr, string charset)
        {
            if (bodyStr == null) return false;
            Body = Http.GetEncoding(charset).GetBytes(bodyStr);
            return true;
        }

        internal Encoding Encoding => Http.GetEncoding(Charset);

        private bool IsMultipart => Uploads.Count > 0 || (ContentType ?? string.Empty).StartsWith("multipart/", StringComparison.OrdinalIgnoreCase);

        private bool SendsParamsInQuery
        {
            get
            {
                var v = (HttpVerb ?? "GET").ToUpperInvariant();
                return Body == null && !IsMultipart && (v == "GET" || v == "HEAD" || v == "DELETE");
            }
        }

        internal string EncodedParams => string.Join("&", Params.Select(p => HttpUtility.UrlEncode(p.Key, Encoding) + "=" + HttpUtility.UrlEncode(p.Value, Encoding)));

        /// <summary>The path with the query string that GET-like requests carry.</summary>
        internal string PathAndQuery
        {
            get
            {
                var p = string.IsNullOrEmpty(Path) ? "/" : Path;
                if (!p.StartsWith("/")) p = "/" + p;
                if (SendsParamsInQuery && Params.Count > 0) p += (p.Contains("?") ? "&" : "?") + EncodedParams;
                return p;
            }
        }

        /// <summary>The body bytes and content type this request sends (null body for none).</summary>
        internal byte[] BuildBody(out string contentType)
        {
            contentType = ContentType;
            if (Body != null) return Body;
            if (IsMultipart)
            {
                if (boundary == null) boundary = "------------" + Guid.NewGuid().ToString("N");
                contentType = "multipart/form-data; boundary=" + boundary;
                var ms = new MemoryStream();
                void W(string s) { var b = Encoding.GetBytes(s); ms.Write(b, 0, b.Length); }
                foreach (var p in Params)
                    W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + p.Key + "\"\r\n\r\n" + p.Value + "\r\n");
                foreach (var u in Uploads)
                {
                    W("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + u.Name + "\"; filename=\"" + u.FileName + "\"\r\nContent-Type: " + u.ContentType + "\r\n\r\n");
                    ms.Write(u.Data, 0, u.Data.Length);
                    W("\r\n");
                }
                W("--" + boundary + "--\r\n");
                return ms.ToArray();
            }
            if (SendsParamsInQuery) return null;
            if (Params.Count == 0) return null;
            contentType = "application/x-www-form-urlencoded";
            return Encoding.ASCII.GetBytes(EncodedParams);
        }

        public string GenerateRequestText()
        {
            var body = BuildBody(out var contentType);
            var sb = new StringBuilder();
            sb.Append((HttpVerb ?? "GET").ToUpperInvariant()).Append(' ').Append(PathAndQuery).Append(" HTTP/").Append(HttpVersion).Append("\r\n");
            foreach (var h in Headers) sb.Append(h.Key).Append(": ").Append(h.Value).Append("\r\n");
            if (body != null)
            {
                sb.Append("Content-Type: ").Append(contentType).Append("\r\n");
                sb.Append("Content-Length: ").Append(body.Length).Append("\r\n");
            }
            sb.Append("\r\n");
            if (body != null) sb.Append(Encoding.GetString(body));
            return sb.ToString();
        }

        /// <summary>
        /// Releases nothing in this stub, unlike Chilkat, whose Dispose frees the underlying native
        /// object.
        /// </summary>
        public void Dispose() { }
    }
}
