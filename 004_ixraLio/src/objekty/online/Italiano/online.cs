/*
 * Downloads a feed to a local file from a URL that is read out of the settings store when the
 * object is built. GetDuzyCSV and GetCheck both go through GetFile. GetCheck uses a temporary file
 * and deletes it, so it only reports whether the download works. Failures come back as false, with
 * any message left in ErrMsg.
 */
using Chilkat;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.IO;
namespace ixraLio.objekty.online.Italiano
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
        private string ItalianoCSV = string.Empty;
        private string ItalianoParametryCSV = string.Empty;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            ItalianoCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ItalianoCSV", true, Conn);
            ItalianoParametryCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ItalianoParametryCSV", true, Conn);

        }
        public bool GetDuzyCSV(string _file)
        {
            return GetFile(_file, ItalianoCSV);
        }

        public bool GetFile(string _file, string url)
        {


            // Cleared first so that an old message is not read as this call's. An unlock failure
            // returns false with ErrMsg still empty.
            errMsg = string.Empty;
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
                http.UseIEProxy = true;
                // Zero means no timeout in Chilkat.
                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UserAgent = webserwisy.UserAgent;

                success = http.Download(url, _file);

                // A failed download becomes an exception carrying LastErrorText, so the catch
                // stores that text in ErrMsg and returns false.
                return success ? true : throw new Exception("Błąd w przy pobieraniu. Opis : " + http.LastErrorText);
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }


        }

        public bool GetCheck()
        {
            string file = Path.GetTempFileName();
            bool ok = GetFile(file, ItalianoCSV);
            File.Delete(file);
            return ok;
        }

    }
}
