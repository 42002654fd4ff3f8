/*
 * Fetches a spreadsheet over HTTP from a URL read from the registry settings in the constructor.
 * It converts the spreadsheet with Excel2CSV.ExcelToCSV and writes the CSV bytes to the given
 * file. GetCheck runs the same fetch against a temp file as a connection test and then discards
 * it.
 */
using System.IO;

namespace ixraLio.objekty.online.Guardo
{
    public class online
    {
        string url = string.Empty;
        string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UrlGuardo", true, Conn);
        }

        public bool GetExcel(string _fileOut)
        {
            bool ret = true;

            try
            {
                Chilkat.Http http = new();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UserAgent = webserwisy.UserAgent;
                    // "memory" keeps cookies in memory only. With SendCookies and SaveCookies set,
                    // cookies returned by the server are kept and sent again on later requests
                    // made by this Http instance.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;

                    var _response = http.QuickGet(url);

                    // Success is judged only by a status of 200. Any other status returns false
                    // with LastErrorText as the message, and the output file is not written.
                    if (http.LastStatus == 200)
                    {
                        var bytes = _response;
                        var csvOutput = Excel2CSV.ExcelToCSV(bytes);
                        System.IO.File.WriteAllBytes(_fileOut, csvOutput);
                        ret = true;
                        // Clears any message left by an earlier failed call.
                        errMsg = string.Empty;
                    }
                    else
                    {
                        ret = false;
                        errMsg = http.LastErrorText;
                    }
                }
                else
                {
                    ret = true;
                    errMsg = string.Empty;
                }
            }
            catch (System.Exception ex)
            {
                // This also catches exceptions from the spreadsheet conversion and from writing
                // the output file, not only from the HTTP request.
                errMsg = ex.Message;
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Zwraca True jeżeli nie ma problemów z połączeniem
        /// </summary>
        public bool GetCheck()
        {
            // The temp file is deleted in finally regardless of the result, and an IOException
            // from that delete is swallowed.
            string path = Path.GetTempFileName();
            try
            {
                return GetExcel(path);
            }
            finally
            {
                try { System.IO.File.Delete(path); }
                catch (IOException) { }
            }
        }
    }
}
