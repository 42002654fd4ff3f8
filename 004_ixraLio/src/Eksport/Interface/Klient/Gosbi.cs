/*
 * Customer handler with nothing implemented. Wyslij marks each contractor as not received, strips
 * hyphens and spaces from its NIP and returns false. Pobierz sets ErrMsg and returns null.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    class Gosbi : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Gosbi() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {

            // Each contractor is reported back as not received with the "not implemented" message.
            foreach (var klient in _raport.Kontrahent.Cast<kontrahent>())
            {
                klient.Msg = "Nie zaimplementowano!";
                klient.Odebrano = false;
                // Hyphens and spaces are removed from the NIP, for example "12-34 5" becomes
                // "12345".
                klient.NIP = klient.NIP.Replace("-", "").Replace(" ", "");
                klient.Nazwa = klient.Nazwa;
            }

            return false;
        }

        public List<Klient> Pobierz()
        {
            ErrMsg = "Metoda nie została zaimplementowana.";
            // Returns null, not an empty list, so a caller has to check before iterating.
            return null;
        }
    }
}
