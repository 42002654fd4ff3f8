/*
 * Downloads product and stock files to disk with the Chilkat HTTP component, using two addresses
 * read from settings in the constructor. GetProducts and GetStock both hand their address to
 * GetFile, which returns true only when the download succeeds and otherwise puts a reason in
 * ErrMsg; GetCheck downloads the product file into a temporary file and deletes it. Exceptions
 * inside GetFile are caught and reported through ErrMsg instead of being rethrown.
 */
using System;
using ixraLio.Helpers;
using ixraLio.objekty.online.Nitai.DuzyXML;
using StockXml = ixraLio.objekty.online.Nitai.StockXML;

namespace ixraLio.objekty.online.Nitai
{
    public class online
    {
        private string productsUrl;
        private string stockUrl;
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }


        public online(string _soft, string app, string Conn, string idUstawienia)
        {
            productsUrl = rejestry.GetRejestry(idUstawienia, _soft, "NitaiProducts", true, Conn);
            stockUrl = rejestry.GetRejestry(idUstawienia, _soft, "NitaiStock", true, Conn);
        }

        public bool GetCheck()
        {
            string _fileOut = System.IO.Path.GetTempFileName();
            bool wynik = GetProducts(_fileOut);
            System.IO.File.Delete(_fileOut);

            return wynik;
        }

        public bool GetProducts(string _fileOut)
        {
            return GetFile(_fileOut, productsUrl);
        }

        public bool GetStock(string _fileOut)
        {
            return GetFile(_fileOut, stockUrl);
        }

        public bool GetFile(string _file, string url)
        {
            bool wynik = false;

            Chilkat.Http http;

            try
            {
                http = new Chilkat.Http();
                // The component has to be unlocked before any request; if unlocking fails, no
                // download is attempted and false is returned.
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success != true)
                {
                    wynik = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
                else
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();

                    http.UserAgent = webserwisy.UserAgent;
                    // Cookies live only in memory and are sent and saved within this Http
                    // instance, which is created anew on every call, so they last for just this
                    // download.
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;
                    http.BasicAuth = true;

                    if (http.Download(url, _file))
                    {
                        // ErrMsg is cleared on success so a message from an earlier failed call
                        // does not remain.
                        errMsg = string.Empty;
                        wynik = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku";
                        wynik = false;
                    }
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                wynik = false;
            }
            finally
            {
                http = null;
            }

            return wynik;
        }
    }
}
