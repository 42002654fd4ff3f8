/*
 * Fetches a file over HTTP from one address that is read from settings at construction. GetFile
 * saves it to the caller's path. GetCheck downloads the same address into a temp file and deletes
 * it, only to show that the address answers. Both methods report failure as false with the
 * exception text in ErrMsg. ErrMsg is never cleared, so after a success it may still hold an
 * earlier message.
 */
using System;
using System.IO;
using System.Net;
using System.ServiceProcess;

namespace ixraLio.objekty.online.DirtyDiana
{
    public class online
    {
        #region Właściwości
        
        private string duzy = string.Empty;
        private string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        #endregion

        #region Funkcje Publiczne

        public online(string _registry_Logowanie, string app, string Conn,string idUstawienia)
        {
            duzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDirtyDiana", true, Conn);
        }

        public bool GetCheck()
        {
            bool zwrot = false;
            String problem = string.Empty;
            string rejestr_link = string.Empty;
            try
            {
                // When duzy is empty, the address stays empty and the download is attempted with
                // it anyway; any exception this raises ends in the catch.
                if (duzy != string.Empty)
                {
                    rejestr_link = duzy;
                }
                string _save = System.IO.Path.GetTempFileName();

                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(rejestr_link, _save);
                // GetTempFileName already creates the file, so once DownloadFile returns without
                // an exception this test finds it and the check passes.
                if (System.IO.File.Exists(_save))
                {
                    zwrot = true;
                    System.IO.File.Delete(_save);
                }
                else
                {
                    zwrot = false;
                }
            }
            catch (Exception SQLex)
            {
                errMsg = SQLex.Message;
                zwrot = false;
            }
            finally
            {
                problem = String.Empty;
            }
            return zwrot;
        }
        
        public bool GetFile (String _fileOut)
        {
            bool zwrot = false;
            String problem = String.Empty;
            try
            {                
                WebClient myWebClient = new WebClient();
                myWebClient.DownloadFile(duzy, _fileOut);
                zwrot = true;
            }
            catch (Exception SQLex)
            {
                errMsg = SQLex.Message;
                zwrot = false;
            }
            finally
            {
                problem = String.Empty;
            }
            return zwrot;
        }
        
        #endregion
    }
}
