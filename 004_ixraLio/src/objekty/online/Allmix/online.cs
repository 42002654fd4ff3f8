/*
 * Downloads catalogue files over HTTP with Chilkat. The constructor reads the full and short
 * catalogue addresses from the registry, and every public download funnels into GetFileXML. A
 * failure comes back as false; when an exception caused it, its message is stored in ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Chilkat;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Security.Cryptography;
using Newtonsoft.Json;
using ixraLio.Helpers;

namespace ixraLio.objekty.online.Allmix
{
    class online
    {
        string errMsg;
        public string ErrMsg
        {
            get { return this.errMsg; }
            set { this.errMsg = value; }
        }

        private string DuzyXML = string.Empty;
        private string MalyXML = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AllmixDuzyXML", true, Conn);
            MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AllmixMalyXML", true, Conn);
        }
        public bool GetFile(string _file)
        {
            return this.GetFileXML(_file, DuzyXML);
        }
        public bool GetFileStany(string _file)
        {
            return this.GetFileXML(_file, MalyXML);
        }
        public bool GetFileXML(string _file, string url)
        {
            try
            {
                Chilkat.Http http = new Http();
                // No download happens unless the unlock succeeds; a failed unlock returns false
                // and leaves ErrMsg untouched.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UserAgent = webserwisy.UserAgent;
                    return http.Download(url, _file);
                }
                else return false;
            }
            catch (Exception ex)
            {
                // ErrMsg holds only the latest exception message and is never cleared on success,
                // so a stale message can outlive a later successful download.
                this.ErrMsg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Checks that the short catalogue can be fetched by downloading it into a throwaway temp
        /// file.
        /// </summary>
        public bool GetCheck()
        {
            string tm = System.IO.Path.GetTempFileName();
            bool a = this.GetFileXML(tm, MalyXML);
            // GetFileXML catches its own exceptions, so the temp file is deleted whether or not
            // the download succeeded.
            System.IO.File.Delete(tm);
            return a;
        }
    }
}
