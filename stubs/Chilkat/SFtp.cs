// Stand-in for Chilkat.SFtp, SFtpDir and SFtpFile of the Chilkat .NET library (no registry serves
// it): a working SFTP client that hands the work to the SSH.NET package (Renci.SshNet) — connect,
// password login, directory and file handles, listing, upload, download, remove, make directory,
// size and real path — with Chilkat's error log (LastErrorXml names the failed call: Connect_SFtp,
// InitializeSftp, OpenDir, OpenFile, UploadFile, CloseHandle, …).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace Chilkat
{
    /// <summary>
    /// Wraps an SSH.NET SftpClient. Connect only checks that the host answers and stores the host
    /// and port, then AuthenticatePw opens the real SSH and SFTP session. Every later call runs on
    /// that session through the Client property and writes its outcome to the shared CkLog. Handles
    /// are keys into a local dictionary of paths and open streams, and Disconnect closes them all.
    /// </summary>
    public class SFtp : IDisposable
    {
        private sealed class Handle
        {
            public string Path;
            public bool IsDir;
            public Stream Stream;
        }

        private readonly CkLog log = new CkLog();
        private readonly Dictionary<string, Handle> handles = new Dictionary<string, Handle>();
        private string host;
        private int port;
        private SftpClient client;

        public int ConnectTimeoutMs { get; set; } = 30000;
        public int IdleTimeoutMs { get; set; } = 30000;
        /// <summary>
        /// Stored but never read here, so no session log is kept, whereas Chilkat records the
        /// session in its SessionLog when this is set.
        /// </summary>
        public bool KeepSessionLog { get; set; }
        // SOCKS settings are kept; without a SOCKS version set no SOCKS proxy is used.
        public string SocksHostname { get; set; } = string.Empty;
        public int SocksPort { get; set; }
        public string SocksUsername { get; set; } = string.Empty;
        public string SocksPassword { get; set; } = string.Empty;

        public string LastErrorText => log.Text;
        public string LastErrorXml => log.Xml;

        /// <summary>Opens the TCP connection to the SSH server; the login follows in AuthenticatePw.</summary>
        public bool Connect(string domainName, int port)
        {
            log.Begin("Connect_SFtp");
            log.Info("hostname", domainName);
            log.Info("port", port);
            try
            {
                // The probe connection is disposed at once, unlike Chilkat, whose Connect keeps
                // the connection and runs the SSH handshake; here a server that does not speak SSH
                // fails only later, in AuthenticatePw.
                using (var tcp = new TcpClient())
                {
                    var connecting = tcp.BeginConnect(domainName, port, null, null);
                    if (!connecting.AsyncWaitHandle.WaitOne(ConnectTimeoutMs > 0 ? ConnectTimeoutMs : -1))
                        throw new TimeoutException("Connecting to " + domainName + ":" + port + " timed out.");
                    tcp.EndConnect(connecting);
                }
                host = domainName;
                this.port = port;
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool AuthenticatePw(string login, string password)
        {
            log.Begin("AuthenticatePw");
            try
            {
                if (host == null) throw new InvalidOperationException("Not connected: call Connect first.");
                Disconnect();
                var info = new ConnectionInfo(host, port, login, new PasswordAuthenticationMethod(login, password));
                if (ConnectTimeoutMs > 0) info.Timeout = TimeSpan.FromMilliseconds(ConnectTimeoutMs);
                client = new SftpClient(info);
                if (IdleTimeoutMs > 0) client.OperationTimeout = TimeSpan.FromMilliseconds(IdleTimeoutMs);
                client.Connect();
                return log.End(true);
            }
            catch (Exception ex)
            {
                client?.Dispose();
                client = null;
                return Fail(ex);
            }
        }

        public bool InitializeSftp()
        {
            log.Begin("InitializeSftp");
            if (client != null && client.IsConnected) return log.End(true);
            log.Error("Not authenticated: the SFTP subsystem can't be started.");
            return log.End(false);
        }

        /// <summary>
        /// composePath is ignored in this stub, whereas Chilkat resolves originalPath combined with
        /// composePath.
        /// </summary>
        public string RealPath(string originalPath, string composePath)
        {
            log.Begin("RealPath");
            try
            {
                var path = Client.Get(originalPath).FullName;
                log.End(true);
                return path;
            }
            catch (Exception ex)
            {
                Fail(ex);
                return null;
            }
        }

        public string OpenDir(string path)
        {
            log.Begin("OpenDir");
            try
            {
                if (!Client.GetAttributes(path).IsDirectory) throw new IOException(path + " is not a directory.");
                return NewHandle(new Handle { Path = path, IsDir = true });
            }
            catch (Exception ex)
            {
                Fail(ex);
                return null;
            }
        }

        public SFtpDir ReadDir(string handle)
        {
            log.Begin("ReadDir");
            try
            {
                if (!handles.TryGetValue(handle ?? string.Empty, out var h) || !h.IsDir) throw new ArgumentException("Not a directory handle.");
                var dir = new SFtpDir(Client.ListDirectory(h.Path).Select(f => new SFtpFile(f)).ToList());
                log.End(true);
                return dir;
            }
            catch (Exception ex)
            {
                Fail(ex);
                return null;
            }
        }

        /// <summary>access: readOnly, writeOnly or readWrite; createDisposition: createTruncate, createNew, openOrCreate, openExisting, appendOrCreate.</summary>
        public string OpenFile(string filePath, string access, string createDisposition)
        {
            log.Begin("OpenFile");
            try
            {
                FileMode mode;
                switch ((createDisposition ?? string.Empty).ToLowerInvariant())
                {
                    case "createnew": mode = FileMode.CreateNew; break;
                    case "openorcreate": mode = FileMode.OpenOrCreate; break;
                    case "openexisting": mode = FileMode.Open; break;
                    case "appendorcreate": mode = FileMode.Append; break;
                    default: mode = FileMode.Create; break;
                }
                FileAccess fa;
                switch ((access ?? string.Empty).ToLowerInvariant())
                {
                    case "readonly": fa = FileAccess.Read; break;
                    case "writeonly": fa = FileAccess.Write; break;
                    default: fa = FileAccess.ReadWrite; break;
                }
                return NewHandle(new Handle { Path = filePath, Stream = Client.Open(filePath, mode, fa) });
            }
            catch (Exception ex)
            {
                Fail(ex);
                return null;
            }
        }

        /// <summary>Writes the whole local file through an open file handle.</summary>
        public bool UploadFile(string handle, string fromLocalFilePath)
        {
            log.Begin("UploadFile");
            try
            {
                if (!handles.TryGetValue(handle ?? string.Empty, out var h) || h.Stream == null) throw new ArgumentException("Not a file handle.");
                using (var f = File.OpenRead(fromLocalFilePath)) f.CopyTo(h.Stream);
                h.Stream.Flush();
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool CloseHandle(string handle)
        {
            log.Begin("CloseHandle");
            try
            {
                if (!handles.TryGetValue(handle ?? string.Empty, out var h)) throw new ArgumentException("Unknown handle.");
                handles.Remove(handle);
                h.Stream?.Dispose();
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool DownloadFileByName(string remoteFilePath, string localFilePath)
        {
            log.Begin("DownloadFileByName");
            try
            {
                using (var f = File.Create(localFilePath)) Client.DownloadFile(remoteFilePath, f);
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool RemoveFile(string filePath)
        {
            log.Begin("RemoveFile");
            try
            {
                Client.DeleteFile(filePath);
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool CreateDir(string path)
        {
            log.Begin("CreateDir");
            try
            {
                Client.CreateDirectory(path);
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        /// <summary>The size in bytes, or -1 on failure.</summary>
        public long GetFileSize64(string pathOrHandle, bool followLinks, bool isHandle)
        {
            log.Begin("GetFileSize64");
            try
            {
                string path = pathOrHandle;
                if (isHandle)
                {
                    if (!handles.TryGetValue(pathOrHandle ?? string.Empty, out var h)) throw new ArgumentException("Unknown handle.");
                    path = h.Path;
                }
                // followLinks is ignored and a handle is looked up by its stored path, whereas
                // Chilkat reports the size of the link itself when followLinks is false.
                var size = Client.GetAttributes(path).Size;
                log.End(true);
                return size;
            }
            catch (Exception ex)
            {
                Fail(ex);
                return -1;
            }
        }

        public void Disconnect()
        {
            foreach (var h in handles.Values) h.Stream?.Dispose();
            handles.Clear();
            if (client != null)
            {
                if (client.IsConnected) client.Disconnect();
                client.Dispose();
                client = null;
            }
        }

        public void Dispose() => Disconnect();

        private SftpClient Client
        {
            get
            {
                if (client == null || !client.IsConnected) throw new InvalidOperationException("Not connected and authenticated.");
                return client;
            }
        }

        private string NewHandle(Handle h)
        {
            var id = Guid.NewGuid().ToString("N");
            handles[id] = h;
            log.End(true);
            return id;
        }

        private bool Fail(Exception ex)
        {
            log.Error(ex.Message);
            return log.End(false);
        }
    }

    public class SFtpDir
    {
        private readonly List<SFtpFile> files;

        internal SFtpDir(List<SFtpFile> files) => this.files = files;

        public int NumFilesAndDirs => files.Count;

        public SFtpFile GetFileObject(int index) => index >= 0 && index < files.Count ? files[index] : null;
    }

    public class SFtpFile
    {
        internal SFtpFile(ISftpFile f)
        {
            Filename = f.Name;
            IsDirectory = f.IsDirectory;
            FileType = f.IsDirectory ? "directory" : f.IsSymbolicLink ? "symLink" : f.IsRegularFile ? "regular" : "special";
            LastModifiedTime = f.LastWriteTime;
        }

        public string Filename { get; }
        /// <summary>"directory", "regular", "symLink" or "special".</summary>
        public string FileType { get; }
        public bool IsDirectory { get; }
        public DateTime LastModifiedTime { get; }
    }
}
