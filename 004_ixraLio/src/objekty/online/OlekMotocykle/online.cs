/*
 * Logs into a shop's web form through the Chilkat Http client and then, in the same cookie
 * session, downloads a file. The constructor loads login, password and the download URL from
 * rejestry.GetRejestry. GetCheck only tests that login and password are not blank. GetDuzyXML
 * hands the URL to GetFile, which fetches the login page, pulls a token out of it, posts the form,
 * fetches the page again and then downloads. Each failing path stores text in ErrMsg and returns
 * false.
 */
namespace ixraLio.objekty.online.OlekMotocykle
{
    using Chilkat;
    using System;
    using System.IO;
    using System.Text.RegularExpressions;

    class online
    {
        /// <summary>
        /// Written by GetCheck and GetFile. A successful GetCheck clears it, while a successful
        /// download leaves whatever it held before.
        /// </summary>
        public string ErrMsg { get; private set; }

        string login = string.Empty;
        string password = string.Empty;

        string linkXML = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
           
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OlekMotocykleLogin", true, Conn);
            password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OlekMotocykleHaslo", true, Conn);

            linkXML = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "OlekMotocykleXML", false, Conn);

        }

        /// <summary>
        /// Checks only that both credentials are present. linkXML is not examined and no network
        /// call is made.
        /// </summary>
        public bool GetCheck()
        {
            bool ret = true;

            if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(password))
            {
                ret = false;
                ErrMsg = "Login i hasło nie mogą być puste";
            }
            else
            {
                ret = true;
                ErrMsg = string.Empty;
            }

            return ret;
        }

        public bool GetDuzyXML(string _file)
        {
            return GetFile(_file, linkXML);

        }


        private bool GetFile(string fileOut, string url)
        {

            bool ret = true;
            string doWeryfikacjiCSRF = "https://shop.olekmotocykle.com/logowanie,7";

      

            try
            {
                using (Http http = new Http())
                {

                    // Requests are made only after the component unlock succeeds. Otherwise an
                    // error message is set and false is returned without any traffic.
                    if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
                    {
                        HttpRequest _request = new HttpRequest();
                        _request.AddParam("__action", "Customer/Login");
                        _request.Charset = "utf-8";
                        _request.HttpVerb = "POST";
                        _request.Path = @"/";
                        _request.ContentType = @"application/x-www-form-urlencoded";

                        Uri url2 = new Uri(doWeryfikacjiCSRF);

                        http.FollowRedirects = true;
                        http.BasicAuth = false;
                        // Cookies are kept in memory for this one Http object, so the session
                        // cookie set by the login POST is sent with the later GETs and with the
                        // download.
                        http.CookieDir = "memory";
                        http.SendCookies = true;
                        http.SaveCookies = true;
                        http.UserAgent = webserwisy.UserAgent;
                        http.UseIEProxy = true;



                        http.UrlDecode("utf-8");



                        // Takes the text after the first single quote on the login page, up to the
                        // next quote, and sends it as the __csrf form field. If the page contains
                        // no quote, Captures[0] throws and the catch turns that into a false
                        // result.
                        Match match = Regex.Match(http.QuickGetStr(doWeryfikacjiCSRF), @"'([^']*)");

                        _request.AddParam("__csrf", match.Groups[1].Captures[0].Value.ToString());

                        _request.AddParam("email", this.login);
                        _request.AddParam("password", this.password);


                        // Posts the form over TLS to the host and port of the login page URL with
                        // path "/". The response of this call is not inspected.
                        http.SynchronousRequest(url2.Host, url2.Port, true, _request);


                        // Fetching the login page a second time serves as the success test, and
                        // only a null result counts as failure. In that case the error text comes
                        // from passing Chilkat's last error XML and a node path to sftp.ErrorXml.
                        var a = http.QuickGetStr(doWeryfikacjiCSRF);

                        if (a == null)
                        {
                            ret = false;
                            ErrMsg = @"Błąd autoryzacji. Opis: " + sftp.ErrorXml("QuickGetStr", http.LastErrorXml, "/ChilkatLog/QuickGetStr/httpRequestStr/a_quickReq/quickHttpRequest/statusText");

                        }
                        else
                        {
                            // The download reuses the same Http object and its cookies; url is the
                            // linkXML value passed in by GetDuzyXML.
                            if (http.Download(url, fileOut))
                            {
                                return true;
                            }
                            else
                            {
                                this.ErrMsg = @"Błąd w przy pobieraniu. Opis : " + http.LastStatusText;
                                return false;
                            }
                        }

                    }
                    else
                    {
                        ret = false;
                        ErrMsg = "Błąd komponentu Chilkat.";
                        return ret;
                    }
                  
                }

             
            }
            catch (Exception e)
            {
                ret = false;
                ErrMsg = e.Message;
                return ret;
            }

            return ret;
        }
    }
}
