/*
 * Sends payments to a shop web service and records the shop's answer for each one. Export
 * serializes Wejscie.Platnosci to UTF-8 XML. Depending on Wejscie.Webserwis, it posts the XML
 * either to a PrestaShop module endpoint or to a generic form endpoint. It then parses the XML
 * reply and sets Msg and Odebrano on the matching payments of _raport. Wejscie must be filled in
 * before Export is called.
 */
using ixraLio.ERP.raporty.platnosci;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace ixraLio.Eksport.Interface.Platnosc
{
    internal class Webserwis : IPlatnosc
    {
        //Zmienne dla logowania do sklepu i podstawowe
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// Caller-supplied list that receives an error entry when the PrestaShop branch logs a
        /// failure. The constructor does not create it.
        /// </summary>
        public List<bralaVik.Helpers.New.EventLogHelper> evLog { get; set; }
        public Webserwis() 
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        public bool Export(ref Raport _raport)
        {
            // rb stays false unless the reply is parsed. Each early exit returns false with ErrMsg
            // set.
            bool rb = false;
            ErrMsg = string.Empty;
            string paczka = null;

            try
            {
                // A serialization failure returns false at once, before any request is sent.
                XmlSerializer xs = new XmlSerializer(typeof(ixraLio.ERP.raporty.platnosci.Raport));
                XmlTextWriter xtw = new XmlTextWriter(new System.IO.MemoryStream(), Encoding.UTF8);
                xs.Serialize((XmlWriter)xtw, Wejscie.Platnosci);
                paczka = Serializacja.UTF8ByteArrayToString(((System.IO.MemoryStream)xtw.BaseStream).ToArray());                
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                return rb;
            }

            string reply = string.Empty;

            // Only these three exact strings select the PrestaShop endpoint. Any other value,
            // including null, uses the plik,242.htm form post.
            if (Wejscie.Webserwis == "PrestaShop 1.6" || Wejscie.Webserwis == "PrestaShop 8.x" || Wejscie.Webserwis == "PrestaShop 9.x")
            {
                ixraLio.Eksport.Shops.NewWebservice ns0 = new ixraLio.Eksport.Shops.NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                ns0 = new ixraLio.Eksport.Shops.NewWebservice(Wejscie.ConnStrEmo, Wejscie.IdUstawienia);
                ns0.POSTParams.Add(new SendHelper.Params() { paramName = "auth_user", paramValue = Wejscie.Login });
                ns0.POSTParams.Add(new SendHelper.Params() { paramName = "auth_pwd", paramValue = Wejscie.Pwd });
                ns0.POSTParams.Add(new SendHelper.Params() { paramName = "Paczka", paramValue = paczka.Replace("&", "::amp::") });
                ns0.POSTParams.Add(new SendHelper.Params() { paramName = "Source", paramValue = Wejscie.Zrodlo });
                // The endpoint is built by replacing "webserwis/" in Url with the module path. If
                // Url does not contain "webserwis/", the request goes to Url unchanged.
                ixraLio.Eksport.Shops.NewWebservice.Msg msg=ns0.POST(Wejscie.Url.Replace("webserwis/", "modules/emo_invoices/settlements.php"));
                
                if(!string.IsNullOrWhiteSpace(msg.ErrMsg))
                {
                    reply = msg.BodyStr;
                }
                else
                {
                    // The entry carries ns0.ErrMsg, the shop id and the Error type. reply stays
                    // empty on this path, so LoadXml below throws and Export returns false.
                    evLog.Add(new bralaVik.Helpers.New.EventLogHelper() { 
                        ErrMsg=string.Format("Błąd podczas wgrywania płatności na sklep internetowy. Opis: {0}",ns0.ErrMsg),
                        ShopId=Wejscie.IdUstawienia,
                        Type= bralaVik.Helpers.New.EventType.Error
                    });
                }
            }
            else
            {
                ixraLio.objekty.webserwis webserwis = new ixraLio.objekty.webserwis();
                // As in the other branch, '&' in the package becomes "::amp::"; the package, login,
                // password and source are then URL-encoded for the form body.
                string dane = string.Format("paczka={0}", HttpUtility.UrlEncode(paczka.Replace("&","::amp::")));
                dane += string.Format("&auth_user={0}&auth_pwd={1}&zrodlo={2}", HttpUtility.UrlEncode(Wejscie.Login), HttpUtility.UrlEncode(Wejscie.Pwd), HttpUtility.UrlEncode(Wejscie.Zrodlo));
                // plik,242.htm is appended with no separator, so Url must already end with one.
                reply = webserwis.POST(Wejscie.Url + "plik,242.htm", dane);
            }
            

            try
            {
                XmlDocument xm = new XmlDocument();
                // An empty or non-XML reply throws here, and Export returns false with the
                // parser's message in ErrMsg.
                xm.LoadXml(reply);
                // For each payment node, the first payment of _raport with the same Id gets the
                // node's msg. Odebrano is false when error is "1" and true for any other value.
                // For example, id="5" error="0" marks payment 5 as received. Payments absent from
                // the reply keep their previous values.
                foreach (XmlNode node in xm.SelectNodes("/koperta/platnosci/platnosc"))
                {
                    foreach (ixraLio.ERP.raporty.platnosci.platnosc platnosc in _raport.Platnosci)
                    {
                        // A node missing the id, msg or error attribute throws, and payments
                        // updated before it stay updated.
                        if (node.Attributes["id"].Value.ToString() == platnosc.Id)
                        {
                            platnosc.Msg = node.Attributes["msg"].Value.ToString();
                            if (node.Attributes["error"].Value.ToString() == "1")
                            {
                                platnosc.Odebrano = false;
                                break;
                            }
                            else
                            {
                                platnosc.Odebrano = true;
                                break;
                            }
                        }
                    }
                }
                // True means the reply was read, not that every payment was accepted. The outcome
                // for each payment is in Odebrano.
                rb = true;
            }
            catch (Exception ex)
            {
                ErrMsg = ex.Message;
                rb = false;
            }
            finally { }
            return rb;
        }
    }
}
