/*
 * Downloads the SoundStation feed to a local file with Chilkat's Http class, using a URL read from
 * the settings store under SoundStationLink when constructed. GetFile passes that URL on, and
 * GetCheck does the same into a temporary file that it deletes afterwards. Failures come back as
 * false, with an exception's message kept in ErrMsg.
 */
using Chilkat;
using System;
using System.IO;
using System.IO.Packaging;

namespace ixraLio.objekty.online.SoundStation
{
    class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string DuzyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SoundStationLink", true, Conn);
        }

        public bool GetFile(string _file)
        {
            return GetFileProduktyDuzyXML(_file, DuzyXML);
        }

        public bool GetFileProduktyDuzyXML(string _file, string url)
        {
            try
            {
                Http http = new Http();

                // When unlocking fails, the method returns false and leaves ErrMsg unchanged.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    // Both timeouts are set to 0 here, unlike the Sollux downloader, which leaves
                    // Chilkat's defaults in place.
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UserAgent = webserwisy.UserAgent;

                    return http.Download(url, _file);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
            
        }

        public bool GetCheck()
        {
            string _file = Path.GetTempFileName();

            bool result = GetFileProduktyDuzyXML(_file, DuzyXML);

            File.Delete(_file);

            return result;
        }
    }
}
