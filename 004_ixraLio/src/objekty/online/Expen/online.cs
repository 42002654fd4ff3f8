/*
 * Downloads the Expen feed over HTTP with Chilkat, using a feed URL that the constructor reads
 * from stored settings. GetDuzyXML and GetCheck both go through GetFile, which returns a bool and
 * keeps any failure reason in ErrMsg. GetCheck downloads to a temporary file only to test that the
 * link works, then deletes that file.
 */
using System;
using ixraLio;
using Directory = System.IO.Directory;
using File = System.IO.File;
using Path = System.IO.Path;

namespace ixraLio.objekty.online.Expen
{
    class online
    {
        string errMsg;
        public string ErrMsg { get { return this.errMsg; } set { this.errMsg = value; } }


        /// <summary>
        /// Empty until the constructor loads it, and every download uses this URL.
        /// </summary>
        string ExpenXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {


            // Reads the ExpenXML setting for the given settings id and login registry key.
            ExpenXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ExpenXML", true, Conn);

        }


        public bool GetDuzyXML(string _file)
            => GetFile(_file, ExpenXML);
        public bool GetFile(string _file, string url)
        {
            // Cleared at the start so that a message from an earlier call does not stay after a
            // new attempt.
            errMsg = string.Empty;
            try
            {

                Chilkat.Http http = new Chilkat.Http();

                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                if (success == true)
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.BasicAuth = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UserAgent = webserwisy.UserAgent;

                    // Download writes the response body to _file. On failure, Chilkat's
                    // LastErrorText is appended to the message.
                    if (http.Download(url, _file) == false)
                    {  errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText; return false; }
                    else { return true; }
                }
                else { return false; }
            }
            catch (Exception ex)
            {
                // Exceptions are turned into a false result, so callers only need to check the
                // bool and ErrMsg.
                ErrMsg = ex.Message;
                return false;
            }
        }
        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            bool istniejeLink = GetFile(tempFile , ExpenXML);
            // Path.GetTempFileName creates the empty file first, so it is deleted whether the
            // download worked or not.
            File.Delete(tempFile);
            return istniejeLink;
        }

    }
}
