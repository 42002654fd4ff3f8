/*
 * Builds a customer list from the documents that a Zamowienia.SellRocket instance fetches. Pobierz
 * passes it this instance's Wejscie and runs its Pobierz. If that returns true, each document is
 * turned into at most one Klient, keyed by F_NIP when present and by F_Mail otherwise. Wyslij does
 * not use Pobierz: it only rewrites the report's contractors, marking each as not received with a
 * normalized NIP, and returns false.
 */
using System;
using ixraLio.Eksport.Interface.Zamowienia;
using ixraLio.ERP.wyslij.kontrahenci;
using System.Linq;
using bralaVik.Helpers.New;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Klient
{
    internal class SellRocket : IKlient
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }
        public String ErrMsg { get; set; }

        public SellRocket()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public Boolean Wyslij(ref Raport _raport)
        {
            foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent xKontrahent in _raport.Kontrahent.Cast<ixraLio.ERP.wyslij.kontrahenci.kontrahent>())
            {
                xKontrahent.Msg = "Nie zaimplementowano!";
                xKontrahent.Odebrano = false;
                // Strips hyphens and spaces, so "123-45 6" becomes "123456". A null NIP throws
                // here.
                xKontrahent.NIP = xKontrahent.NIP.Replace("-", "").Replace(" ", "");
                xKontrahent.Nazwa = xKontrahent.Nazwa;
            }
            return false;
        }

        public List<ixraLio.Eksport.Interface.Klient.Klient> Pobierz()
        {
            List<ixraLio.Eksport.Interface.Klient.Klient> xLista = new List<ixraLio.Eksport.Interface.Klient.Klient>();
            Zamowienia.SellRocket xZamowienia = new Zamowienia.SellRocket();
            // The fetcher gets a new, empty event log list and the same Wejscie value this
            // instance holds, so input set on this object before the call steers the fetch.
            xZamowienia.evLog = new List<EventLogHelper>();
            xZamowienia.Wejscie = this.Wejscie;

            // If the fetch returns false, no document is read and an empty list is returned, with
            // ErrMsg left unchanged.
            if (xZamowienia.Pobierz())
            {
                foreach (bralaVik.web.dok xDoc in xZamowienia.Wyjscie.ListaZam.Dokumenty)
                {
                    ixraLio.Eksport.Interface.Klient.Klient xKlient;
                    // A document with F_NIP is matched by NIP; one without is matched by Mail
                    // against every entry, including company entries.
                    if (!String.IsNullOrEmpty(xDoc.F_NIP))
                    {
                        xKlient = xLista.Where(x => x.NIP == xDoc.F_NIP).FirstOrDefault();
                    }
                    else
                    {
                        xKlient = xLista.Where(x => x.Mail == xDoc.F_Mail).FirstOrDefault();
                    }
                    // Only the first document for a key creates a customer. Later matches add
                    // nothing, not even their addresses.
                    if (xKlient == null)
                    {
                        ixraLio.Eksport.Interface.Klient.Klient xK = new ixraLio.Eksport.Interface.Klient.Klient();
                        xK.Adresy = new List<ixraLio.Eksport.Interface.Klient.Adres>();
                        xK.CzyAdresDostawy = false;
                        xK.Eksport = true;
                        // Company fields depend on F_NIP: without it, Firma and NIP are empty and
                        // CzyFirma is false.
                        xK.Firma = !String.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_Nazwa : String.Empty;
                        xK.CzyFirma = !String.IsNullOrEmpty(xDoc.F_NIP) ? true : false;
                        // Id, first name and last name come from the document's Uzytkownik, while
                        // mail and phone come from the document's F_ fields.
                        xK.Id = xDoc.Uzytkownik.Id;
                        xK.Imie = xDoc.Uzytkownik.Imie;
                        xK.Mail = xDoc.F_Mail;
                        xK.Nazwisko = xDoc.Uzytkownik.Nazwisko;
                        xK.NIP = !String.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_NIP : String.Empty;
                        xK.PESEL = String.Empty;
                        xK.Telefon = xDoc.F_Telefon;
                        xK.Pracownik = new ixraLio.Eksport.Interface.Klient.Pracownik();
                        xK.Pracownik.Imie = xDoc.Uzytkownik.Imie;
                        xK.Pracownik.Mail = xDoc.F_Mail;
                        xK.Pracownik.Nazwisko = xDoc.Uzytkownik.Nazwisko;
                        xK.Pracownik.Telefon = xK.Telefon;
                        xK.REGON = String.Empty;
                        // The symbol comes from the document Id padded to 12 digits, so Id 457
                        // gives "s2sExp000000000457".
                        xK.Symbol = String.Format("s2sExp{0}", xDoc.Id.ToString().PadLeft(12, '0'));
                        foreach (bralaVik.web.adres xAdres in xDoc.Adresy)
                        {
                            // Only address types "2" and "3" are kept: "2" maps to dostawy and "3"
                            // to glowny. Every other type is dropped.
                            if (xAdres.Typ == "2" || xAdres.Typ == "3")
                            {
                                xK.Adresy.Add(
                                    new ixraLio.Eksport.Interface.Klient.Adres()
                                    {
                                        Id = (int)xAdres.Id,
                                        KodPocztowy = xAdres.Kod,
                                        Kraj = xAdres.Kraj,
                                        Miasto = xAdres.Miasto,
                                        Nazwa = xAdres.Nazwa,
                                        NIP = xAdres.NIP,
                                        NrDomu = String.Empty,
                                        NrLokalu = String.Empty,
                                        PelnaNazwa = xAdres.Nazwa,
                                        Symbol = String.Format("s2sExp{0}", xAdres.Id.ToString().PadLeft(12, '0')),
                                        Telefon = xAdres.Telefon,
                                        Typ = xAdres.Typ == "2" ? ixraLio.Eksport.Interface.Klient.TypAdresu.dostawy : ixraLio.Eksport.Interface.Klient.TypAdresu.glowny,
                                        Ulica = xAdres.Ulica
                                    }
                                );
                            }
                        }
                        // Two or more kept addresses set CzyAdresDostawy, whichever types they
                        // are.
                        if (xK.Adresy.Count > 1)
                        {
                            xK.CzyAdresDostawy = true;
                        }
                        // A customer with no kept address is not added. A later document with the
                        // same key can then create it again from its own data.
                        if (xK.Adresy.Count > 0)
                        { xLista.Add(xK); }
                    }
                }
            }
            
            // The list is never null: it is empty when the fetch fails or no document yields an
            // address.
            return xLista;
        }
    }
}
