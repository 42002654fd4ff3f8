/*
 * Downloads the b2bike large and small XML files whose links are read from the settings in the
 * constructor. GetDuzyXML and GetMalyXML check the matching link and save to a caller-given path.
 * GetCheck downloads the small file into a temporary file and deletes it. All three share GetFile,
 * which reports failures through ErrMsg.
 */
using Chilkat;
using Http = Chilkat.Http;
using System;
using System.IO;

namespace ixraLio.objekty.online.b2bike
{
    class online
    {
        private string DuzyXML = String.Empty;
        private string MalyXML = String.Empty;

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
        private string errMsg = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn,string idUstawienia)
        {
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "B2bikeDuzyXML", true, Conn);
            this.MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "B2bikeMalyXML", true, Conn);
        }

        public bool GetDuzyXML(String _file)
        {
            if(string.IsNullOrWhiteSpace(DuzyXML))
            {
                ErrMsg = "Link do pliku Duży XML nie jest uzupełniony. Uzupełnij w celu weryfikacji.";
                return false;
            }
            return GetFile(_file, DuzyXML, "Duży XML");
        }

        public bool GetMalyXML(String _file)
        {
            if (string.IsNullOrWhiteSpace(MalyXML))
            {
                ErrMsg = "Link do pliku Mały XML nie jest uzupełniony.. Uzupełnij w celu weryfikacji.";
                return false;
            }
            return GetFile(_file, MalyXML, "Mały XML");
        }

        /// <summary>
        /// Unlocks Chilkat before any request and returns at once if unlocking fails. A successful
        /// download clears errMsg. A failed one records rodzajPliku together with Chilkat's
        /// LastErrorText, so the message names which file failed.
        /// </summary>
        private bool GetFile(string _file, string url, string rodzajPliku)
        {
            bool rt = false;
            Http http=null;
            try
            {
                http = new Http();

            bool success;
            success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success != true)
            {
                errMsg = "Błąd komponentu Chilkat.";
                return false;
            }
                http.UserAgent = webserwisy.UserAgent;

                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;

                http.ConnectTimeout = 0;
                http.ReadTimeout = 0;
                http.UseIEProxy = true;

                if (http.Download(url, _file))
                {
                    errMsg = String.Empty;
                    rt = true;
                }
                else
                {
                    errMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                    rt = false;
                }
                return rt;
            }
            catch (Exception e)
            {
                errMsg = String.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, e.Message);
                rt = false;
            }
            finally
            {
                // The finally block runs on every path, including the early return after a failed
                // unlock.
                http = null;
            }
            return rt;
        }

        /// <summary>
        /// Only the small XML link is tested here; the large file is not downloaded.
        /// </summary>
        public bool GetCheck()
        {
            bool rt = false;
            if (!String.IsNullOrWhiteSpace(MalyXML))
            {
                // The temporary file created here is replaced by the download and deleted
                // afterwards, whatever GetFile returned.
                string tempFileName = Path.GetTempFileName();
                rt = GetFile(tempFileName, MalyXML, "Mały XML");
                File.Delete(tempFileName);
            }
            else
            {
                ErrMsg = "Ścieżka do pliku z produktami - Mały XML nie jest uzupełniona. Uzupełnij w celu sprawdzenia oferty.";
                return false;
            }


            return rt;

        }
    }
}
