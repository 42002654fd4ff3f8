/*
 * Downloads this supplier's XML feed through Chilkat's HTTP component, from an address read from
 * settings at construction. GetFileAll fetches that address into a path the caller gives. GetCheck
 * downloads into a temporary file and then deletes it, only to test that the download works.
 * Failures return false and leave the reason in ErrMsg, which success does not clear.
 */
using Chilkat;
using System.IO;
using System;

namespace ixraLio.objekty.online.MKsystem
{
    class online
    {
        #region Properities

        private string errMsg;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }

            set
            {
                errMsg = value;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Feed address from the MKSystemDuzyXML setting; GetFileAll is the only method that passes
        /// it on.
        /// </summary>
        private string url = string.Empty;

        #endregion

        #region Constructors

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MKSystemDuzyXML", true, Conn);
        }

        #endregion

        #region Functions

        public bool GetFile(string _file, string link)
        {
            #region Default

            // This local hides the field url, so GetFile always fetches the link argument and the
            // configured address is used only through GetFileAll.
            string url = link;

            #endregion

            #region Method

            try
            {
                using (var http = new Http())
                {
                    // The component must be unlocked before Download; if unlocking fails, nothing
                    // is fetched and ErrMsg gets a fixed message.
                    var success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        success = http.Download(url, _file);
                        if (success != true)
                        {
                            ErrMsg = http.LastErrorText;
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }

            #endregion
        }

        public bool GetFileAll(string _file)
        {
            return GetFile(_file, url);
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, and Download overwrites it. The file is
            // deleted whatever the result, so only the flag is kept.
            string tempFile = Path.GetTempFileName();
            bool downloadSuccess = GetFileAll(tempFile);
            File.Delete(tempFile); 
            return downloadSuccess;
        }

        #endregion
    }
}
