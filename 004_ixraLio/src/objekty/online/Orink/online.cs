/*
 * Downloads a file with the Chilkat Http client from a URL obtained from rejestry.GetRejestry,
 * storing the outcome in errMsg. GetCheck tests that URL by downloading to a temporary file. A
 * finally block then deletes the file and ignores any IOException from the delete.
 */
namespace ixraLio.objekty.online.Orink
{
    using Chilkat;
    using System;
    using System.IO;

    public class online
    {
        public string ErrMsg
        {
            get { return errMsg; }
        }

        string errMsg = string.Empty;
        string url = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
        
             url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OrinkUrl", true, Conn);

        }

        public bool GetFileXML(string _fileOut)
        {
            bool ret = true;
            Http http = null;
            try
            {

                http = new Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {


                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                
                    // On failure errMsg takes Chilkat's LastErrorText, so callers see the
                    // library's detailed log rather than a fixed message.
                    if (http.Download(url, _fileOut))
                    {
                        ret = true;
                        errMsg = string.Empty;
                    }
                    else
                    {
                        ret = false;
                        errMsg = http.LastErrorText;
                    }
                }
                else
                {
                    ret = true;
                    errMsg = string.Empty;
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                ret = false;
            }
            finally
            {
                http = null;
            }
            return ret;
        }

        public bool GetCheck()
        {
            string TmpPlik = Path.GetTempFileName();

            try
            {
                return GetFileXML(TmpPlik);
            }
            finally
            {
                // An IOException from the delete is swallowed, so it cannot replace the download
                // result already returned from the try block.
                try { File.Delete(TmpPlik); }
                catch (IOException) { }
            }
        }
    }
}
