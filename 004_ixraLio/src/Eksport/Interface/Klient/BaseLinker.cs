/*
 * Builds a customer list from BaseLinker orders: Pobierz runs Zamowienia.BaseLinker.Pobierz with
 * this instance's Wejscie, then turns each order document into a Klient. Orders are merged by NIP,
 * or by mail when the order has no NIP. Only the first order that yields a customer supplies its
 * data and addresses. If the order fetch fails, an empty list is returned and ErrMsg is not set.
 * Wyslij is refused with a fixed message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using bralaVik.web;
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.objekty.ShopEngines.BaseLinker;
using adres = bralaVik.web.adres;

namespace ixraLio.Eksport.Interface.Klient
{
    class BaseLinker : BaseLinkerConnectableWithInput, IKlient
    {
        private output _wyjscie;
        private string _errMsg;

        public output Wyjscie
        {
            get { return _wyjscie; }
            set { _wyjscie = value; }
        }

        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }


        public BaseLinker()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Wyslij(ref Raport _raport)
        {
            ErrMsg = "Eksport kontrahentów do BaseLinker nie jest dostępny";

            return false;
        }

        public List<Klient> Pobierz()
        {
            List<Klient> _listaKlient = new List<Klient>();

            Zamowienia.BaseLinker _baseLinkerZamowienia = new Zamowienia.BaseLinker();
            // Gives the order reader its own empty log list; the entries are not passed back to
            // the caller.
            _baseLinkerZamowienia.evLog = new List<bralaVik.Helpers.New.EventLogHelper>();
            // The same input object is shared, so settings placed on this instance's Wejscie also
            // govern the order fetch.
            _baseLinkerZamowienia.Wejscie = Wejscie;

            if (_baseLinkerZamowienia.Pobierz())
            {
                foreach (bralaVik.web.dok xDoc in _baseLinkerZamowienia.Wyjscie.ListaZam.Dokumenty)
                {
                    Klient _klient;

                    // Orders with a NIP are matched by NIP, and the rest by mail. A NIP-less order
                    // can therefore join an existing company customer that has the same mail,
                    // while a NIP order never matches a private customer whose NIP is empty.
                    if (!String.IsNullOrEmpty(xDoc.F_NIP))
                    {
                        _klient = _listaKlient.Where(a => a.NIP == xDoc.F_NIP).FirstOrDefault();
                    }
                    else
                    {
                        _klient = _listaKlient.Where(a => a.Mail == xDoc.F_Mail).FirstOrDefault();
                    }

                    // When a customer already exists, the order is skipped entirely, so addresses
                    // from later orders are not merged in.
                    if (_klient == null)
                    {
                        // Company name and NIP are filled only for NIP orders. Symbol is the order
                        // id left-padded with zeros to 12 characters, for example 4521 becomes
                        // 000000004521.
                        _klient = new Klient {
                            Adresy = new List<Adres>(),
                            CzyAdresDostawy = false,
                            Eksport = true,
                            Firma = !String.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_Nazwa : String.Empty,
                            CzyFirma = !String.IsNullOrEmpty(xDoc.F_NIP),
                            Id = xDoc.Uzytkownik.Id,
                            Imie = xDoc.Uzytkownik.Imie,
                            Mail = xDoc.F_Mail,
                            Nazwisko = xDoc.Uzytkownik.Nazwisko,
                            NIP = !String.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_NIP : String.Empty,
                            PESEL = String.Empty,
                            Telefon = xDoc.F_Telefon,
                            Pracownik = new Pracownik
                            {
                                Imie = xDoc.Uzytkownik.Imie,
                                Mail = xDoc.F_Mail,
                                Nazwisko = xDoc.Uzytkownik.Nazwisko,
                                Telefon = xDoc.F_Telefon,
                            },
                            REGON = String.Empty,
                            Symbol = $"{xDoc.Id.ToString().PadLeft(12, '0')}",
                        };

                        foreach (adres xAdres in xDoc.Adresy)
                        {
                            // Only address types 0 and 2 are kept; type 0 maps to TypAdresu.glowny
                            // and type 2 to TypAdresu.dostawy, and any other type is dropped.
                            if (xAdres.Typ == "0" || xAdres.Typ == "2")
                            {
                                _klient.Adresy.Add(
                                    new Adres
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
                                        Symbol = $"{xAdres.Id.ToString().PadLeft(12, '0')}",
                                        Telefon = xAdres.Telefon,
                                        Typ = xAdres.Typ == "0" ? TypAdresu.glowny : TypAdresu.dostawy,
                                        Ulica = xAdres.Ulica,
                                    });
                            }
                        }

                        // The flag is set by count, not by type, so any two or more kept addresses
                        // mark a delivery address.
                        if (_klient.Adresy.Count > 1) _klient.CzyAdresDostawy = true;

                        // A customer with no kept address is not added, so a later order from the
                        // same person is looked up again and can still create the customer.
                        if (_klient.Adresy.Count > 0) _listaKlient.Add(_klient);
                    }
                }
            }

            return _listaKlient;
        }
    }
}
