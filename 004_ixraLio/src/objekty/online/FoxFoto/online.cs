/*
 * Downloads one file over HTTP with the Chilkat client, using a link that the constructor reads
 * from the registry-backed settings. GetFile does the transfer and reports failure through a false
 * result, with the reason stored in ErrMsg instead of thrown. GetProdukty points GetFile at the
 * stored link. GetCheck runs the same download into a temporary file and then deletes it. Every
 * branch of GetFile returns a bool, so callers must read ErrMsg after a false result.
 */
using Chilkat;
using System;

namespace ixraLio.objekty.online.FoxFoto {
    public class online {

        /// <summary>
        /// Set once in the constructor; both GetProdukty and GetCheck download from it.
        /// </summary>
        private string fileUrl;

        private string errMsg;
        public string ErrMsg {
            get { return errMsg; }
            set { errMsg = value; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            this.fileUrl = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FoxFotoLink", true, Conn);
        }
        /// <summary>
        /// Anything thrown by Chilkat, including during the unlock, lands in the catch and becomes
        /// false with ErrMsg set.
        /// </summary>
        public bool GetFile(string _file, string link) {

            try {
                using (Chilkat.Http lHttp = new Http()) {

                    // The first time you use Chilkat, call UnlockComponent to unlock the full product.
                    bool success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");

                    if (true == success) {
                        lHttp.ReadTimeout = 0;
                        lHttp.ConnectTimeout = 0;
                        success = lHttp.Download(link, _file);
                        if (true == success) {
                            return true;
                        }
                        else {
                            this.ErrMsg = lHttp.LastErrorText;
                            return false;
                        }
                    }
                    else {
                        this.ErrMsg = "Błąd Chilkat";
                        return false;
                    }
                }
            }
            catch (Exception ex) {
                this.ErrMsg = ex.Message;
                return false;
            }
        }
        public bool GetProdukty(string _file) {
            return this.GetFile(_file, this.fileUrl);
        }

        /// <summary>
        /// Nothing here catches exceptions, so a failure of GetTempFileName or of the final Delete
        /// reaches the caller; the Delete runs whether the download succeeded or not.
        /// </summary>
        public bool GetCheck() {
            string path = System.IO.Path.GetTempFileName();
            bool result = this.GetProdukty(path);
            System.IO.File.Delete(path);
            return result;
        }
    }
}
