/*
 * Downloads the Amio XML feed over HTTP with Chilkat, with its URL read from stored settings in
 * the constructor. GetDuzyXML writes it to a path the caller gives. GetCheck writes it to a
 * temporary file that it always deletes, as a reachability test.
 */
using System;
using System.ServiceProcess;
using Chilkat;
using lormeVan;
using ixraLio.Helpers;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

namespace ixraLio.objekty.online.Amio
{
    class online
    {
        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string DuzyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AmioDuzyXML", true, Conn);
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, this.DuzyXML);
        }

        /// <summary>
        /// Unlocks the component, keeps cookies in memory and sends them back on later requests of
        /// the same Http object, then downloads url into _file. ErrMsg is cleared on success and
        /// set on every failure, a failed unlock included.
        /// </summary>
        bool GetFile(string _file, string url)
        {
            bool success = false;
            Chilkat.Http chilkat;
            try
            {
                chilkat = new Chilkat.Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE"))
                {
                    HttpRequest chilkat_req = new Chilkat.HttpRequest();
                    chilkat.UserAgent = webserwisy.UserAgent;
                    chilkat.CookieDir = "memory";
                    chilkat.SendCookies = true;
                    chilkat.SaveCookies = true;


                    if (chilkat.Download(url, _file))
                    {
                        errMsg = string.Empty;
                        success = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku";
                        success = false;
                    }

                }
                else
                {
                    success = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                success = false;
            }
            finally
            {
                chilkat = null;
            }
            return success;
        }

        public bool GetCheck()
        {
            bool success = false;
            // With no URL configured the check returns false and leaves ErrMsg as it was.
            if (!string.IsNullOrWhiteSpace(this.DuzyXML))
            {
                string _file = System.IO.Path.GetTempFileName();
                try
                {
                    success = GetFile(_file, this.DuzyXML);
                }
                finally
                {
                    // The delete sits in finally, so the temporary file is removed on every path
                    // out of the try.
                    System.IO.File.Delete(_file);
                }
            }
            return success;
        }
    }
}
