/*
 * Downloads a product feed from an address read from settings under the key URLOlenka. The public
 * GetFile writes the response from that address straight to a local file, and GetCheck reuses it
 * on a throwaway temp file, so a check costs a full download. The private __ methods POST escaped
 * login and pwd form fields to a script under the same base address and read a small XML reply;
 * two of them then fetch and unpack the archive it names. __GetFile repeats this for each page and
 * merges the XML into one DataSet. All of them return a bool and keep the reason in ErrMsg.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Net;
using System.Xml;

namespace ixraLio.objekty.online.HurtowniaOlenka
{
    public class pobierz
    {

        #region zmienne

        private string login = string.Empty;
        private string pwd = string.Empty;
        /// <summary>
        /// Base address. GetFile downloads it directly, while the private methods append script
        /// paths to it, so for them it must end with a slash.
        /// </summary>
        private string url = string.Empty;
        #endregion

        #region parametry

        /// <summary>
        /// GetFile sets this only on failure and does not clear it, so it is meaningful only after
        /// a false result.
        /// </summary>
        private string errMsg = string.Empty;
        public string ErrMsg { get { return errMsg;} }
        #endregion

        #region konstruktor

        public pobierz(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Reads the URLOlenka setting for this settings id; the other parameters are not
            // stored.
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "URLOlenka", true, Conn);
        }

        #endregion

        #region metody

        public bool GetFile(string _file)
        {
            bool Wynik = false;
            string _link = string.Empty;
            try
            {
                // The user-agent header comes from webserwisy.UserAgent. DownloadFile overwrites
                // _file and throws on HTTP or IO errors, and the catch turns those into ErrMsg.
                WebClient _client = new WebClient();
                _client.Headers.Add("user-agent", webserwisy.UserAgent);
                _client.DownloadFile(url, _file);
                Wynik = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
                
            }
            finally 
            {
                _link = string.Empty;
            }

            return Wynik;
        }

        public bool GetCheck()
        {           
            // GetTempFileName creates an empty file. The finally deletes it even when GetFile
            // throws or returns false, and swallows only an IOException from that delete.
            string _file = Path.GetTempFileName();
            try
            {
                return GetFile(_file);
            }
            finally
            {
                try { File.Delete(_file); }
                catch (IOException) { }
            }
        }

        private bool __GetCheck()
        {
            bool Wynik = false;
            string _result = string.Empty;

            try
            {
                XmlDocument _xml = new XmlDocument();
                webserwis ws = new webserwis();
                ws.Kodowanie = Encoding.UTF8;

                // Both values are percent-escaped, so characters such as & or = cannot split the
                // form body.
                string query = string.Format("user={0}&pwd={1}", Uri.EscapeDataString(login), Uri.EscapeDataString(pwd));
                _result = ws.POST(url + "wymiana.php?action=check", query);
                _xml.LoadXml(_result);

                // The reply's root must be an error element. A numer of "0" means success;
                // otherwise msg becomes ErrMsg. With any other root, Wynik stays false and ErrMsg
                // is left as it was.
                XmlNode xn = _xml.SelectSingleNode("/error");
                if (xn != null)
                {
                    // A missing numer or msg attribute throws a NullReferenceException, which the
                    // catch below handles.
                    if (xn.Attributes["numer"].Value.ToString() == "0") { Wynik = true; errMsg = string.Empty; }
                    else { Wynik = false; errMsg = xn.Attributes["msg"].Value.ToString(); }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }

        private bool __GetFile(string _fileOut)
        {
            bool Wynik = true;       
            string _result = string.Empty;


            try
            {
                DataSet dsfile = new DataSet();
                XmlDocument _xml = new XmlDocument();
                webserwis ws = new webserwis();
                ws.Kodowanie = Encoding.UTF8;

                string query = string.Format("user={0}&pwd={1}", Uri.EscapeDataString(login), Uri.EscapeDataString(pwd));
                _result = ws.POST(url +"wymiana.php?action=getIle", query);
                _xml.LoadXml(_result);

                // The root element ile gives a page count, and a non-numeric value parses to 0. If
                // the element is missing, the loop is skipped, no output file is written, and the
                // method still returns true.
                XmlNode nile = _xml.SelectSingleNode("/ile");
                if (nile != null)
                {
                    int _ile = 0;
                    int.TryParse(nile.InnerText, out _ile);
                    // The bound is inclusive: with ile = 2 the loop requests limit=0, 1 and 2,
                    // which is three pages.
                    for (int n = 0; n <= _ile; n++)
                    {
                        XmlDocument _xmlLimit = new XmlDocument();
                        webserwis wsLimit = new webserwis();
                        wsLimit.Kodowanie = Encoding.UTF8;
                        // Placeholder {1} is the base url and {0} the page number, giving for
                        // example url + "wymiana.php?action=big&limit=1". The same credential body
                        // is sent for every page.
                        _result = wsLimit.POST(String.Format("{1}wymiana.php?action=big&limit={0}",n.ToString(),url), query);
                        _xmlLimit.LoadXml(_result);

                        XmlNode xn = _xmlLimit.SelectSingleNode("/file");
                        if (xn != null)
                        {
                            // The archive address is the base url followed by the file element's
                            // id attribute.
                            string _link = string.Format("{1}{0}",xn.Attributes["id"].Value.ToString(),url);
                            
                            WebClient _client = new WebClient();
                            string _file = Path.GetTempFileName();                            
                            _client.DownloadFile(_link, _file);

                            // A new folder under the temp path, named by the current tick count,
                            // keeps each extraction apart from earlier ones.
                            string catPath = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());
                            if (!Directory.Exists(catPath)){Directory.CreateDirectory(catPath);}

                            rozpakuj.Rozpakuj(catPath, _file);

                            string[] FileList = Directory.GetFiles(catPath, "*.xml");
                            foreach (string _f in FileList)
                            {
                                // ReadXml merges each extracted XML file into the same DataSet, so
                                // all pages build up one result that is written once after the
                                // loop.
                                dsfile.ReadXml(_f);

                                if (File.Exists(_f)) File.Delete(_f);                                
                            }

                            if (Directory.Exists(_file)) Directory.Delete(_file, true);
                        }
                        else
                        {
                            // A page without a file element marks the whole run as failed, but the
                            // loop goes on and the merged data is still written.
                            Wynik = false;
                            errMsg = "Brak file w pliku xml";
                        }
                    }
                    dsfile.WriteXml(_fileOut);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }

        private bool __GetFileSmall(string _fileOut)
        {
            bool Wynik = true;
            string _result = string.Empty;


            try
            {
                XmlDocument _xml = new XmlDocument();
                webserwis ws = new webserwis();
                ws.Kodowanie = Encoding.UTF8;

                string query = string.Format("user={0}&pwd={1}", Uri.EscapeDataString(login), Uri.EscapeDataString(pwd));
                _result = ws.POST(url + "wymiana.php?action=small", query);
                _xml.LoadXml(_result);

                // Unlike __GetFile there is no paging: one reply names one archive.
                XmlNode xn = _xml.SelectSingleNode("/file");
                if (xn != null)
                {
                    string _link = string.Format("{1}{0}", xn.Attributes["id"].Value.ToString(), url);
                    
                    WebClient _client = new WebClient();
                    string _file = Path.GetTempFileName();
                    _client.DownloadFile(_link, _file);

                    string catPath = string.Format("{0}{1}\\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());
                    if (!Directory.Exists(catPath)) { Directory.CreateDirectory(catPath); }

                    rozpakuj.Rozpakuj(catPath, _file);

                    string[] FileList = Directory.GetFiles(catPath, "*.xml");
                    foreach (string _f in FileList)
                    {
                        // File.Copy does not overwrite. An existing _fileOut throws, and so does a
                        // second XML file in the archive, because it targets the same path; either
                        // way the method returns false.
                        File.Copy(_f, _fileOut);

                        if (File.Exists(_f)) File.Delete(_f);

                        Wynik = true;
                        errMsg = string.Empty;

                    }

                    if (Directory.Exists(_file)) Directory.Delete(_file, true);

                    Wynik = true;
                    errMsg = string.Empty;
                }
                else
                {
                    Wynik = false;
                    errMsg = "Brak file w pliku xml";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                _result = string.Empty;
            }

            return Wynik;
        }

        #endregion
        
    }
}
