/*
 * Downloads zipped files for categories and products from two configured addresses and leaves the
 * extracted file at a given path. GetKategorie and GetProdukty reject a blank address and then
 * call Download. Download saves the archive to a temporary file, extracts it into a new temporary
 * folder and copies what it finds to the output path. GetCheck only probes the product address for
 * HTTP 200, and every method reports true or false with the reason in ErrMsg.
 */
using System;
using ixraLio.objekty.online;
using ixraLio.Helpers;
using System.IO;
using Chilkat;

namespace ixraLio.objekty.online.PortwestNew
{
    class online : IOnline
    {
        private string KategorieUrl { get; set; }
        private string ProduktyUrl { get; set; }

        public string ErrMsg
        {
            get { return errMsg; }
        }
        private string errMsg { get; set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            KategorieUrl = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PortwestKategorieCSV", true, Conn);
            ProduktyUrl = rejestry.GetRejestry(idUstawienia,
                _registry_Logowanie, "PortwestDuzyCSV", true, Conn);
        }

        public bool GetKategorie(string _fileOut)
        {
            if (String.IsNullOrWhiteSpace(KategorieUrl))
            {
                errMsg = "Link do pliku nie może być pusty";
                return false;
            }
            return Download(KategorieUrl, _fileOut);
        }

        public bool GetProdukty(string _fileOut)
        {
            if (String.IsNullOrWhiteSpace(ProduktyUrl))
            {
                errMsg = "Link do pliku nie może być pusty";
                return false;
            }
            return Download(ProduktyUrl, _fileOut);
        }

        public bool Download(string url, string _fileOut)
        {
            bool fileRes = false;

            try
            {
                Chilkat.Http chHttp = new Http();

                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");


                if (success)
                {
                    string fileTempZip = Path.GetTempFileName();
                    // The folder name uses the current tick count, so each call extracts into its
                    // own directory; a tick count of 123456789 gives the temp path followed by
                    // 123456789 and a backslash.
                    string rozpakowanyKatalog = string.Format(@"{0}{1}\", Path.GetTempPath(), DateTime.Now.Ticks.ToString());
                    

                    chHttp.UserAgent = webserwisy.UserAgent;
                    // Cookies live only in memory for this client, so cookies set during the
                    // download are resent within it but are not kept between calls.
                    chHttp.CookieDir = "memory";
                    chHttp.SendCookies = true;
                    chHttp.SaveCookies = true;
                    if (!chHttp.Download(url, fileTempZip))
                    {
                        errMsg = "Błąd podczas pobierania pliku " + chHttp.LastErrorText;
                        return false;
                    }

                    fileRes = true;
                    errMsg = string.Empty;


                    if (!Directory.Exists(rozpakowanyKatalog))
                    {
                        Directory.CreateDirectory(rozpakowanyKatalog);
                    }

                    rozpakuj.UnZip(rozpakowanyKatalog, fileTempZip);

                    string[] files = Directory.GetFiles(rozpakowanyKatalog, "*");
                    // File.Copy is called without overwrite. If _fileOut already exists, or the
                    // archive holds a second file, it throws IOException, and the catch turns that
                    // into false.
                    foreach (string file in files)
                    {
                        File.Copy(file, _fileOut);
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                        }

                        fileRes = true;
                        errMsg = string.Empty;
                    }

                    //sprzątanie
                    if (File.Exists(fileTempZip))
                    {
                        // The temporary archive is removed only after extraction and copying have
                        // finished.
                        File.Delete(fileTempZip);
                    }

                    if (fileRes)
                    {
                        errMsg = String.Empty;
                    }
                    else
                    {
                        errMsg = "Nie znaleziono pliku.";
                    }

                }
                else
                {
                    fileRes = true;
                    errMsg = string.Empty;
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                fileRes = false;
            }

            return fileRes;
        }

        public bool GetCheck()
        {
            // Both addresses must be set, but only ProduktyUrl is requested. The result depends on
            // SendHelper's last status code, and any code other than 200 is reported in the
            // message.
            if (String.IsNullOrWhiteSpace(ProduktyUrl) || String.IsNullOrWhiteSpace(KategorieUrl))
            {
                errMsg = "Link do pliku nie może być pusty";
                return false;
            }
            Eksport.SendHelper.DoRequest(ProduktyUrl, false, "", "");
            if (200 != Eksport.SendHelper.LastStatusCode)
            {
                errMsg = String.Format("Wystąpił błąd podczas próby pobrania pliku, zwrócono kod odpowiedzi HTTP: {0}", Eksport.SendHelper.LastStatusCode);
                return false;
            }
            return true;
        }
    }
}
