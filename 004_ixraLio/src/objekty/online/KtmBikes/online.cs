/*
 * Logs in to the supplier's web shop with credentials from the registry settings and downloads the
 * availability report to a file. GetProduktyDuzyCSV keeps cookies in memory on one Chilkat.Http
 * object, so the session from the login POST carries over to the download. GetCheck runs the same
 * sequence into a temporary file as a login test. Errors come back as false with a reason in
 * ErrMsg.
 */
using ixraLio.Helpers;
using ixraLio.objekty.online.KtmBikes.DuzyCSV;
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace ixraLio.objekty.online.KtmBikes
{
    class online
    {
        private string errMsg;

        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string _login = string.Empty;
        private string _password = string.Empty;
        /// <summary>
        /// Report address fetched after login; the existing comment below notes that the shop
        /// returns the login form here when there is no session.
        /// </summary>
        private string _url = "https://shop.ktm-bikes.at/ktm_pl_en/customer/account/availabilityReport/";

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            _login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginKtmBikes", true, Conn);
            _password = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdKtmBikes", true, Conn);
        }

        public bool GetProduktyDuzyCSV(string _file)
        {
            Chilkat.Http http = new Chilkat.Http();

            bool ret = false;

            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                http.UseIEProxy = true;
                http.UserAgent = webserwisy.UserAgent;
                // In-memory cookies hold the session between the login POST and the download;
                // SendCookies and SaveCookies make the download request carry it.
                http.CookieDir = "memory";
                http.SendCookies = true;
                http.SaveCookies = true;

                string result = http.QuickGetStr("https://shop.ktm-bikes.at/ktm_pl_en/customer/account/login/");
                
                var doc = new HtmlAgilityPack.HtmlDocument();                doc.LoadHtml(result);
                // The login form carries a hidden form_key that has to be posted back with the
                // credentials; if it is missing, the method stops before posting and reports that
                // the login system has changed.
                var node = doc.DocumentNode.SelectSingleNode("//input[@name='form_key']");

                if (node != null && node.Attributes["value"] != null)
                {
                    Chilkat.HttpRequest req = new Chilkat.HttpRequest();
                    req.HttpVerb = "POST";
                    req.ContentType = "application/x-www-form-urlencoded";
                    req.Path = "/ktm_pl_en/customer/account/loginPost/";
                    req.AddParam("form_key", node.Attributes["value"].Value);
                    req.AddParam("login[username]", _login);
                    req.AddParam("login[password]", _password);
                    req.AddParam("encoding", "utf-8");
                    // Sent over TLS on port 443 to the same host. LastMethodSuccess reflects the
                    // request itself, so wrong credentials are caught later by the login-form
                    // check on the downloaded file.
                    http.SynchronousRequest("shop.ktm-bikes.at", 443, true, req);

                    if (http.LastMethodSuccess)
                    {
                        if (http.Download(_url, _file))
                        {

                            string textCsv = System.IO.File.ReadAllText(_file);
                            // Without a session the shop returns its login form instead of the report.
                            if (textCsv.Contains("login[password]"))
                            {
                                ErrMsg = "Błędne logowanie";
                                return false;
                            }
                            // Removes every script block, matching lazily across line breaks so
                            // that each block ends at its own closing tag, then rewrites the file
                            // as UTF-8 without a byte order mark.
                            textCsv = Regex.Replace(textCsv, @"<script[^>]*>[\s\S]*?</script>", string.Empty);
                            UTF8Encoding encoding = new UTF8Encoding(false);
                            System.IO.File.WriteAllText(_file, textCsv, encoding);



                            return true;
                        }

                        // Reached when the download itself fails; ret is still false and ErrMsg is
                        // left unchanged.
                        return ret;
                    }
                    else
                    {
                        ErrMsg = "Błędne logowanie";
                        return false;
                    }
                }
                else
                {
                    ErrMsg = "Dystrybutor zmienił system logowania, proszę o kontakt";
                    return false;
                }
            }
            else
            {
                ErrMsg = "Komponent nieaktywny, proszę o kontakt";
                return false;
            }

        }


        /// <summary>
        /// Runs the full login and download into a temporary file, deletes the file, and returns
        /// whether that succeeded.
        /// </summary>
        public bool GetCheck()
        {


            string tempFile = System.IO.Path.GetTempFileName();
            bool ret =   GetProduktyDuzyCSV(tempFile);
            System.IO.File.Delete(tempFile);
            return ret;
        }

    }


}
