/*
 * Default customer handler for cases with no real implementation. Pobierz returns an empty list,
 * and Wyslij sets ErrMsg and returns false without changing any contractor in the report.
 */
using ixraLio.ERP.wyslij.kontrahenci;
using System.Collections.Generic;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Obsługa klienta. Do tego interfejsu przekazujemy numer id ustawienia.
    /// Klasa implementuje interfejs IKlient.
    /// </summary>
    class NotImplemented : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        /// <summary>
        /// ErrMsg starts as an empty string, so a caller reading it before any call gets no null.
        /// </summary>
        public NotImplemented() : base()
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
        /// Only ErrMsg is set. The report's contractors keep whatever Msg and Odebrano they already
        /// had.
        /// </summary>
        public bool Wyslij(ref ERP.wyslij.kontrahenci.Raport _raport)
        {
            ErrMsg = "Metoda  nie jest zaimplementowana.";
            return false;
        }
    }
}
