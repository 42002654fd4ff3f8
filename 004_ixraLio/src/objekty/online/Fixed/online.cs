/*
 * Downloads the configured XML feed to a file with Chilkat Http. Success is reported as a bool,
 * and failure text is left in ErrMsg. GetCheck tests the feed by downloading it into a temp file
 * and then deleting that file.
 */
using Chilkat;
using HtmlAgilityPack;
using PdfiumViewer;
using System;
using System.IO;

namespace ixraLio.objekty.online.Fixed {
    class online {
        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string FixedURL=string.Empty;

        public online( string _registry_Logowanie, string app, string Conn, string idUstawienia ) {
            FixedURL = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FixedXML", true, Conn);
        }

        public bool GetDuzyXML(string _file ) {
            return GetFile(_file, FixedURL);
        }

        public bool GetFile( string _file, string url ) {
            // The message is cleared first, so text from an earlier call does not survive a later
            // successful one.
            errMsg = string.Empty;
            try {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if( success ) {
                    // HTTP GET
                    http.UrlDecode("utf-8");
                    http.FollowRedirects = true;
                    http.BasicAuth = true;
                    http.UseIEProxy = true;
                    http.ConnectTimeout = 0;
                    http.ReadTimeout = 0;
                    http.UserAgent = webserwisy.UserAgent;
                    // Download writes straight to _file. Its bool result, not an exception,
                    // signals failure, so LastErrorText is copied into the message.
                    success = http.Download(url,_file);

                    if (success) {
                        return true;
                    } else {
                        errMsg = "Błąd w przy pobieraniu. Opis : " + http.LastErrorText;
                        return false;
                    }
                } else {
                    // When unlocking fails, the method returns false and ErrMsg stays empty.
                    return false;
                }
            } catch( Exception ex ) {
                ErrMsg = ex.Message;
                return false;
            }
        }

        public bool GetCheck() {
            string file = Path.GetTempFileName();
            var ret = GetFile(file, FixedURL);
            File.Delete(file);
            return ret;
        }
    }
}
