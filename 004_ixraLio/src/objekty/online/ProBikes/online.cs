/*
 * Downloads two product feeds over HTTP into local files, with each feed's URL read once from
 * stored settings in the constructor. The two public getters and GetCheck all go through
 * GetFileXML, which builds a new Chilkat.Http client on every call. GetCheck only tests that the
 * first feed can be fetched, by downloading it to a throwaway temp file.
 */
namespace ixraLio.objekty.online.ProBikes
{
    using Chilkat;
    using System;

    internal class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        private string DuzyXML = string.Empty;
        private string MalyXML = string.Empty;

        public online(string _registry_Logowanie, string app, String Conn, String idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProBikesDuzy", true, Conn);
            MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProBikesStany", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFileXML(_file, DuzyXML);
        }

        public bool GetProduktyStanyXML(string _file)
        {
            return GetFileXML(_file, MalyXML);
        }

        /// <summary>
        /// A failed unlock or a failed download returns false without touching ErrMsg, so ErrMsg
        /// keeps any earlier message; only a thrown exception writes it.
        /// </summary>
        public bool GetFileXML(string _file, String url)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    return false;
                }

                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UserAgent = webserwisy.UserAgent;
                success = http.Download(url, _file);
                return success;
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // GetTempFileName already creates an empty file, so the Delete below has a file to
            // remove even when the download fails.
            String tempFile = System.IO.Path.GetTempFileName();
            Boolean result = GetFileXML(tempFile, DuzyXML);
            System.IO.File.Delete(tempFile);
            return result;
        }
    }
}
