/*
 * Placeholder connector for Sellasist: fetching sets a not-implemented error and returns no
 * clients, and sending always fails.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ixraLio.Eksport.Interface.Klient
{
    internal class Sellasist : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Sellasist()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public List<Klient> Pobierz()
        {
            ErrMsg = "Nie zaimplementowano!";
            return new List<Klient>();
        }

        public bool Wyslij(ref Raport _raport)
        {
            foreach (kontrahent _k in _raport.Kontrahent.Cast<kontrahent>())
            {
                _k.Msg = "Nie zaimplementowano!";
                _k.Odebrano = false;

                // Only the NIP is changed, by removing dashes and spaces; nothing is sent.
                _k.NIP = _k.NIP.Replace("-", "").Replace(" ", "");
                _k.Nazwa = _k.Nazwa;
            }

            return false;
        }
    }
}
