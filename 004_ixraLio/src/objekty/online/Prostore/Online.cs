/*
 * Downloads two XML feeds from fixed base URLs, appending an API token read from stored settings
 * to form each request URL. GetFileAll and GetCenyStany pick the base URL and call GetFile, which
 * writes the response to a file and records an error text on any failure. GetCheck downloads the
 * full feed to a temporary file as a reachability test and deletes the file afterwards.
 */
using System;
using System.IO;
using System.Net.Http;

namespace ixraLio.objekty.online.Prostore
{
    class online
    {
        public string ErrMsg { get; set; }
        string urlDuzy = string.Empty;
        string urlMaly = string.Empty;
        string token = string.Empty;
        string filePath = string.Empty;

        /// <summary>
        /// The base URLs are fixed here, and only the token comes from settings, read once per
        /// instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlDuzy = "https://b2b.prostore.com.pl/xmlapi/1/2/utf8";
            urlMaly = "https://b2b.prostore.com.pl/xmlapi/3/1/utf8";
            this.token = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProstoreAPI", true, Conn);
        }

        public bool GetFile(string _file, string link)
        {
            // The token is appended as a final path segment: a base L and a token T give "L/T".
            string url = $"{link}/{token}";

            try
            {
                // The Http object is disposed when the block ends, including on the early returns
                // inside it.
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                    bool pobrano = http.Download(url, _file);
                    
                    if (pobrano)
                    {
                        return true;
                    }
                    else
                    {
                        // LastErrorText holds Chilkat's description of the failed download, so
                        // ErrMsg is set on every false path: failed unlock, failed download or
                        // exception.
                        ErrMsg = http.LastErrorText;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetFileAll(string _file)
        {
            return GetFile(_file, urlDuzy);
        }
        public bool GetCenyStany(string _file)
        {
            return GetFile(_file, urlMaly);
        }

        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            bool _return = GetFileAll(tempFile);
            File.Delete(tempFile);

            return _return;
        }
        
    }
}
