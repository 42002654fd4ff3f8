/*
 * Downloads a spreadsheet from a single link read from settings into a local file, using a Chilkat
 * HTTP client with basic authentication turned on. PobierzXLS does the download and reports
 * failure through its return value and ErrMsg. GetCheck fails at once when the link is blank, and
 * otherwise downloads into a temporary file that it deletes afterwards.
 */
using Chilkat;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace ixraLio.objekty.online.Schedpol
{
    class online
    {
        string url;
        string errMsg;
        /// <summary>
        /// The setter is public, so code outside this class can also overwrite or reset the
        /// message.
        /// </summary>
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
        public online(string _soft, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _soft, "SchedpolLinkDoPlikuXLS", true, Conn);
        }
       
        /// <summary>
        /// Downloads url to _file and returns true on success. Every exception is caught and turned
        /// into false plus a message, so callers never see a throw.
        /// </summary>
        public bool PobierzXLS(string _file)
        {
            bool r = false;
            Chilkat.Http http = null;
            try
            {
                http = new Chilkat.Http();
                bool success;
                success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success == true)
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();

                    http.BasicAuth = true;
                    http.UserAgent = webserwisy.UserAgent;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    Boolean downloadSuccess = http.Download(url, _file);
                   

                    if (downloadSuccess == true)
                    {
                        // errMsg is cleared only after a successful download. The failure message
                        // below does not include Chilkat's LastErrorText.
                        errMsg = string.Empty;

                        r = true;
                    }
                    else
                    {
                        errMsg = "Błąd podczas pobierania pliku";
                        r = false;
                    }
                }
                else
                {
                    r = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                r = false;
            }
            finally
            {
                http = null;
            }
            return r;
        }

        public bool GetCheck()
        {
            Boolean result = true;
            // A blank link fails without any network call; only the link is tested here.
            if (string.IsNullOrWhiteSpace(url) )
            {
                result = false;
                ErrMsg = "Login, hasło i url nie mogą być puste";
            }else
            {
                // GetTempFileName creates an empty, uniquely named file. PobierzXLS catches every
                // exception, so the delete always runs.
                string fileOut = System.IO.Path.GetTempFileName();
                Boolean r = PobierzXLS(fileOut);
                System.IO.File.Delete(fileOut);
                return r;
            }
            return result;
        }
    }
}
