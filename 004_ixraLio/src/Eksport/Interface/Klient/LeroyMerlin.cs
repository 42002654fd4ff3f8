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
    class LeroyMerlin : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// ErrMsg starts as an empty string rather than null.
        /// </summary>
        public LeroyMerlin() : base()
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
        /// Contractors keep their previous Msg and Odebrano, because only ErrMsg is set before
        /// returning false.
        /// </summary>
        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {
            ErrMsg = "Brak implementacja dla LeroyMerlin";
            return false;
        }
    }
}
