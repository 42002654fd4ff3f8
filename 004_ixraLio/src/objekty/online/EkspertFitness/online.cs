/*
 * Downloads the large and small product XML feeds over HTTP with Chilkat, taking both URLs from
 * stored settings in the constructor. The two getters pass one of those URLs to GetFile, which
 * writes the response to the given path and returns whether it succeeded. GetCheck downloads the
 * large feed to a temporary file, deletes it and reports only whether the download worked.
 */
using ixraLio.objekty.online.EkspertFitness.DuzyXML;
using ixraLio.TranformtionHelper;
using System;
using System.IO;

namespace ixraLio.objekty.online.EkspertFitness
{
    class online
    {
        public string ErrMsg { get; set; }
        string DuzyXML = string.Empty;
        string MalyXML = string.Empty;

        /// <summary>
        /// Both settings are read once; changes made later are not picked up by this instance.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EkspertFitnessDuzyXML", true, Conn);
            MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "EkspertFitnessMalyXML", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, DuzyXML);
        }
        public bool GetProduktyMalyXML(string _file)
        {
            return GetFile(_file, MalyXML);
        }
        public bool GetFile(string _file, string url)
        {
            try
            {
                Chilkat.Http http = new Chilkat.Http();
                // Unlock runs before every download, and a failed unlock returns false without
                // setting ErrMsg.
                bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    return false;
                }
                http.UrlDecode("windows-1250");
                // Redirects are followed and Basic authentication is enabled on the request, with
                // the shared user agent string sent along.
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;
                return http.Download(url, _file);
                
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            string tempFile = Path.GetTempFileName();
            bool _return = GetFile(tempFile, DuzyXML);
            File.Delete(tempFile);

            return _return;
        }
    }
}
