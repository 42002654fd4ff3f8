/*
 * Downloads a configured XML feed to a local file in one of two modes, chosen by a stored setting.
 * In plain mode a WebClient fetches the link directly. In the new mode, GetCheck first posts the
 * login form, and the cookies it receives in the shared container are sent with the later GET of
 * the link. The two mode branches in GetFileXML and GetCheck never call back into each other, so
 * they cannot loop. Each failure returns false and leaves its text in ErrMsg.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Telerik.WinControls.UI;
using HtmlAgilityPack;
using PdfiumViewer;

namespace ixraLio.objekty.online.Figl {
    public class online {
        const string loginUrl = "https://globaltexfashion.com/pl/logowanie";

        private bool newFile;
        private string loginParams = "Uzytkownik={0}&Haslo={1}&logowanie=ZALOGUJ";
        /// <summary>
        /// One container is shared by the login POST and the feed GET, so the session opened by
        /// GetCheck is sent with the download.
        /// </summary>
        private CookieContainer cookie;
        string link = string.Empty;
        string post = string.Empty;
        string login = string.Empty;
        string pwd = string.Empty;

        string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia) {
            // newFile is true only when the stored value is exactly "True". Any other text,
            // including "true", selects plain mode.
            newFile = (rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FiglNowyPlik", true, Conn) == "True" ? true : false);
            link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FiglXML", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FiglLogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "FiglPwd", true, Conn);

            // Inicjalizacja Ciastka                       
            cookie = new CookieContainer();
        }

        public bool GetFileXML( string _fileOut ) {
            bool res = false;
            // The new mode needs a login session first, so the whole download is handed to
            // GetFileXMLNew.
            if (newFile) {
                res = GetFileXMLNew(_fileOut);
                return res;
            }

            try {
                // Wysłanie żądania                           
                WebClient webClient = new WebClient();
                webClient.Headers.Add("user-agent", webserwisy.UserAgent);
                webClient.DownloadFile(link, _fileOut);

                res = true;
            } catch (Exception ex) {
                errMsg = ex.Message;
                res = false;
            }

            return res;
        }

        public bool GetFileXMLNew(string _fileOut) {
            bool Return = true;

            try {
                if (GetCheck()) {
                    webserwis Wersewis = new webserwis {
                        Kodowanie = Encoding.UTF8,
                        Ciastko = cookie,
                        Use_cookies = true,
                        Redirect = true
                    };

                    string res = Wersewis.GET(link);
                    // webserwis reports a server error by returning this exact text rather than
                    // throwing. The check must run before the body is saved, or the error text
                    // would be written as the feed.
                    if (res.Equals("Blad 500")) {
                        ErrMsg = "Bład wewnętrzny serwera (Kod 500). Problem z dostępem do pliku";
                        Return = false;
                    } else {
                        // The body is written with the same UTF-8 encoding it was read with.
                        File.WriteAllText(_fileOut, res, Wersewis.Kodowanie);
                    }
                } else {
                    ErrMsg = "Nieudane logowanie. Sprawdź poprawność loginu i hasła.";
                    Return = false;
                }
            } catch (Exception ex) {
                ErrMsg = ex.Message;
                Return = false;
            }

            return Return;
        }

        public bool GetCheck() {
            bool check = false;
            if (newFile) {
                webserwis webserwis = new webserwis {
                    Kodowanie = Encoding.UTF8,
                    Ciastko = cookie,
                    Use_cookies = true,
                    Redirect = true
                };
                // Login and password are escaped so characters such as & or = cannot split the
                // form fields. For example, the password a&b is sent as a%26b.
                webserwis.POST(loginUrl, string.Format(loginParams, Uri.EscapeDataString(login), Uri.EscapeDataString(pwd)));
                // Login success is set from whether webserwis.Error is empty, so a change to
                // how webserwis fills Error changes this result.
                check = (webserwis.Error == string.Empty) ? true : false;
            } else {
                // In plain mode the check is a full download into a temp file, which is then
                // deleted.
                string file = Path.GetTempFileName();
                try {
                    check = GetFileXML(file);
                } finally {
                    // A failure to delete the temp file is swallowed, so it cannot replace the
                    // result of the check.
                    try { File.Delete(file); }
                    catch (IOException) { }
                }
            }

            return check;
        }
    }
}
