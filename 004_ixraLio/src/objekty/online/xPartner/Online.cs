/*
 * Downloads the xPartner data file from a link kept in the registry settings. GetFile does one GET
 * through the webserwis helper and writes the text as UTF-8 to the target file. GetCheck runs the
 * same download into a temp file and removes it afterwards.
 */
using ixraLio.Helpers;
using ixraLio.objekty.baza;
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;

namespace ixraLio.objekty.online.xPartner
{
    public class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        private string link = string.Empty;
        private string link_stan = string.Empty;
        private string post = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "xPartnerLink", true,Conn);
        }

        public bool GetFile(string _fileOut)
        {
            // Starts true, and only a helper error or an exception turns it false. In both of
            // those cases errMsg holds the reason and the file is not written.
            bool success = true;
            webserwis api = null;
            try
            {
                string result = "";
                api = new webserwis();
                api.Kodowanie = Encoding.GetEncoding("UTF-8");
                api.TimeOut = 600000;
                api.Redirect = true;
                result = api.GET(link);
                // The helper reports failure through its Error text instead of throwing, so a
                // non-empty Error means the download failed.
                if (api.Error != string.Empty)
                {
                    this.errMsg = api.Error;
                    success = false;
                }
                else
                {
                    // WriteAllText replaces any existing content. With Encoding.UTF8 it also
                    // writes a byte order mark at the start of the file.
                    File.WriteAllText(_fileOut,result,Encoding.UTF8);
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                success = false;
            }
            finally
            {
                api = null;
            }
            return success;
        }

        /// <summary>
        /// The temporary file is deleted after the check.
        /// </summary>
        public bool GetCheck()
        {
            string temp = Path.GetTempFileName();
            try
            {
                return GetFile(temp);
            }
            finally
            {
                // A delete that fails with an IOException is ignored, so it cannot replace the
                // download result; any other exception still propagates.
                try { File.Delete(temp); }
                catch (IOException) { }
            }
        }
    }
}
