/*
 * Sending customers is not supported: Wyslij only marks each report contractor as not received and
 * strips hyphens and spaces from its NIP. Reading customers has no separate source. Pobierz runs
 * the BaseLinker2 order importer with the same Wejscie, walks the downloaded order documents and
 * builds one Klient per distinct buyer from each document's buyer fields and its main and delivery
 * addresses. Buyers are told apart by NIP when the document has one, and by email otherwise.
 */
using bralaVik.Helpers.New;
using ixraLio.ERP.wyslij.kontrahenci;
using bralaVik.web;
using System;
using System.Collections.Generic;
using System.Linq;


namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Obsługa klienta. Do tego interfejsu przekazujemy numer id ustawienia.
    /// Klasa implementuje interfejs IKlient.
    /// </summary>
    class BaseLinker2 : IKlient
    {
        #region Ogólne parametry

        public output Wyjscie { get; set; }
        public input Wejscie { get; set; }
        public string ErrMsg { get; set; }
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        public BaseLinker2() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        #endregion

        #region Implementacja interfejsu
        /// <summary>
        /// Wysyła klientów do serwisu ECommers
        /// </summary>
        /// <param name="_raport">Raport z informacją na temat wysyłanie klientów.</param>
        /// <returns>Wynik operacji</returns>
        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {
            foreach (var klient in _raport.Kontrahent.Cast<kontrahent>())
            {
                klient.Msg = "Nie zaimplementowano!";
                klient.Odebrano = false;
                // Removes hyphens and spaces, for example "123-456 78 90" becomes "1234567890".
                klient.NIP = klient.NIP.Replace("-", "").Replace(" ", "");
                klient.Nazwa = klient.Nazwa;
            }

            // Always returns false, even though every contractor has been processed above.
            return false;
        }

        /// <summary>
        /// Pobiera listę kontrahentów z systemu www
        /// </summary>
        /// <returns>Lista kontrahentów</returns>
        public List<Klient> Pobierz()
        {
            var Klienci = new List<Klient>();

            // The order importer shares this object's Wejscie, so it uses the same connection
            // settings. Its evLog must be set before Pobierz runs.
            Interface.Zamowienia.BaseLinker2 b = new Zamowienia.BaseLinker2();
            b.evLog = new List<EventLogHelper>();
            b.Wejscie = this.Wejscie;

            dok xDoc;

            // If the order download fails, no customers are built and the empty list is returned.
            if (b.Pobierz())
            {
                foreach (var item in b.Wyjscie.ListaZam.Dokumenty)
                {
                    xDoc = (dok)item;

                    Klient k;

                    // Deduplication checks only customers already kept. The first document for a
                    // NIP or email wins, and later documents for the same buyer are ignored. A
                    // buyer without a NIP is matched by email alone.
                    if (!String.IsNullOrEmpty(xDoc.F_NIP))
                        k = Klienci.Where(a => a.NIP == xDoc.F_NIP).FirstOrDefault();
                    else
                        k = Klienci.Where(a => a.Mail == xDoc.F_Mail).FirstOrDefault();

                    if (k == null)
                    {
                        Klient w = new Klient();
                        w.Adresy = new List<Adres>();
                        w.CzyAdresDostawy = false;
                        w.Eksport = true;
                        // Firma and CzyFirma depend on whether the document carries a NIP, not on
                        // whether a company name is present.
                        w.Firma = !String.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_Nazwa : String.Empty;
                        w.CzyFirma = !String.IsNullOrEmpty(xDoc.F_NIP);
                        w.Id = xDoc.Uzytkownik.Id;
                        w.Imie = xDoc.Uzytkownik.Imie;
                        w.Mail = xDoc.F_Mail;
                        w.Nazwisko = xDoc.Uzytkownik.Nazwisko;
                        w.NIP = !String.IsNullOrEmpty(xDoc.F_NIP) ? xDoc.F_NIP : string.Empty;
                        w.PESEL = string.Empty;
                        w.Telefon = xDoc.F_Telefon;
                        w.Pracownik = new Pracownik() { Imie = xDoc.Uzytkownik.Imie, Mail = xDoc.F_Mail, Nazwisko = xDoc.Uzytkownik.Nazwisko, Telefon = w.Telefon };
                        w.REGON = string.Empty;
                        // The Symbol comes from the order document's id padded to 12 digits, for
                        // example 1234 gives "s2sExp000000001234". The same buyer's symbol
                        // therefore depends on which of its orders was seen first.
                        w.Symbol = String.Format("s2sExp{0}", xDoc.Id.ToString().PadLeft(12, '0'));

                        foreach (bralaVik.web.adres adr in xDoc.Adresy)
                        {
                            // Address type "2" becomes the main address and "3" the delivery
                            // address. Addresses of any other type are skipped.
                            if (adr.Typ == "2" || adr.Typ == "3")
                            {
                                w.Adresy.Add(new Adres()
                                {
                                    Id = (int)(adr.Id),
                                    KodPocztowy = adr.Kod,
                                    Kraj = adr.Kraj,
                                    Miasto = adr.Miasto,
                                    Nazwa = adr.Nazwa,
                                    NIP = adr.NIP,
                                    NrDomu = string.Empty,
                                    NrLokalu = string.Empty,
                                    PelnaNazwa = adr.Nazwa,
                                    Symbol = String.Format("s2sExp{0}", adr.Id.ToString().PadLeft(12, '0')),
                                    Telefon = adr.Telefon,
                                    Typ = adr.Typ == "2" ? TypAdresu.glowny : TypAdresu.dostawy,
                                    Ulica = adr.Ulica
                                });
                            }
                        }

                        // The delivery flag depends only on how many addresses were collected: two
                        // or more set it to true.
                        if (w.Adresy.Count > 1)
                            w.CzyAdresDostawy = true;

                        // Documents without a type "2" or "3" address produce no customer, so a
                        // later document for the same buyer can still add one.
                        if (w.Adresy.Count > 0)
                            Klienci.Add(w);
                    }
                }
            }

            return Klienci;
        }
        #endregion
    }
}
