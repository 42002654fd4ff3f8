/*
 * Fetches the Tytan product file over HTTP with WebClient from a link read from the "TytanLink"
 * registry value. GetCheck downloads it to a temporary file and deletes it, while GetFile saves it
 * to a given path. Failures return false and leave the exception message in ErrMsg.
 */
using System;
using System.IO;
using System.Net;


namespace ixraLio.objekty.online.Tytan
{
    public class online
    {
     

        /// <summary>
        /// Set once in the constructor; both methods download from it.
        /// </summary>
        string link = string.Empty;
 

        string errMsg = string.Empty;
        public string ErrMsg
        {
            get { return errMsg; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TytanLink", true, Conn);
 
        }




        /// <summary>
        /// With an empty link url1 stays empty and is passed to DownloadFile as it is, so any
        /// resulting exception ends up in ErrMsg.
        /// </summary>
        public bool GetCheck()
        {
            bool result = false;
            string fileXml1 = string.Empty;
            string url1 = string.Empty;
            try
            {
                if (link != string.Empty)
                {
                    url1 = link;
                }

                string newPath = System.IO.Path.GetTempFileName();
                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(url1, newPath);
                // DownloadFile throws on failure, so this check is reached only after a completed
                // download; the file is then removed.
                if (File.Exists(newPath))
                {
                    result = true;
                    File.Delete(newPath);
                }
                else
                {
                    result = false;
                }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                fileXml1 = string.Empty;
            }

            return result;
        }


        /// <summary>
        /// Overwrites _fileOut with the download. errMsg is written only on failure, so after a
        /// success ErrMsg may still hold an earlier message.
        /// </summary>
        public bool GetFile(string _fileOut)
        {
            bool result = false;
            string fileXml1 = string.Empty;
            try
            {
                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(link, _fileOut);
                result = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                fileXml1 = string.Empty;
            }

            return result;
        }

    }
}
