/*
 * Reads the feed link from the settings registry and uses the Chilkat Http client, with redirects
 * and basic authentication enabled. It either checks that the link answers or downloads the feed
 * into a file. The link is read once in the constructor. Both methods return false on failure and
 * set ErrMsg when the link is blank or an exception occurs.
 */
namespace ixraLio.objekty.online.Bimago
{
    using System;
    using System.ComponentModel;
    using Chilkat;
    using calbetro.Connection;
    using ixraLio.Properties;
    using ixraLio.objekty.online.Bimago.DuzyXML;

    
    class online
    {
        string app;
        string sklep;
        /// <summary>
        /// Both methods test this for null or blank before making any request.
        /// </summary>
        string LinkDoPliku { get; set; }

        /// <summary>
        /// ErrMsg is never cleared, so it may still show an earlier failure after a later success.
        /// </summary>
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.app = app;
            this.sklep = idUstawienia;
            LinkDoPliku = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuBimago", true, Conn);
        }

        public bool GetCheck()
        {
            bool _result = true;

            if (string.IsNullOrWhiteSpace(LinkDoPliku))
            {
                _result = false;
                ErrMsg = "Brak linku do pliku, prosimy o jego podanie przed próbą sprawdzenia poprawności integracji.";
            }
            else
                try
                {
                    var http = new Http();

                    if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UserAgent = webserwisy.UserAgent;
                        string html = http.QuickGetStr(LinkDoPliku);
                        // Any non-blank body passes; its content itself is not inspected.
                        if (string.IsNullOrWhiteSpace(html))
                        {
                            _result = false;
                        }
                    }
                }
                catch (Exception eGeneral)
                {
                    _result = false;
                    ErrMsg = eGeneral.Message;
                }

            return _result;
        }

        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            bool _result = true;

            if (string.IsNullOrWhiteSpace(LinkDoPliku))
            {
                _result = false;
                ErrMsg = "Prosimy o podanie linku do pliku";
            }
            else
                try
                {
                    var http = new Http();

                    if (ChilkatUnlock.UnlockComponent("YOUR-CHILKAT-UNLOCK-CODE"))
                    {
                        http.UrlDecode("utf-8");
                        http.FollowRedirects = true;
                        http.BasicAuth = true;
                        http.UserAgent = webserwisy.UserAgent;
                        // The result is whatever Download returns. No HTTP status is checked here,
                        // and ErrMsg is left unchanged when Download returns false.
                        return http.Download(LinkDoPliku, _file);
                    }
                }
                catch (Exception eGeneral)
                {
                    _result = false;
                    ErrMsg = eGeneral.Message;
                }

            return _result;
        }
    }
}
