/*
 * Downloads the VidaXL XML file with Chilkat from a link read through rejestry.GetRejestry in the
 * constructor. GetDuzyXML writes the file to a given path and returns success, leaving Chilkat's
 * error text or the exception message in ErrMsg. GetCheck reuses it against a temporary file.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Chilkat;
using Newtonsoft.Json;

namespace ixraLio.objekty.online.VidaXL
{
    public class online
    {
        /// <summary>
        /// Empty until the constructor replaces it with the registry value. Every download uses
        /// this link unchanged.
        /// </summary>
        string url = string.Empty;
        string errMsg = string.Empty;
        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "UrlVidaxl", true, Conn);
        }

        public bool GetDuzyXML(string _fileOut)
        {
            // ok is assigned on every path below, so its initial true never reaches the caller.
            bool ok = true;
            Chilkat.Http http = null;
            try
            {
                http = new Chilkat.Http();
                bool success;
                success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;

                    if (http.Download(url, _fileOut))
                    {
                        ok = true;
                        errMsg = string.Empty;
                    }
                    else
                    {
                        ok = false;
                        // A failed download reports Chilkat's full LastErrorText rather than a
                        // fixed message, so ErrMsg can be long.
                        errMsg = http.LastErrorText;
                    }
                }
                else
                {
                    // When the unlock fails, nothing is downloaded and the method reports failure.
                    ok = false;
                    errMsg = "Chilkat component unlock failed.";
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                ok = false;
            }
            finally
            {
                http = null;
            }
            return ok;
        }

        /// <summary>
        /// Reachability check done by a full download into a new temporary file, which is then
        /// deleted.
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName already creates an empty file, which Download then writes into. An
            // IOException on delete is swallowed so it cannot replace the download result.
            string ImportTmpFile = System.IO.Path.GetTempFileName();
            try
            {
                return GetDuzyXML(ImportTmpFile);
            }
            finally
            {
                try { System.IO.File.Delete(ImportTmpFile); }
                catch (System.IO.IOException) { }
            }
        }
    }
}
