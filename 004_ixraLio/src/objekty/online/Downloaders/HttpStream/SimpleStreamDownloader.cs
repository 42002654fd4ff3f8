using System;
using System.IO;
using System.Net;

namespace ixraLio.objekty.online.Downloaders.HttpStream
{
    /// <summary>
    /// Base of the feed readers that copy a link byte for byte into a local file (GET, redirects
    /// followed, gzip and deflate undone). Every failure ends as false with the reason in ErrMsg.
    /// </summary>
    public abstract class SimpleStreamDownloader
    {
        public string ErrMsg { get; set; } = string.Empty;

        /// <summary>
        /// Connection check of the reader. The readers that can test their link override it.
        /// </summary>
        public virtual bool GetCheck()
        {
            return true;
        }

        protected bool DownloadFile(string url, string fileOut)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                ErrMsg = "Link do pliku nie jest uzupełniony.";
                return false;
            }

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "GET";
                request.AllowAutoRedirect = true;
                request.UserAgent = webserwisy.UserAgent;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                using (WebResponse response = request.GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(fileOut))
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
    }
}
