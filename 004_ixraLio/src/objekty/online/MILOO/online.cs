/*
 * Downloads the supplier's XML feed through Chilkat's HTTP component, from an address read from
 * settings at construction. GetFileAll fetches that address into a path the caller gives. GetCheck
 * does the same into a temporary file and then deletes it, so it only tests that the download
 * works. Failures return false and leave the reason in ErrMsg.
 */
using Chilkat;
using System;
using System.IO;

namespace ixraLio.objekty.online.MILOO
{
    class online
    {
        #region Properities

        /// <summary>
        /// Holds the last failure reason. Success does not clear it, so read it only after a false
        /// result.
        /// </summary>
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

        private string urlDuzy = string.Empty;

        #endregion

        #region Constructors

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The address is read once here, so later changes to the setting are not seen by this
            // instance.
            urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "MilooXML", true, Conn);
        }

        #endregion

        #region Functions

        public bool GetFile(string _file, string link)
        {
            #region Method

            try
            {
                using (var http = new Chilkat.Http())
                {
                    // The component must be unlocked before Download; if unlocking fails, nothing
                    // is fetched.
                    var success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        success = http.Download(link, _file);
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
            return GetFile(_file, urlDuzy);
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file. It is deleted whether the download worked or
            // not, so only the result flag is kept.
            string tempFile = Path.GetTempFileName();
            bool downloadSuccess = GetFileAll(tempFile);
            File.Delete(tempFile);
            return downloadSuccess;
        }

        #endregion
    }
}
