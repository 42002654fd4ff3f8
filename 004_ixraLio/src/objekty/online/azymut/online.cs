/*
 * Wraps a set of HTTP GET calls to the Azymut service, each selected by a mode parameter and
 * authenticated with a login and password that the constructor reads from the registry. Each
 * download method fetches one response and treats a body starting with "error" as a failure.
 * Otherwise it writes the body to the given file and returns a bool, with any failure reason left
 * in ErrMsg. GetFile can also confirm the download by transaction id when the AzymutCheck setting
 * is on. The image methods only build URLs and make no request.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.azymut
{
    public class online
    {
        /// <summary>
        /// Read-only view of errMsg, which the download methods write; read it right after the call
        /// whose failure it should explain.
        /// </summary>
        public string ErrMsg { get { return errMsg; } }

        /// <summary>
        /// check=true - weryfikacja po pobraniu = true
        /// </summary>
        private bool check;

        private string login = string.Empty;
        private string pwd = string.Empty;
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie,
            string app, string Conn, string idUstawienia)
        {
            // Credentials are read once here, so later registry changes take effect only in a new
            // instance.
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AzymutLogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AzymutPwd", true, Conn);
            // Only the exact string True turns confirmation on; any other value, including
            // lower-case true, leaves check off.
            check = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AzymutCheck", false, Conn) == "True" ? true : false;
        }

        /// <summary>
        /// Builds the image address with size=hq for _indeks; no request is made, so an unknown
        /// index is not detected here.
        /// </summary>
        public string GetImage(String _indeks) {
            string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getImg&id={0}&p={1}&indeks={2}&size=hq",
                login, pwd, _indeks);
            return url;
        }

        /// <summary>
        /// Same address as GetImage but without the size parameter; it still only builds a string.
        /// </summary>
        public string GetLowImage(String _indeks)
        {
            string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getImg&id={0}&p={1}&indeks={2}",
                login, pwd, _indeks);
            return url;
        }

        /// <summary>
        /// Fetches the getDates response and saves it in ISO-8859-2, the same encoding used to
        /// decode it, so the text is written back in the charset it was read in.
        /// </summary>
        public bool GetDataWprowadzenia(string _fileOut)
        {
            bool retval = true;

            try
            {
                webserwis _http = new webserwis();

                _http.Kodowanie = Encoding.GetEncoding("ISO-8859-2");

                string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getDates&id={0}&p={1}",
                    login, pwd);

                string output = _http.GET(url);

                // The first five characters are compared case-insensitively with error. A body
                // shorter than five characters makes Substring throw, and the catch turns that
                // into false with the exception message.
                if (output.Substring(0, 5).ToLower() == "error")
                {
                    errMsg = output;
                    retval = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, output, Encoding.GetEncoding("ISO-8859-2"));
                }
            }
            catch (Exception ex) {
                errMsg = ex.Message;
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// GetCheck relies on this download to test that the credentials and the connection work.
        /// </summary>
        public bool GetCeny(string _fileOut)
        {            
            bool retval = true;
            try
            {
                webserwis _http = new webserwis();
                _http.Kodowanie = Encoding.GetEncoding("ISO-8859-2");
                
                string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getPrice&id={0}&p={1}",
                    login, pwd);

                string output = _http.GET(url);

                if (output.Substring(0, 5).ToLower() == "error")
                {
                    errMsg = output;
                    retval = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, output, Encoding.GetEncoding("ISO-8859-2"));
                    errMsg = string.Empty;
                    retval = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retval = false;
            }
            finally
            {

            }
            return retval;
        }

        public bool GetDostepnosc(string _fileOut)
        {
            bool retval = true;
            try
            {
                webserwis _http = new webserwis();
                _http.Kodowanie = Encoding.GetEncoding("ISO-8859-2");
                string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getAvail&id={0}&p={1}",
                    login, pwd);

                string output = _http.GET(url);

                // Besides the error prefix, a body under 100 characters is rejected, so a
                // near-empty availability response never overwrites the output file. ErrMsg then
                // holds that short body.
                if (output.Substring(0, 5).ToLower() == "error" || output.Length < 100) //sprawdza plik na wypadek pustego pliku PD
                {
                    errMsg = output;
                    retval = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, output, Encoding.GetEncoding("ISO-8859-2"));
                    errMsg = string.Empty;
                    retval = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retval = false;
            }
            finally
            {

            }
            return retval;
        }

        /// <summary>
        /// Downloads the getdb response in UTF-8 and, when check is on, confirms the transaction
        /// afterwards. The file is written before confirmation, so it stays on disk even when the
        /// call returns false.
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            bool retval = true;
            webserwis _http = null;
            try
            {
                _http = new webserwis();
                _http.Kodowanie = Encoding.UTF8;

                string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getdb&id={0}&p={1}&enc=utf8",
                    login, pwd);

                string output = _http.GET(url);

                if (output.Substring(0, 5).ToLower() == "error")
                {
                    errMsg = output;
                    retval = false;
                }
                else
                {
                    // Encoding.UTF8 writes a byte order mark at the start of the file.
                    File.WriteAllText(_fileOut, output, Encoding.UTF8);
                    
                    if (check)
                    {
                        XmlDocument stuff = new XmlDocument();
                        // The response is parsed again in memory. Malformed XML throws and ends in
                        // the catch with false, after the file has already been written.
                        stuff.LoadXml(output);
                        // A document whose root element is not stuff cannot be confirmed and is
                        // reported as unconfirmed.
                        XmlNode ns = stuff.SelectSingleNode("/stuff");
                        if (ns != null)
                        {
                            // If the transactionId attribute is missing, the indexer yields null,
                            // and the resulting exception is caught and reported as a failure.
                            string transactionid = ns.Attributes["transactionId"].Value.ToString();

                            url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=confirm&id={0}&p={1}&transactionId={2}", 
                                login, pwd, transactionid);

                            // The same webserwis instance is reused for the confirm call, so the
                            // UTF-8 decoding set earlier also applies to this reply.
                            string confirm = _http.GET(url);
                            System.Text.RegularExpressions.Regex regexConfirmed = new System.Text.RegularExpressions.Regex("(NOT CONFIRMED)",
                            System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            // Any reply that does not contain NOT CONFIRMED, in any letter case,
                            // counts as confirmed, including empty or unrelated text.
                            if (regexConfirmed.IsMatch(confirm))
                            {
                                errMsg = "Transkacja nie została potwierdzona.";
                                retval = false;
                            }
                            else
                            {
                                errMsg = string.Empty;
                                retval = true;
                            }
                        }
                        else {
                            errMsg = "Transkacja nie została potwierdzona.";
                            retval = false;
                        }
                    }
                    else { 
                        errMsg = string.Empty;
                        retval = true;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retval = false;
            }
            finally
            {
                _http = null;
            }

            return retval;
        }

        /// <summary>
        /// Same flow as GetCeny, but it requests getEduPoz and both decodes and writes in UTF-8.
        /// </summary>
        public bool GetEduPoz(string _fileOut)
        {
            bool retval = true;
            try
            {
                webserwis _http = new webserwis();

                _http.Kodowanie = Encoding.UTF8;

                string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getEduPoz&id={0}&p={1}&enc=utf8",
                    login, pwd);

                string output = _http.GET(url);

                if (output.Substring(0, 5).ToLower() == "error")
                {
                    errMsg = output;
                    retval = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, output, Encoding.UTF8);
                    errMsg = string.Empty;
                    retval = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retval = false;
            }
            finally
            {

            }
            return retval;
        }

        /// <summary>
        /// Same flow as GetEduPoz with mode getCats.
        /// </summary>
        public bool GetKategorie(string _fileOut)
        {
            bool retval = true;
            try
            {
                webserwis _http = new webserwis();

                _http.Kodowanie = Encoding.UTF8;

                string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getCats&id={0}&p={1}&enc=utf8",
                    login, pwd);

                string output = _http.GET(url);

                if (output.Substring(0, 5).ToLower() == "error")
                {
                    errMsg = output;
                    retval = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, output, Encoding.UTF8);
                    errMsg = string.Empty;
                    retval = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retval = false;
            }
            finally
            {

            }
            return retval;
        }

        /// <summary>
        /// Same flow as GetEduPoz with mode getInd2Cat.
        /// </summary>
        public bool GetProKat(string _fileOut)
        {
            bool retval = true;
            try
            {
                webserwis _http = new webserwis();

                _http.Kodowanie = Encoding.UTF8;

                string url = string.Format("http://services.azymut.pl/oferta/servlet/?mode=getInd2Cat&id={0}&p={1}&enc=utf8",
                    login, pwd);

                string output = _http.GET(url);

                if (output.Substring(0, 5).ToLower() == "error")
                {
                    errMsg = output;
                    retval = false;
                }
                else
                {
                    File.WriteAllText(_fileOut, output, Encoding.UTF8);
                    errMsg = string.Empty;
                    retval = true;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                retval = false;
            }
            finally
            {

            }
            return retval;
        }

        /// <summary>
        /// Uses a full GetCeny download into a temp file as the connectivity test, so each check
        /// costs one complete price request. The temp file is removed in finally, and an
        /// IOException from that delete is swallowed so the result still reaches the caller.
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file on disk, which is why the file must be deleted
            // afterwards.
            string tempFile = Path.GetTempFileName();
            try
            {
                return GetCeny(tempFile);
            }
            finally
            {
                try { File.Delete(tempFile); }
                catch (IOException) { }
            }
        }
    }

}
