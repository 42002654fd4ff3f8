/*
 * Implements IKlient without moving any data: Wyslij only sets ErrMsg and returns false, and
 * Pobierz always returns an empty list.
 */
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Klient
{
    class Shopify : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Shopify()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
        }

        public bool Wyslij(ref ixraLio.ERP.wyslij.kontrahenci.Raport _raport)
        {
            this.ErrMsg = "Metoda nie została zaimplementowana.";
            return false;
        }

        public List<Klient> Pobierz()
        {
            // An empty list, not null, is returned, so callers can iterate it without a null
            // check.
            return new List<Klient>();
        }
    }
}
