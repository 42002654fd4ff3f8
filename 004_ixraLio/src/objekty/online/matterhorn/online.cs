/*
 * Talks to the matterhorn partner services. The constructor loads credentials, flags and the feed
 * address through rejestry.GetRejestry. The Get methods fetch XML and may save it to a file, and
 * MakeOrder posts one order built from the public customer properties. Callers fill SessionId, the
 * address and contact fields, Kraj and Linie before calling MakeOrder. Each of the four request
 * methods returns success as a bool, catches exceptions and leaves the failure reason in ErrMsg. A
 * webserwis result counts as successful only when its Error is exactly the empty string.
 */
using ixraLio.objekty.AB;
using System;
using System.Linq;
using System.Text;
using System.Xml;

namespace ixraLio.objekty.online.matterhorn
{
    public class online
    {
        public bool sObslugi { get; set; }
        public string SessionId { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Ulica { get; set; }
        public string Nr_domu { get; set; }
        public string Nr_lokalu { get; set; }
        public string Miasto { get; set; }
        public string Kod { get; set; }
        public string Telefon { get; set; }
        public string Email { get; set; }
        public string Info { get; set; }
        public string Linie { get; set; }
        public string ErrMsg { get; set; }
        public string Kraj { get; set; }
        public string KluczObcy { get; set; }
        public string Link { get; set; }
        private string login = string.Empty;
        private string pwd = string.Empty;

        /// <summary>
        /// Set only by the constructor; MakeOrder reads it to decide whether the order carries the
        /// test note.
        /// </summary>
        private Boolean test;
        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            this.login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LMatterhorn", true, Conn);
            this.pwd = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PMatterhorn", true, Conn);
            // Only the exact text True turns the flag on; true, 1, empty or a missing value all
            // give false.
            this.test = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "TMatterhorn", true, Conn) == "True" ? true : false;
            this.sObslugi = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "soMatterhorn", true, Conn) == "True" ? true : false;
            this.Link = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LinkMatterhorn", true, Conn);
            // Blank or whitespace-only settings fall back to the default feed address, so Link is
            // never blank after construction.
            if (string.IsNullOrWhiteSpace(this.Link))
            {
                this.Link = "http://www.matterhorn.pl/api/products.xml";
            }
        }

        public bool GetTowary(string _fileOut)
        {
            bool _state = true;
            XmlDocument _doc;
            string _xml = string.Empty;

            try
            {
                _doc = new XmlDocument();
                var _wser = new webserwis();
                _wser.Kodowanie = Encoding.UTF8;
                // This timeout is a hundred times the value used by the other requests in this
                // class.
                _wser.TimeOut = 6000000;
                _xml = _wser.GET(this.Link);
                if (_wser.Error != string.Empty)
                {
                    _state = false;
                    this.ErrMsg = _wser.Error;
                }
                else
                {
                    // Parsing before saving means a body that is not well-formed XML throws, lands
                    // in ErrMsg and leaves _fileOut unwritten. Save then writes the document out
                    // through XmlDocument rather than copying the raw response.
                    _doc.LoadXml(_xml);
                    _doc.Save(_fileOut);
                }

            }
            catch (Exception ee)
            {
                this.ErrMsg = ee.Message;
                _state = false;
            }
            finally
            {
                _doc = null;
                _xml = string.Empty;
            }
            return _state;
        }

        public bool GetTowary2(string _fileOut, string _id)

        {
            bool _state = true;
            XmlDocument _doc;
            string _xml = string.Empty;
            try
            {
                _doc = new XmlDocument();
                var _wser = new webserwis();
                _wser.Kodowanie = Encoding.UTF8;
                _wser.TimeOut = 60000;
                // login is used as shopId, and _id is concatenated without escaping, so _id must
                // already be valid in a query string.
                _xml = _wser.GET("http://www.intymnie.com/api/cennik_partner.php?shopId=" + login +  "&productId=" + _id);
                if (_wser.Error != string.Empty)
                {
                    _state = false;
                    this.ErrMsg = _wser.Error;
                }
                else
                {
                    _doc.LoadXml(_xml);
                    _doc.Save(_fileOut);
                    _state = true;
                    this.ErrMsg = string.Empty;
                }

            }
            catch (Exception ee)
            {
                this.ErrMsg = ee.Message;
                _state = false;
            }
            finally
            {
                _doc = null;
                _xml = string.Empty;
            }
            return _state;
        }

        public bool GetCheck()
        {
            bool _state = true;
            XmlDocument _doc;
            string _xml = string.Empty;

            try
            {
                _doc = new XmlDocument();
                var _wser = new webserwis();
                _wser.Kodowanie = Encoding.UTF8;
                _wser.TimeOut = 60000;
                // Checks the fixed default feed address rather than Link, and only parses the
                // response; nothing is written to disk.
                _xml = _wser.GET("http://www.matterhorn.pl/api/products.xml");
                if (_wser.Error != string.Empty)
                {
                    _state = false;
                    this.ErrMsg = _wser.Error;
                }
                else
                {
                    _doc.LoadXml(_xml);
                    _state = true;
                    this.ErrMsg = string.Empty;
                }

            }
            catch (Exception ee)
            {
                this.ErrMsg = ee.Message;
                _state = false;
            }
            finally
            {
                _doc = null;
                _xml = string.Empty;
            }
            return _state;
        }

        /// <summary>
        /// Percent-escapes the four characters that would split or alter a form field. '%' is
        /// replaced first so the '%' signs added by later replacements are not escaped again:
        /// "50%+a&amp;b" becomes "50%25%2Ba%26b". Null stays null, which string.Format renders as
        /// empty text.
        /// </summary>
        private static string EscapeFormValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("%", "%25").Replace("&", "%26").Replace("=", "%3D").Replace("+", "%2B");
        }

        public bool MakeOrder()
        {
            bool _state = true;
            var _wser = new webserwis();
            string output = string.Empty;

            try
            {
                // The body encoding for this call is ISO-8859-2, unlike the UTF-8 used by the feed
                // downloads.
                _wser.Kodowanie = Encoding.GetEncoding("ISO-8859-2");
                _wser.TimeOut = 60000;
                // The checksum hashes the password followed by the session id. The test note {13}
                // is appended directly after info. Linie {14} goes last, so it must already be
                // name=value pairs joined with '&'. In customer values '%', '&', '=' and '+' are
                // percent-escaped, other characters are left as they are. A null Kraj throws here
                // and ends up in ErrMsg.
                var args = string.Format("shopId={0}&sessionId={1}&checksum={2}&fdata={3}&sdata={4}&ulica={5}&nr_domu={6}&nr_lokalu={7}&miasto={8}&kod={9}&telefon={10}&email={11}&info={12}{13}&kraj={15}&id_przesylki=81&{14}",
                    this.login, this.SessionId, plik.HashString(this.pwd + this.SessionId), EscapeFormValue(this.Imie), EscapeFormValue(this.Nazwisko), EscapeFormValue(this.Ulica), EscapeFormValue(this.Nr_domu), EscapeFormValue(this.Nr_lokalu), EscapeFormValue(this.Miasto), EscapeFormValue(this.Kod), EscapeFormValue(this.Telefon), EscapeFormValue(this.Email), EscapeFormValue(this.Info), test ? "Zamówienie testowe proszę nie realizować" : string.Empty, this.Linie, EscapeFormValue(this.Kraj.ToLower()));
                output = _wser.POST("http://www.intymnie.com/api/makepartnerorder.php", args);
                if (_wser.Error != string.Empty)
                {
                    _state = false;
                    this.ErrMsg = _wser.Error;
                }
                else if (output.Contains("ERROR"))
                {
                    // Any response containing ERROR anywhere, case-sensitively, is a failure, and
                    // the whole response text becomes ErrMsg.
                    _state = false;
                    this.ErrMsg = output;
                }
                else
                {
                    var docResult = new XmlDocument();
                    // A body that is not XML throws here and is reported as a failure, even though
                    // the request itself went through.
                    docResult.LoadXml(output);
                    // Only a root element named OK supplies an order id; any other root still
                    // counts as success and leaves KluczObcy unchanged.
                    var okNode = docResult.SelectSingleNode("/OK");
                    if (okNode != null)
                    {
                        // A missing orderid attribute makes the indexer return null and the
                        // dereference throw, so the call is reported as failed.
                        this.KluczObcy = okNode.Attributes["orderid"].Value.ToString();

                    }
                    _state = true;
                    this.ErrMsg = string.Empty;
                }
            }
            catch (Exception ee)
            {
                this.ErrMsg = ee.Message;
                _state = false;
            }
            finally
            {
                _wser = null;
            }
            return _state;
        }
    }
}
