/*
 * Downloads the Angara full and short XML feeds from two URLs that the constructor reads from the
 * registry. Each method reports failure by returning false with a message in ErrMsg instead of
 * throwing.
 */
namespace ixraLio.objekty.online.Angara {
    using Chilkat;
    using System;
    using System.IO;

    internal class online {
        private string errMsg;
        public string ErrMsg {
            get {
                return errMsg;
            }
            set {
                errMsg = value;
            }
        }
        private string urlDuzy = string.Empty;
        private string urlMaly = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            this.urlDuzy = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AngaraDuzyXML", true, Conn);
            this.urlMaly = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AngaraMalyXML", true, Conn);
        }

        /// <summary>
        /// Unlocks Chilkat and then lets it fetch the link straight into _file. When the download
        /// fails, Chilkat's own last error text becomes ErrMsg.
        /// </summary>
        public bool GetFile(string _file, string link) {
            try {
                using (Http http = new Http()) {
                    bool success = false;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
                    if (success == false) {
                        ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                    if (http.Download(link, _file)) {
                        return true;
                    }
                    else {
                        ErrMsg = http.LastErrorText;
                        return false;
                    }
                }
            }
            catch (Exception ex) {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetDuzyXML(string _file) {
            return GetFile(_file, this.urlDuzy);
        }

        public bool GetMalyXML(string _file) {
            return GetFile(_file, this.urlMaly);
        }

        /// <summary>
        /// Uses the short feed as a connectivity test. The temporary file is deleted whether or not
        /// the download succeeded, because GetFile catches every exception and returns false.
        /// </summary>
        public bool GetCheck() {
            // avoid create file in default .net directory
            string res = Path.GetTempFileName();
            bool KK = this.GetMalyXML(res);
            File.Delete(res);
            return KK;
        }
    }
}
