/*
 * Downloads a feed with Chilkat HTTP from a URL that is read out of the settings store under the
 * key JMKDuzyCSV when the object is built. GetProduktyDuzyCSV saves to a path the caller gives.
 * GetCheck saves to a temporary file and deletes it, so it only reports whether the download
 * worked.
 */
using Chilkat;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.IO;
namespace ixraLio.objekty.online.JMK
{
    internal class online
    {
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
        private string DuzyXML = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "JMKDuzyCSV", true, Conn);
        }
        public bool GetProduktyDuzyCSV(string _file) 
        {
           return GetFileXML(_file, DuzyXML);
        }
      
        /// <summary>
        /// Only an exception sets ErrMsg. A failed unlock or download just returns false, and
        /// ErrMsg keeps whatever an earlier call left.
        /// </summary>
        public bool GetFileXML(string _file, string url) {
            try
            {
                Http http = new Http();
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (!success)
                {
                    return false;
                }

                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                // Zero means no timeout in Chilkat.
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UserAgent = webserwisy.UserAgent;

                success = http.Download(url, _file);
         

                return success;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }


        }


        public bool GetCheck()
        {
            // GetFileXML catches every exception, so the delete always runs.
            string file= Path.GetTempFileName();
            bool ok= GetFileXML(file, DuzyXML);
            File.Delete(file);
            return ok;
        }

    }
}
