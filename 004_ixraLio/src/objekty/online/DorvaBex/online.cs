/*
 * Fetches a DorvaBex file over Chilkat HTTP and saves it at a local path. The public Get methods
 * first check that the needed URL and the token are not blank. If one is blank, they store a
 * message in ErrMsg and return false; otherwise they hand off to GetProducts. GetCheck downloads
 * into a temporary file only to test the connection, then deletes that file.
 */
using Chilkat;
using System.IO;

namespace ixraLio.objekty.online.DorvaBex
{
    /// <summary>
    /// Downloads DorvaBex products and stock with a token header. All three settings are read
    /// once, in the constructor.
    /// </summary>
    class online
    {
        /// <summary>
        /// Only the blank-setting checks set this. GetProducts never writes it, so a failed
        /// download can leave an older message here.
        /// </summary>
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string urlProdukty = string.Empty;
        private string urlStany = string.Empty;
        private string token = string.Empty;
        private string filePath = string.Empty;

        /// <summary>
        /// Each value is looked up by its registry key under idUstawienia through
        /// rejestry.GetRejestry.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DorvaBexProdukty", true, Conn);
            urlStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DorvaBexStany", true, Conn);
            token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "DorvaBexToken", true, Conn);
        }

        /// <summary>
        /// Returns false without setting ErrMsg when the Chilkat unlock fails. Otherwise it returns
        /// the result of Download, which writes the response body to _file.
        /// </summary>
        public bool GetProducts(string _file, string _url)
        {
            Chilkat.Http http = new Chilkat.Http();
            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                // Set http
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = false;
                http.UseIEProxy = true;

                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                // The header value is the word Token, a space, then the configured value. For
                // example, a token abc123 is sent as Token abc123.
                http.SetRequestHeader("Authorization", $"Token {token}");
                http.UserAgent = webserwisy.UserAgent;

                // Get file
                return http.Download(_url, _file);
            }
            return false;
        }

        public bool GetFile(string _file)
        {
            if (string.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(token))
            {
                ErrMsg = "Token nie jest uzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            return GetProducts(_file, urlProdukty);
        }

        public bool GetFileStany(string _file)
        {
            if (string.IsNullOrWhiteSpace(urlStany))
            {
                ErrMsg = "Link do stanów jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(token))
            {
                ErrMsg = "Token nie jest uzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            return GetProducts(_file, urlStany);
        }

        /// <summary>
        /// Requires the stock URL and the token, then calls GetFile, which also requires the
        /// products URL.
        /// </summary>
        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(urlStany))
            {
                ErrMsg = "Link do stanów jest nieuzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            if (string.IsNullOrWhiteSpace(token))
            {
                ErrMsg = "Token nie jest uzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            // GetTempFileName creates an empty file, so the download overwrites an existing path.
            // That path is deleted whatever the result.
            string tempFile = Path.GetTempFileName();
            var ret = GetFile(tempFile);
            File.Delete(tempFile);
            return ret;
        }
    }
}
