/*
 * Downloads the Sollux full and short feeds to local files with Chilkat's Http class, reading both
 * feed URLs from the settings store when constructed. Each getter passes its URL to GetFile, which
 * returns success as a bool and keeps an exception's message in ErrMsg. GetCheck tests whether the
 * short feed can be fetched by downloading it into a temporary file and then deleting that file.
 */
using Chilkat;
using System;

namespace ixraLio.objekty.online.Sollux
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
        private string MalyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SolluxDuzyXML", true, Conn);
            MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "SolluxMalyXML", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, DuzyXML);
        }

        public bool GetMalyXML(string _file)
        {
            return GetFile(_file, MalyXML);
        }

        /// <summary>
        /// A failed unlock returns false without touching ErrMsg, so a message from an earlier call
        /// can remain.
        /// </summary>
        public bool GetFile(string _file, string url)
        {           
            try
            {
                Http http = new Chilkat.Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UserAgent = webserwisy.UserAgent;

                    // Download writes straight to _file and returns Chilkat's own success flag.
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
            // GetTempFileName already creates an empty file, so Delete finds one even when the
            // download fails.
            string _file = System.IO.Path.GetTempFileName();

            bool result = GetFile(_file, MalyXML);

            System.IO.File.Delete(_file);

            return result;
        }
    }
}
