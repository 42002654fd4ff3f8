/*
 * Downloads the Expression Online synchronization feed with Chilkat, building the request URL from
 * an API key held in stored settings. GetCheck calls GetDuzyXML, which calls GetFile. The check
 * downloads into a temporary file, deletes it, and reports whether the download worked. A failure
 * returns false and leaves the reason in ErrMsg.
 */
using System;
using ixraLio;
using File = System.IO.File;
using Path = System.IO.Path;

namespace ixraLio.objekty.online.Expression_Online
{
    class online
    {
        string errMsg;
        public string ErrMsg { get { return this.errMsg; } set { this.errMsg = value; } }


        string urlDuzy = string.Empty;
        /// <summary>
        /// API key read once by the constructor and then placed into urlDuzy.
        /// </summary>
        string token = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ExpressionOnlineAPI", true, Conn);
            // string.Format puts the key into the key query parameter, and data=6 is sent as
            // written.
            urlDuzy = string.Format("https://expression-online.pl/Api/synchronizacja.pobierz.ashx?key={0}&data=6", token);


        }
        public bool GetFile(string _file, string link)
        {
            // The address comes from urlDuzy as built by the constructor.
            string url = urlDuzy;

            try
            {

                // The using block disposes the Http object on every exit path, including the early
                // returns.
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    // Unlock the component.
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                    if (success == true)
                    {

                        if (http.Download(url, _file) == false)
                        { 
                            // Only Chilkat's LastErrorText is stored, with no prefix text.
                            ErrMsg = http.LastErrorText;
                            return false; 
                        }
                        else { return true; }
                    }
                    else { ErrMsg = "Błąd Chilkat"; return false; }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }
        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, urlDuzy);
        }
        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            bool istniejeLink = GetDuzyXML(tempFile);
            // Path.GetTempFileName has already created the file, so it exists to delete whether
            // the download worked or not.
            File.Delete(tempFile);
            return istniejeLink;
        }
    }
}
