/*
 * Sends related-product links to a shop web service as one XML package. Szybka serializes
 * Wejscie.Powiazany to UTF-8 XML and posts it as a form, with login, password and source, to Url
 * plus plik,212.htm. It then reads the XML reply and collects a message for each link the shop
 * flags with error='1'.
 */
using System;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Powiazany
{
    internal class Webserwis : IPowiazany
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        public Webserwis() 
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        public bool Szybka()
        {
            ErrMsg=string.Empty;
            // rm starts true, so a valid reply with no flagged nodes counts as success.
            bool rm = true;
            string xmlString = null;
            try
            {
                // A serialization failure returns false before any request is made.
                XmlSerializer xs = new XmlSerializer(typeof(ixraLio.ERP.raporty.powiazane.Raport));
                XmlTextWriter xmlTextWriter = new XmlTextWriter(new System.IO.MemoryStream(), Encoding.UTF8);
                xs.Serialize((XmlWriter)xmlTextWriter, Wejscie.Powiazany);
                xmlString = Serializacja.UTF8ByteArrayToString(((System.IO.MemoryStream)xmlTextWriter.BaseStream).ToArray());
            }
            catch (Exception ex)
            {
                ErrMsg = "Błąd przy serializacji powiązanych. Opis:" + ex.Message;
                return false;
            }
            try
            {
                ixraLio.objekty.webserwis webserwis = new ixraLio.objekty.webserwis();
                // The XML is URL-encoded because it travels as a single form field. Login,
                // password and source are URL-encoded as well.
                string dane = string.Format("paczka={0}", HttpUtility.UrlEncode(xmlString));
                dane += string.Format("&auth_user={0}&auth_pwd={1}&zrodlo={2}", HttpUtility.UrlEncode(Wejscie.Login), HttpUtility.UrlEncode(Wejscie.Pwd), HttpUtility.UrlEncode(Convert.ToString(Wejscie.Zrodlo)));
                // plik,212.htm is appended with no separator, so Url must already end with one.
                string reply = webserwis.POST(Wejscie.Url + "plik,212.htm", dane);

                XmlDocument xm = new XmlDocument();
                xm.LoadXml(reply);
                // Each flagged node appends its master code and msg to ErrMsg, with no separator,
                // and sets rm to false. The remaining nodes are still read. A node without a msg
                // or master attribute throws.
                foreach (XmlNode node in xm.SelectNodes("/koperta/powiazane/powiazany[@error='1']"))
                {
                    string msg = node.Attributes["msg"].Value.ToString();
                    string mid = node.Attributes["master"].Value.ToString();
                    ErrMsg += string.Format("Błąd przy aktualizacji produktów powiązanych. Kod: {0}. Opis błędu: {1}", mid, msg);
                    rm = false;
                }
            }
            catch (Exception ex)
            {
                // This assignment replaces ErrMsg rather than appending, so messages from flagged
                // nodes are lost if an exception follows. An empty or non-XML reply also ends up
                // here.
                ErrMsg = "Wysyłanie powiazanych. Opis : " + ex.Message;
                rm = false;
            }
            finally { }
            return rm;
        }
    }
}
