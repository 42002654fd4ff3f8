/*
 * Reads the carrier list from a web service that answers in XML. GETspedytorzy posts the
 * URL-encoded Wejscie.Login and Wejscie.Pwd to Wejscie.Url plus a fixed page name, then adds one
 * entry per /koperta/spedytorzy/spedytor node after an Id 0 placeholder with SKU "0". A reply that
 * fails to parse, or a node without its attributes, keeps the entries gathered so far and puts the
 * exception text in ErrMsg.
 */
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;
using ixraLio.objekty;

namespace ixraLio.Eksport.Interface.Spedytorzy
{
    class Webserwis : ISpedytorzy
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Webserwis()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            this.ErrMsg = string.Empty;
        }

        public List<Status.ShopStatus> GETspedytorzy()
        {
            List<Status.ShopStatus> ret = new List<Status.ShopStatus>();
            ret.Add(new Status.ShopStatus() { Id = 0, Name = "-bez wyboru-", SKU = "0" });

            webserwis http = new webserwis();
            string postData = string.Format("&auth_user={0}&auth_pwd={1}", System.Net.WebUtility.UrlEncode(Wejscie.Login), System.Net.WebUtility.UrlEncode(Wejscie.Pwd));
            // The POST runs outside the try, so an exception thrown by it reaches the caller
            // instead of ErrMsg.
            string r = http.POST(Wejscie.Url + "plik,53.htm", postData);
            
            try
            {
                System.Xml.XmlDocument XmlDox = new System.Xml.XmlDocument();
                XmlDox.LoadXml(r);
                // prawidłowa odpowiedź: koperta error ( koperta 1/0)
                System.Xml.XmlNode nodeErr = XmlDox.SelectSingleNode("/koperta/error");
                // With no spedytor nodes, only the placeholder is returned.
                System.Xml.XmlNodeList nodeList = XmlDox.SelectNodes("/koperta/spedytorzy/spedytor");

                foreach (System.Xml.XmlNode xNode in nodeList)
                {
                    int spedytorId = 0;
                    // A non-numeric id leaves spedytorId at 0, and ids of 0 or below are skipped;
                    // for example, id="7" adds Id 7 and id="abc" adds nothing.
                    int.TryParse(xNode.Attributes["id"].Value.ToString(), out spedytorId);
                    if (spedytorId <= 0)
                        continue;

                    // SKU is left unset, unlike the placeholder, whose SKU is "0".
                    Status.ShopStatus spedytor = new Status.ShopStatus();

                    spedytor.Id = spedytorId;
                    spedytor.Name = xNode.Attributes["nazwa"].Value.ToString();

                    ret.Add(spedytor);
                }

            }
            catch (Exception ex)
            {
                this.ErrMsg = " Wyjątek podczas pobierania spedytorów:. Opsi: " + ex.Message;
            }

            return ret;
        }
    }
}
