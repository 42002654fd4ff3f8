/*
 * Posts the values in Wejscie.Gradacja, or a caller-supplied XML fragment, together with the login
 * and password to plik,331.htm under Wejscie.Url, then reads the XML reply. Both methods follow
 * the same path: clear ErrMsg, build a form-style body, send it through webserwis.POST, and search
 * the reply for /koperta/przy elements with error='1'. Each such element adds a line to ErrMsg and
 * an Error entry to evLog and makes the method return false. A reply that fails to load as XML is
 * caught, putting the exception text in ErrMsg and an Exception entry in evLog. evLog is never
 * cleared, so entries build up across calls.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Gradacja
{
    class Webserwis : IGradacja
    {

        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public List<EventLogHelper> evLog { get; set; }

        public Webserwis()
        {
            Wejscie = new input();
            Wyjscie = new output();
            evLog = new List<EventLogHelper>();
        }
        public bool Dokladnie()
        {
            // Starts false; only a reply that parses and holds no error element sets it to true.
            bool result = false;
            // Cleared first because error messages are appended with += below; otherwise text from
            // the previous call would remain.
            ErrMsg = string.Empty;
            ixraLio.objekty.webserwis wb = new ixraLio.objekty.webserwis();
            // Values are URL-encoded, so an &, = or space inside a field stays in that field.
            string param = string.Format("p_PN={0}&od={1}&cena={2}&sk={3}&kqs={4}&do={5}"
                    , System.Net.WebUtility.UrlEncode(Wejscie.Gradacja.Symbol)
                    , Wejscie.Gradacja.Przedzial
                    , Wejscie.Gradacja.Cena
                    , Wejscie.Gradacja.SK
                    , Wejscie.Gradacja.DlaKQS
                    , Wejscie.Gradacja.PrzedzialDo
                    );


            // Credentials follow the data fields, both URL-encoded. For Symbol 'AB 1', Przedzial
            // '10', Cena '5' and the other fields empty, the body becomes
            // p_PN=AB+1&od=10&cena=5&sk=&kqs=&do=&auth_user=...&auth_pwd=....
            param = param + string.Format("&auth_user={0}&auth_pwd={1}", System.Net.WebUtility.UrlEncode(Wejscie.Login), System.Net.WebUtility.UrlEncode(Wejscie.Pwd));


            // The path is joined to Wejscie.Url by plain concatenation, so Url must end with a
            // slash. This call sits outside the try, so an exception from POST reaches the caller
            // and is not logged.
            string content = wb.POST(Wejscie.Url + "plik,331.htm", param);
            try
            {
                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                XmlDoc.LoadXml(content);
                System.Xml.XmlNodeList nList;
                // Matches every przy child of a koperta root whose error attribute is exactly '1'.
                // A reply with a different root, or with no such elements, counts as success.
                nList = XmlDoc.SelectNodes("/koperta/przy[@error='1']");
                if (nList != null && nList.Count > 0)
                {
                    result = false;
                    foreach (System.Xml.XmlNode node in nList)
                    {
                        // If msg or name is missing, Attributes[...] returns null and .Value
                        // throws. The catch below then replaces the ErrMsg collected so far, but
                        // log entries added before the failure stay.
                        string msg = node.Attributes["msg"].Value.ToString();
                        string ps = node.Attributes["name"].Value.ToString(); ;
                        result = false;
                        // One entry per error element, with msg shown as the action and name as
                        // the error text, tagged with the settings id from Wejscie.
                        evLog.Add(new EventLogHelper {
                            ErrMsg = string.Format("Błąd podczas wysyłaniu gradacji produktu. {0} Akcja: {1}{0}. Błąd: {2}", System.Environment.NewLine, msg, ps),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error,
                            SKU = string.Empty,
                            StackTrace = string.Empty
                        });

                        // Each message ends with a newline, so two errors give m1, newline, m2,
                        // newline.
                        ErrMsg += string.Format("{0}{1}", msg, System.Environment.NewLine);
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                result = false;
                // Overwrites any messages gathered before the exception.
                ErrMsg = e.Message;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas wysyłania gradacji produktu. Brak zgodności z XML. Opis błędu: {0}", e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Exception,
                    SKU = string.Empty,
                    StackTrace = string.Empty
                });
            }
            return result;
        }

        /// <summary>
        /// Sends many items in one request: the caller's xml is wrapped in a gradacje element, and
        /// only SK is taken from Wejscie.Gradacja.
        /// </summary>
        public bool Szybko(string xml)
        {
            bool result = false;
            // Reset for the same reason as in Dokladnie, because messages are appended below.
            ErrMsg = string.Empty;
            ixraLio.objekty.webserwis wb = new ixraLio.objekty.webserwis();
            // The XML is URL-encoded, so characters such as & or + inside it reach the service
            // unchanged.
            string param = string.Format("xml={0}&metoda=szybka&sk={1}", System.Net.WebUtility.UrlEncode(string.Format("<gradacje>{0}</gradacje>", xml)), Wejscie.Gradacja.SK);


            // With xml '<g/>', the body starts
            // xml=%3Cgradacje%3E%3Cg%2F%3E%3C%2Fgradacje%3E&metoda=szybka&sk=, followed by the
            // encoded credentials.
            param = param + string.Format("&auth_user={0}&auth_pwd={1}", System.Net.WebUtility.UrlEncode(Wejscie.Login), System.Net.WebUtility.UrlEncode(Wejscie.Pwd));


            string content = wb.POST(Wejscie.Url + "plik,331.htm", param);
            try
            {
                System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
                XmlDoc.LoadXml(content);
                System.Xml.XmlNodeList nList;
                // The reply is checked exactly as in Dokladnie, so a missing attribute again ends
                // in the catch.
                nList = XmlDoc.SelectNodes("/koperta/przy[@error='1']");
                if (nList != null && nList.Count > 0)
                {
                    result = false;
                    foreach (System.Xml.XmlNode node in nList)
                    {
                        string msg = node.Attributes["msg"].Value.ToString();
                        string ps = node.Attributes["name"].Value.ToString(); ;
                        result = false;
                        // Here ErrMsg is extended before the log entry is added, and the logged
                        // text names the szybka method.
                        ErrMsg += string.Format("{0}{1}", msg, System.Environment.NewLine);
                        evLog.Add(new EventLogHelper
                        {
                            ErrMsg = string.Format("Błąd podczas wysyłaniu gradacji produktu metodą szybka. {0} Akcja: {1}{0}. Błąd: {2}", System.Environment.NewLine, msg, ps),
                            ShopId = Wejscie.IdUstawienia,
                            Type = EventType.Error,
                            SKU = string.Empty,
                            StackTrace = string.Empty
                        });
                    }
                }
                else
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                result = false;
                ErrMsg = e.Message;
                evLog.Add(new EventLogHelper
                {
                    ErrMsg = string.Format("Błąd podczas wysyłania gradacji produktu. Brak zgodności z XML. Opis błędu: {0}", e.Message),
                    ShopId = Wejscie.IdUstawienia,
                    Type = EventType.Exception,
                    SKU = string.Empty,
                    StackTrace = string.Empty
                });
            }
            return result;
        }
    }
}
