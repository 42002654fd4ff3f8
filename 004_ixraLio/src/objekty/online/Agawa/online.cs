/*
 * Fetches a product list and a description list from two fixed endpoints, both keyed by a user ID
 * from settings, and merges them into one XML file. The product request runs first, and the
 * description request runs only if the first succeeded. The saved file has a root element holding
 * a Produkty section with the towar elements and an Opisy section with the opis elements. Failures
 * set ErrMsg and return false, and GetCheck runs the whole merge into a temp file as a test.
 */
using System;
using System.Xml.Linq;

namespace ixraLio.objekty.online.Agawa
{
    public class online
    {
        string uid = string.Empty;
        string produkty_url = "http://www.agawa.pl/xml_sklepy/xml_towary.aspx";
        string opisy_url = "http://www.agawa.pl/xml_sklepy/xml_opisy.aspx";
        string errMsg = string.Empty;

        public string ErrMsg
        {
            get { return errMsg; }
        }

        public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
        {
            uid = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "AgawaUserID", true, Conn);
        }

        public bool GetCheck()
        {
            string tmpfile = System.IO.Path.GetTempFileName();
            var retVal = this.ProduktyXML(tmpfile);
            System.IO.File.Delete(tmpfile);
            return retVal;
        }

        public bool ProduktyXML(string _fileOut)
        {
            bool retVal = true;
            // A blank user ID stops before any request, because both addresses need it as the cmp
            // parameter.
            if (String.IsNullOrWhiteSpace(uid))
            {
                errMsg = "Nie podano ID użytkownika.";

                retVal = false;
            }
            else
            {
                try
                {
                    // Both responses are decoded as ISO-8859-2. The same webserwis instance serves
                    // both calls, so Error is read right after each one, before the next request.
                    var webserwis = new webserwis() { Kodowanie = System.Text.Encoding.GetEncoding("ISO-8859-2") };
                    string response = webserwis.GET(string.Format("{0}?cmp={1}", produkty_url, uid));

                    if (!string.IsNullOrWhiteSpace(webserwis.Error))
                    {
                        errMsg = webserwis.Error;
                        retVal = false;
                    }
                    else
                    {
                        string response2 = webserwis.GET(string.Format("{0}?cmp={1}", opisy_url, uid));

                        if (!string.IsNullOrWhiteSpace(webserwis.Error))
                        {
                            errMsg = webserwis.Error;
                            retVal = false;
                        }
                        else
                        {
                            XDocument xmlFile = new XDocument(new XElement("root"));
                            // Characters invalid in XML are stripped by
                            // zleZnaki.RemoveInvalidXmlChars before each parse. Descendants
                            // collects towar and opis elements at any depth, so any nesting in the
                            // source is flattened into the two sections. A parse error jumps to
                            // the catch and Save is never reached.
                            xmlFile.Root.Add(new XElement("Produkty", XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(response)).Root.Descendants("towar")));
                            xmlFile.Root.Add(new XElement("Opisy",    XDocument.Parse(zleZnaki.RemoveInvalidXmlChars(response2)).Root.Descendants("opis")));
                            xmlFile.Save(_fileOut);
                        }
                    }
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                    retVal = false;
                }
            }
            return retVal;
        }
    }
}
