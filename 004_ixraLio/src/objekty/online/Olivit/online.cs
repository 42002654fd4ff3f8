/*
 * Downloads a file with HTTP basic authentication through the Chilkat Http client, using login,
 * password and URL obtained from rejestry.GetRejestry in the constructor. PobierzXLS performs the
 * download and records the outcome in errMsg. GetCheck first requires all three settings to be
 * non-blank, then tests them by downloading to a temporary file that it deletes right afterwards.
 */
namespace ixraLio.objekty.online.Olivit
{
    using Chilkat;
    using System;

    class online
    {
        private string login;
        private string haslo;
        private string url;
        private string app;
        private string sklep;
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }


        public online(string _soft, string app, string Conn, string idUstawienia)
        {
            this.app = app;
            this.sklep = idUstawienia;

            login = rejestry.GetRejestry(idUstawienia, _soft, "OlivitLogin", true, Conn);
            haslo = rejestry.GetRejestry(idUstawienia, _soft, "OlivitHaslo", true, Conn);
           
            url = rejestry.GetRejestry(idUstawienia, _soft, "OlivitLinkDoPlikuXLS", true, Conn);
        }

        public bool PobierzXLS(string _file)
        {

            // Starts false so that any path that never reaches the success branch reports failure.
            bool ret = false;
            Http hc = null;
            try
            {
                hc = new Http();
                HttpRequest req;

                if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                {
                    req = new HttpRequest();
                    hc.BasicAuth = true;
                    hc.Login = this.login;
                    hc.Password = this.haslo;
                    hc.UserAgent = webserwisy.UserAgent;
                   
                    hc.ConnectTimeout = 0;
                    hc.ReadTimeout = 0;

                    // Success clears errMsg, so after a passing check ErrMsg is empty. A failed
                    // download sets a fixed message rather than Chilkat's own error text.
                    if(hc.Download(this.url, _file))
                    {
                        this.errMsg = string.Empty;
                        ret = true;
                    }
                    else
                    {
                        this.errMsg = "Błąd podczas pobierania pliku";
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch(Exception e)
            {
                errMsg = e.Message;
                ret = false;

            }
            finally
            {
                hc = null;
            }
        
            return ret;
        }

        public bool GetCheck()
        {
            bool ret = true;

            if (string.IsNullOrWhiteSpace(this.login) || string.IsNullOrWhiteSpace(this.haslo) || string.IsNullOrWhiteSpace(this.url) ) 
            {
                ret = false;
                ErrMsg= "Login, hasło i url nie mogą być puste";
            }
            else
            {
                // The temp file only serves as a target for the test download. It is deleted
                // immediately, and the download result becomes the result of the check.
                string TmpPlik = System.IO.Path.GetTempFileName();
                bool retg;
                retg = PobierzXLS(TmpPlik);
                System.IO.File.Delete(TmpPlik);

                return retg;
            }
            return ret;
        }
    }
}
