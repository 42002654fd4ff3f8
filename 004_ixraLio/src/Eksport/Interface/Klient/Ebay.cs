/*
 * Customer handler with nothing implemented. Pobierz returns an empty list, and Wyslij sets ErrMsg
 * and returns false without changing any contractor in the report.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Obsługa klienta. Do tego interfejsu przekazujemy numer id ustawienia.
    /// Klasa implementuje interfejs IKlient.
    /// </summary>
    class Ebay : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// ErrMsg starts as an empty string rather than null.
        /// </summary>
        public Ebay() : base()
        {
            Wejscie = new input();
            Wyjscie = new output();
            ErrMsg = string.Empty;
        }

        public List<Klient> Pobierz()
        {
            return new List<Klient>();
        }

        /// <summary>
        /// Contractors in the report keep their previous Msg and Odebrano, because only ErrMsg is
        /// set here.
        /// </summary>
        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {
            ErrMsg = "Metoda  nie jest zaimplementowana.";
            return false;
        }
    }
}
