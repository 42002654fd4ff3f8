/*
 * Downloads two product XML files over HTTP, a large one and a small one, whose URLs come from the
 * registry. GetFile, GetMini and GetCheck each check their URL and then go through one private
 * DownloadFile, which uses the Chilkat HTTP component and reports failures through ErrMsg. ErrMsg
 * is shared state: each failure overwrites it and a successful download clears it, so callers
 * should read it right after a false result.
 */
using ixraLio.objekty.online.Downloaders;
using System;
using System.Web.Services.Description;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Artimex
{
    public class online
    {
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string DuzyXML = string.Empty;
        private string MalyXML = string.Empty;
        private string errMsg = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArtimexDuzy", true, Conn);
            this.MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ArtimexMaly", true, Conn);
        }

        public bool GetFile(string fileOut)
        {
            // A blank URL fails at once, without any network call, and leaves its own message in
            // ErrMsg.
            if (string.IsNullOrWhiteSpace(DuzyXML))
            {
                ErrMsg = "Link do pliku Duzy XML nie jest uzupelniony. Uzupelnij w celu weryfikacji.";
                return false;
            }
            else
            {
                return DownloadFile(fileOut, DuzyXML, "Duzy XML");
            }
        }

        public bool GetMini(string fileOut)
        {
            if (string.IsNullOrWhiteSpace(MalyXML))
            {
                ErrMsg = "Link do pliku Maly XML nie jest uzupelniony. Uzupelnij w celu weryfikacji.";
                return false;
            }
            else
            {
                return DownloadFile(fileOut, MalyXML, "Maly XML");
            }
        }

        private bool DownloadFile(string fileOut, string url, string rodzajPliku)
        {
            bool ZwrocWynik = false;

            Chilkat.Http http = null;
            try
            {
                http = new Chilkat.Http();

                // If unlocking the component fails, no request is made and a generic error message
                // is stored.
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    http.UserAgent = webserwisy.UserAgent;
                    // Cookies are kept in memory only and are both sent and saved, so they last
                    // only as long as this Http object.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    // Requests go through the system's Internet Explorer proxy settings.
                    http.UseIEProxy = true;

                    if (http.Download(url, fileOut))
                    {
                        errMsg = string.Empty;
                        ZwrocWynik = true;
                    }
                    else
                    {
                        // The message names the file kind and appends Chilkat's LastErrorText.
                        errMsg = string.Format("Blad podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, http.LastErrorText);
                        ZwrocWynik = false;
                    }
                }
                else
                {
                    ZwrocWynik = false;
                    errMsg = "Blad komponentu Chilkat.";
                }

                return ZwrocWynik;
            }
            catch (Exception ex)

            {
                // Exceptions are not rethrown; their message is stored the same way and false is
                // returned.
                errMsg = string.Format("Blad podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, ex.Message);
                ZwrocWynik = false;
                return ZwrocWynik;
            }
            finally
            {
                http = null;
            }
        }

        public bool GetCheck()
        {
            // The check uses only the small file's URL and deletes the temp file afterwards, so
            // only the boolean result remains.
            if (!string.IsNullOrWhiteSpace(MalyXML))
            {
                var tmp = System.IO.Path.GetTempFileName();
                var status = DownloadFile(tmp, MalyXML, "Maly XML");
                System.IO.File.Delete(tmp);
                return status;
            }
            else
            {
                ErrMsg = "Sciezka do pliku z produktami - Maly XML nie jest uzupelniona. Uzupelnij w celu sprawdzenia oferty.";
                return false;
            }
        }
        
    }

}
