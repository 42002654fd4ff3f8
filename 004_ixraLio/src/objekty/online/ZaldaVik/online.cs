/*
 * Downloads the ZaldaVik product file with Chilkat, both public methods going through
 * DownloadFile. GetDuzyXML saves the file to a caller-given path. GetCheck downloads it into a
 * temporary file, deletes that file and keeps only the success flag. Both refuse to run when the
 * stored link is blank.
 */
using ixraLio.Helpers;
using Newtonsoft.Json.Linq;
using System;

namespace ixraLio.objekty.online.ZaldaVik
{
    /// <summary>
    /// Downloads the ZaldaVik product feed whose link is read from the settings once, at construction;
    /// ErrMsg keeps the message of the last failed call.
    /// </summary>
    class online
    {

        public string ErrMsg { get; private set; }

        private string urlProdukty;

        public online(string _registry_Logowanie, string app, string Conn,string idUstawienia)
        {
            urlProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ZaldaVikDuzyXML", true, Conn);
        }

        /// <summary>
        /// Unlocks Chilkat, then downloads fileUrl to fileOut. A 401 status is reported as a bad
        /// token, and any other failure as the raw response body, which can be empty. Success does
        /// not touch ErrMsg, so an earlier message stays readable.
        /// </summary>
        public bool DownloadFile(String fileOut, String fileUrl)
        {
            try
            {
                // The using block disposes the Http object on every exit, including the early
                // returns and exceptions.
                using (Chilkat.Http http = new Chilkat.Http())
                {

                    bool success;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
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
                            if(http.LastStatus == 401)
                                ErrMsg = "Błędny token.";
                            else
                                ErrMsg = http.LastResponseBody;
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
            catch (Exception e)
            {
                ErrMsg = e.Message;
                return false;
            }
        }
        public bool GetDuzyXML(String fileOut)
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
            string tempFileName = System.IO.Path.GetTempFileName();
            var success = DownloadFile(tempFileName, urlProdukty);
            // The temp file is removed before returning, so a normal return from GetCheck leaves
            // no file behind.
            System.IO.File.Delete(tempFileName);
            return success;
        }
    }
}
