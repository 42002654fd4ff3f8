/*
 * Logs into a web shop with an id, login and password from the settings registry and downloads its
 * XML price list over HTTPS with Chilkat. Each public method creates a new Http object, unlocks
 * the Chilkat component, and runs LogIn twice on the same Http and request objects. A non-empty
 * FinalRedirectUrl is taken as proof of a successful login. GetDuzyXML then downloads the price
 * list with the session cookies, while GetCheck stops after the login test.
 */
using System;
using Chilkat;

namespace ixraLio.objekty.online.Komsa
{
    public class online
    {
        private const string _url = "https://www.ekomsa.pl/";
        private const string _urlFile = "https://www.ekomsa.pl/?module=ScCatalog&controller=PriceList&view=xml";

        private string errMsg;
        /// <summary>
        /// Holds the last failure text. Each successful path resets it to empty.
        /// </summary>
        public string ErrMsg { get => errMsg; set => errMsg = value; }


        string id = string.Empty;
        string login = string.Empty;
        string pwd = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            id = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KomsaId", true, Conn);
            login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KomsaLogin", true, Conn);
            pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "KomsaPwd", true, Conn);
        }

        /// <summary>
        /// Do pobrania.
        /// </summary>
        /// <param name="_file"></param>
        public bool GetDuzyXML(string _file)
        {
            bool flaga = false;

            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();

                    LogIn(ref http, ref req);
                    LogIn(ref http, ref req);

                    // The login outcome is judged only from the redirect URL left by the last
                    // request. When that URL is empty, the credentials are reported as wrong.
                    if (http.FinalRedirectUrl != string.Empty)
                    {
                        // The download runs on the same Http object, so cookies kept in memory by
                        // LogIn go with the price list request.
                        success = http.Download(_urlFile, _file);
                        if (success)
                        {
                            errMsg = "";
                            flaga = true;
                        }
                        else
                        {
                            errMsg = "Błąd podczas pobierania pliku";
                            flaga = false;
                        }
                    }
                    else
                    {
                        flaga = false;
                        errMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    flaga = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }

            return flaga;
        }
        public bool GetCheck()
        {
            bool flaga = false;

            try
            {
                Chilkat.Http http = new Chilkat.Http();
                bool success = ChilkatUnlock.UnlockComponent("YOUR_CHILKAT_UNLOCK_CODE");
                if (success)
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();

                    LogIn(ref http, ref req);
                    LogIn(ref http, ref req);

                    if (http.FinalRedirectUrl != string.Empty)
                    {
                        flaga = true;
                        errMsg = "";
                    }
                    else
                    {
                        flaga = false;
                        errMsg = "Błędne dane logowania";
                    }
                }
                else
                {
                    flaga = false;
                    errMsg = "Błąd komponentu Chilkat.";
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                flaga = false;
            }

            return flaga;
        }

        /// <summary>
        /// Sets the user agent, in-memory cookie storage and both timeouts. It then fetches the
        /// home page and posts the three login form fields to the root path. http and req are
        /// passed by ref but are only configured here, never replaced.
        /// </summary>
        private void LogIn(ref Chilkat.Http http, ref Chilkat.HttpRequest req)
        {
            http.UserAgent = webserwisy.UserAgent;

            http.CookieDir = "memory";
            http.SendCookies = true;
            http.SaveCookies = true;

            http.ConnectTimeout = 600000;
            http.ReadTimeout = 600000;

            // The returned page is discarded. This GET only matters because the cookies it sets
            // are kept in memory for the POST that follows.
            http.QuickGetStr(_url);

            req.HttpVerb = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.Path = "/";
            req.AddParam("login[id]", id);
            req.AddParam("login[login]", login);
            req.AddParam("login[password]", pwd);

            req.AddHeader("Referer", _url);

            // Sends req to the host on port 443 with TLS turned on by the true argument. The
            // response is not inspected here, which leaves FinalRedirectUrl on http for the caller
            // to test.
            http.SynchronousRequest("www.ekomsa.pl", 443, true, req);
        }
    }
}
