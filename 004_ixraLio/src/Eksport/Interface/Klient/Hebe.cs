/*
 * Implements IKlient with fixed results: Pobierz always returns a new empty list. Wyslij does not
 * read the report, sets ErrMsg to a fixed message and returns false.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System;
using System.Collections.Generic;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Klient
{
    internal class Hebe : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public String ErrMsg { get; set; }

        public Hebe()
        {
            this.Wejscie = new input();
            this.Wyjscie = new output();
            // An empty ErrMsg means Wyslij has not been called yet.
            this.ErrMsg = String.Empty;
        }

        public List<ixraLio.Eksport.Interface.Klient.Klient> Pobierz()
        {
            return new List<ixraLio.Eksport.Interface.Klient.Klient>();
        }

        public Boolean Wyslij(ref Raport _raport)
        {
            this.ErrMsg = "Metoda  nie jest zaimplementowana.";
            return false;
        }
    }
}
