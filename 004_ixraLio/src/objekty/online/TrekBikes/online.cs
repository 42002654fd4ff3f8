/*
 * Logs in to the TrekBikes web interface and downloads a product file to disk, using credentials
 * and two download addresses read from settings in the constructor. Each download method unlocks
 * Chilkat, builds an Http object that keeps cookies in memory, fetches the login page, posts the
 * login form and, once the login is accepted, downloads from its own address. The Http object is
 * local, so every call logs in afresh.
 */
using Chilkat;
using System;
using System.Linq;
using System.Xml.Linq;

namespace ixraLio.objekty.online.TrekBikes

{
    class online
    {
        private string _login;
        private string _password;

        /// <summary>
        /// Overwritten on failure but never cleared on success, so it can still hold an earlier
        /// call's message.
        /// </summary>
        private string errMsg;
        public string ErrMsg { get => errMsg; set => errMsg = value; }

        private string _url = string.Empty;
        private string _urlStany = string.Empty;
        /// <summary>
        /// All four values come from rejestry.GetRejestry using the same idUstawienia,
        /// _registry_Logowanie and connection string.
        /// </summary>
        public online(string _registry_Logowanie, string app, String Conn, string idUstawienia)
        {
            _login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginTrekBikes", true, Conn);
            _password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdTrekBikes", true, Conn);
            _url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrekBikesURL4", true, Conn);
            _urlStany = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TrekBikesURLStany", true, Conn);
        }
        public bool GetProduktyDuzyCSV(string _file)
        {

            Http http = new Http();
            bool success;

            //  License unlock 
            success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            // A failed unlock skips all network work and falls through to the final message.
            if (success)
            {
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;
                // "memory" keeps cookies inside this Http object; with SendCookies and SaveCookies
                // on, cookies set by the login page and login response go out with the download.
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;

                // Runs before the POST so cookies set by the login page are stored and sent with
                // the form.
                string html = http.QuickGetStr("https://epos.trekbikes.com/WebInterface/login.html");

                HttpRequest req = new HttpRequest
                {
                    HttpVerb = "POST",
                    Path = "/",
                    ContentType = "application/x-www-form-urlencoded"
                };

                req.AddParam("command", "login");
                req.AddParam("username", _login);
                req.AddParam("password", _password);
                req.AddParam("encoded", "true");
                req.AddParam("language", "en");

                Chilkat.HttpResponse resp = http.SynchronousRequest("epos.trekbikes.com", 443, true, req);
                // Login is accepted only when CheckResponse finds a success reply; a null response
                // counts as failure. A failed download returns false without setting ErrMsg.
                if (resp != null && CheckResponse(resp.BodyStr))
                {
                    if(http.Download(_url, _file))
                        return true;
                    return false;
                }
                else
                {
                    ErrMsg = "Błędne logowanie";
                    return false;
                }
            }
            ErrMsg = "Dystrybutor zmienił system logowania, proszę o kontakt";
            return false;
        }
        public bool GetProduktyMalyCSV(string _file)
        {
            Http http = new Http();
            bool success;

            //  License unlock 
            success = ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE");
            if (success)
            {
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;

                string html = http.QuickGetStr("https://epos.trekbikes.com/WebInterface/login.html");

                HttpRequest req = new HttpRequest
                {
                    HttpVerb = "POST",
                    ContentType = "application/x-www-form-urlencoded",
                    Path = "/"
                };

                req.AddParam("command", "login");
                req.AddParam("username", _login);
                req.AddParam("password", _password);
                req.AddParam("encoded", "true");
                req.AddParam("language", "en");

                Chilkat.HttpResponse resp = http.SynchronousRequest("epos.trekbikes.com", 443, true, req);
                // Here the login counts as done when the POST itself succeeds; the body is not
                // checked as in GetProduktyDuzyCSV.
                if (http.LastMethodSuccess)
                {
                    if (http.Download(_urlStany, _file))
                        return true;
                    return false;
                }
                else
                {
                    ErrMsg = "Błędne logowanie";
                    return false;
                }
            }
            ErrMsg = "Dystrybutor zmienił system logowania, proszę o kontakt";
            return false;
        }

        /// <summary>
        /// Looks among the root element's direct children for one named response whose text is
        /// exactly success: &lt;r&gt;&lt;response&gt;success&lt;/response&gt;&lt;/r&gt; gives true,
        /// while a root that is itself &lt;response&gt;success&lt;/response&gt; has no such child
        /// and gives false. Blank bodies and parse errors give false, and a parse error also sets
        /// ErrMsg.
        /// </summary>
        private bool CheckResponse(string responseBodyStr)
        {
            if (!string.IsNullOrWhiteSpace(responseBodyStr))
            {
                try
                {
                    XElement xml = XElement.Parse(responseBodyStr);
                    string checkLogin = xml?
                                           .Elements()
                                           .Where(x => x.Name.LocalName == "response" && x.Value == "success")
                                           .Select(x => x.Value)
                                           .FirstOrDefault();
                    if (checkLogin != null && checkLogin.Contains("success"))
                        return true;
                }
                catch (Exception ex)
                {
                    ErrMsg = "Błąd w metodzie sprawdzającej odpowiedź od serwera";
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Performs a full login and GetProduktyDuzyCSV download into a fresh temporary file, then
        /// deletes it and returns whether the download worked.
        /// </summary>
        public bool GetCheck()
        {
            string fileOut = System.IO.Path.GetTempFileName();
            bool tmp = GetProduktyDuzyCSV(fileOut);
            System.IO.File.Delete(fileOut);
            return tmp;
        }
    }
}
