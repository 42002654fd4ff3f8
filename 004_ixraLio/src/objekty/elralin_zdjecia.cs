using System;
using System.Net;

namespace ixraLio.objekty
{
    /// <summary>
    /// Images of the distributors' products kept by the program (ELRALIN).
    /// </summary>
    public static class elralin_zdjecia
    {
        /// <summary>
        /// Downloads the image at the address to the file; false when it cannot be had. The
        /// connection string names the program's database of the shop the image is for; a given
        /// log gets the reason of a failed download.
        /// </summary>
        public static bool GetFileHTTP(string file, string url, string connStr, bralaVik.Helpers.New.EventLogHelper evLog = null)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.UserAgent] = webserwisy.UserAgent;
                    client.DownloadFile(url, file);
                }
                return true;
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry(url + ": " + ex.Message, System.Diagnostics.EventLogEntryType.Warning);
                return false;
            }
        }

        /// <summary>
        /// Local copy of a distributor product's image: the file prefix + id (with the extension of
        /// the image's address, ".jpg" when it has none) in the folder app\distributor under the
        /// temporary folder, downloaded from the address when the copy is missing. Returns the
        /// path; the file is absent when the download failed.
        /// </summary>
        public static string GetProduktFile(string id, string imgUrl, int dystrybutorId, string symbol, int idUstawienia, string prefix, ixraLio.SQL.bazy baza, string connStr, string app, string regProdukty, string regUstawienia, string regLogowanie)
        {
            string ext = string.Empty;
            try
            {
                ext = System.IO.Path.GetExtension(new Uri(imgUrl).AbsolutePath);
            }
            catch (Exception)
            {
            }
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), app, dystrybutorId.ToString());
            System.IO.Directory.CreateDirectory(dir);
            string file = System.IO.Path.Combine(dir, prefix + id + (string.IsNullOrEmpty(ext) ? ".jpg" : ext));
            if (!System.IO.File.Exists(file) && !string.IsNullOrWhiteSpace(imgUrl))
            {
                GetFileHTTP(file, imgUrl, connStr);
            }
            return file;
        }
    }
}
