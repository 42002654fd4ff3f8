/*
 * Fetches a product file with a Chilkat HTTP client from a URL kept in stored settings, turning
 * every failure into ErrMsg and a false result rather than an exception. The URL is read once in
 * the constructor. GetDuzyXML saves the file where the caller asks, and GetCheck downloads to a
 * temporary file only to test the download, then deletes it. Both refuse to start on a blank URL
 * and hand the transfer to DownloadFile.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Opus
{
    class online
    {
        private string urlProdukty;
        public string ErrMsg { get; private set; }
        public online(string _registry_Logowanie, string app,string Conn,string idUstawienia)
            {
            // Read from stored settings under this feed's own key. Blank values are rejected only
            // when a download is requested.
            urlProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OpusDuzyXML", true, Conn);
        }
        public bool DownloadFile(string fileOut, string fileUrl)
        {

            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    // If unlocking the component fails, no request is sent and the call returns
                    // false with a fixed message.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        http.UseIEProxy = true;
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.UseIEProxy = true;
                        if (http.Download(fileUrl, fileOut))
                        {

                            return true;
                        }

                        else
                        {
                            // Status 401 maps to a fixed invalid-token message. Other failures
                            // report the server's response body instead.
                            if (http.LastStatus==401)
                            {
                                ErrMsg = "Błędny token.";
                            }
                            else
                            {
                                ErrMsg = http.LastResponseBody;
                            }
                            return false;
                        }
                        
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }

            }


            catch (Exception ex)
            {
                // Any exception ends up in ErrMsg. The message is set only on failure, so read it
                // only after a false result.
                ErrMsg = ex.Message;
                return false;
            }

        }
        public bool GetDuzyXML(string fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return DownloadFile(fileOut, urlProdukty);
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu sprawdzenia poprawności pobrania oferty.";
                return false;
            }
            bool result = false;

            // The temporary file exists only for this check. Since DownloadFile never lets an
            // exception out, File.Delete is reached on both outcomes.
            string path = Path.GetTempFileName();

            result = DownloadFile(path, urlProdukty);

            File.Delete(path);

            return result;
        }
    }
}
