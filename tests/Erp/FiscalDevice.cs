/*
 * Runs a loopback TCP server on a background thread. It reads newline-ended UTF-8 lines and splits
 * each at its first tab into a call name and arguments. It records each call and writes back the
 * line the answer function gives. Clients are served one at a time, each until it closes its end,
 * and Calls hands out a copy of the record, taken under the same lock the server thread uses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// A test's own fiscal printer on 127.0.0.1: the drivers' stand-ins (stubs/Posnet, stubs/Elzab)
    /// hand it each call as a line "call\targuments"; it records the line and answers with the line
    /// the test's function gives ("status[\tname=value]...").
    /// </summary>
    public sealed class FiscalDevice : IDisposable
    {
        public sealed class Call
        {
            public string Name;
            public string Arguments;
            public override string ToString() => Name + " " + Arguments;
        }

        /// <summary>
        /// Port 0 lets the system pick a free port, which is read back into Port once the listener
        /// has started.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Thread thread;
        private readonly Func<Call, string> answer;
        private readonly List<Call> calls = new List<Call>();
        private volatile bool stopped;

        public int Port { get; }

        public FiscalDevice(Func<Call, string> answer)
        {
            this.answer = answer;
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // A background thread does not keep the test process alive if Dispose is never called.
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public List<Call> Calls
        {
            get { lock (calls) return new List<Call>(calls); }
        }

        private void Serve()
        {
            while (!stopped)
            {
                TcpClient client;
                // Stop in Dispose makes the blocked accept throw, which ends the thread.
                try { client = listener.AcceptTcpClient(); } catch { return; }
                using (client)
                using (var stream = client.GetStream())
                {
                    var reader = new StreamReader(stream, new UTF8Encoding(false));
                    // With no byte-order mark and with AutoFlush on, each answer goes out at once
                    // as plain UTF-8 ending in a line feed.
                    var writer = new StreamWriter(stream, new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
                    try
                    {
                        string line;
                        while ((line = reader.ReadLine()) != null)
                        {
                            // A line with no tab becomes a call with the whole line as Name and
                            // empty Arguments.
                            int tab = line.IndexOf('\t');
                            var call = new Call
                            {
                                Name = tab < 0 ? line : line.Substring(0, tab),
                                Arguments = tab < 0 ? string.Empty : line.Substring(tab + 1)
                            };
                            lock (calls) calls.Add(call);
                            writer.WriteLine(answer(call));
                        }
                    }
                    catch (IOException) { }
                }
            }
        }

        public void Dispose()
        {
            stopped = true;
            listener.Stop();
            // Waits at most two seconds for the thread, which may still be serving a client that
            // has not closed its end.
            thread.Join(2000);
        }
    }
}
