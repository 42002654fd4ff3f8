/*
 * Downloads a product file with a Chilkat HTTP client from a URL held in stored settings, and
 * reports failure through ErrMsg instead of exceptions. The constructor reads the URL once.
 * GetDuzyXML saves the file to a path the caller chooses, while GetCheck downloads to a temporary
 * file only to see whether the download works, then removes it. Both refuse to start when the URL
 * is blank, and both hand the transfer to DownloadFile.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.Onninen
{
    class online
    {
        private string urlDuzyXML;
        public string ErrMsg { get; private set; }
        public online(string _registry_Logowanie, string app,string Conn,string idUstawienia)
            {
            // Looked up in stored settings under this feed's own key. A blank result is not
            // rejected here but by each later call.
            urlDuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OnninenDuzyXML", true, Conn);
        }
        public bool DownloadFile(string fileOut, string fileUrl)
        {

            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    // Unlocking must succeed before the client is used. If it fails, no request is
                    // made and the call returns false with a fixed message.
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
                            // A 401 status gets a fixed invalid-token message. Any other failure
                            // passes on the server's response body as the message.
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
                // Every exception ends here, so callers only ever see a bool. ErrMsg is written
                // only on failure and keeps its last value after a success.
                ErrMsg = ex.Message;
                return false;
            }

        }
        public bool GetDuzyXML(string fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlDuzyXML))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            return DownloadFile(fileOut, urlDuzyXML);
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(urlDuzyXML))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu sprawdzenia poprawności pobrania oferty.";
                return false;
            }
            bool result = false;

            // GetTempFileName creates an empty file that the download then writes into.
            // DownloadFile catches its own exceptions, so the Delete below runs whatever the
            // outcome.
            string path = Path.GetTempFileName();

            result = DownloadFile(path, urlDuzyXML);

            File.Delete(path);

            return result;
        }
    }
}
