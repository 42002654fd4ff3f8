/*
 * Category handler whose four IKategorie methods only set ErrMsg to a not-implemented message and
 * return false.
 */
using calbetro.Connection;
using bralaVik.Helpers;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Kategorie
{
    internal class BRW : IKategorie
    {
        /// <summary>
        /// The constructor creates Wejscie and Wyjscie empty; no method here reads or writes them.
        /// </summary>
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public BRW()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }
        /// <summary>
        /// Callers see every operation fail the same way, through the false return and ErrMsg.
        /// </summary>
        public bool Pobierz()
        {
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
