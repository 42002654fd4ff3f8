/*
 * Downloads AmaParts CSV feeds over HTTP with Chilkat, with their URLs read from stored settings
 * in the constructor. GetDuzyCSV and GetCheck both go through GetFile. GetCheck downloads into a
 * temporary file and deletes it, as a reachability test.
 */
using System;
using Chilkat;

namespace ixraLio.objekty.online.AmaParts
{
    class online
    {
        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }


        private string AmaPartsCSV = string.Empty;
        private string AmaPartsParametryCSV = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.AmaPartsCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AmaPartsCSV", true, Conn);
            this.AmaPartsParametryCSV = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AmaPartsParametryCSV", true, Conn);

        }
        public bool GetDuzyCSV(string _file)
        {
            return GetFile(_file, AmaPartsCSV);
        }

        /// <summary>
        /// Clears ErrMsg, unlocks the component, then downloads url into _file, following redirects
        /// and using the system's Internet Explorer proxy settings. A failed unlock returns false
        /// with ErrMsg still empty; download errors and exceptions fill it.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            errMsg = string.Empty;
            try
            {

                Http chilkat = new Http();

                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE"))
                {
                    chilkat.UrlDecode("utf-8");
                    chilkat.FollowRedirects = true;
                    chilkat.BasicAuth = true;
                    chilkat.UseIEProxy = true;
                    chilkat.ConnectTimeout = 0;
                    chilkat.ReadTimeout = 0;
                    chilkat.UserAgent = webserwisy.UserAgent;

                    if (chilkat.Download(url, _file))
                        return true;
                    else
                    {
                        errMsg = "Błąd w przy pobieraniu. Opis : " + chilkat.LastErrorText;
                        return false;
                    }
                }
                else
                    return false;

            }

            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck()
        {
            // GetFile catches its own exceptions, so the temporary file is deleted whether or not
            // the download succeeds.
            string _file = System.IO.Path.GetTempFileName();
            bool success = GetFile(_file, AmaPartsCSV);
            System.IO.File.Delete(_file);
            return success;
        }
    }

}
