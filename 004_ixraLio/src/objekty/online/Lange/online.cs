/*
 * Downloads the Lange full XML feed to a file with Chilkat Http, using a link read from registry
 * settings when the object is built. GetCheck fetches into a temporary file and deletes it to test
 * the link.
 */
using System;
using System.IO;
using Chilkat;

namespace ixraLio.objekty.online.Lange
{
    class online
    {
		// ReSharper disable once InconsistentNaming
		private string errMsg;

		public string ErrMsg
		{
			get => errMsg;
			set => errMsg = value;
		}
        string DuzyXML = string.Empty;
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LangeLinkDuzyXML", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, DuzyXML);
        }

        public bool GetFile(string _file, string url)
        {
            try
            {
                var http = new Http();

                // The request is made only after the Chilkat component unlocks. Otherwise nothing
                // is downloaded and GetFile falls through to return false.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER"))
                {
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UserAgent = webserwisy.UserAgent;

                    return http.Download(url, _file);
                }
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
            return false;
        }
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, so the Delete below finds a file even when
            // the download failed.
            var tmp = Path.GetTempFileName();
            bool ret = GetFile(tmp, DuzyXML);

            File.Delete(tmp);
            return ret;
        }
    }
}
