/*
 * Wraps HurtowniaZegarkiConnector for one feed URL, which the constructor reads once from the
 * LinkDoPlikuHurtowniaZegarki key. GetProdukty downloads the feed to a caller-given path, and
 * GetCheck downloads it to a temp file that it then removes. Both return a bool and keep any
 * reason in ErrMsg.
 */
using ixraLio.objekty.online.HurtowniaZegarki.DuzyXML;
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.HurtowniaZegarki
{
    class online
    {
        public string ErrMsg { get; private set; }
        private string url = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkDoPlikuHurtowniaZegarki", true, Conn);
        }

        public bool GetProdukty(BackgroundWorker backgroundWorker, string _file)
        {
            bool pobrano = true;
            // A null, empty or whitespace-only URL fails at once without any download.
            if (string.IsNullOrWhiteSpace(url))
            {
                pobrano = false;
                ErrMsg = "Prosimy o podanie linku do pliku.";
            }
            else
            {
                try
                {
                    HurtowniaZegarkiConnector hzConn = new HurtowniaZegarkiConnector();
                    // A false result from the connector leaves ErrMsg as it was here; only a
                    // thrown exception sets it. GetCheck, by contrast, also sets a message on
                    // false.
                    pobrano = hzConn.PobierzDuzyXML(url, _file, backgroundWorker);
                }
                catch (Exception exc)
                {
                    pobrano = false;
                    ErrMsg = exc.Message;
                }
            }
            return pobrano;
        }

        /// <summary>
        /// Connection test: downloads the whole feed into a fresh temp file, which is deleted
        /// afterwards.
        /// </summary>
        public bool GetCheck()
        {
            // The temp file is created before the URL check, and the delete comes after both
            // branches. It therefore runs even when the URL is blank.
            string _file = Path.GetTempFileName();
            bool pobrano = true;
            if (string.IsNullOrWhiteSpace(url))
            {
                pobrano = false;
                ErrMsg = "Prosimy o podanie linku do pliku.";
            }
            else
            {
                try
                {
                    HurtowniaZegarkiConnector hzConn = new HurtowniaZegarkiConnector();
                    pobrano = hzConn.PobierzDuzyXML(url, _file);
                    if (!pobrano)
                    {
                        ErrMsg = "Nieprawidłowy link do pliku lub wystąpił problem z połączeniem podczas pobierania pliku.";
                    }
                }
                catch (Exception exc)
                {
                    pobrano = false;
                    ErrMsg = exc.Message;
                }
            }

            try { File.Delete(_file); }
            catch (IOException) { }
            return pobrano;
        }
    }
}
