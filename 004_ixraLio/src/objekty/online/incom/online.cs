/*
 * Downloads three feed files with Chilkat Http, using the KategorieXML, DuzyXML and MalyXML URLs
 * that the constructor reads through rejestry.GetRejestry. Grupy, Stany and Towary refuse a blank
 * URL with a fixed message; otherwise they call GetFile with a label used in error text. GetFile
 * treats a body containing a JSON data object as a server error reply even when the download
 * itself succeeds. GetCheck probes the MalyXML URL through a temporary file.
 */
using Chilkat;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Linq;

namespace ixraLio.objekty.online.incom
{
    public class online
    {
        string KategorieXML;
        string DuzyXML;
        string MalyXML;

        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.KategorieXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IncomGrupyXML", true, Conn);
            this.DuzyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IncomDuzyXML", true, Conn);
            this.MalyXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IncomMalyXML", true, Conn);
        }

        public bool Grupy(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(this.KategorieXML))
            {
                errMsg = "Ścieżka do pliku z kategoriami nie jest uzupełniona. Uzupełnij w celu przetworzenia oferty.";
                return false;
            }

            return GetFile(_fileOut, this.KategorieXML, "Kategorie XML");
        }

        public bool Stany(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(this.MalyXML))
            {
                errMsg = "Ścieżka do pliku z stanami i cenami nie jest uzupełniona. Uzupełnij w celu przetworzenia oferty.";
                return false;
            }

            return GetFile(_fileOut, this.MalyXML, "Dostępność XML");
        }

        public bool Towary(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(this.DuzyXML))
            {
                errMsg = "Ścieżka do pliku z produktami nie jest uzupełniona. Uzupełnij w celu przetworzenia oferty.";
                return false;
            }

            return GetFile(_fileOut, this.DuzyXML, "Duzy XML");
        }

        private bool GetFile(string _file, string url, string rodzajPliku)
        {
            bool result = false;

            try
            {
                Http h = new Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE") == true)
                {
                    h.UserAgent = webserwisy.UserAgent;
                    // Cookies received are kept in memory on this Http object and sent with its
                    // later requests; nothing is written to disk.
                    h.CookieDir = "memory";
                    h.SendCookies = true;
                    h.SaveCookies = true;
                    h.ConnectTimeout = 0;
                    h.ReadTimeout = 0;
                    h.UseIEProxy = true;

                    if (h.Download(url, _file))
                    {
                        // A match is taken as a JSON error reply rather than the feed, and the
                        // output file still holds that JSON; the file is read whole, here and
                        // again for parsing.
                        if (File.ReadAllText(_file).Contains("{\"data\":{"))
                        {
                            var _wynik = Newtonsoft.Json.JsonConvert.DeserializeObject<Errors.Errors>(File.ReadAllText(_file));
                            // If the JSON has no error array, result stays false and errMsg keeps
                            // whatever it held before.
                            if (_wynik != null)
                            {
                                if (_wynik.error != null)
                                {
                                    // The placeholders are swapped: {1} is the file label and {0}
                                    // the last error entry, so error ["a","b"] with the label
                                    // "Duzy XML" gives '...pliku: Duzy XML. Opis: b'. An empty
                                    // error array makes LastOrDefault return null and ToString
                                    // throw, so the catch below stores the exception message
                                    // instead.
                                    errMsg = string.Format("Błąd podczas pobierania pliku: {1}. Opis: {0}", _wynik.error.LastOrDefault().ToString(), rodzajPliku);
                                    result = false;
                                }
                            }
                        }
                        else
                        {
                            // Cleared only on this success path, so a stale message is not shown
                            // next to a true result.
                            errMsg = string.Empty;
                            result = true;
                        }
                    }
                    else
                    {
                        errMsg = string.Format("Błąd podczas pobierania pliku: {0}. Opis: {1}", rodzajPliku, h.LastErrorText);
                        result = false;
                    }
                }
                else
                {
                    result = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                result = false;
            }
            return result;
        }

        public bool GetCheck()
        {
            bool result = false;

            if (!string.IsNullOrWhiteSpace(this.MalyXML))
            {
                string _file = Path.GetTempFileName();

                result = GetFile(_file, this.MalyXML, "Dostępność XML");

                // The temporary file is deleted after the probe whatever GetFile returned, since
                // GetFile catches its own exceptions.
                File.Delete(_file);
            }
            else
            {
                errMsg = "Ścieżka do pliku z stanami i cenami nie jest uzupełniona. Uzupełnij w celu przetworzenia oferty.";
                return false;
            }

            return result;
        }
    }
}
