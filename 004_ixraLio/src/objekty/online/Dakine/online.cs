/*
 * Checks and downloads a Dakine product file from a URL kept in settings. The constructor reads
 * the URL once through rejestry. GetCheck fetches the URL as a string to see whether anything
 * comes back, and GetProdukty saves the response to a local path. Both methods create their own
 * HTTP object and need the component unlock to succeed first. They return false with ErrMsg set
 * when the URL is blank, the unlock fails or an exception is thrown.
 */
using System;
using System.ComponentModel;

namespace ixraLio.objekty.online.Dakine
{
    class online
    {
        /// <summary>
        /// Link do plików
        /// </summary>
        private string LinkDoPliku { get; set; }
        /// <summary>
        /// Written only on failure paths, so a later successful call leaves an earlier message in
        /// place.
        /// </summary>
        public string ErrMsg { get; private set; }
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // A blank or missing setting is rejected by both methods before any HTTP work.
            this.LinkDoPliku = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuDakine", true, Conn);
        }

        public bool GetCheck()
        {
            var flag = true;
            if (string.IsNullOrWhiteSpace(LinkDoPliku))
            {
                flag = false;
                ErrMsg = "Brak linku do pliku, prosimy o jego podanie przed próbą sprawdzenia poprawności integracji.";
                return flag;

            }
            try
            {
                Chilkat.Http chilkatHttp = new Chilkat.Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    chilkatHttp.UrlDecode("utf-8");
                    chilkatHttp.FollowRedirects = true;

                    chilkatHttp.BasicAuth = true;
                    chilkatHttp.UserAgent = ixraLio.webserwisy.UserAgent;
                    var resp = chilkatHttp.QuickGetStr(this.LinkDoPliku);
                    // A null or whitespace-only response counts as failure.
                    if (string.IsNullOrWhiteSpace(resp))
                        flag = false;


                }
                else
                {
                    flag = false;
                    ErrMsg = "Nie udało się odblokować komponentu HTTP.";
                }

                return flag;
            }
            catch (Exception ex)
            {
                flag = false;

                ErrMsg = ex.Message;
                return flag;
            }

        }

        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            bool flag = true;
            if (string.IsNullOrWhiteSpace(LinkDoPliku))
            {
                flag = false;

                ErrMsg = "Prosimy o podanie linku do pliku";
                return flag;
            }
            try
            {
                Chilkat.Http chilkatHttp = new Chilkat.Http();
                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    chilkatHttp.UrlDecode("utf-8");
                    chilkatHttp.FollowRedirects = true;
                    chilkatHttp.BasicAuth = true;
                    chilkatHttp.UserAgent = ixraLio.webserwisy.UserAgent;

                    // Returns Download's own result, with the response saved to _file.
                    return chilkatHttp.Download(this.LinkDoPliku, _file);

                }
                // Reached only when the unlock fails; flag stays false through the final return.
                flag = false;
                ErrMsg = "Nie udało się odblokować komponentu HTTP.";
            }
            catch (Exception ex)
            {
                flag = false;

                ErrMsg = ex.Message;
                return flag;
            }

            return flag;

        }
    }
}
