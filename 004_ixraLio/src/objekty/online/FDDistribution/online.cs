/*
 * Downloads the FDDistribution product feed with Chilkat HTTP to a given local path. The
 * constructor reads the feed address from rejestry under the key FDDistributionProducts, and url
 * stays empty until it runs. GetCheck only tests the address: it downloads into a temporary file
 * and then deletes that file.
 */
using System.IO;
using Chilkat;

namespace ixraLio.objekty.online.FDDistribution
{
    class online
    {
        private string errMsg;

        public string ErrMsg { get => errMsg; set => errMsg = value; }

        string url = string.Empty;
        string filePath = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FDDistributionProducts", true, Conn);
        }

        public bool GetProducts(string _file)
        {

            Chilkat.Http http = new Chilkat.Http();
            // If the unlock fails, the method returns false before any request is sent, and no
            // message is stored.
            bool success = ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE-PLACEHOLDER");
            if (success != true)
            {
                return false;
            }
            http.UrlDecode("utf-8");
            http.FollowRedirects = true;
            http.BasicAuth = false;
            http.UserAgent = webserwisy.UserAgent;
            // Chilkat writes the response straight to _file, following redirects, and the download
            // result becomes the return value.
            success = http.Download(url, _file);
            return success;
        }

        public bool GetCheck()
        {
            string file = System.IO.Path.GetTempFileName();
            bool ok = this.GetProducts(file);
            System.IO.File.Delete(file);
            return ok;
        }
    }
}
