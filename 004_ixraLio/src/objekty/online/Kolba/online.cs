/*
 * Fetches the Kolba product XML with Chilkat HTTP from the single URL stored under the KolbaXML
 * registry key. GetProdukty saves the response to a file. GetCheck only reads the response as a
 * string to see that something came back. Both report a blank link or an exception through ErrMsg.
 */
using Chilkat;
using System;
using System.ComponentModel;

namespace ixraLio.objekty.online.Kolba
{
    public class online
    {
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string link = string.Empty;
        private string link_stan = string.Empty;
        private string post = string.Empty;

        /// <summary>
        /// Only the product link is loaded from the registry.
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KolbaXML", true, Conn);
        }

        /// <summary>
        /// After a successful unlock, the result is the return value of Download. A blank link or a
        /// thrown exception gives false with a message.
        /// </summary>
        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            var ret = true;
            if (string.IsNullOrWhiteSpace(link))
            {
                ret = false;
                ErrMsg = "Prosimy o podanie linku do pliku";
            }
            else
            {
                try
                {
                    Chilkat.Http http = new Chilkat.Http();
                    bool success;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        http.UrlDecode("UTF-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UserAgent = webserwisy.UserAgent;
                        return http.Download(link, _file);
                    }
                }
                catch (Exception ex)
                {
                    ret = false;
                    ErrMsg = ex.Message;
                }
            }
            return ret;
        }

        /// <summary>
        /// Succeeds when the response body is not blank. A blank body gives false but leaves ErrMsg
        /// as it was.
        /// </summary>
        public bool GetCheck()
        {
            var ret = true;
            if (string.IsNullOrWhiteSpace(link))
            {
                ret = false;
                ErrMsg = "Brak linku do pliku, prosimy o jego podanie przed próbą sprawdzenia poprawności integracji.";
            }
            else
            {
                try
                {
                    Chilkat.Http http = new Chilkat.Http();
                    bool success;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success == true)
                    {
                        http.UrlDecode("UTF-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UserAgent = webserwisy.UserAgent;
                        // QuickGetStr reads the whole body into memory as a string, so the check
                        // transfers the full file just to test the link.
                        var ret_response = http.QuickGetStr(link);
                        if (string.IsNullOrWhiteSpace(ret_response))
                        {
                            ret = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ret = false;
                    ErrMsg = ex.Message;
                }
            }
            return ret;
        }
    }
}
