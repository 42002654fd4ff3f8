/*
 * Downloads a product feed from a link read from settings, using a Chilkat HTTP client that asks
 * for text/xml. GetDuzyXML saves the feed to a given path. GetCheck saves it to a temporary file
 * and deletes that file afterwards. Both fail without any network use when the link is blank.
 * GetFile does the transfer: it turns a 401 reply into a fixed token message, turns other failures
 * into the server's response body, and catches every exception into ErrMsg.
 */
using Chilkat;
using ixraLio.objekty.online.Shima.DuzyXML;
using System;

namespace ixraLio.objekty.online.Shima
{
    class online
    {
        public string ErrMsg { get; private set; }

        string urlProdukty = String.Empty;
        string errMsg = String.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            urlProdukty = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ShimaDuzyXML", true, Conn);
        }

        public bool GetCheck()
        {
            if (string.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu sprawdzenia oferty";
                return false;
            }
            // GetFile catches every exception, so the temporary file is always deleted after the
            // attempt.
            string fileOut = System.IO.Path.GetTempFileName();
            Boolean result = GetFile(fileOut, urlProdukty);
            System.IO.File.Delete(fileOut);
            return result;
        }
        public bool GetDuzyXML(string _fileOut)
        {
            if (string.IsNullOrWhiteSpace(urlProdukty))
            {
                ErrMsg = "Link do produktów jest nieuzupełniony. Uzupełnij w celu weryfikacji";
                return false;
            }
            return GetFile(_fileOut, urlProdukty);
        }

        /// <summary>
        /// Returns Chilkat's download result directly. ErrMsg is set only on failure, so after a
        /// success it still holds whatever an earlier call left there.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            try
            {
                // The using block disposes the Chilkat object on every return path, including the
                // early returns inside it.
                using (Chilkat.Http http = new Chilkat.Http())
                {
                    bool success;
                    success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        http.UseIEProxy = true;
                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.ConnectTimeout = 0;
                        http.ReadTimeout = 0;
                        http.Accept = "text/xml";
                        var tf = http.Download(url, _file);
                        if (tf == false) {
                            // Status 401 gets a fixed message about the token; any other failure
                            // reports the server's reply body as the message.
                            if (http.LastStatus == 401)
                            {
                                ErrMsg = "Błędny token.";
                                return tf;
                            }
                            else
                            {
                                ErrMsg = http.LastResponseBody;
                                return tf;
                            }
                        }
                        else {
                            return tf;
                        }
                    }
                    else
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                return false;
            }
        }
    }
}
