/*
 * Downloads the Shotsmedia product feed to a file and fetches the exchange-rate XML as text. The
 * feed address comes from rejestry in the four-argument constructor, so GetProducts and GetCheck
 * need that constructor. The parameterless one leaves _url null. Failures come back as false, or
 * as an empty string with ErrMsg set.
 */
using System;
using System.Text;

namespace ixraLio.objekty.online.Shotsmedia
{
    internal class online
    {
        private string _url;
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

        private string _urlExchangeRate = "https://www.nbp.pl/kursy/xml/LastA.xml";

        public online()
        {

        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            // The feed address is read from rejestry under the name ShotsmediaDuzyXML.
            _url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "ShotsmediaDuzyXML", true, Conn);
        }

        public bool GetProducts(string _file)
        {
            return GetFile(_file, _url);
        }

        /// <summary>
        /// Returns false at once when ChilkatUnlock.UnlockComponent fails. Otherwise it returns the
        /// result of Download, which follows redirects.
        /// </summary>
        public bool GetFile(string _file, string url)
        {
            Chilkat.Http http = new Chilkat.Http();
            if (ChilkatUnlock.UnlockComponent("CHILKAT_UNLOCK_CODE"))
            {
                http.UrlDecode("utf-8");
                http.FollowRedirects = true;
                http.BasicAuth = true;
                http.UserAgent = webserwisy.UserAgent;
                return http.Download(url, _file);
            }
            return false;
        }

        /// <summary>
        /// Returns an empty string when the request throws, with the exception text in ErrMsg. The
        /// response is decoded as ISO-8859-2.
        /// </summary>
        public string GetExchangeRates()
        {
            string ret = string.Empty;
            try
            {
                webserwis webserwis = new webserwis();
                webserwis.Kodowanie = System.Text.Encoding.GetEncoding("ISO-8859-2");
                ret = webserwis.GET(_urlExchangeRate);
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
            }
            finally
            {

            }

            return ret;
        }

        /// <summary>
        /// Downloads the whole feed into a temporary file only to test the connection, then deletes
        /// the file and returns the download result.
        /// </summary>
        public bool GetCheck()
        {
            var sciezka = System.IO.Path.GetTempFileName();
            var res = GetFile(sciezka, _url);
            System.IO.File.Delete(sciezka);
            return res;
        }
    }
}
