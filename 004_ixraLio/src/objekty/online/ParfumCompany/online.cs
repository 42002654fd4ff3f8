/*
 * Downloads two product feeds, DuzyXML and MalyXML, whose URLs are read from stored settings in
 * the constructor. GetDuzyXML and GetMalyXML first reject a blank URL, then call GetFile, which
 * does the Chilkat transfer and labels any error with the feed's name. GetCheck tests only the
 * MalyXML URL, by downloading it to a temporary file and then deleting it. The error message is
 * cleared after a successful download.
 */
using System;
using System.IO;

namespace ixraLio.objekty.online.ParfumCompany
{
    class online
    {
        /// <summary>
        /// Starts empty, but the constructor always overwrites both URLs with the looked-up values.
        /// </summary>
        private string DuzyXML = string.Empty;
        private string MalyXML = string.Empty;
        private string errMsg = string.Empty;
        public string ErrMsg { get => errMsg; set => errMsg = value; }
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ParfumCompanyDuzyXML", true, Conn);
            MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ParfumCompanyMalyXML", true, Conn);
        }
        public bool GetDuzyXML(string _file)
        {
            if (string.IsNullOrWhiteSpace(DuzyXML))
            {
                ErrMsg = "Link do pliku Duży XML nie jest uzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            return GetFile(_file, DuzyXML, "Duży XML");
        }
        public bool GetMalyXML(string _file)
        {
            if (string.IsNullOrWhiteSpace(MalyXML))
            {
                ErrMsg = "Link do pliku Mały XML nie jest uzupełniony.. Uzupełnij w celu weryfikacji.";
                return false;
            }
            return GetFile(_file, MalyXML, "Mały XML");
        }
        /// <summary>
        /// rodzajPliku is only a label placed into error messages; it does not affect the request.
        /// </summary>
        private bool GetFile(string _file,string url,string rodzajPliku)
        {
            bool result = false;
            Chilkat.Http http;
            try
            {
                http = new Chilkat.Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {


                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    // Limits in seconds for connecting and for waiting on data, so a stalled
                    // server cannot block this call indefinitely.
                    http.ConnectTimeout = 30;
                    http.ReadTimeout = 60;
                    http.UseIEProxy = true;


                    if (http.Download(url, _file))
                    {
                        // Success clears any earlier message, so ErrMsg is empty after this method
                        // returns true.
                        errMsg = string.Empty;
                        result = true;
                    }
                    else
                    {
                        // On a failed download, the message names the feed and adds Chilkat's
                        // LastErrorText.
                        errMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);

                        result = false;
                    }
                }
                else
                {
                    result = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                // Exceptions are caught and reported in the same format as a failed download, so
                // the caller never sees them thrown.
                errMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, ex.Message);
                result = false;
            }
            finally
            {
                http = null;
            }
            return result;
        }

        public bool GetCheck()
        {
            bool result = false;
            // Only the MalyXML feed is checked, so a blank or broken DuzyXML URL does not make
            // this return false.
            if (!string.IsNullOrWhiteSpace(MalyXML))
            {
                string path = Path.GetTempFileName();
                result = GetFile(path, MalyXML, "Mały XML");
                // Delete runs on both outcomes because GetFile catches its own exceptions.
                File.Delete(path);
            }
            else
            {
                ErrMsg = "Ścieżka do pliku z produktami - Mały XML nie jest uzupełniona. Uzupełnij w celu sprawdzenia oferty.";
                return false;
            }
            
            return result;
        }
    }
}
