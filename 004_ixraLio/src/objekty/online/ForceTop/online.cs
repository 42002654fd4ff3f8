/*
 * Downloads the two ForceTop feeds over HTTP with Chilkat, using two URLs the constructor reads
 * from registry settings. GetDuzyXML saves the catalogue feed to a given path, and GetCenyStany
 * saves the MalyXML feed. GetCheck fetches the MalyXML feed into a temporary file only to report
 * whether the download worked.
 */
using Chilkat;

namespace ixraLio.objekty.online.ForceTop
{
    internal class online
    {
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }
        private string DuzyXML = string.Empty;
        private string MalyXML = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ForceTopDuzyXML", true, Conn);
            this.MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ForceTopMalyXML", true, Conn);
        }

        public bool GetDuzyXML(string _file) => GetFile(_file, this.DuzyXML);
        public bool GetCenyStany(string _file) => GetFile(_file, this.MalyXML);
        public bool GetFile(string _file, string url)
        {
            Chilkat.Http http = new Chilkat.Http();
            // When UnlockComponent returns false, no request is sent and false is returned.
            if (ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE"))
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;
                return http.Download(url, _file);
            }
            return false;
        }
        public bool GetCheck()
        {
            string _file = System.IO.Path.GetTempFileName();
            bool _ret = GetFile(_file, this.MalyXML);
            // The temporary file is removed whatever the download returned.
            System.IO.File.Delete(_file);
            return _ret;
        }
    }
}
