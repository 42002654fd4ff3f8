/*
 * Fetches the LaurenDesign full XML feed to a file through Chilkat Http, from a link taken from
 * registry settings in the constructor. GetProduktyDuzyXML and GetCheck both go through GetFile;
 * GetCheck writes to a temporary file that is deleted afterwards.
 */
using System;
using System.IO;
using Chilkat;

namespace ixraLio.objekty.online.LaurenDesign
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
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LaurenDesignDuzyXML", true, Conn);
        }

        public bool GetProduktyDuzyXML(string _file)
        {
            return GetFile(_file, DuzyXML);
        }

        /// <summary>
        /// Returns true only when the Chilkat unlock succeeds and Download reports success. Any
        /// exception is caught and its message stored in ErrMsg.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            try
            {
                var http = new Http();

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
            var tmp = Path.GetTempFileName();
            bool ret = GetFile(tmp, DuzyXML);

            // The temporary file is removed whatever the result, so a check leaves no file behind.
            File.Delete(tmp);
            return ret;
        }
    }
}
