/*
 * Fetches offer data from URLs built from an id and a verification value read from settings.
 * GetDuzyXML downloads the full offer and GetMalyXML an update-only listing, each straight to the
 * caller's file. GetCheck requests the stock variant into memory and succeeds only when the reply
 * is non-empty and parses as XML. Every method returns a bool and leaves the reason in ErrMsg,
 * which is cleared on success.
 */
using System;
using System.Text;
using System.Net;
using System.Xml;

namespace ixraLio.objekty.online.hurtowniak
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }

        private string id = string.Empty;
        /// <summary>
        /// Both values go into the query string unescaped, so they must not contain &amp; or other
        /// URL-reserved characters.
        /// </summary>
        private string verify = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            id = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "IdHurtowniak", true, Conn);
            verify = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "VerifyHurtowniak", true, Conn);
        }

        public bool GetDuzyXML(string _file)
        {
            bool Wynik = true;
            try
            {
                WebClient _client = new WebClient();
                _client.Encoding = Encoding.GetEncoding("UTF-8");

                string _link = string.Format("http://hurtowniak.pl/import/import_offers.php?user_id={0}&veryfi={1}&all=1", id, verify);
                // DownloadFile overwrites _file; any exception makes the method return false with
                // its message in ErrMsg.
                _client.DownloadFile(_link, _file);

                errMsg = string.Empty;
                Wynik = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {

            }

            return Wynik;
        }

        public bool GetMalyXML(string _file)
        {
            bool Wynik = true;
            try
            {
                WebClient _client = new WebClient();
                _client.Encoding = Encoding.GetEncoding("UTF-8");

                // Same script family as GetCheck, but all=1 asks for the whole update listing.
                string _link = string.Format("http://hurtowniak.pl/import/update_only.php?user_id={0}&veryfi={1}&all=1", id, verify);
                _client.DownloadFile(_link, _file);

                errMsg = string.Empty;
                Wynik = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {

            }

            return Wynik;
        }

        public bool GetCheck()
        {
            bool Wynik = true;
            webserwis ws;
            XmlDocument _xml = new XmlDocument();
            errMsg = string.Empty;
            try
            {
                ws = new webserwis();
                ws.Kodowanie = Encoding.GetEncoding("UTF-8");
                // stock=1 takes the place of the all=1 that GetMalyXML sends to the same script.
                string _link = string.Format("http://hurtowniak.pl/import/update_only.php?user_id={0}&veryfi={1}&stock=1", id, verify); ;
                ws.Redirect = true;
                string _result = ws.GET(_link);

                // Checked in order: a webserwis error, then an empty body, then XML parsing, where
                // a parse failure throws into the catch.
                if (ws.Error != string.Empty) { errMsg = ws.Error; Wynik = false; }
                else if (_result == string.Empty) { Wynik = false; errMsg = "Strona nie zawiera danych XML"; }
                else { _xml.LoadXml(_result); }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;                
            }
            finally
            {
                ws = null;
                _xml = null;
            }

            return Wynik;
        }        
    }
}
