/*
 * Downloads one XML feed from a fixed HTTP address and saves it to a local file, reporting failure
 * through ErrMsg instead of throwing. GetFile does the download and the write. GetCheck runs
 * GetFile against a temporary file to test the connection, then removes that file. The constructor
 * builds a rejestry object and sets its Soft from the first argument.
 */
namespace ixraLio.objekty.online.Jubiler
{
    using System;
    using System.IO;
    public class online
    {
        #region Properties

        /// <summary>
        /// Pobiera błędy
        /// </summary>
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        #endregion

        #region Zmienne lokalne
        private string login = string.Empty;
        private string pwd = string.Empty;
        #endregion

        /// <summary>
        /// Logowanie do systemu dostawcy
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            rejestry r = new rejestry();
            r.Soft = _registry_Logowanie;
        }

        ///<summary>
        /// Pobieranie pliku
        ///</summary>
        public bool GetFile(string _file)
        {
            bool status = true;
            webserwis ws = null;
            string webUrl = string.Empty;
            try
            {
                ws = new webserwis();
                ws.Kodowanie = System.Text.Encoding.GetEncoding("UTF-8");
                webUrl = "http://www.jubiler.pl/uploads/ceneo.xml";
                ws.Redirect = true;
                // The body is decoded as UTF-8 with redirects followed; a non-empty ws.Error
                // counts as a failed request, and then nothing is written.
                string retVal = ws.GET(webUrl);
                if (ws.Error != string.Empty)
                {
                    this.errMsg = ws.Error;
                    status = false;
                }
                else
                {
                    // The text passes through zleZnaki.XmlString before an existing file at _file
                    // is overwritten. ErrMsg is cleared only here, so it keeps the last failure
                    // until a later success.
                    File.WriteAllText(_file, zleZnaki.XmlString(retVal), System.Text.Encoding.GetEncoding("UTF-8"));
                    errMsg = string.Empty;
                    status = true;
                }
            }
            catch (Exception wyjatek)
            {
                // Exceptions from the request or from the file write end up here as ErrMsg and a
                // false result.
                this.errMsg = wyjatek.Message;
                status = false;
            }
            finally
            {
                ws = null;

            }
            return status;
        }

        /// <summary>
        /// Sprawdza czy się połączy
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file on disk, so the finally block deletes it on
            // success, failure or exception. An IOException from that delete is swallowed so it
            // cannot replace the result.
            string plik = Path.GetTempFileName();
            try
            {
                return GetFile(plik);
            }
            finally
            {
                try { File.Delete(plik); }
                catch (IOException) { }
            }
        }
    }
}
