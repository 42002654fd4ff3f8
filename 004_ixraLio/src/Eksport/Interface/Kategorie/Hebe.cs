/*
 * Implements the category interface with no supported operation. Pobierz and all three Wyslij
 * overloads set a not-implemented message in ErrMsg and return false, and none of them touches
 * Wyjscie.
 */
using bralaVik.Helpers;

namespace ixraLio.Eksport.Interface.Kategorie
{
    partial class Hebe : IKategorie
    {
        #region IKategorie Members
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }
        
        /// <summary>
        /// Creates empty input and output holders, so callers can fill Wejscie straight after
        /// construction.
        /// </summary>
        public Hebe()
        {
            Wejscie = new ixraLio.Eksport.Interface.input();
            Wyjscie = new ixraLio.Eksport.Interface.output();

            // Clears ErrMsg here, unlike the sibling classes, so it is an empty string rather than
            // null until the first call sets a message.
            ErrMsg = string.Empty;
        }
        #endregion

        public bool Pobierz()
        {
            // Wyjscie.xmlDoc is never set here, so a caller must check the false return before
            // reading it.
            ErrMsg = "Metoda pobierania kategorii nie jest zaimplementowana.";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }
    }
}
