/*
 * Downloads product and stock files from two URLs read via rejestry.GetRejestry. GetProducts,
 * GetStock and GetCheck all call GetFile with the matching URL.
 */
using Chilkat;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Ragaba
{
    class online
    {
        private string productsUrl = string.Empty;
        private string stockUrl = string.Empty;

        public string ErrMsg
        {
            get;
            set;
        }


        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            productsUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RagabaProducts", true, Conn);
            stockUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RagabaStock", true, Conn);
        }


        public bool GetProducts(string _file)
        {
            return GetFile(_file, productsUrl);
        }


        public bool GetStock(string _file)
        {
            return GetFile(_file, stockUrl);
        }


        public bool GetFile(string _file, string url)
        {
            Chilkat.Http http = new Http();
            // The Chilkat component is unlocked on every call before the request; if unlocking
            // fails, nothing is downloaded and false is returned.
            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;
                // The result is Download's own bool. Redirects are followed and basic
                // authentication is switched on.
                return http.Download(url, _file);
            }
            return false;
        }

        /// <summary>
        /// sprawdzenie czy są jakies zmiany
        /// </summary>
        /// <returns></returns>
        public bool GetCheck()
        {
            // The products file is downloaded into an empty temp file, which is then deleted, so
            // GetCheck only tells whether that download succeeded.
            string tempPath = System.IO.Path.GetTempFileName();

            bool ok = GetFile(tempPath, productsUrl);
            System.IO.File.Delete(tempPath);
            return ok;
        }
    }
}
