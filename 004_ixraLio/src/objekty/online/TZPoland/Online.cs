/*
 * Downloads TZPoland feed files over HTTP with the Chilkat library. The constructor reads two
 * links from the registry, one for the full product file and one for stock and prices, and
 * GetProdukty and GetStany both pass their link to the shared GetFile. GetCheck tests that the
 * product link can be downloaded, using a temporary file. Any failure is reported as false, with a
 * message kept in ErrMsg.
 */
using Chilkat;
using System;

namespace ixraLio.objekty.online.TZPoland
{
    class online
    {
        /// <summary>
        /// Full product file link, read from the "TZPolandLink" registry value; url_stany comes
        /// from "TZPolandLinkStanyCeny".
        /// </summary>
        string url_duzy;
        string url_stany;

        string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }
        /// <summary>
        /// Both links are read once, here, so later registry changes take effect only in a new
        /// instance.
        /// </summary>
        public online(string _soft, string app, string Conn, string idUstawienia)
        {
            url_stany = rejestry.GetRejestry(idUstawienia, _soft, "TZPolandLinkStanyCeny", true, Conn);
            url_duzy = rejestry.GetRejestry(idUstawienia, _soft, "TZPolandLink", true, Conn);
        }

        public bool GetProdukty(string _file)
        {
            return GetFile(_file, url_duzy);
        }

        public bool GetStany(string _file)
        {
            return GetFile(_file, url_stany);
        }

        /// <summary>
        /// Returns true only when Download reports success. Every path writes errMsg and a success
        /// clears it, so ErrMsg describes the last call.
        /// </summary>
        private bool GetFile(string _file, string url)
        {
            bool result = false;
            Chilkat.Http http = null;
            try
            {
                http = new Chilkat.Http();
                // The download runs only after the unlock succeeds; otherwise a fixed error text
                // is set and nothing is fetched.
                if (ChilkatUnlock.UnlockComponent("CHILKAT-UNLOCK-CODE"))
                {
                    var req = new Chilkat.HttpRequest();
                    http.BasicAuth = true;
                    http.UserAgent = webserwisy.UserAgent;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    if (http.Download(url, _file))
                    {
                        errMsg = string.Empty;
                        result = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku";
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
                errMsg = ex.Message;
                result = false;
            }
            finally
            {
                http = null;
            }

            return result;
        }

        /// <summary>
        /// Only the product link is checked; an empty or whitespace link fails at once without a
        /// network call.
        /// </summary>
        public bool GetCheck()
        {
            bool result = true;
            if (string.IsNullOrWhiteSpace(url_duzy))
            {
                result = false;
                ErrMsg = "Url nie może być pusty.";
                return result;
            }
            // GetTempFileName creates an empty file that the download overwrites; it is deleted
            // whatever the result.
            string file = System.IO.Path.GetTempFileName();
            bool resultR = GetFile(file, url_duzy);
            System.IO.File.Delete(file);

            return resultR;
        }
    }
}
