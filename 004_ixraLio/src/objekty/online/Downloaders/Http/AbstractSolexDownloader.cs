using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.Downloaders.Http
{
    /// <summary>
    /// Base of the readers of B2B shops run on the Solex platform. Each export is the synchronisation
    /// handler Api/synchronizacja.pobierz.ashx of the shop, chosen by its data number and opened
    /// with the API key kept in the reader's setting; data=6 is the full offer.
    /// </summary>
    public abstract class AbstractSolexDownloader
    {
        protected readonly string baseUrl;
        protected readonly string apiKey;

        public string ErrMsg { get; set; } = string.Empty;

        protected AbstractSolexDownloader(string _registry_Logowanie, string Conn, string idUstawienia, string baseUrl, string apiKeySetting)
        {
            this.baseUrl = baseUrl;
            this.apiKey = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, apiKeySetting, true, Conn);
        }

        /// <summary>
        /// Full offer of the shop (data=6).
        /// </summary>
        public bool GetFileAll(string _file)
        {
            return GetFile(_file, string.Format("{0}Api/synchronizacja.pobierz.ashx?data=6", baseUrl));
        }

        /// <summary>
        /// Downloads one export; the API key is added to the link as its key parameter.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            if (string.IsNullOrWhiteSpace(apiKey))
            {
                ErrMsg = "Klucz API nie jest uzupełniony.";
                return false;
            }

            try
            {
                string link = string.Format("{0}{1}key={2}", url, url.Contains("?") ? "&" : "?", Uri.EscapeDataString(apiKey));
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(link);
                request.UserAgent = webserwisy.UserAgent;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                using (WebResponse response = request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(_file))
                {
                    input.CopyTo(output);
                }

                ErrMsg = string.Empty;
                return true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Downloads the full offer into a temporary file, which is removed afterwards.
        /// </summary>
        public virtual bool GetCheck()
        {
            string temp = Path.GetTempFileName();
            bool result = GetFileAll(temp);
            File.Delete(temp);
            return result;
        }
    }
}
