/*
 * Reads the feed link from the settings registry and uses the Chilkat Http client in one of two
 * ways. It either checks that the link serves the XML envelope or downloads the feed into a file.
 * The link is read once in the constructor, so a registry change needs a new instance. Both
 * methods report failure by returning false and, for some failures, by setting ErrMsg.
 */
namespace ixraLio.objekty.online.BelvoVo
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using Chilkat;
    using CsvHelper;
    using CsvHelper.Configuration;
    using calbetro.Connection;
    using ixraLio.Properties;

    /// <summary>
    /// BelvoVo connector: checks and downloads the XML offer feed from a registry link.
    /// </summary>
    class online
    {
        string url;
        string app;
        string sklep;

        /// <summary>
        /// ErrMsg is only assigned on failure and is never cleared, so after a later success it can
        /// still hold an earlier message.
        /// </summary>
        public string ErrMsg { get; private set; }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.app = app;
            this.sklep = idUstawienia;
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuBelvoVo", true, Conn);
        }

        public bool GetCheck()
        {
            bool _result = true;

            if (string.IsNullOrWhiteSpace(url))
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
                        http.UrlDecode("iso-8859-2");
                        http.FollowRedirects = true;
                        http.UserAgent = webserwisy.UserAgent;
                        // QuickGetStr pulls the whole file into memory just for this check.
                        string xml = http.QuickGetStr(url);
                        // The test looks for the literal text <pasazEnvelope>, so a root tag
                        // written with attributes or a namespace prefix fails the check.
                        if (string.IsNullOrWhiteSpace(xml) || !xml.Contains("<pasazEnvelope>"))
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

            if (string.IsNullOrWhiteSpace(url))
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
                        // Unlike GetCheck, the download goes through the system proxy settings.
                        http.UseIEProxy = true;
                        http.FollowRedirects = true;
                        http.UserAgent = webserwisy.UserAgent;
                        _result = http.Download(url, _file);
                        // A status other than 200 overrides what Download returned, and its status
                        // text becomes ErrMsg.
                        if (http.LastStatus != 200)
                        {
                            ErrMsg = http.LastStatusText;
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
    }
}
