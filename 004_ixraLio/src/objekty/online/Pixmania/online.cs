/*
 * Downloads a single file from a URL that is read once from the settings store under the
 * PixmaniaDuzyCSV key. GetCheck fetches it into a temp file only to see that the download works,
 * and GetDuzyCSV saves it to a path the caller gives. Both return true on success and put the
 * exception message in ErrMsg on failure.
 */
namespace ixraLio.objekty.online.Pixmania
{
    using System;
    using System.IO;
    using System.Net;

    public class online
    {
        /// <summary>
        /// Holds the message of the last failure; a later successful call does not reset it.
        /// </summary>
        private string errMsg = string.Empty;

        private string duzy = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The URL is read only here, so a changed setting takes effect only on a new instance.
            duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PixmaniaDuzyCSV", true, Conn);
        }

        public bool GetCheck()
        {
            bool check = false;
            string xmlSTR = string.Empty;
            string user = string.Empty;
            try
            {
                string file = Path.GetTempFileName();
                WebClient client = new WebClient();
                // The whole file is downloaded, and success means only that the download finished;
                // the copy is then removed.
                client.DownloadFile(duzy, file);
                check = true;
                if(File.Exists(file))
                {
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                check = false;
            }
            finally
            {
                user += string.Empty;
            }
            return check;
        }

        public bool GetDuzyCSV(string _fileOut)
        {
            bool check = false;
            string user = string.Empty;
            try
            {
                WebClient client = new WebClient();
                client.DownloadFile(duzy, _fileOut);
                check = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                check = false;
            }
            finally
            {
                user += string.Empty;
            }
            return check;
        }
    }
}
