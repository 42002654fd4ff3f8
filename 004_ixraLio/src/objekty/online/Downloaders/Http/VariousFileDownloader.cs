using System;
using System.Text;
using ixraLio.objekty.online.Downloaders.FileSavers;

namespace ixraLio.objekty.online.Downloaders.Http
{
    /// <summary>
    /// Base of the feed readers that fetch a link as text (GET through webserwis) and hand it to a
    /// saver. Every failure ends as false with the reason in ErrMsg; nothing is thrown.
    /// </summary>
    public abstract class VariousFileDownloader
    {
        public string ErrMsg { get; set; } = string.Empty;

        /// <summary>
        /// Connection check of the reader. The readers that can test their link override it.
        /// </summary>
        public virtual bool GetCheck()
        {
            return true;
        }

        protected bool DownloadTextFile(string url, string fileOut, Encoding encoding, IFileSaver saver)
        {
            webserwis web = new webserwis();
            web.Kodowanie = encoding;
            return DownloadTextFile(url, fileOut, web, saver);
        }

        /// <summary>
        /// Uses the given webserwis as it is set up (cookies, credentials, encoding), so a session
        /// opened with it beforehand carries over to the download.
        /// </summary>
        protected bool DownloadTextFile(string url, string fileOut, webserwis web, IFileSaver saver)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                ErrMsg = "Link do pliku nie jest uzupełniony.";
                return false;
            }

            try
            {
                string content = web.GET(url);
                if (!string.IsNullOrWhiteSpace(web.Error))
                {
                    ErrMsg = web.Error;
                    return false;
                }

                string error = saver.Save(content, fileOut, web.Kodowanie);
                if (!string.IsNullOrEmpty(error))
                {
                    ErrMsg = error;
                    return false;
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
