/*
 * Downloads two remote feeds to local files over HTTP with Chilkat. The constructor reads both
 * URLs from stored settings through rejestry.GetRejestry. Each public getter passes one URL and a
 * target path to GetFile, which returns a bool and puts the reason for a failure in ErrMsg. ErrMsg
 * is never cleared on success, so it holds the most recent failure. GetCheck probes the first feed
 * through a temporary file.
 */
using System;

namespace ixraLio.objekty.online.EcoTrade
{
    class online
    {
        private string urlDuzy = string.Empty;
        private string urlStany = string.Empty;


        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EcoTadeLinkDuzyXML", true, Conn);
            urlStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EcoTadeLinkStanyXML", true, Conn);
        }

        bool GetFile(string link, string _file)
        {
            try
            {
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    // The component is unlocked on every call, before any download; if the unlock
                    // fails, the attempt ends with a fixed message.
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == false)
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    // Download writes the response body to _file; on failure, Chilkat's
                    // LastErrorText becomes ErrMsg.
                    success = http.Download(link, _file);
                    if (success == false)
                    {
                        ErrMsg = http.LastErrorText;
                        return false;
                    }

                    return true;
                }
            }
            catch (Exception ee)
            {
                // Exceptions become a false return, so callers only need to check the bool and
                // then read ErrMsg.
                ErrMsg = ee.Message;
                return false;
            }
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(urlDuzy, _file);
        }


        public bool GetStanyXML(string _file)
        {
            return GetFile(urlStany, _file);
        }

        public bool GetCheck()
        {
            // GetTempFileName creates an empty file. GetFile catches its own exceptions, so Delete
            // always runs and only the success flag is kept.
            var tmp = System.IO.Path.GetTempFileName();
            bool result = GetProduktyDuzyXML(tmp);
            System.IO.File.Delete(tmp);
            return result;

        }


    }
}
