/*
 * IKlient adapter that contacts no shop. Wyslij gives each contractor in the report a
 * not-implemented message and Odebrano false, removes hyphens and spaces from its NIP, then
 * returns false. Pobierz sets ErrMsg and returns null, so callers must handle a null list.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    class IAIShop: IKlient
    {
        public input Wejscie { get; set; }

        public output Wyjscie { get; set; }

        public string ErrMsg { get; set; }

        public IAIShop()
            : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Wyslij(ref Raport _raport)
        {
            foreach (kontrahent _kontrhent in _raport.Kontrahent.Cast<kontrahent>())
            {
                _kontrhent.Msg = "Nie zaimplementowano!";
                _kontrhent.Odebrano = false;

                _kontrhent.NIP = _kontrhent.NIP.Replace("-", "").Replace(" ", "");
                _kontrhent.Nazwa = _kontrhent.Nazwa;
            }

            return false;
        }

        public List<Klient> Pobierz()
        {
            ErrMsg = "Metoda nie została zaimplementowana.";
            return null;
        }
    }
}
