/*
 * Customer handler with nothing implemented. Pobierz sets ErrMsg and returns an empty list. Wyslij
 * marks each contractor as not received, strips hyphens and spaces from its NIP and returns false.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Obsługa klienta. Do tego interfejsu przekazujemy numer id ustawienia.
    /// Klasa implementuje interfejs IKlient.
    /// </summary>
    class ERPBOX : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public ERPBOX() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public List<Klient> Pobierz()
        {

            // An empty list, not null, is returned, so callers can iterate over it without a
            // check.
            ErrMsg = "Nie zaimplementowano!";
            return new List<Klient>();
        }

        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {

            // Each contractor gets the "not implemented" message and Odebrano false, so the caller
            // sees that none were accepted.
            foreach (var klient in _raport.Kontrahent.Cast<kontrahent>())
            {
                klient.Msg = "Nie zaimplementowano!";
                klient.Odebrano = false;
                // Removes hyphens and spaces from the NIP, for example "123-45 6" becomes
                // "123456".
                klient.NIP = klient.NIP.Replace("-", "").Replace(" ", "");
                klient.Nazwa = klient.Nazwa;
            }

            return false;
        }
    }
}
