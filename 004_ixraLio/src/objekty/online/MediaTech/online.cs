/*
 * Logs in to a remote site with a form POST and, once logged in, downloads an XML catalogue, all
 * through the Chilkat HTTP client. The host comes from application settings and fixes three static
 * addresses; the login and password come from rejestry.GetRejestry. GetDuzyXML and GetCheck each
 * repeat the same login steps on a fresh Http object, and a redirect to one expected page is the
 * only sign of success. GetCheck stops at that point, while GetDuzyXML goes on to save the
 * catalogue. The outcome is returned as a boolean, with details in ErrMsg.
 */
using System;
using System.IO;
using Chilkat;
using Newtonsoft.Json.Linq;

namespace ixraLio.objekty.online.MediaTech
{
    public class online
    {
        /// <summary>
        /// The static initializer reads the setting once, when the type is first used, so later
        /// changes to it are not seen for the life of the process.
        /// </summary>
        static readonly string _host = Properties.Settings.Default.MediaTechHost;
        static readonly string _url = "http://" + _host + "/index.asp";
        static readonly string _urlFile = "http://" + _host + "/Narzedzia/Katalog/KatalogXML.asp";

        private string errMsg;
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
        private String login = String.Empty;
        private String pwd = String.Empty;

        public online(String _registry_Logowanie, String app, String Conn, String idUstawienia)
        {

            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                    "MediaTechLogin",
                    true,
                    Conn);

            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                    "MediaTechPwd",
                                    true,
                                    Conn);

        }

        public bool GetDuzyXML(String _file)
        {
            bool rc = false;
            Http http;
            HttpRequest req;

            try
            {

                http = new Http();

                bool success;
                success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    req = new HttpRequest();

                    http.UserAgent = webserwisy.UserAgent;
                    http.CookieDir = "memory";
                    http.SendCookies = true;
                    http.SaveCookies = true;

                    // The start page is fetched first so that, with SaveCookies on, any cookies it
                    // sets go out with the login POST that follows.
                    string html = http.QuickGetStr(_url);

                    req.HttpVerb = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    req.Path = "/";

                    // Four url-encoded form fields: the stored login and password, plus two fixed
                    // values.
                    req.AddParam("User", login);
                    req.AddParam("haslo", pwd);
                    req.AddParam("zmienna_", "zapisz");
                    req.AddParam("P_", "");
                    // Sent to the configured host on port 80 with TLS off; the outcome is judged
                    // from the redirect target, not from the response body.
                    HttpResponse resp = http.SynchronousRequest(_host, 80, false, req);

                    // Login counts as successful only when the final redirect is exactly the
                    // index2 page on the same host over http. Any other address, even one that
                    // differs only in case or scheme, is reported as bad login data.
                    if (http.FinalRedirectUrl == "http://" + _host + "/index2.asp")
                    {
                        // The same Http object is reused, so cookies saved during login go with
                        // the catalogue request.
                        success = http.Download(_urlFile, _file);
                        if (success == true)
                        {
                            errMsg = String.Empty;
                            rc = true;
                        }
                        else
                        {
                            errMsg = "Błąd podczas pobierania pliku";
                            rc = false;
                        }
                    }
                    else
                    {
                        rc = false;
                        errMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    rc = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
                rc = false;
            }
            finally
            {
                http = null;
                req = null;
            }

            return rc;
        }
        /// <summary>
        /// Runs the same login steps as GetDuzyXML and stops after the redirect check, so true
        /// confirms the credentials without a download. An empty login or password is not checked
        /// beforehand; the POST is still sent.
        /// </summary>
        public bool GetCheck()
        {
            bool rc = false;
             
                Http http;
                HttpRequest req;                
                try
                {
                    http = new Http();

                    bool success;
                    success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (success)
                    {
                        req = new HttpRequest();

                        http.UserAgent = webserwisy.UserAgent;
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;

                        string html = http.QuickGetStr(_url);

                        req.HttpVerb = "POST";
                        req.ContentType = "application/x-www-form-urlencoded";
                        req.Path = "/";

                        req.AddParam("User", login);
                        req.AddParam("haslo", pwd);
                        req.AddParam("zmienna_", "zapisz");
                        req.AddParam("P_", "");
                        // Same port, TLS setting and redirect test as in GetDuzyXML, so a change
                        // to the login sequence must be made in both methods.
                        HttpResponse resp = http.SynchronousRequest(_host, 80, false, req);

                        if (http.FinalRedirectUrl == "http://" + _host + "/index2.asp")
                        {
                            rc = true;
                            errMsg = String.Empty;

                        }
                        else
                        {
                            rc = false;
                            errMsg = "Błędne dane logowania";
                        }

                    }
                    else
                    {
                        rc = false;
                        errMsg = "Błąd komponentu Chilkat.";
                    }
                }
                catch (Exception e)
                {
                    errMsg = e.Message;
                    rc = false;
                }
                finally
                {
                    http = null;
                    req = null;
                }
                return rc;
             
        }
    }
}
