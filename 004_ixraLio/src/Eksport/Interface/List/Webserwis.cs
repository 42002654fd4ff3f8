/*
 * Serializes Wejscie.List to UTF-8 XML, posts it with credentials and source to the shop's
 * plik,267.htm page, and copies the shop's XML answer onto the waybills of _raport. An error node
 * under the koperta root fails the whole batch, with koperta/msg as ErrMsg. Otherwise each
 * returned list node is matched to a waybill by its dokument attribute. Parse failures give false
 * with ErrMsg, while an exception from the POST itself is not caught here.
 */
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;

namespace ixraLio.Eksport.Interface.List
{
    class Webserwis : IList
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }     

        public string ErrMsg { get; set; }

        public Webserwis()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Export(ref ixraLio.ERP.wyslij.listy.listy _raport)
        {
            bool res = false;

            ErrMsg = string.Empty;

            string requestBody = null;
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(ixraLio.ERP.wyslij.listy.listy));
                System.Xml.XmlTextWriter writer = new System.Xml.XmlTextWriter(new System.IO.MemoryStream(), System.Text.Encoding.UTF8);
                serializer.Serialize(writer, Wejscie.List);
                // If serialization fails, the error is kept in ErrMsg and Export returns false
                // without posting anything.
                requestBody = Serializacja.UTF8ByteArrayToString(((System.IO.MemoryStream)writer.BaseStream).ToArray());
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                res = false;
                return res;
            }

            objekty.webserwis webService = new objekty.webserwis();
            // Ampersands in the XML are escaped as ::amp:: for the server; all values are
            // form-encoded before sending.
            string parametry_post = string.Format("&auth_user={0}&auth_pwd={1}&listy={2}&source={3}", new object[] { HttpUtility.UrlEncode(Wejscie.Login), HttpUtility.UrlEncode(Wejscie.Pwd), HttpUtility.UrlEncode(requestBody.Replace("&", "::amp::")), HttpUtility.UrlEncode(Wejscie.Zrodlo) });
            // Wejscie.Url is concatenated as is, so it must end with a slash for the page name to
            // follow it.
            string listyRes = webService.POST(Wejscie.Url + "plik,267.htm", parametry_post);

            //Bez przeszkód odpowiedz otrzymana ze sklepu musi miec postac xml'a
            try
            {
                XmlDocument doc = new XmlDocument();
                // A reply that is not well-formed XML throws here and is caught below with res
                // false.
                doc.LoadXml(listyRes);

                XmlNode errorNode = doc.SelectSingleNode("/koperta/error");
                if (errorNode == null)
                {
                    res = true;
                    // jeżeli nie bylo bledu i przetworzono wszystkie listy przewozowe, to szukamy odpowiedzi dla kazdego przetworzonego rekordu
                    foreach (XmlNode n in doc.SelectNodes("/koperta/listy/list"))
                    { 
                        // Each returned node is checked against the waybills in order, and the
                        // break stops at the first one with the same Dokument; waybills with no
                        // returned node keep their previous values.
                        foreach (ixraLio.ERP.wyslij.listy.list b in _raport.Listy_przewozowe)
                        {
                            // A node missing dokument, msg, action or error throws, ending the
                            // loop with res false while waybills already updated keep their new
                            // values.
                            if (n.Attributes["dokument"].Value.ToString() == b.Dokument)
                            {
                                b.Msg = n.Attributes["msg"].Value.ToString();
                                b.Action = n.Attributes["action"].Value.ToString();
                                // Only "1" marks an error; any other value counts as received.
                                if (n.Attributes["error"].Value.ToString() == "1")
                                {
                                    b.Odebrano = false;
                                    break;
                                }
                                else
                                {
                                    b.Odebrano = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                    if (errorNode != null)
                    {
                        res = false;
                        XmlNode msg = doc.SelectSingleNode("/koperta/msg");
                        if (msg != null)
                        {
                            ErrMsg = msg.InnerText;
                        }
                        else
                        {
                            // An error node without a message still fails the export, with a fixed
                            // text in ErrMsg.
                            ErrMsg = "Nie zwrócono błędu.";
                        }
                    }
            }
            catch (Exception e)
            {
                res = false;
                ErrMsg = e.Message;
            }
            finally
            {
            }
            return res;
        }
    }
}
