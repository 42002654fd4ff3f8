/*
 * Runs an in-process FTP server for tests. The constructor starts the listener and an accept
 * thread, and each connection gets its own thread with its own login, folder and passive data
 * listener. The files dictionary is shared by all sessions: RETR and the listings read from it and
 * STOR writes into it. A test can therefore seed downloads, inspect uploads, set listing dates
 * through Dates, and see every command line received in Commands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace wapro2sklep.tests.Objekty
{
    /// <summary>
    /// A test's own FTP server on 127.0.0.1: one user, files held in memory, passive mode only.
    /// Answers the commands a download, an upload or a folder listing sends.
    /// </summary>
    public sealed class LocalFtpServer : IDisposable
    {
        // The readers connect to ftpconnect's port 21, so that is where the server listens.
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 21);
        /// <summary>
        /// The caller's own dictionary, not a copy, so uploads stored here are visible to the test.
        /// Keys must be in the form resolve produces, such as "/in/a.xml", or RETR and LIST will
        /// not find them.
        /// </summary>
        private readonly Dictionary<string, byte[]> files;
        private readonly string user, password;
        /// <summary>
        /// Every command line from every session, in the order it arrived, is recorded under a lock
        /// because sessions run on separate threads.
        /// </summary>
        public readonly List<string> Commands = new List<string>();
        /// <summary>
        /// Per-file dates shown by LIST and NLST; a file with no entry gets a fixed default.
        /// </summary>
        public readonly Dictionary<string, DateTime> Dates = new Dictionary<string, DateTime>();

        public LocalFtpServer(string user, string password, Dictionary<string, byte[]> files)
        {
            this.user = user;
            this.password = password;
            this.files = files;
            // The listener is started before the accept thread exists, so a client can connect as
            // soon as the constructor returns.
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                // After Dispose stops the listener, AcceptTcpClient throws, and this ends the
                // accept loop.
                try { client = listener.AcceptTcpClient(); } catch { return; }
                new Thread(() => Session(client)) { IsBackground = true }.Start();
            }
        }

        private void Session(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                TcpListener data = null;
                string givenUser = null;
                bool logged = false;
                string cwd = "/";
                // Absolute arguments are kept as they are; relative ones are joined to cwd. Edge
                // slashes are then trimmed and one leading slash is added. For example, cwd "/"
                // and arg "a.xml" give "/a.xml"; cwd "/in" gives "/in/a.xml"; arg "/x/" gives
                // "/x".
                Func<string, string> resolve = a => "/" + (a.StartsWith("/") ? a : cwd.TrimEnd('/') + "/" + a).Trim('/');
                writer.WriteLine("220 ready");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    lock (Commands) Commands.Add(line);
                    string cmd = line.Split(' ')[0].ToUpperInvariant();
                    // The argument is everything after the first space; a bare command such as
                    // "PWD" gets an empty string.
                    string arg = line.Length > cmd.Length ? line.Substring(cmd.Length + 1) : string.Empty;
                    switch (cmd)
                    {
                        case "USER": givenUser = arg; writer.WriteLine("331 password please"); break;
                        case "PASS":
                            // The login succeeds only when both the earlier USER name and this
                            // password match; a failed PASS leaves the session logged out.
                            logged = givenUser == user && arg == password;
                            writer.WriteLine(logged ? "230 logged in" : "530 login incorrect");
                            break;
                        case "PWD": writer.WriteLine("257 \"/\" is current"); break;
                        case "SYST": writer.WriteLine("215 UNIX Type: L8"); break;
                        case "TYPE": case "OPTS": case "MODE": case "STRU": writer.WriteLine("200 ok"); break;
                        // Any folder is accepted. It only changes how later relative names
                        // resolve.
                        case "CWD": cwd = resolve(arg); writer.WriteLine("250 ok"); break;
                        case "PASV":
                            // Port 0 lets the system choose a free port. Each PASV replaces the
                            // data listener used by the next transfer.
                            data = new TcpListener(IPAddress.Loopback, 0);
                            data.Start();
                            int port = ((IPEndPoint)data.LocalEndpoint).Port;
                            // The port is sent as a high byte and a low byte: 50000 becomes
                            // 195,80, because 195*256+80 is 50000.
                            writer.WriteLine($"227 Entering Passive Mode (127,0,0,1,{port / 256},{port % 256})");
                            break;
                        case "RETR":
                        case "LIST":
                        case "NLST":
                            byte[] content;
                            if (!logged) { writer.WriteLine("530 not logged in"); break; }
                            if (cmd == "RETR")
                            {
                                if (!files.TryGetValue(resolve(arg), out content)) { writer.WriteLine("550 no such file"); break; }
                            }
                            else
                            {
                                var sb = new StringBuilder();
                                string folder = resolve(arg);
                                foreach (var f in files.Keys)
                                {
                                    // Only LIST filters by folder. NLST names every stored file,
                                    // whatever its folder. The backslash replace makes Windows
                                    // directory names compare in the "/in" form.
                                    if (cmd == "LIST" && Path.GetDirectoryName(f).Replace('\\', '/') != folder) continue;
                                    DateTime date;
                                    if (!Dates.TryGetValue(f, out date)) date = new DateTime(2024, 1, 1);
                                    string stamp = date.ToString("MMM dd  yyyy", System.Globalization.CultureInfo.InvariantCulture);
                                    // NLST sends bare names. LIST sends Unix-style long lines
                                    // carrying the byte size and an invariant-culture month stamp,
                                    // which is the format listing parsers expect.
                                    sb.Append(cmd == "NLST" ? Path.GetFileName(f) : $"-rw-r--r-- 1 ftp ftp {files[f].Length} {stamp} {Path.GetFileName(f)}").Append("\r\n");
                                }
                                content = Encoding.ASCII.GetBytes(sb.ToString());
                            }
                            writer.WriteLine("150 opening data connection");
                            // The reply waits for the client to connect to the passive port, then
                            // writes the whole content; closing the data connection marks the end
                            // of the transfer.
                            using (var d = data.AcceptTcpClient())
                                d.GetStream().Write(content, 0, content.Length);
                            // The data listener is closed after each transfer, so every RETR,
                            // LIST, NLST or STOR needs a fresh PASV.
                            data.Stop();
                            writer.WriteLine("226 transfer complete");
                            break;
                        case "STOR":
                            if (!logged) { writer.WriteLine("530 not logged in"); break; }
                            writer.WriteLine("150 opening data connection");
                            using (var d = data.AcceptTcpClient())
                            using (var received = new MemoryStream())
                            {
                                // CopyTo reads until the client closes its side, so the stored
                                // bytes are the complete upload.
                                d.GetStream().CopyTo(received);
                                lock (files) files[resolve(arg)] = received.ToArray();
                            }
                            data.Stop();
                            writer.WriteLine("226 transfer complete");
                            break;
                        // QUIT leaves the session, and the using blocks close the connection.
                        case "QUIT": writer.WriteLine("221 bye"); return;
                        default: writer.WriteLine("502 not implemented"); break;
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stopping the listener ends the accept loop; sessions already open run on background
            // threads.
            try { listener.Stop(); } catch { }
        }
    }
}
