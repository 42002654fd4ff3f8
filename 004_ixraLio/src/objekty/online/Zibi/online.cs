/*
 * Downloads the Zibi product XML from a URL kept in the registry settings. The constructor reads
 * that URL once. GetProduktyDuzyXML and GetCheck both pass it to GetFileXML, which saves the
 * response to a file through Chilkat. GetImg separately fetches one file with HttpClient.
 */
using ixraLio.Helpers;
using ixraLio.objekty.baza;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Web;

namespace ixraLio.objekty.online.Zibi
{
    class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        private string DuzyXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ZibiXML",false,Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFileXML(_file, DuzyXML);
        }

        public bool GetFileXML(string _file, string url)
        {
            try
            {
                Chilkat.Http req = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    string charset = req.UrlDecode("utf-8");
                    req.FollowRedirects = true;
                    req.BasicAuth = true;
                    // A timeout of 0 makes Chilkat wait without limit for both the connect and the
                    // read, so a stalled server blocks the caller.
                    req.ConnectTimeout = 0;
                    req.ReadTimeout = 0;
                    req.UserAgent = webserwisy.UserAgent;
                    // This returns Chilkat's own download result. A failed download leaves ErrMsg
                    // unchanged, because only exceptions fill it.
                    return req.Download(url, _file);
                }
                // A failed unlock returns false without any error message.
                return false;
            }
            catch (Exception e)
            {
                this.ErrMsg = e.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // Connection test: it downloads the whole feed into a temp file just to learn whether
            // that succeeds, then deletes the file.
            string tempFile = Path.GetTempFileName();
            bool check = GetFileXML(tempFile,DuzyXML);
            File.Delete(tempFile);
            return check;
        }

        /// <summary>
        /// Static and independent of the settings. It downloads the address in plik to the path
        /// zwrot and blocks on .Result until done. It returns false on any failure, whether from
        /// the network or from the file write.
        /// </summary>
        public static bool GetImg(string plik, string zwrot, string rej_Logowanie, string conn, string v)
        {
           using (var client = new HttpClient())
            {
                try
                {
                    var bytes = client.GetByteArrayAsync(plik).Result;
                    System.IO.File.WriteAllBytes(zwrot, bytes);
                    return true;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }
    }
}
