/*
 * Builds client records for the RRUP connector from order documents and answers export requests
 * with a not-implemented result. Pobierz runs the order reader from the Zamowienia namespace with
 * this object's Wejscie, then turns each order's buyer data into a Klient, merging orders by tax
 * number or, when there is none, by e-mail. Wyslij sends nothing: it marks each kontrahent as not
 * received and only normalises its NIP.
 */
using bralaVik;
using bralaVik.Helpers.New;
using bralaVik.web;
using ixraLio.Eksport.Interface.Zamowienia;
using ixraLio.ERP.wyslij.kontrahenci;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    internal class RRUP : IKlient
    {
        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }

        public string ErrMsg { get; set; }

        public RRUP()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        /// <summary>
        /// Always returns false; each kontrahent gets a not-implemented message and Odebrano set to
        /// false.
        /// </summary>
        public bool Wyslij(ref Raport _raport)
        {
            foreach (kontrahent _k in _raport.Kontrahent.Cast<kontrahent>())
            {
                _k.Msg = "Nie zaimplementowano!";
                _k.Odebrano = false;

                // Removes dashes and spaces, e.g. "123-456 78" becomes "12345678".
                _k.NIP = _k.NIP.Replace("-", "").Replace(" ", "");
                _k.Nazwa = _k.Nazwa;
            }

            return false;
        }

        public List<Klient> Pobierz()
        {
            var xReturn = new List<Klient>();

            // The order reader shares this object's input settings; if its Pobierz fails, an empty
            // list is returned.
            var xZ = new Zamowienia.RRUP();
            xZ.evLog = new List<EventLogHelper>();
            xZ.Wejscie = this.Wejscie;
            if (xZ.Pobierz())
            {
                foreach (dok xDoc in xZ.Wyjscie.ListaZam.Dokumenty)
                {
                    Klient xKlient = null;
                    // Orders from a buyer already in the result are matched by NIP when the order
                    // has one, otherwise by e-mail.
                    if (!string.IsNullOrEmpty(xDoc.F_NIP))
                    {
                        xKlient = xReturn.Where(a => a.NIP == xDoc.F_NIP).FirstOrDefault();
                    }
                    else
                    {
                        xKlient = xReturn.Where(a => a.Mail == xDoc.F_Mail).FirstOrDefault();
                    }

                    // Only the first order of a matched buyer creates the client; later orders
                    // from the same buyer add nothing.
                    if(xKlient == null)
                    {
                        var xK = new Klient();
                        xK.Adresy = new List<Adres>();
                        xK.CzyAdresDostawy = false;
                        xK.Eksport = true;
                        xK.Firma = (!string.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_Nazwa : string.Empty);
                        xK.CzyFirma = (!string.IsNullOrEmpty(xDoc.F_NIP) ? true : false);
                        xK.Id = xDoc.Uzytkownik.Id;
                        xK.Imie = xDoc.Uzytkownik.Imie;
                        xK.Mail = xDoc.F_Mail;
                        xK.Nazwisko = xDoc.Uzytkownik.Nazwisko;
                        xK.NIP = (!string.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_NIP : string.Empty);
                        xK.PESEL = string.Empty;
                        xK.Telefon = xDoc.F_Telefon;
                        xK.Pracownik = new Pracownik()
                        {
                            Imie = xDoc.Uzytkownik.Imie,
                            Mail = xDoc.F_Mail,
                            Nazwisko = xDoc.Uzytkownik.Nazwisko,
                            Telefon = xK.Telefon
                        };

                        xK.REGON = string.Empty;
                        // The symbol comes from the order document's id padded to twelve digits,
                        // e.g. 42 gives "s2sExp000000000042".
                        xK.Symbol = string.Format("s2sExp{0}", xDoc.Id.ToString().PadLeft(12, '0'));

                        foreach (bralaVik.web.adres _adr in xDoc.Adresy)
                        {
                            // Address type "2" becomes the main address and "3" the delivery
                            // address; all other types are ignored.
                            if (_adr.Typ == "2" || _adr.Typ == "3")
                            {
                                xK.Adresy.Add(new Adres()
                                {
                                    Id = (int)_adr.Id,
                                    KodPocztowy = _adr.Kod,
                                    Kraj = _adr.Kraj,
                                    Miasto = _adr.Miasto,
                                    Nazwa = _adr.Nazwa,
                                    NIP = _adr.NIP,
                                    NrDomu = string.Empty,
                                    NrLokalu = string.Empty,
                                    PelnaNazwa = _adr.Nazwa,
                                    Symbol = string.Format("s2sExp{0}", _adr.Id.ToString().PadLeft(12, '0')),
                                    Telefon = _adr.Telefon,
                                    Typ = (_adr.Typ == "2" ? TypAdresu.glowny : TypAdresu.dostawy),
                                    Ulica = _adr.Ulica
                                });
                            }
                        }

                        if (xK.Adresy.Count > 1)
                        {
                            xK.CzyAdresDostawy = true;
                        }

                        // A client is kept only when at least one address of type 2 or 3 was
                        // found.
                        if (xK.Adresy.Count > 0)
                        {
                            xReturn.Add(xK);
                        }
                    }
                }
            }

            return xReturn;
        }
    }
}
