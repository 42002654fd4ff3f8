/*
 * Exchanges customer data with a remote shop through form-encoded HTTP POST calls. Wyslij
 * serializes Wejscie.Kontrahenci to XML, posts it together with the login, password and source,
 * then parses the XML reply and writes a per-record status into the report passed by ref. Pobierz
 * posts the same credentials to a second endpoint and maps the XML reply, through ParsujKlientow,
 * into Klient objects. Wejscie must be filled before either call. Failures are reported through
 * the return value and ErrMsg rather than as exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Net;
using Z.EntityFramework.Extensions;
using ixraLio.Eksport.Interface.Klient.ResponseDefinition;

namespace ixraLio.Eksport.Interface.Klient
{
    class Webserwis : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }

        /// <summary>
        /// Set only on failure paths, and neither method clears it. Read it only after Wyslij
        /// returns false or Pobierz returns an empty list.
        /// </summary>
        public string ErrMsg { get; set; }

        public Webserwis()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Maps an operation to its endpoint by appending a file name to Wejscie.Url. Only
        /// DodajKlientow has a case, and any other value yields an empty string. Wejscie.Url is
        /// concatenated as is, so a base ending in "/" gives ".../plik,70.htm".
        /// </summary>
        protected virtual string GenerateUrl(Metody metoda)
        {            
            switch(metoda)
            {
                case Metody.DodajKlientow:
                    return Wejscie.Url + "plik,70.htm";
                default:
                    break;                
            };

            return string.Empty;
        }

        public bool Wyslij(ref ixraLio.ERP.wyslij.kontrahenci.Raport _raport)
        {
            bool wynik = false;
            string paczka = null;            

            try
            {
                // A serialization failure returns false before any network call is made, and the
                // report is left untouched.
                paczka = Serializacja.XmlSerializableObjectToString(Wejscie.Kontrahenci);
            }
            catch (Exception e)
            {
                ErrMsg = e.Message;
                return false;
            }


            ixraLio.objekty.webserwis webserwis = new ixraLio.objekty.webserwis();

            // Ampersands inside the XML are replaced by "::amp::"; the server side must reverse
            // this token. All values are form-encoded before sending.
            string parametry = $"&auth_user={WebUtility.UrlEncode(Wejscie.Login)}&auth_pwd={WebUtility.UrlEncode(Wejscie.Pwd)}&paczka={WebUtility.UrlEncode(paczka.Replace("&", "::amp::"))}&source={WebUtility.UrlEncode(Wejscie.Zrodlo)}";
            string odpowiedzSerwera = webserwis.POST(GenerateUrl(Metody.DodajKlientow), parametry);



            try
            {
                XmlDocument dokument = new XmlDocument();
                // An empty or malformed reply makes LoadXml throw. The catch below then turns that
                // into false plus ErrMsg.
                dokument.LoadXml(odpowiedzSerwera);

                // The whole batch counts as failed only when /koperta/error exists. Otherwise the
                // result is true, and the outcome of each contractor is read from its own
                // attributes.
                XmlNode errorNode = dokument.SelectSingleNode("/koperta/error");
                if (errorNode == null)  // wszystko przesłane bez błędnie
                {
                    wynik = true;
                    // Each kontrahent node is matched to a report entry by comparing ids as
                    // strings, so id="15" matches k.Id 15. Nodes with no matching entry are
                    // ignored.
                    XmlNodeList kontrahenci = dokument.SelectNodes("/koperta/kontrahenci/kontrahent");                    
                    foreach (XmlNode kontrahent in kontrahenci)
                    {
                        foreach (ERP.wyslij.kontrahenci.kontrahent k in _raport.Kontrahent)
                        {                            
                            // The id, msg and error attributes are read without null checks. If
                            // one is missing, the catch below sets the result to false, although
                            // report entries updated before that point keep their new values.
                            if (kontrahent.Attributes["id"].Value.ToString() == k.Id.ToString())
                            {
                                // msg is required, while action and sklepId are copied only when
                                // present.
                                k.Msg = kontrahent.Attributes["msg"].Value.ToString();
                                if (kontrahent.Attributes["action"] != null)
                                    k.Action = kontrahent.Attributes["action"].Value.ToString();
                                if (kontrahent.Attributes["sklepId"] != null)
                                    k.SklepID = kontrahent.Attributes["sklepId"].Value.ToString();

                                // Only "1" marks the contractor as not received. Any other value,
                                // such as "0", sets Odebrano to true.
                                if (kontrahent.Attributes["error"].Value.ToString() == "1")
                                {
                                    k.Odebrano = false;
                                }
                                else
                                {
                                    k.Odebrano = true;
                                }


                                foreach(ERP.wyslij.kontrahenci.adres adres in k.Adres)
                                {
                                    // The XPath finds the address under the contractor node with
                                    // the same id. If the reply has no such node, the address
                                    // keeps its earlier values.
                                    XmlNode adresNode = dokument.SelectSingleNode($"/koperta/kontrahenci/kontrahent[@id='{k.Id.ToString()}']/adresy/adres[@id='{adres.Id}']");
                                    if (adresNode != null)
                                    {
                                        adres.Msg = adresNode.Attributes["msg"].Value.ToString();                                        
                                        // Unlike on the contractor, sklepId and error on an
                                        // address are read unconditionally.
                                        adres.SklepID = adresNode.Attributes["sklepId"].Value.ToString();
                                        if (adresNode.Attributes["error"].Value.ToString() == "1")
                                        {
                                            adres.Odebrano = false;
                                        }
                                        else
                                        {
                                            adres.Odebrano = true;
                                        }
                                    }
                                }


                                foreach (ERP.wyslij.kontrahenci.pracownik pracownik in k.Pracownik)
                                {
                                    // Employees are resolved the same way as addresses, under a
                                    // pracownicy/pracownik path for the matching contractor.
                                    XmlNode pracownikNode = dokument.SelectSingleNode($"/koperta/kontrahenci/kontrahent[@id='{k.Id.ToString()}']/pracownicy/pracownik[@id='{pracownik.Id}']");
                                    if (pracownikNode != null)
                                    {
                                        pracownik.Msg = pracownikNode.Attributes["msg"].Value.ToString();
                                        pracownik.SklepID = pracownikNode.Attributes["sklepId"].Value.ToString();
                                        if (pracownikNode.Attributes["error"].Value.ToString() == "1")
                                        {
                                            pracownik.Odebrano = false;
                                        }
                                        else
                                        {
                                            pracownik.Odebrano = true;
                                        }
                                    }
                                }

                                // Stops at the first report entry with a matching Id, so if the
                                // report holds duplicate Ids only the first is updated.
                                break;
                            }
                        }
                    }

                }
                else // WYSTĄPIŁ JAKIŚ BŁĄD
                {
                    if (errorNode != null)
                    {
                        wynik = false;
                        // The error text is taken from /koperta/msg and not from the error node.
                        // Without msg, a fixed message is stored instead.
                        XmlNode msgNode = dokument.SelectSingleNode("/koperta/msg");
                        if (msgNode != null)
                        {
                            ErrMsg = msgNode.InnerText;
                        }
                        else
                        {
                            ErrMsg = "Nie zwrócono błędu.";
                        }                      
                    }
                } 
                
            }
            catch (Exception e)
            {
                wynik = false;
                ErrMsg = e.Message;
            }

            return wynik;
        }

        /// <summary>
        /// Returns an empty list when the reply is blank or cannot be parsed or mapped, with the
        /// reason placed in ErrMsg.
        /// </summary>
        public List<Klient> Pobierz()
        {
            List<Klient> wynik = new List<Klient>();

            ixraLio.objekty.webserwis webserwis = new ixraLio.objekty.webserwis();

            string parametry = $"&auth_user={WebUtility.UrlEncode(Wejscie.Login)}&auth_pwd={WebUtility.UrlEncode(Wejscie.Pwd)}&source={WebUtility.UrlEncode(Wejscie.Zrodlo)}";            
            // This endpoint is built inline rather than through GenerateUrl, so overriding
            // GenerateUrl does not change it.
            string odpowiedzSerwera = webserwis.POST($"{Wejscie.Url}plik,550.htm", parametry);

            if (!string.IsNullOrWhiteSpace(odpowiedzSerwera))
            {
                try
                {                    
                    // The mapping runs fully inside ToList before the assignment, so any exception
                    // leaves wynik as the empty list and no partial results are returned.
                    // CzyAdresDostawy is true when any address has Typ 1, and Eksport is always
                    // true. A missing or empty Pracownik is replaced by defaults built from the
                    // client's own Mail.
                    wynik = ParsujKlientow(odpowiedzSerwera).Select(o => new Klient()
                    {
                        CzyAdresDostawy = o.Adresy.Where(adres => adres.Typ == 1).Select(adres => adres).FirstOrDefault() == null ? false : true,
                        CzyFirma = o.CzyFirma == 1 ? true : false,
                        Eksport = true,
                        Firma = o.Firma,
                        Id = o.Id,
                        Imie = o.Imie,
                        Mail = o.Mail,
                        Nazwisko = o.Nazwisko,
                        NIP = o.NIP,
                        PESEL = o.PESEL,
                        REGON = o.REGON,
                        Symbol = o.Symbol,
                        Telefon = o.Telefon,
                        Pracownik = new Pracownik()
                        {
                            Imie = !string.IsNullOrEmpty(o.Pracownik?.Imie) ? o.Pracownik.Imie : "Domyślny",
                            Mail = !string.IsNullOrEmpty(o.Pracownik?.Mail) ? o.Pracownik.Mail : o.Mail,
                            Nazwisko = !string.IsNullOrEmpty(o.Pracownik?.Nazwisko) ? o.Pracownik.Nazwisko : string.Empty,
                            Telefon = !string.IsNullOrEmpty(o.Pracownik?.Telefon) ? o.Pracownik.Telefon : string.Empty,
                        },
                        Adresy = o.Adresy.Select(a => new Adres()
                        {
                            Id = a.Id,
                            KodPocztowy = a.KodPocztowy,                            
                            Kraj = a.Kraj,
                            Miasto = a.Miasto,
                            Nazwa = a.Nazwa,
                            NIP = a.NIP,
                            NrDomu = a.NrDomu,
                            NrLokalu = a.NrLokalu,
                            PelnaNazwa = a.PelnaNazwa,
                            Symbol = a.Symbol,
                            Telefon = a.Telefon,
                            Typ = (TypAdresu)a.Typ,
                            Ulica = a.Ulica
                        }).ToList()
                    }).ToList();
                    
                }
                catch (Exception e)
                {
                    ErrMsg = e.Message;
                }
            }
            else
            {
                ErrMsg = "Błędna odpowiedź serwera, zostały zwrócone puste dane, brak możliwości odczytania klientów.";
            }

            return wynik;
        }       

        /// <summary>
        /// Deserializes the whole koperta envelope and returns its Klient entries as a list in
        /// document order. A new XmlSerializer is built on each call. Malformed XML or a wrong root
        /// element makes Deserialize throw, and Pobierz catches that exception.
        /// </summary>
        private List<kopertaKlient> ParsujKlientow(string klienciXML)
        {   
            XmlSerializer ser = new XmlSerializer(typeof(koperta));
            using (StringReader reader = new StringReader(klienciXML))
            {
                return ((koperta)ser.Deserialize(reader)).Klienci.ToList();
            }
        }
    }
}
