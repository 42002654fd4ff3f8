/*
 * Downloads a single product feed whose URL is read from stored settings when the object is built.
 * GetProduktyDuzyXML and GetCheck both go through GetFileXML, which creates and configures a new
 * Chilkat.Http client on every call and reports only success or failure.
 */
namespace ixraLio.objekty.online.ProLogistics
{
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

        public online(string _registry_Logowanie, string app, String Conn, String idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProLogisticsDuzyXML", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFileXML(_file, DuzyXML);
        }
        /// <summary>
        /// A failed unlock or download returns false with ErrMsg untouched; only a thrown exception
        /// stores its message.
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
            // The temp file exists from GetTempFileName onward, so deleting it works whether or
            // not the download wrote anything.
            String tempFile = System.IO.Path.GetTempFileName();
            Boolean result = GetFileXML(tempFile, DuzyXML);
            System.IO.File.Delete(tempFile);
            return result;
        }
    }
}
