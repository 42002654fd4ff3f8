/*
 * Downloads an XML offer feed from a fixed address over HTTP, then either saves it to disk or only
 * checks that it parses. GetFile and GetCheck each build their own webserwis with UTF-8 and
 * redirects on, and call GET. Each treats a non-empty Error as failure and returns the outcome as
 * a bool, with the reason left in ErrMsg.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;

namespace ixraLio.objekty.online.Greg
{
    public class online
    {
        private string errMsg;
        public string ErrMsg
        {
            get { return errMsg; }
            set { errMsg = value; }
        }


        private string login = string.Empty;
        private string pwd = string.Empty;

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            rejestry Parametry = new rejestry();

            Parametry.Soft = _registry_Logowanie;
        }

        /// <summary>
        /// Returns true after writing the feed, passed through zleZnaki.XmlString, to _file as
        /// UTF-8; File.WriteAllText replaces an existing file. On failure nothing is written and
        /// ErrMsg holds the webserwis error or the exception message.
        /// </summary>
        public bool GetFile(string _file)
        {
            bool Wynik = true;

            webserwis ws;

            try
            {
                ws = new webserwis();
                ws.Kodowanie = Encoding.GetEncoding("UTF-8");
                string _link = @"http://www.greg.pl/files/file.php?XMLOffer";
        
                ws.Redirect = true;
                string _result = ws.GET(_link);

                // Error is checked before the body is used, so a failed request never reaches the
                // file write.
                if (ws.Error != string.Empty)    { errMsg = ws.Error;  Wynik = false; }
                else { File.WriteAllText(_file, zleZnaki.XmlString(_result), Encoding.GetEncoding("UTF-8")); errMsg = string.Empty; Wynik = true; }

            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                Wynik = false;
            }
            finally
            {
                ws = null;
            }

            return Wynik;
        }



        /// <summary>
        /// Succeeds only when the downloaded text loads as XML. A parse failure throws from LoadXml
        /// into the catch, so ErrMsg gets the parser's message.
        /// </summary>
        public bool GetCheck()
        {
            bool Wynik = true;
            webserwis ws;
            XmlDocument _xml = new XmlDocument();
            // Cleared first so that a successful check leaves ErrMsg empty.
            errMsg = string.Empty;
            try
            {
                ws = new webserwis();
                ws.Kodowanie = Encoding.GetEncoding("UTF-8");
                string _link = @"http://www.greg.pl/files/file.php?XMLOffer";
                ws.Redirect = true;
                string _result = ws.GET(_link);

                if (ws.Error != string.Empty) { errMsg = ws.Error; Wynik = false; }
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
