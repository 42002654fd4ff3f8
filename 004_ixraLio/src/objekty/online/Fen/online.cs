/*
 * Downloads Fen XML feeds whose addresses the constructor reads from rejestry under FenLink and
 * FenMalyXML. GetFile and GetMalyXML both delegate to GetFileXML, which saves the response with
 * Chilkat HTTP straight to a local path. GetFile2 instead fetches the large feed as text through
 * webserwis and writes a cleaned UTF-8 copy. Failures come back as false, usually with a reason in
 * ErrMsg, and GetCheck tests the large feed address through a temporary file.
 */
using System;
using System.Text;


namespace ixraLio.objekty.online.Fen
{
    public class online
    {
        private string link = string.Empty;
        private string malyXML = string.Empty;

        private string errMsg = string.Empty;

        public string ErrMsg { get => errMsg; set => errMsg = value; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FenLink", true, Conn);
            malyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FenMalyXML", true, Conn);
        }
        /// <summary>
        /// Pobiera główny plik XML
        /// </summary>
        /// <param name="_fileOut">lokalna ścieżka wyjściowa</param>
        public bool GetFile2(string _fileOut)
        {
            bool okProcess = true;
            // Declared outside the try block so that finally can drop the reference whichever path
            // is taken.
            webserwis ws = null;

            try
            {
                ws = new webserwis();
                ws.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                ws.TimeOut = 600000;
                ws.Redirect = true;
                string res = ws.GET(link);
                // webserwis signals failure through its Error text rather than an exception, so a
                // non-empty Error means the returned text is not written.
                if (ws.Error != string.Empty)
                {
                    this.errMsg = ws.Error;
                    okProcess = false;
                }
                else
                {
                    // The text passes through zleZnaki.RemoveInvalidXmlChars before saving, so the
                    // file holds the cleaned text, not the bytes received. Encoding.UTF8 also
                    // writes a byte order mark at the start.
                    System.IO.File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(res), Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                this.errMsg = ex.Message;
                okProcess = false;
            }
            finally { ws = null; }

            return okProcess;
        }

        public bool GetFile(string _file)
        {
            return GetFileXML(_file, link);
        }

        public bool GetMalyXML(string _file)
        {
            return GetFileXML(_file, malyXML);
        }

        public bool GetFileXML(string _file, string url)
        {
            // Cleared first so that any message belongs to this call. An unlock failure still
            // returns false with the message empty.
            errMsg = string.Empty;
            try { 
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER");
                if (success != true)
                {
                    return false;
                }

                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = false;
                // Uses the proxy configured in the Windows Internet settings. The FDDistribution
                // and FabrykaNarzedziGlob downloads do not set this option.
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;


                //  Sends a GET request to download a binary file (or any other kind of file) and save to a local file.
                success = http.Download(url, _file);
                if (success)
                {
                    return true;
                }
                else
                {
                     errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText;
                    return false;
                }
            }
            catch (Exception ex)
            {
                this.ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file on disk. The download overwrites it, and
            // finally removes it.
            string tempLocalFile = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(tempLocalFile);
            }
            finally
            {
                // IO errors during deletion are swallowed so that a leftover temporary file cannot
                // replace the download result.
                try { System.IO.File.Delete(tempLocalFile); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
