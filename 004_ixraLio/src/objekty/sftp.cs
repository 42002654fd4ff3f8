/*
 * Provides SFTP access, through the Chilkat library, to a server that holds files under three
 * remote base directories: the image directory, the "min" directory and the "avg" directory. Each
 * public operation opens its own session in the same order: Connect, AuthenticatePw,
 * InitializeSftp. It then does one task: listing, filling a tree, uploading, deleting or
 * downloading. It disposes the client in a finally block. Failures are not thrown to the caller;
 * the text goes into Error and the method returns false or an empty result. The Chilkat bundle
 * must be unlocked once per process before any client works, and both constructors do that through
 * a static flag.
 */
using calbetro.Connection;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using bralaVik;
using Chilkat;
using System.Xml;

namespace ixraLio.objekty
{
    /// <summary>SFTP client.</summary>
    public class sftp
    {
        public static Chilkat.SFtp ObecnePolaczenie = null;

        /// <summary>
        /// Server name used by every Connect call; each operation stops early with a message when
        /// it is an empty string.
        /// </summary>
        private string host = "localhost";
        /// <summary>
        /// Remote base directory for the image operations: UploadImg, UploadImg2, Delete, Download
        /// and the directory creation in makeDir. It is inserted right after "." when paths are
        /// built, so a value like "/img" gives paths such as "./img/...".
        /// </summary>
        private string katalog_img = "";
        /// <summary>
        /// Remote base directory used only by UploadMin.
        /// </summary>
        private string katalog_min = "";
        /// <summary>
        /// Remote base directory used only by UploadAvg.
        /// </summary>
        private string katalog_avg = "";
        private string user = "";
        private string password = "";
        private int port = 22;
        /// <summary>
        /// Text of the last failure. It is written by every operation and by makeDir. The upload,
        /// delete and download methods clear it at their start, but TestPolaczenia and Nodes do
        /// not.
        /// </summary>
        private string error = string.Empty;
        private int timeOut = 30000;

        /// <summary>
        /// Static, so it is shared by all instances. It becomes true only after UnlockBundle
        /// succeeds, so the unlock normally runs once per process.
        /// </summary>
        private static bool _unlocked = false;

        #region parametry
        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        public string Katalog_img
        {
            get { return katalog_img; }
            set { katalog_img = value; }
        }

        public string Katalog_min
        {
            get { return katalog_min; }
            set { katalog_min = value; }
        }

        public string Katalog_avg
        {
            get { return katalog_avg; }
            set { katalog_avg = value; }
        }

        public string User
        {
            get { return user; }
            set { user = value; }
        }

        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// Read-only to callers; it is filled by the operations when they return false or an
        /// incomplete result.
        /// </summary>
        public string Error { get => error; }

        public int TimeOut
        {
            get { return timeOut; }
            set { timeOut = value; }
        }
        #endregion

        /// <summary>
        /// Leaves host at "localhost", port at 22 and the directories empty, so the caller sets the
        /// properties before use. It throws when the one-time bundle unlock fails.
        /// </summary>
        public sftp()
        {
            if (!_unlocked)
            {
                Chilkat.Global glob = new Chilkat.Global();
                if (!glob.UnlockBundle("CHILKAT_UNLOCK_CODE"))
                    throw new Exception("Chilkat unlock failed: " + glob.LastErrorText);
                _unlocked = true;
            }
        }

        /// <summary>
        /// Loads the connection settings with rejestry.GetRejestry under the keys Port, User, Pwd,
        /// Host, Path, PathMin and PathAvg, using idUstawienia, _soft and Conn.
        /// </summary>
        public sftp(string _soft, string Conn, string idUstawienia)
        {
            int szIntport = 0;
            // If TryParse fails it leaves 0. For example, "abc" or an empty value gives 0, so port
            // falls back to 22, while "2222" gives port 2222.
            int.TryParse(rejestry.GetRejestry(idUstawienia, _soft, "Port", true, Conn), out szIntport);

            // Zero and negative values are also sent to the default, so only a positive parsed
            // number overrides 22.
            if (szIntport > 0)
                port = szIntport;
            else
                port = 22;

            user = rejestry.GetRejestry(idUstawienia, _soft, "User", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _soft, "Pwd", true, Conn);
            host = rejestry.GetRejestry(idUstawienia, _soft, "Host", true, Conn);
            katalog_img = rejestry.GetRejestry(idUstawienia, _soft, "Path", false, Conn);
            katalog_min = rejestry.GetRejestry(idUstawienia, _soft, "PathMin", false, Conn);
            katalog_avg = rejestry.GetRejestry(idUstawienia, _soft, "PathAvg", false, Conn);

            // Same one-time unlock as the default constructor. It runs after the settings are
            // read, and it throws if UnlockBundle fails.
            if (!_unlocked)
            {
                Chilkat.Global glob = new Chilkat.Global();
                if (!glob.UnlockBundle("CHILKAT_UNLOCK_CODE"))
                    throw new Exception("Chilkat unlock failed: " + glob.LastErrorText);
                _unlocked = true;
            }

        }

        /// <summary>
        /// Connects with the current settings and returns the names in the session's starting
        /// directory ("."), as a quick check that the host, login and SFTP layer all work. Entries
        /// come back exactly as the server lists them, so "." and ".." may be included. On any
        /// failure the list is empty and Error holds Chilkat's LastErrorText.
        /// </summary>
        public List<string> TestPolaczenia()
        {
            List<string> pliki = new List<string>();

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                // Values are milliseconds: 30 s to establish the connection, and 60 s of waiting
                // for data during later calls.
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                // This check sits inside try, so the finally block still disposes the client that
                // was just created.
                if (this.host == string.Empty)
                {
                    this.error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                    return pliki;
                }

                // The three steps must run in this order: the transport connection, then password
                // login, then the SFTP subsystem. Each one needs the one before it to have
                // succeeded.
                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                {
                    this.error = sftp.LastErrorText;
                    return pliki;
                }

                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                {
                    this.error = sftp.LastErrorText;
                    return pliki;
                }

                success = sftp.InitializeSftp();
                if (success != true)
                {
                    this.error = sftp.LastErrorText;
                    return pliki;
                }

                // "." is the directory the server puts the session in after login; the handle from
                // OpenDir is what ReadDir reads.
                string handle = sftp.OpenDir(".");
                if (handle == null)
                {
                    error = sftp.LastErrorText;
                    return pliki;
                }

                Chilkat.SFtpDir dirListing = null;
                dirListing = sftp.ReadDir(handle);
                if (dirListing == null)
                {
                    this.error = sftp.LastErrorText;
                    return pliki;
                }

                int i;
                int n = dirListing.NumFilesAndDirs;

                // A listing with no entries returns the empty list, which cannot be told apart
                // from a failure except through Error.
                if (n == 0)
                    return pliki;

                for (i = 0; i <= n - 1; i++)
                {
                    Chilkat.SFtpFile fileObj = null;
                    fileObj = dirListing.GetFileObject(i);
                    pliki.Add(fileObj.Filename);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                // Also runs on every early return inside try, so each path through the method
                // disposes the client.
                sftp?.Dispose();
                sftp = null;
            }

            return pliki;
        }

        /// <summary>
        /// Builds readable error text from Chilkat's LastErrorXml. It selects every "error" element
        /// under /ChilkatLog/{_node} and joins their texts, each followed by a newline. For
        /// example, with _node "OpenDir" and two error elements "x" and "y", the result is
        /// "x\ny\n". If nothing matches, the result is an empty string, so callers' messages end
        /// right after "Opis: ". If the XML cannot be parsed, the exception message is returned
        /// instead.
        /// </summary>
        public static string ErrorXml(string _node, string _xml, string _XPath = null)
        {
            string _return = string.Empty;
            XmlDocument xmldo = null;
            XmlNodeList xnList = null;
            try
            {
                xmldo = new XmlDocument();
                xmldo.LoadXml(_xml);
                xnList = xmldo.SelectNodes(string.Format("/ChilkatLog/{0}/error", _node));
                if (xnList != null)
                {
                    foreach (XmlNode xn in xnList)
                    {
                        _return += string.Format("{0}{1}", xn.InnerText, Environment.NewLine);
                    }

                    // The _XPath replacement runs only when the joined text contains "Failed." and
                    // an XPath is given. None of the callers in this class pass one.
                    if (_return.Contains("Failed.") && _XPath != null)
                    {
                        xnList = xmldo.SelectNodes(_XPath);
                        foreach (XmlNode xn in xnList)
                        {
                            // The text is assigned rather than appended, so the result is the text
                            // of the last node matched. If _XPath matches nothing, the joined
                            // error text is kept.
                            _return = string.Format("{0}{1}", xn.InnerText, Environment.NewLine);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _return = ex.Message;
            }
            finally
            {
                xmldo = null;
                xnList = null;
            }

            return _return;
        }

        /// <summary>
        /// Lists one remote directory and adds a child TreeNode under _node for each entry. The
        /// error messages here carry ErrorXml details, except for authentication, which gives a
        /// fixed text. Nodes are added to whatever _node already holds; existing children are not
        /// cleared.
        /// </summary>
        public void Nodes(string _path,System.Windows.Forms.TreeNode _node)
        {
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return;
            }

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                if (this.host == string.Empty)
                    error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";

                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                {
                    error = "SFTP: Błąd podczas połączenia. Opis: " + ErrorXml("Connect_SFtp", sftp.LastErrorXml);
                    return;
                }
                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                {
                    error = "SFTP: Błąd podczas autentykacji. Nie poprawny login i hasło." ;
                    return;
                }

                success = sftp.InitializeSftp();
                if (success != true)
                {
                    error = "SFTP: Błąd podczas inicjalizacji połączenia. Opis: " + ErrorXml("InitializeSftp", sftp.LastErrorXml);
                    return;
                }

                // Expects _path to start with "/": "/" maps to ".", and "/img/a" maps to
                // "./img/a", both relative to the login directory. A path without the leading
                // slash, such as "img", would become ".img".
                if(_path== "/")
                    _path = ".";
                else
                    _path = "."+_path;

                string handle = sftp.OpenDir(_path);
                if (handle == null)
                {
                    error = "SFTP: Błąd podczas otwierania katalogu. Opis: " + ErrorXml("OpenDir", sftp.LastErrorXml);
                    return;
                }

                Chilkat.SFtpDir dirListing = null;
                dirListing = sftp.ReadDir(handle);
                if (dirListing == null)
                {
                    error = sftp.LastErrorText;
                    return;
                }

                int i;
                int n = dirListing.NumFilesAndDirs;
                if (n > 0)
                {
                    for (i = 0; i <= n - 1; i++)
                    {
                        Chilkat.SFtpFile fileObj = null;
                        fileObj = dirListing.GetFileObject(i);
                        // Skips the self and parent entries, so the tree never gets nodes that
                        // point back to the same or the upper directory.
                        if (fileObj.Filename != "." && fileObj.Filename != "..")
                        {
                            TreeNode t_nodCat = _node.Nodes.Add(fileObj.Filename);
                            // The Tag holds only the entry name, not its full path. A caller
                            // listing a child has to rebuild the path from the chain of parent
                            // nodes.
                            t_nodCat.Tag = fileObj.Filename;
                            // The icon index comes from the entry's FileType string; see ikonka.
                            t_nodCat.ImageIndex = ikonka(fileObj.FileType);
                            t_nodCat.ExpandAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                sftp?.Dispose();
                sftp = null;
            }
        }

        /// <summary>
        /// Maps Chilkat's file type name to an index in the tree's image list: "directory" gives 2,
        /// "regular" gives 3, "symLink" gives 4. Any other type gets 2, the same icon as a
        /// directory.
        /// </summary>
        private int ikonka(string _literka)
        {
            switch (_literka)
            {
                case "directory":
                    return 2;
                case "regular":
                    return 3;
                case "symLink":
                    return 4;
                default:
                    return 2;
            }
        }

        /// <summary>
        /// Makes sure every level of dir exists under katalog_img, creating the missing ones one
        /// segment at a time. It opens its own session, separate from the caller's. Failures are
        /// only written to error, and the loop carries on with the next segment.
        /// </summary>
        private void makeDir(string dir, string uploadUrl)
        {
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return;
            }

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                if (this.host == string.Empty)
                    error =  "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";

                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                    error = sftp.LastErrorText;

                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                    error = sftp.LastErrorText;

                success = sftp.InitializeSftp();
                if (success != true)
                    error = sftp.LastErrorText;

                // Splitting on both separators means "a/b" and "a\b" give the same segments. Empty
                // segments from leading, trailing or doubled separators are skipped below.
                string[] arrDir = dir.Split(Convert.ToChar("/"), Convert.ToChar("\\"));
                string dirPath = string.Empty;
                foreach (string _katalog in arrDir)
                {
                    if (_katalog != string.Empty)
                    {
                        // newDir grows with each segment: "/a", then "/a/b". Any backslashes left
                        // in it become slashes.
                        string newDir = string.Format("{0}/{1}", dirPath, _katalog).Replace(@"\\", @"\").Replace(@"\", "/");
                        // Prefixes "." and katalog_img and collapses repeated slashes. For
                        // example, katalog_img "/img/" with newDir "/a" gives "./img//a", which
                        // becomes "./img/a".
                        string fileToUploadURL = string.Format(".{0}{1}", this.katalog_img, newDir).Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/");

                        // A null handle from OpenDir is taken to mean the directory is missing, so
                        // CreateDir is tried. Each level is created only after its parent, because
                        // the loop walks from the top down.
                        if (sftp.OpenDir(fileToUploadURL) == null)
                        {
                            if (!sftp.CreateDir(fileToUploadURL))
                            {
                                error = "Błąd przy tworzeniu katalogu SFTP. Opis : " + sftp.LastErrorText;
                            }
                        }

                        // dirPath keeps the raw segments joined by "/", so the next pass builds
                        // the deeper path on top of it.
                        dirPath += string.Format("/{0}", _katalog);
                    }
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                sftp?.Dispose();
                sftp = null;
            }
        }

        /// <summary>
        /// Uploads the local file fileName to katalog_img/dir/uploadUrl, replacing any existing
        /// file. It returns true only after the open, upload and close all succeed. Unlike
        /// UploadImg2, it first checks that the target directory can be opened.
        /// </summary>
        public bool UploadImg(string fileName, string dir, string uploadUrl)
        {
            bool ret = false;
            error = string.Empty;
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return false;
            }

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                if (this.host == string.Empty)
                {
                    error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                    return false;
                }

                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.InitializeSftp();
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                // Runs before the target path is used, so the directory chain for dir exists. It
                // uses a second session of its own while this one stays open.
                makeDir(dir, uploadUrl);

                string fileToUploadURLTest = string.Empty;
                string OpenDirs = string.Empty;
                if (dir != string.Empty)
                {
                    // Example: katalog_img "/img", dir "a\b" and uploadUrl "p.jpg" format to
                    // "./img/a\b/p.jpg". The last Replace turns backslashes into slashes, giving
                    // "./img/a/b/p.jpg".
                    fileToUploadURLTest = string.Format(".{0}/{1}/{2}", this.katalog_img, dir, uploadUrl).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");
                    OpenDirs = string.Format(".{0}/{1}", this.katalog_img, dir).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");
                }
                else
                {
                    fileToUploadURLTest = string.Format(".{0}/{1}", this.katalog_img, uploadUrl).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");
                    OpenDirs = string.Format(".{0}", this.katalog_img).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");
                }

                // Collapses doubles created by that last backslash conversion. For example, dir
                // "a\" gives "./img/a\/p.jpg", then "./img/a//p.jpg", then "./img/a/p.jpg".
                fileToUploadURLTest = fileToUploadURLTest.Replace("//", "/");

                // Checks that the target directory can be opened before any file is touched;
                // otherwise it returns with the OpenDir detail from ErrorXml.
                if (sftp.OpenDir(OpenDirs) == null)
                {
                    this.error = "SFTP: Błąd podczas otwarcia katalogu. Opis: " + ErrorXml("OpenDir", sftp.LastErrorXml);
                    return false;
                }

                // The false, false arguments ask for the size by path (not by handle) without
                // following links. Only an existing file larger than zero bytes is removed first,
                // and the removal result is not checked.
                if (sftp.GetFileSize64(fileToUploadURLTest, false, false) > 0)
                    sftp.RemoveFile(fileToUploadURLTest);

                string handle2;
                // "createTruncate" creates the file or empties an existing one, so a zero-length
                // file left on the server is overwritten as well.
                handle2 = sftp.OpenFile(fileToUploadURLTest, "writeOnly", "createTruncate");
                if (handle2 == null)
                {
                    this.error = "SFTP: Błąd podczas otwarcia pliku. Opis: " + ErrorXml("OpenFile", sftp.LastErrorXml);
                    return false;
                }

                // Streams the local file into the remote handle that was just opened.
                success = sftp.UploadFile(handle2, fileName);
                if (success != true)
                {
                    this.error = "SFTP: Błąd podczas uplodowania pliku. Opis: " + ErrorXml("UploadFile", sftp.LastErrorXml);
                    return false;
                }

                //  Close the file.
                success = sftp.CloseHandle(handle2);
                // The method reports success only after the handle closes cleanly.
                if (success != true)
                {
                    this.error = "SFTP: Błąd podczas zamykania polaczenia. Opis: " + ErrorXml("CloseHandle", sftp.LastErrorXml);
                    return false;
                }

                ret = true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                sftp?.Dispose();
                sftp = null;
            }

        return ret;
    }

    /// <summary>
    /// Same steps and path building as UploadImg, but without the target directory check. A missing
    /// directory shows up as an OpenFile failure instead.
    /// </summary>
    public bool UploadImg2(string fileName, string dir, string uploadUrl)
    {
            bool ret = false;
            error = string.Empty;
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return false;
            }

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                if (this.host == string.Empty)
                {
                    error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                    return false;
                }

                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.InitializeSftp();
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                makeDir(dir, uploadUrl);

                string fileToUploadURL = string.Empty;
                if (dir != string.Empty)
                {
                    // Same normalisation as UploadImg. For example, katalog_img "/img", dir "a"
                    // and uploadUrl "p.jpg" give "./img/a/p.jpg".
                    fileToUploadURL = string.Format(".{0}/{1}/{2}", this.katalog_img, dir, uploadUrl).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");
                }
                else
                {
                    fileToUploadURL = string.Format(".{0}/{1}", this.katalog_img, uploadUrl).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");
                }

                fileToUploadURL = fileToUploadURL.Replace("//", "/");

                //  Upload from the local file to the SFTP server.
                if (sftp.GetFileSize64(fileToUploadURL, false, false) > 0)
                    sftp.RemoveFile(fileToUploadURL);

                string handle;
                handle = sftp.OpenFile(fileToUploadURL, "writeOnly", "createTruncate");
                if (handle == null)
                {
                    this.error = "SFTP: Błąd podczas otwarcia pliku. Opis: " + ErrorXml("OpenFile", sftp.LastErrorXml);
                    return false;
                }

                success = sftp.UploadFile(handle, fileName);
                if (success != true)
                {
                    this.error = "SFTP: Błąd podczas uplodowania pliku. Opis: " + ErrorXml("UploadFile", sftp.LastErrorXml);
                    return false;
                }

                //  Close the file.
                success = sftp.CloseHandle(handle);
                if (success != true)
                {
                    this.error = "SFTP: Błąd podczas zamykania polaczenia. Opis: " + ErrorXml("CloseHandle", sftp.LastErrorXml);
                    return false;
                }

                ret = true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                sftp?.Dispose();
                sftp = null;
            }

            return ret;
    }

    /// <summary>
    /// Uploads the local file fileName to katalog_min/uploadUrl, replacing any existing file. It
    /// does not call makeDir, so every directory in the path must already exist on the server.
    /// </summary>
    public bool UploadMin(string fileName, string uploadUrl)
    {
            bool ret = false;
            error = string.Empty;
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return false;
            }

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                if (this.host == string.Empty)
                {
                    error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                    return false;
                }

                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.InitializeSftp();
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                string fileToUploadURL = string.Empty;
                
                // Example: katalog_min "/min/" and uploadUrl "p.jpg" give "./min//p.jpg", which
                // collapses to "./min/p.jpg".
                fileToUploadURL = string.Format(".{0}/{1}", this.katalog_min, uploadUrl).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");

                fileToUploadURL = fileToUploadURL.Replace("//", "/");

                //  Upload from the local file to the SFTP server.
                if (sftp.GetFileSize64(fileToUploadURL, false, false) > 0)
                    sftp.RemoveFile(fileToUploadURL);

                string handle;
                handle = sftp.OpenFile(fileToUploadURL, "writeOnly", "createTruncate");
                if (handle == null)
                {
                    this.error = "SFTP: Błąd podczas otwarcia pliku. Opis: " + ErrorXml("OpenFile", sftp.LastErrorXml);
                    return false;
                }

                success = sftp.UploadFile(handle, fileName);
                if (success != true)
                {
                    this.error = "SFTP: Błąd podczas uplodowania pliku. Opis: " + ErrorXml("UploadFile", sftp.LastErrorXml);
                    return false;
                }

                //  Close the file.
                success = sftp.CloseHandle(handle);
                if (success != true)
                {
                    this.error = "SFTP: Błąd podczas zamykania polaczenia. Opis: " + ErrorXml("CloseHandle", sftp.LastErrorXml);
                    return false;
                }

                ret = true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                sftp?.Dispose();
                sftp = null;
            }

            return ret;
    }

    /// <summary>
    /// Same as UploadMin, but the target is under katalog_avg. There is no makeDir call here
    /// either, so the directories must already exist.
    /// </summary>
    public bool UploadAvg(string fileName, string uploadUrl)
    {
        bool ret = false;
        error = string.Empty;
        if (host == string.Empty)
        {
            error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
            return false;
        }

        Chilkat.SFtp sftp = null;
        try
        {
            sftp = new Chilkat.SFtp();
            sftp.ConnectTimeoutMs = 30000;
            sftp.IdleTimeoutMs = 60000;

            if (this.host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return false;
            }

            bool success = sftp.Connect(this.host, this.port);
            if (success != true)
            {
                error = sftp.LastErrorText;
                return false;
            }

            success = sftp.AuthenticatePw(this.user, this.password);
            if (success != true)
            {
                error = sftp.LastErrorText;
                return false;
            }

            success = sftp.InitializeSftp();
            if (success != true)
            {
                error = sftp.LastErrorText;
                return false;
            }

            string fileToUploadURL = string.Empty;

            // Example: katalog_avg "/avg" and uploadUrl "x\p.jpg" give "./avg/x\p.jpg", which
            // becomes "./avg/x/p.jpg" after the backslash conversion.
            fileToUploadURL = string.Format(".{0}/{1}", this.katalog_avg, uploadUrl).Replace(@"\\", @"\").Replace(@"\\\", @"\").Replace(@"\\", @"\").Replace(@"///", "/").Replace(@"//", "/").Replace(@"\", "/");

            fileToUploadURL = fileToUploadURL.Replace("//", "/");

            //  Upload from the local file to the SFTP server.
            if (sftp.GetFileSize64(fileToUploadURL, false, false) > 0)
                sftp.RemoveFile(fileToUploadURL);

            string handle;
            handle = sftp.OpenFile(fileToUploadURL, "writeOnly", "createTruncate");
            if (handle == null)
            {
                this.error = "SFTP: Błąd podczas otwarcia pliku. Opis: " + ErrorXml("OpenFile", sftp.LastErrorXml);
                return false;
            }

            success = sftp.UploadFile(handle, fileName);
            if (success != true)
            {
                this.error = "SFTP: Błąd podczas uplodowania pliku. Opis: " + ErrorXml("UploadFile", sftp.LastErrorXml);
                return false;
            }

            //  Close the file.
            success = sftp.CloseHandle(handle);
            if (success != true)
            {
                this.error = "SFTP: Błąd podczas zamykania polaczenia. Opis: " + ErrorXml("CloseHandle", sftp.LastErrorXml);
                return false;
            }

            ret = true;
        }
        catch (Exception ex)
        {
            error = ex.Message;
        }
        finally
        {
            sftp?.Dispose();
            sftp = null;
        }

        return ret;
    }

    /// <summary>
    /// Removes katalog_img/fileUpload from the server. It returns true only when RemoveFile
    /// succeeds, so a file that does not exist yields false with Chilkat's text in Error.
    /// </summary>
    public bool Delete(string fileUpload)
        {
            bool ret = false;
            error = string.Empty;
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return false;
            }

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                if (this.host == string.Empty)
                {
                    error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                    return false;
                }

                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.InitializeSftp();
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                string fileToUploadURL = string.Empty;
                // Unlike the upload methods, this path is not converted from backslashes, so
                // fileUpload should use forward slashes. For example, katalog_img "/img" and
                // "a/p.jpg" give "./img/a/p.jpg".
                fileToUploadURL = string.Format(".{0}/{1}", this.katalog_img, fileUpload);

                // Replace makes a single left-to-right pass, so a run of three slashes shrinks to
                // two, not one.
                fileToUploadURL = fileToUploadURL.Replace("//", "/");

                if (sftp.RemoveFile(fileToUploadURL))
                    ret = true;
                else
                {
                    error = "Błąd podczas wysyłania pliku. Opis: " + sftp.LastErrorText;
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                sftp?.Dispose();
                sftp = null;
            }

            return ret;
        }

        /// <summary>
        /// Copies the remote file katalog_img/downloadUrl to the local path nazwa_pliku. It returns
        /// true only when DownloadFileByName succeeds. The remote path is built the same way as in
        /// Delete.
        /// </summary>
        public bool Download(string downloadUrl, string nazwa_pliku)
        {
            bool ret = false;
            error = string.Empty;
            if (host == string.Empty)
            {
                error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                return false;
            }

            Chilkat.SFtp sftp = null;
            try
            {
                sftp = new Chilkat.SFtp();
                sftp.ConnectTimeoutMs = 30000;
                sftp.IdleTimeoutMs = 60000;

                if (this.host == string.Empty)
                {
                    error = "Host serwera nie może być wartością pustą. Prawdopodobna przyczyna brak ustawienia pola host lub brak ustawienia dla sklepu.";
                    return false;
                }

                bool success = sftp.Connect(this.host, this.port);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.AuthenticatePw(this.user, this.password);
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                success = sftp.InitializeSftp();
                if (success != true)
                {
                    error = sftp.LastErrorText;
                    return false;
                }

                string fileToDownloadURL = string.Empty;
                // As in Delete, downloadUrl is used as given apart from collapsing "//". For
                // example, katalog_img "/img" and "a/p.jpg" give "./img/a/p.jpg".
                fileToDownloadURL = string.Format(".{0}/{1}", this.katalog_img, downloadUrl);

                fileToDownloadURL = fileToDownloadURL.Replace("//", "/");

                if (sftp.DownloadFileByName(fileToDownloadURL, nazwa_pliku))
                    ret = true;
                else
                {
                    error = "Błąd podczas wysyłania pliku. Opis: " + sftp.LastErrorText;
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                sftp?.Dispose();
                sftp = null;
            }

            return ret;
        }
    }
}
