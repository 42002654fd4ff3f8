/*
 * Logs in to a remote site with a form POST through Chilkat and downloads a second page to a file.
 * Both addresses are constants, and the credentials are read through rejestry.GetRejestry in the
 * constructor. GetCSV and GetCheck share one sequence: unlock Chilkat, open the login page, then
 * post the email and password with a Referer header. Any final redirect that lacks the word error
 * then counts as a successful login. GetCSV goes on to download, while GetCheck returns at that
 * point and, unlike GetCSV, first refuses empty credentials.
 */
using System;
using System.Linq;
using System.IO;
using Chilkat;
using Newtonsoft.Json.Linq;

namespace ixraLio.objekty.online.me
{
    public class online
    {
        const string _url = "http://hurt.mixelectronics.pl/login.html";
        const string _urlFile = "http://hurt.mixelectronics.pl/cennik.html";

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
                    "MixLogin",
                    true,
                    Conn);

            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie,
                                    "MixPwd",
                                    true,
                                    Conn);

        }

        /// <summary>
        /// Returns true only when the login passes and Download succeeds; the page is saved to
        /// _file as received.
        /// </summary>
        public Boolean GetCSV(String _file)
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
                    // The same 600000 value is used for both the connect and read timeouts in both
                    // methods.
                    http.ConnectTimeout = 600000;
                    http.ReadTimeout = 600000;

                    // The login page is fetched first so that any cookies it sets are stored and
                    // sent with the POST.
                    string html = http.QuickGetStr(_url);

                    req.HttpVerb = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    // The path goes to the fixed host below on port 80 with TLS off, and the
                    // Referer header names the login page just fetched.
                    req.Path = "/login.html";

                    req.AddParam("formData[email]", login);
                    req.AddParam("formData[haslo]", pwd);
                    req.AddHeader("Referer", _url);
                    HttpResponse resp = http.SynchronousRequest("hurt.mixelectronics.pl", 80, false, req);

                    // Contains is case-sensitive, so only a lower-case error in the final URL
                    // marks a failed login; any other URL lets the download go ahead. A null
                    // FinalRedirectUrl would throw here and end in the catch.
                    if (!http.FinalRedirectUrl.Contains("error"))
                    {
                        // The same Http object is reused, so the cookies saved during login go
                        // with this request.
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
        /// Credentials are checked for emptiness before any network work; the rest mirrors GetCSV
        /// up to the redirect test.
        /// </summary>
        public bool GetCheck()
        {
            bool rc = false;
            if ((login != String.Empty) && (pwd != String.Empty))
            {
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
                        http.ConnectTimeout = 600000;
                        http.ReadTimeout = 600000;

                        string html = http.QuickGetStr(_url);

                        req.HttpVerb = "POST";
                        req.ContentType = "application/x-www-form-urlencoded";
                        req.Path = "/login.html";

                        req.AddParam("formData[email]", login);
                        req.AddParam("formData[haslo]", pwd);
                        req.AddHeader("Referer", _url);
                        HttpResponse resp = http.SynchronousRequest("hurt.mixelectronics.pl", 80, false, req);

                        if (!http.FinalRedirectUrl.Contains("error"))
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
                // Returns from inside the credential branch; the final return below is reached
                // only when the login or password is empty.
                return rc;
            }
            else
            {
                rc = false;
                errMsg = "Login i hasło nie mogę być puste.";
            }
            return rc;
        }
    }
}
