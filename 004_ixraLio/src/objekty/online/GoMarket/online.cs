/*
 * Downloads a product feed over HTTP from an address read from settings and saves it as UTF-8 text
 * after characters invalid in XML are stripped. The constructor reads the address once, GetFile
 * performs the download and writes the target file, and GetCheck runs the same download into a
 * temporary file only to test it. Failures do not throw out of GetFile; they return false and
 * leave the reason in ErrMsg.
 */
using System;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.GoMarket
{
    public class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string link = string.Empty;
        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The address is read once here, so a settings change needs a new instance.
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProduktyGoMarket", true, Conn);
        }

        /// <summary>
        /// Pobieranie pliku do katalgou
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            bool result = true;
            webserwis _w;
            try
            {
                _w = new webserwis();
                _w.Kodowanie = Encoding.GetEncoding("UTF-8");
                // 600000 ms is ten minutes.
                _w.TimeOut = 600000;
                _w.Redirect = true;
                string tekst = _w.GET(link);
                // When webserwis reports an error nothing is written, so any earlier file at
                // _fileOut stays as it was.
                if (_w.Error != string.Empty)
                {
                    errMsg = _w.Error;
                    result = false;
                }
                else
                {
                    // Invalid XML characters are removed before saving so the file can be parsed
                    // as XML afterwards.
                    File.WriteAllText(_fileOut, zleZnaki.RemoveInvalidXmlChars(tekst), Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                _w = null;
            }

            return result;
        }

        public bool GetCheck()
        {
            string fileOut = Path.GetTempFileName();
            try
            {
                return GetFile(fileOut);
            }
            finally
            {
                // A failed delete is swallowed so it cannot turn a finished check into an
                // exception.
                try { File.Delete(fileOut); }
                catch (IOException) { }
            }
        }
    }
}
