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
    }
}
