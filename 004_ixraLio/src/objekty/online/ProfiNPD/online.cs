/*
 * Downloads a remote file over HTTP with basic authentication, using a link, login and password
 * read once in the constructor. The constructor reads those three values through
 * rejestry.GetRejestry for the given settings id and connection. GetFile then unlocks Chilkat,
 * sets the proxy and credentials, and downloads. No failure is thrown to the caller: each failure
 * path returns false and puts the reason in ErrMsg. GetCheck tests the connection by downloading
 * into a temporary file and then deleting it.
 */
using Chilkat;

namespace ixraLio.objekty.online.ProfiNPD
{
    /// <summary>
    /// Pobieranie pliku XML Profi NPD
    /// </summary>
    class online
    {
        #region Pola

        //Pole przechowujący kominikat błędu
        private string errMsg;

        #endregion

        #region Wlasciwosci

        //Właściwość przechowująca komunikat błędu
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        //Właściwość przechowująca adres URL do pliku rozszerzonego
        public string url = string.Empty;

        //Właściwość przechowująca login
        public string login = string.Empty;

        //Właściwość przechowująca hasło
        public string haslo = string.Empty;

        #endregion

        #region Konstruktory

        /// <summary>
        /// Inicjcacja połączenia Profi NPD - parametry automatycznie
        /// </summary>
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            //Pobieranie adresu url
            this.url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiNPDLink", true, Conn);
            this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiNPDLogin", true, Conn);
            this.haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ProfiNPDHaslo", true, Conn);
        }

        #endregion Konstruktory

        #region Metody

        /// <summary>
        /// Pobieranie plików z sieci
        /// </summary>
        public bool GetFile(string _file)
        {
            // Exceptions from any step, including creating the Http object, become false with
            // their message stored in ErrMsg.
            try
            {
                using (Http http = new Http())
                {
                    // Unlocking must succeed before Http is used. If it fails, the method stops
                    // with a fixed message and nothing is downloaded.
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success != true)
                    {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }

                    // UseIEProxy takes proxy settings from the system, and BasicAuth sends login
                    // and haslo with the request. Download uses whatever values are on the object
                    // when it runs.
                    http.UseIEProxy = true;
                    http.Login = login;
                    http.Password = haslo;
                    http.BasicAuth = true;

                    success = http.Download(url, _file);
                    if (success != true)
                    {
                        // LastErrorText holds Chilkat's detailed description of why the download
                        // failed.
                        ErrMsg = http.LastErrorText;
                        
                        return false;
                    }

                    return true;
                }
            }
            catch (System.Exception e)
            {
                this.ErrMsg = e.Message;
                return false;
            }
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file);
        }

        /// <summary>
        /// Test połączenia przez pobranie pliku do pliku tymczasowego
        /// </summary>
        public bool GetCheck()
        {
            // GetTempFileName creates an empty file, so the download writes over an existing file.
            // That file is deleted whether the download succeeded or not, leaving only the result
            // value.
            string file = System.IO.Path.GetTempFileName();
            bool result = false;

            result = this.GetDuzyXML(file);
            System.IO.File.Delete(file);

            return result;
        }

        #endregion Metody
    }
}
