/*
 * Downloads two files over HTTP with the Chilkat library, one from each of two links read through
 * rejestry.GetRejestry in the constructor. GetFile and GetKat each unlock the component and set up
 * a client with the shared user agent and an in-memory cookie store. Each then saves the response
 * to the caller's path. GetCheck tests the first link by running GetFile into a temporary file
 * that is deleted afterwards. Every failure ends as false, with a message in the settable ErrMsg.
 */
using System;
using System.IO;
using Chilkat;

using csv = CsvHelper;
using System.ServiceModel;

namespace ixraLio.objekty.online.Kserkop
{
    class online
    {

        /// <summary>
        /// Starts as null, not empty, and keeps the last failure text until a later successful
        /// download clears it.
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

        private String href = String.Empty;
        private String hrefKat = String.Empty;
        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {

            href = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                     "KserkopLink",
                     true,
                     Conn);

            hrefKat = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                     "KserkopKategorie",
                     true,
                     Conn);

        }

        public bool GetFile(String _file)
        {
            bool rc = false;
            Http http;

            try
            {
                http = new Http();


                bool success;
                // The unlock runs on every call; if it fails, no request is made and the method
                // returns false.
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    HttpRequest req = new HttpRequest();

                    http.UserAgent = webserwisy.UserAgent;
                    // Cookies are kept in memory and are both sent and saved, so they last only as
                    // long as this Http object, which each call creates anew.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;


                    success = http.Download(href, _file);
                    if (success == true)
                    {
                        errMsg = String.Empty;
                        rc = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku";
                        rc = false;
                    }
                }

                else
                {
                    rc = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                http = null;
            }
            return rc;
        }
        /// <summary>
        /// Follows the same steps as GetFile but downloads from hrefKat, so the two methods differ
        /// only in the link they use.
        /// </summary>
        public bool GetKat(String _file)
        {
            bool rc = false;
            Http http;

            try
            {
                http = new Http();


                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    HttpRequest req = new HttpRequest();

                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;



                    success = http.Download(hrefKat, _file);
                    if (success == true)
                    {
                        errMsg = String.Empty;
                        rc = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku";
                        rc = false;
                    }
                }

                else
                {

                    rc = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }

            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                http = null;
            }
            return rc;
        }
        public bool GetCheck()
        {
            // GetTempFileName creates the file before GetFile runs. The finally deletes it
            // whatever the result and ignores an IOException, so a failed delete cannot replace
            // the returned value.
            string tmpFile = System.IO.Path.GetTempFileName();
            try
            {
                return GetFile(tmpFile);
            }
            finally
            {
                try { File.Delete(tmpFile); }
                catch (IOException) { }
            }
        }


    }
}
