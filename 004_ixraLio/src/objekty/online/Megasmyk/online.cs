/*
 * Downloads the Megasmyk product feed into a caller-chosen file using the Chilkat Http component,
 * from an address obtained through rejestry.GetRejestry under the MegasmykProducts key. The
 * component is unlocked before each download. GetProducts returns false when unlocking or the
 * download fails, and GetCheck runs it against a temporary file that it deletes afterwards.
 */
using Chilkat;
using System.IO;

namespace ixraLio.objekty.online.Megasmyk
{
    class online
    {
        private string url = string.Empty;
        private string filePath = string.Empty; 
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MegasmykProducts", true, Conn);
        }

        public bool GetProducts(string _file)
        {
            Http _http = new Http();

            bool state;

            state = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");

            if (state)
            {
                _http.UrlDecode("utf-8");
                // Redirects are followed, so a moved feed address still downloads.
                _http.FollowRedirects = true;
                _http.BasicAuth = false;

                _http.UserAgent = webserwisy.UserAgent;

                state = _http.Download(url, _file);
            }

            return state;
        }


        public bool GetCheck()
        {
            string file = Path.GetTempFileName();
            bool state = this.GetProducts(file);

            File.Delete(file);

            return state;
        }
    }
}
