// Stand-in for Chilkat.HttpResponse of the Chilkat .NET library (no registry serves it): the status,
// header and body of a response that Http received.
using System;
using System.IO;
using System.Text;

namespace Chilkat
{
    public class HttpResponse : IDisposable
    {
        private readonly CkLog log = new CkLog();

        public int StatusCode { get; internal set; }
        public string StatusText { get; internal set; } = string.Empty;
        public string Header { get; internal set; } = string.Empty;
        public byte[] Body { get; internal set; } = new byte[0];
        public string Charset { get; internal set; } = "utf-8";
        public bool LastMethodSuccess { get; internal set; }

        public string BodyStr => Http.GetEncoding(Charset).GetString(Body ?? new byte[0]);

        public bool SaveBodyBinary(string path)
        {
            log.Begin("SaveBodyBinary");
            try
            {
                File.WriteAllBytes(path, Body ?? new byte[0]);
                return LastMethodSuccess = log.End(true);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                return LastMethodSuccess = log.End(false);
            }
        }

        public string LastErrorText => log.Text;
        public string LastErrorXml => log.Xml;

        /// <summary>
        /// Releases nothing in this stub, unlike Chilkat, whose Dispose frees the underlying native
        /// object.
        /// </summary>
        public void Dispose() { }
    }
}
