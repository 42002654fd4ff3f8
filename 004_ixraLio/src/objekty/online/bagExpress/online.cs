/*
 * Checks and downloads one feed whose address is stored under the registry entry bagExpress, using
 * WebClient. GetCheck downloads to a temp file and deletes it, while GetDuzyXML saves straight to
 * the caller's path. Both return false on failure and leave the exception message in ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Web.Services.Description;
using System.Web.Services.Discovery;
using Telerik.WinControls.UI;
using Chilkat;


namespace ixraLio.objekty.online.bagExpress
{
    /// <inheritdoc/>
    public class online
    {

        String link = String.Empty;


        /// <summary>
        /// Set only in the catch blocks and never cleared, so after a successful call it can still
        /// hold an earlier message.
        /// </summary>
        String errMsg = String.Empty;
        /// <inheritdoc/>
        public String ErrMsg
        {
            get {
                return errMsg;
            }
        }
        /// <inheritdoc/>
        public online(String _registry_Logowanie, String app, String Conn, string idUstawienia)
        {
     


            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "bagExpress",true, Conn);
            
        }
        /// <inheritdoc/>
        public Boolean GetCheck()
        {
            Boolean _GetCheck = false;
            string fileOut = string.Empty;
            string url = string.Empty;
            try
            {
                // With an empty link, url stays empty and the download is attempted with that
                // value.
                if (link != String.Empty)
                    url = link;
                //Sprawdzanie
                String _sciagnij = System.IO.Path.GetTempFileName();

                System.Net.WebClient client1 = new System.Net.WebClient();
                client1.DownloadFile(url, _sciagnij);

                //Okreslenie czy poprawnie uraso plik
                if (System.IO.File.Exists(_sciagnij))
                {
                    _GetCheck = true;
                    System.IO.File.Delete(_sciagnij);
                }
                else
                {
                    _GetCheck = false;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _GetCheck = false;
            }
            finally
            {
                fileOut = string.Empty;
            }
            return _GetCheck;
        }

        /// <summary>
        /// Saves whatever the server returns straight to _fileOut, with no check that the content
        /// is XML.
        /// </summary>
        public bool GetDuzyXML(string _fileOut)
        {

            Boolean _GetDuzyXML = false;
            string fileOut = string.Empty;


            try
            {
                System.Net.WebClient client1 = new System.Net.WebClient();
                client1.DownloadFile(link, _fileOut);
                _GetDuzyXML = true;

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                _GetDuzyXML = false;
            }
            finally
            {
                fileOut = string.Empty;
            }
            return _GetDuzyXML;

        }
    }
}
