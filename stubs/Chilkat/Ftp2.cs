// Stand-in for Chilkat.Ftp2 of the Chilkat .NET library (no registry serves it): a working FTP
// client over the framework's FtpWebRequest with the members the program calls (connect, change
// directory, list with a pattern as count/name/flag, text or XML listing, get, put, delete, make
// directory, download a whole tree) and the error log.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;

namespace Chilkat
{
    /// <summary>
    /// A working FTP client for the calls the program makes, but unlike Chilkat's Ftp2, which holds
    /// one logged-in control connection, each call here opens its own FtpWebRequest from the stored
    /// host, port, credentials and flags. The current directory is only a path kept in this object,
    /// against which relative names are resolved.
    /// </summary>
    public class Ftp2
    {
        private sealed class Entry
        {
            public string Name;
            public bool IsDirectory;
            public long Size;
            public DateTime Modified;
            public string Line;
        }

        private readonly CkLog log = new CkLog();
        private string currentDir;
        private List<Entry> listing;

        public string Hostname { get; set; } = string.Empty;
        public int Port { get; set; } = 21;
        public string Username { get; set; } = "anonymous";
        public string Password { get; set; } = string.Empty;
        public bool Passive { get; set; }
        public bool AuthTls { get; set; }
        /// <summary>Seconds.</summary>
        public int ConnectTimeout { get; set; } = 60;
        /// <summary>Seconds.</summary>
        public int ReadTimeout { get; set; } = 60;
        /// <summary>
        /// Stored only: nothing here reads it, so no session log is kept, unlike Chilkat, where it
        /// makes SessionLog record the exchange with the server.
        /// </summary>
        public bool KeepSessionLog { get; set; }
        public bool LargeFileMeasures { get; set; }
        /// <summary>Wildcard pattern (* and ?) that GetDirCount, GetFilename and GetIsDirectory list.</summary>
        public string ListPattern { get; set; } = "*";

        public string LastErrorText => log.Text;
        public string LastErrorXml => log.Xml;
        public string LastErrorHtml => log.Html;

        /// <summary>
        /// Connect only sends one PWD request to check the login and take the start directory, and
        /// no session stays open. After a failed Connect, later calls still try the server and work
        /// from the root, where Chilkat would refuse them as not connected.
        /// </summary>
        public bool Connect()
        {
            log.Begin("Connect");
            log.Info("hostname", Hostname);
            log.Info("port", Port);
            try
            {
                var response = Send(WebRequestMethods.Ftp.PrintWorkingDirectory, "/");
                var m = Regex.Match(response ?? string.Empty, "\"([^\"]*)\"");
                currentDir = m.Success && m.Groups[1].Value.StartsWith("/") ? m.Groups[1].Value : "/";
                listing = null;
                return log.End(true);
            }
            catch (Exception ex)
            {
                currentDir = null;
                return Fail(ex);
            }
        }

        /// <summary>
        /// No CWD is sent: the directory is checked by listing it, and only if that works is the
        /// new path kept and the cached listing dropped.
        /// </summary>
        public bool ChangeRemoteDir(string relativeDirPath)
        {
            log.Begin("ChangeRemoteDir");
            try
            {
                var dir = Resolve(relativeDirPath);
                if (!dir.EndsWith("/")) dir += "/";
                Send(WebRequestMethods.Ftp.ListDirectory, dir);
                currentDir = dir;
                listing = null;
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool GetFile(string remoteFilePath, string localFilePath)
        {
            log.Begin("GetFile");
            try
            {
                if (string.IsNullOrEmpty(remoteFilePath)) throw new ArgumentException("No remote file name.");
                var request = Create(WebRequestMethods.Ftp.DownloadFile, Resolve(remoteFilePath));
                using (var response = (FtpWebResponse)request.GetResponse())
                using (var s = response.GetResponseStream())
                using (var f = File.Create(localFilePath))
                    s.CopyTo(f);
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool PutFile(string localFilePath, string remoteFilePath)
        {
            log.Begin("PutFile");
            try
            {
                var request = Create(WebRequestMethods.Ftp.UploadFile, Resolve(remoteFilePath));
                using (var f = File.OpenRead(localFilePath))
                using (var s = request.GetRequestStream())
                    f.CopyTo(s);
                using (request.GetResponse()) { }
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool DeleteRemoteFile(string remoteFilePath)
        {
            log.Begin("DeleteRemoteFile");
            try
            {
                Send(WebRequestMethods.Ftp.DeleteFile, Resolve(remoteFilePath));
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        public bool CreateRemoteDir(string remoteDirPath)
        {
            log.Begin("CreateRemoteDir");
            try
            {
                Send(WebRequestMethods.Ftp.MakeDirectory, Resolve(remoteDirPath));
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        /// <summary>Entries of the current directory that match ListPattern; -1 on failure.</summary>
        public int GetDirCount()
        {
            log.Begin("GetDirCount");
            try
            {
                listing = List(CurrentDir, ListPattern);
                log.End(true);
                return listing.Count;
            }
            catch (Exception ex)
            {
                listing = null;
                Fail(ex);
                return -1;
            }
        }

        public string GetFilename(int index) => listing != null && index >= 0 && index < listing.Count ? listing[index].Name : null;

        public bool GetIsDirectory(int index) => listing != null && index >= 0 && index < listing.Count && listing[index].IsDirectory;

        /// <summary>The server's listing lines of the current directory that match the pattern; null on failure.</summary>
        public string GetTextDirListing(string pattern)
        {
            log.Begin("GetTextDirListing");
            try
            {
                var entries = List(CurrentDir, pattern);
                log.End(true);
                return string.Concat(entries.Select(e => e.Line + "\r\n"));
            }
            catch (Exception ex)
            {
                Fail(ex);
                return null;
            }
        }

        /// <summary>
        /// The current directory's entries that match the pattern as
        /// &lt;remoteDir&gt;&lt;dir&gt;&lt;name/&gt;&lt;/dir&gt;…&lt;file&gt;&lt;name/&gt;&lt;size/&gt;&lt;lastModTime full y m d hh mm ss/&gt;&lt;/file&gt;…&lt;/remoteDir&gt;;
        /// null on failure.
        /// </summary>
        public string GetXmlDirListing(string pattern)
        {
            log.Begin("GetXmlDirListing");
            try
            {
                var entries = List(CurrentDir, pattern);
                var sb = new StringBuilder("<remoteDir>");
                foreach (var e in entries.Where(x => x.IsDirectory))
                    sb.Append("<dir><name>").Append(SecurityElement.Escape(e.Name)).Append("</name></dir>");
                foreach (var e in entries.Where(x => !x.IsDirectory))
                {
                    var t = e.Modified;
                    sb.Append("<file><name>").Append(SecurityElement.Escape(e.Name)).Append("</name><size>").Append(e.Size).Append("</size>")
                      .AppendFormat(CultureInfo.InvariantCulture, "<lastModTime full=\"{0:yyyyMMddHHmmss}\" y=\"{0:yyyy}\" m=\"{1}\" d=\"{2}\" hh=\"{3}\" mm=\"{4}\" ss=\"{5}\" />",
                          t, t.Month, t.Day, t.Hour, t.Minute, t.Second)
                      .Append("</file>");
                }
                sb.Append("</remoteDir>");
                log.End(true);
                return sb.ToString();
            }
            catch (Exception ex)
            {
                Fail(ex);
                return null;
            }
        }

        /// <summary>Downloads the current remote directory with all below it into localRoot.</summary>
        public bool DownloadTree(string localRoot)
        {
            log.Begin("DownloadTree");
            try
            {
                Download(CurrentDir, localRoot);
                return log.End(true);
            }
            catch (Exception ex)
            {
                return Fail(ex);
            }
        }

        private void Download(string remoteDir, string localDir)
        {
            Directory.CreateDirectory(localDir);
            foreach (var e in List(remoteDir, "*"))
            {
                if (e.Name == "." || e.Name == "..") continue;
                if (e.IsDirectory)
                    Download(remoteDir + e.Name + "/", Path.Combine(localDir, e.Name));
                else
                {
                    var request = Create(WebRequestMethods.Ftp.DownloadFile, remoteDir + e.Name);
                    using (var response = request.GetResponse())
                    using (var s = response.GetResponseStream())
                    using (var f = File.Create(Path.Combine(localDir, e.Name)))
                        s.CopyTo(f);
                }
            }
        }

        // ---- the work ----------------------------------------------------------------------

        private string CurrentDir => currentDir ?? "/";

        private bool Fail(Exception ex)
        {
            if (ex is WebException wex && wex.Response is FtpWebResponse r)
                log.Info("ftpStatus", r.StatusDescription?.Trim());
            log.Error(ex.Message);
            return log.End(false);
        }

        /// <summary>An absolute remote path for a path given absolute or relative to the current directory.</summary>
        private string Resolve(string path)
        {
            path = (path ?? string.Empty).Replace('\\', '/');
            var parts = new List<string>();
            if (!path.StartsWith("/")) parts.AddRange(CurrentDir.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            foreach (var p in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (p == ".") continue;
                if (p == "..") { if (parts.Count > 0) parts.RemoveAt(parts.Count - 1); continue; }
                parts.Add(p);
            }
            return "/" + string.Join("/", parts) + (path.EndsWith("/") && parts.Count > 0 ? "/" : string.Empty);
        }

        private FtpWebRequest Create(string method, string absolutePath)
        {
            // "%2F" makes the path absolute on the server instead of relative to the login directory.
            var path = string.Join("/", absolutePath.Split('/').Select(Uri.EscapeDataString));
            var request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + Hostname + ":" + Port + "/%2F" + path.TrimStart('/')));
            request.Method = method;
            request.Credentials = new NetworkCredential(Username, Password);
            request.UsePassive = Passive;
            request.EnableSsl = AuthTls;
            request.UseBinary = true;
            request.KeepAlive = true;
            request.Proxy = null;
            request.Timeout = ConnectTimeout > 0 ? ConnectTimeout * 1000 : System.Threading.Timeout.Infinite;
            request.ReadWriteTimeout = ReadTimeout > 0 ? ReadTimeout * 1000 : System.Threading.Timeout.Infinite;
            return request;
        }

        private string Send(string method, string absolutePath)
        {
            var request = Create(method, absolutePath);
            using (var response = (FtpWebResponse)request.GetResponse())
            using (var s = response.GetResponseStream())
            using (var reader = new StreamReader(s ?? Stream.Null))
            {
                reader.ReadToEnd();
                return response.StatusDescription;
            }
        }

        private static readonly Regex UnixLine = new Regex(@"^([dl\-])[rwxsStT\-]{9}\S*\s+\d+\s+\S+\s+\S+\s+(\d+)\s+(\w{3}\s+\d{1,2}\s+(?:\d{1,2}:\d{2}|\d{4}))\s+(.+)$");
        private static readonly Regex DosLine = new Regex(@"^(\d{2}-\d{2}-\d{2,4})\s+(\d{1,2}:\d{2}[AP]M)\s+(<DIR>|\d+)\s+(.+)$", RegexOptions.IgnoreCase);

        private List<Entry> List(string dir, string pattern)
        {
            var request = Create(WebRequestMethods.Ftp.ListDirectoryDetails, dir.EndsWith("/") ? dir : dir + "/");
            var lines = new List<string>();
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    if (line.Trim().Length > 0 && !line.StartsWith("total ")) lines.Add(line);
            }
            var match = Wildcard(string.IsNullOrEmpty(pattern) ? "*" : pattern);
            var result = new List<Entry>();
            foreach (var line in lines)
            {
                var e = Parse(line);
                if (e != null && match.IsMatch(e.Name)) result.Add(e);
            }
            return result;
        }

        private static Entry Parse(string line)
        {
            var m = UnixLine.Match(line);
            if (m.Success)
            {
                var name = m.Groups[4].Value;
                if (m.Groups[1].Value == "l" && name.Contains(" -> ")) name = name.Substring(0, name.IndexOf(" -> ", StringComparison.Ordinal));
                var stamp = Regex.Replace(m.Groups[3].Value, @"\s+", " ");
                DateTime modified;
                if (!DateTime.TryParseExact(stamp, new[] { "MMM d HH:mm", "MMM d H:mm", "MMM d yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out modified))
                    modified = DateTime.MinValue;
                else if (stamp.Contains(":") && modified > DateTime.Now.AddDays(1))
                    modified = modified.AddYears(-1);
                return new Entry { Name = name, IsDirectory = m.Groups[1].Value == "d", Size = long.Parse(m.Groups[2].Value), Modified = modified, Line = line };
            }
            m = DosLine.Match(line);
            if (m.Success)
            {
                DateTime modified;
                DateTime.TryParseExact(m.Groups[1].Value + " " + m.Groups[2].Value, new[] { "MM-dd-yy hh:mmtt", "MM-dd-yyyy hh:mmtt" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out modified);
                var dir = m.Groups[3].Value.Equals("<DIR>", StringComparison.OrdinalIgnoreCase);
                return new Entry { Name = m.Groups[4].Value, IsDirectory = dir, Size = dir ? 0 : long.Parse(m.Groups[3].Value), Modified = modified, Line = line };
            }
            return null;
        }

        private static Regex Wildcard(string pattern)
            => new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
    }
}
