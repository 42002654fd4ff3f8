/*
 * An FTP and FTPS client built on FtpWebRequest. Every call builds a fresh request through
 * Request, which normalises the remote path and applies the host, port, credentials and mode
 * settings. Folder listings pass through ReadLines and then ParseListLine, which turns Unix or DOS
 * style LIST lines into FtpItem objects. TryGetRootDirectories and TryGetNodes build on
 * TryListDirContent, and TryGetNodes uses the result to fill a Windows Forms tree. The public
 * methods that talk to the server clear error when they start and set it when they catch a
 * failure, so Error describes only the most recent call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ixraLio.objekty
{
    /// <summary>
    /// FTP and FTPS client (FtpWebRequest) behind ftpconnect. Each Try method opens its own request
    /// and reports a failure through Error instead of throwing.
    /// </summary>
    public class ftpNew
    {
        /// <summary>
        /// One entry of a folder listing: Path is the folder it was listed in.
        /// </summary>
        public class FtpItem
        {
            public string Name { get; set; }
            /// <summary>
            /// This is directoryPath exactly as the caller passed it to TryListDirContent, not the
            /// normalised form, so it may be empty or end with a slash.
            /// </summary>
            public string Path { get; set; }
            public bool IsDirectory { get; set; }
            public DateTime Modified { get; set; }
            public long Size { get; set; }
            public List<FtpItem> Directories { get; set; }
        }

        public string Host { get; set; } = "localhost";
        public string User { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        /// <summary>
        /// A value of zero or below is replaced by 21 when Request builds the address.
        /// </summary>
        public int Port { get; set; } = 21;
        public bool UsePasive { get; set; }
        public bool UseSSL { get; set; }
        /// <summary>
        /// The value is in milliseconds, as FtpWebRequest.Timeout expects.
        /// </summary>
        public int TimeOut { get; set; } = 30000;

        private string error = string.Empty;
        public string Error { get { return error; } }

        private FtpWebRequest Request(string path, string method)
        {
            string remote = (path ?? string.Empty).Replace('\\', '/');
            if (!remote.StartsWith("/"))
                remote = "/" + remote;
            var request = (FtpWebRequest)WebRequest.Create(new Uri(string.Format("ftp://{0}:{1}{2}", Host, Port > 0 ? Port : 21, remote)));
            request.Method = method;
            request.Credentials = new NetworkCredential(User, Password);
            request.UsePassive = UsePasive;
            request.UseBinary = true;
            request.EnableSsl = UseSSL;
            request.KeepAlive = false;
            request.Timeout = TimeOut;
            return request;
        }

        /// <summary>
        /// Blank lines are dropped. The reply is decoded with StreamReader's default encoding.
        /// </summary>
        private List<string> ReadLines(string path, string method)
        {
            var lines = new List<string>();
            using (var response = (FtpWebResponse)Request(path, method).GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                    if (!string.IsNullOrWhiteSpace(line))
                        lines.Add(line);
            }
            return lines;
        }

        /// <summary>
        /// Names in the server's start folder; an empty list when the server can't be read.
        /// </summary>
        public List<string> TestPolaczenia()
        {
            error = string.Empty;
            try
            {
                // Some servers return full paths for NLST, so only the last segment is kept:
                // "pub/data/" gives "data".
                return ReadLines("/", WebRequestMethods.Ftp.ListDirectory)
                    .Select(l => l.Replace('\\', '/').TrimEnd('/').Split('/').Last())
                    .ToList();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return new List<string>();
            }
        }

        public List<string> TryGetRootDirectories()
        {
            // If the listing fails, the result is an empty list and Error keeps the message set by
            // TryListDirContent.
            var items = TryListDirContent("/", string.Empty);
            return items == null ? new List<string>() : items.Where(i => i.IsDirectory).Select(i => i.Name).ToList();
        }

        public bool TryDownload(string remotePath, string localFile)
        {
            error = string.Empty;
            try
            {
                using (var response = Request(remotePath, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (var input = response.GetResponseStream())
                using (var output = File.Create(localFile))
                {
                    input.CopyTo(output);
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Creates the missing folders of remotePath first, as the SFTP client does.
        /// </summary>
        public bool TryUpload(string localFile, string remotePath)
        {
            error = string.Empty;
            try
            {
                string[] parts = remotePath.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                string folder = string.Empty;
                // The loop stops before the last part, which is the file name. For "/out/x/a.csv"
                // it tries to create "/out" and then "/out/x".
                for (int i = 0; i < parts.Length - 1; i++)
                {
                    folder += "/" + parts[i];
                    try
                    {
                        using (Request(folder, WebRequestMethods.Ftp.MakeDirectory).GetResponse()) { }
                    }
                    catch (WebException)
                    {
                        // the folder is already there
                    }
                }

                // The request stream is closed before GetResponse is called. Reading the response
                // waits for the server's final reply, and a refused upload then becomes an
                // exception caught below.
                var request = Request(remotePath, WebRequestMethods.Ftp.UploadFile);
                using (var input = File.OpenRead(localFile))
                using (var output = request.GetRequestStream())
                {
                    input.CopyTo(output);
                }
                using (request.GetResponse()) { }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        public bool TryDelete(string remotePath)
        {
            error = string.Empty;
            try
            {
                using (Request(remotePath, WebRequestMethods.Ftp.DeleteFile).GetResponse()) { }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Entries of one folder whose name matches itemNamePattern (a regular expression; empty
        /// takes all). Null when the folder can't be read.
        /// </summary>
        public IEnumerable<FtpItem> TryListDirContent(string directoryPath, string itemNamePattern)
        {
            error = string.Empty;
            try
            {
                string folder = string.IsNullOrEmpty(directoryPath) ? "/" : directoryPath;
                // The folder is always requested with a trailing slash, so "in" is asked for as
                // "/in/". Listing failures surface as exceptions from ReadLines.
                return ReadLines(folder.EndsWith("/") ? folder : folder + "/", WebRequestMethods.Ftp.ListDirectoryDetails)
                    .Select(l => ParseListLine(l, directoryPath))
                    .Where(i => i != null && i.Name != "." && i.Name != "..")
                    .Where(i => string.IsNullOrEmpty(itemNamePattern) || Regex.IsMatch(i.Name, itemNamePattern))
                    .ToList();
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Adds the entries of one folder under _node: folders with image 2, files with image 3.
        /// </summary>
        public void TryGetNodes(string _path, TreeNode _node)
        {
            var items = TryListDirContent(_path, string.Empty);
            // On a failed listing the node is left unchanged, and the reason is in Error.
            if (items == null)
                return;
            // Folders come before files, and each group is sorted by name.
            foreach (var item in items.OrderByDescending(i => i.IsDirectory).ThenBy(i => i.Name))
            {
                int image = item.IsDirectory ? 2 : 3;
                // The Tag holds the entry's full remote path. A path of "/in/" and the name
                // "a.csv" give "/in/a.csv", and an empty path gives "/a.csv".
                _node.Nodes.Add(new TreeNode(item.Name, image, image) { Tag = string.Format("{0}/{1}", item.Path.TrimEnd('/'), item.Name) });
            }
        }

        /// <summary>
        /// The pattern matches the ls -l form: a type character (d, l or -), nine permission
        /// characters, links, owner, group, size, month, day, and either a time or a year before
        /// the name.
        /// </summary>
        private static readonly Regex UnixLine = new Regex(
            @"^(?<type>[dl-])[rwxsStT-]{9}\S*\s+\d+\s+\S+\s+\S+\s+(?<size>\d+)\s+(?<month>\w{3})\s+(?<day>\d{1,2})\s+(?<timeyear>\d{1,2}:\d{2}|\d{4})\s+(?<name>.+)$");
        /// <summary>
        /// The pattern matches the DOS form: a month-day-year date, a time with an optional AM or
        /// PM, then either &lt;DIR&gt; or a size, and then the name.
        /// </summary>
        private static readonly Regex DosLine = new Regex(
            @"^(?<date>\d{2}-\d{2}-\d{2,4})\s+(?<time>\d{1,2}:\d{2}(?:AM|PM)?)\s+(?<dir><DIR>|\d+)\s+(?<name>.+)$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Reads one line of a LIST reply, in the Unix or the DOS form.
        /// </summary>
        private static FtpItem ParseListLine(string line, string path)
        {
            Match m = UnixLine.Match(line);
            if (m.Success)
            {
                DateTime modified;
                string timeyear = m.Groups["timeyear"].Value;
                // Unix listings show a time for recent entries and a year for older ones. A time
                // gets the current year, and a year gets midnight.
                string stamp = string.Format("{0} {1} {2}", m.Groups["month"].Value, m.Groups["day"].Value,
                    timeyear.Contains(":") ? DateTime.Now.Year + " " + timeyear : timeyear + " 00:00");
                // If parsing fails, modified stays DateTime.MinValue and the year correction below
                // is not triggered.
                DateTime.TryParseExact(stamp, new[] { "MMM d yyyy HH:mm", "MMM d yyyy H:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out modified);
                // A stamp with a time that lands more than a day in the future belongs to the
                // previous year, for example a December entry listed in January.
                if (timeyear.Contains(":") && modified > DateTime.Now.AddDays(1))
                    modified = modified.AddYears(-1);
                string name = m.Groups["name"].Value;
                // A symbolic link is listed as "name -> target", and only the part before the
                // arrow is kept.
                if (m.Groups["type"].Value == "l" && name.Contains(" -> "))
                    name = name.Substring(0, name.IndexOf(" -> ", StringComparison.Ordinal));
                return new FtpItem { Name = name, Path = path, IsDirectory = m.Groups["type"].Value == "d", Size = long.Parse(m.Groups["size"].Value), Modified = modified };
            }

            m = DosLine.Match(line);
            if (m.Success)
            {
                DateTime modified;
                // The date is parsed with the invariant culture, which reads it month first. A
                // failed parse leaves DateTime.MinValue.
                DateTime.TryParse(m.Groups["date"].Value + " " + m.Groups["time"].Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out modified);
                bool isDir = m.Groups["dir"].Value.Equals("<DIR>", StringComparison.OrdinalIgnoreCase);
                return new FtpItem { Name = m.Groups["name"].Value, Path = path, IsDirectory = isDir, Size = isDir ? 0 : long.Parse(m.Groups["dir"].Value), Modified = modified };
            }

            // Lines in neither form, such as a "total" header, give null, and TryListDirContent
            // filters these out.
            return null;
        }
    }
}
