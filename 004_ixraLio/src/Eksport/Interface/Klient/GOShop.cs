/*
 * IKlient adapter that sends nothing to a shop. Wyslij marks every contractor in the report as not
 * received, with a not-implemented message, and returns false. Pobierz returns null and puts the
 * reason in ErrMsg.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using ixraLio.Eksport.Shops;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    class GOShop: IKlient
    {
        /// <summary>
        /// Ustawienia połączenia
        /// </summary>
        public input Wejscie { get; set; }

        /// <summary>
        /// Wartość zwrotna
        /// </summary>
        public output Wyjscie { get; set; }

        /// <summary>
        /// Treść ostatniego rozpoznanego błędu
        /// </summary>
        public string ErrMsg { get; set; }

        public GOShop()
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

                // Hyphens and spaces are stripped from NIP even though nothing is sent, so
                // "123-456-78 90" becomes "1234567890". NIP must not be null at this point.
                _kontrhent.NIP = _kontrhent.NIP.Replace("-", "").Replace(" ", "");
                _kontrhent.Nazwa = _kontrhent.Nazwa;
            }

            return false;
        }

        /// <summary>
        /// POBIERZ  listę adresów/klientów z sklepu
        /// </summary>
        public List<Klient> Pobierz()
        {
            ErrMsg = "Metoda nie została zaimplementowana.";
            return null;
        }
    }
}
