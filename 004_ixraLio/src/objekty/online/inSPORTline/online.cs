/*
 * Reads a feed link from the LinkDoPlikuEInsportLine setting and downloads the file through
 * inSPORTlineConnector, turning exceptions into a false result with the message in ErrMsg.
 */
using ixraLio.objekty.online.inSPORTline.DuzyXML;
using System.ComponentModel;
using System.IO;

namespace ixraLio.objekty.online.inSPORTline
{
    class online
    {
        private string url;

        public string ErrMsg
        {
            get;
            private set;
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuEInsportLine", true, Conn);
        }

        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            bool result = true;

            try
            {
                inSPORTlineConnector objektJS = new inSPORTlineConnector();
                // When the download returns false without an exception, ErrMsg is left as it was;
                // only GetCheck sets a message for that case.
                result = objektJS.PobierzDuzyXML(_file, url, backgroundWorker);
            }
            catch (System.Exception ex)
            {
                result = false;
                ErrMsg = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// A blank URL fails at once with a message; otherwise the whole feed is downloaded into a
        /// temp file that is deleted afterwards.
        /// </summary>
        public bool GetCheck()
        {
            // The temp file is created even when the URL is blank, so the delete at the end runs
            // on every path.
            string path = Path.GetTempFileName();
            bool result = true;
            if (string.IsNullOrWhiteSpace(url))
            {
                result = false;
                ErrMsg = "Prosimy o podanie linku do pliku.";
            }
            else
            {
                try
                {
                    var connector = new inSPORTlineConnector();
                    result = connector.PobierzDuzyXML(path, url);
                    if (!result)
                    {
                        ErrMsg = "Nieprawidłowy link do pliku lub wystąpił problem z połączeniem podczas pobierania pliku.";
                    }
                }
                catch (System.Exception ex)
                {
                    result = false;
                    ErrMsg = ex.Message;
                }
            }
            // Only an IOException from the delete is ignored; other exceptions still reach the
            // caller.
            try { File.Delete(path); }
            catch (IOException) { }
            return result;
        }
    }
}
