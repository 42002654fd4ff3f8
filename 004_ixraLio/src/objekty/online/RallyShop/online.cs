/*
 * Downloads one file from a URL that is read once from the settings store under the RsDuzyXML key.
 * GetCheck fetches it into a temp file only to test the download, and GetDuzyXML writes it to a
 * caller path. Both return a bool and store the exception message in ErrMsg on failure.
 */
namespace ixraLio.objekty.online.RallyShop
{
    using System;
    using System.IO;
    using System.Net;

    public class online
    {
        /// <summary>
        /// Keeps the last failure message; a successful call leaves an older message in place.
        /// </summary>
        private string errMsg = string.Empty;

        private string duzy = string.Empty;

        public string ErrMsg 
        { 
            get{ return errMsg;} 
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // Read only in the constructor, so a changed setting needs a new instance.
            duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "RsDuzyXML", true, Conn);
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
                // A full download is done even for the check; the temp copy is then deleted.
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

        public bool GetDuzyXML(string _fileOut)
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
