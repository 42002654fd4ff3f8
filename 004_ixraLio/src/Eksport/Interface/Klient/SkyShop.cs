/*
 * Implements IKlient without contacting a shop. Wyslij marks every contractor in the report as not
 * received, with a message, and normalizes its NIP. Pobierz sets ErrMsg and returns null.
 */
using System;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Klient
{
    class SkyShop : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public SkyShop()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public bool Wyslij(ref ixraLio.ERP.wyslij.kontrahenci.Raport _raport)
        {
            foreach (ixraLio.ERP.wyslij.kontrahenci.kontrahent item in _raport.Kontrahent)
            {
                item.Msg = "Nie zaimplementowano!";
                item.Odebrano = false;
                // Hyphens and spaces are removed, e.g. "123-456-78 90" becomes "1234567890"; the
                // change is written back into the report item.
                item.NIP = item.NIP.Replace("-", "").Replace(" ", "");
                item.Nazwa = item.Nazwa;
            }
            // Returns false for every report, whatever it contains.
            return false;
        }

        public List<Klient> Pobierz()
        {
            this.ErrMsg = "Metoda nie została zaimplementowana.";
            // Returns null rather than an empty list, so callers must check for null before
            // iterating.
            return null;
        }
    }
}
