/*
 * Placeholder customer handler. Pobierz returns an empty list, and Wyslij sets ErrMsg and returns
 * false without changing any contractor in the report.
 */
using ixraLio.ERP.wyslij.kontrahenci;

namespace ixraLio.Eksport.Interface.Klient
{
    /// <summary>
    /// Obsługa klienta. Do tego interfejsu przekazujemy numer id ustawienia.
    /// Klasa implementuje interfejs IKlient.
    /// </summary>
    partial class BRW : IKlient
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        #region Konstruktor

        /// <summary>
        /// Creates empty Wejscie and Wyjscie so the properties are not null.
        /// </summary>
        public BRW() : base() 
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        #endregion
    

        public System.Collections.Generic.List<Klient> Pobierz()
        {
            return new System.Collections.Generic.List<Klient>();
        }

        /// <summary>
        /// The report is not changed, so its contractors keep whatever Msg and Odebrano they had
        /// before.
        /// </summary>
        public bool Wyslij(ref Raport _raport)
        {
            ErrMsg = "Brak implementacja dla BRW";
            return false;
        }
    }
}
