/*
 * Placeholder for Firmao. The constructor creates empty Wejscie and Wyjscie objects. Each of the
 * four operations for reading or sending categories does no remote work. Each one sets ErrMsg to a
 * fixed not-implemented message and returns false.
 */
using ixraLio.Eksport.Shops;

namespace ixraLio.Eksport.Interface.Kategorie
{
    class Firmao : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Firmao()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        public bool Pobierz()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }

        public bool Wyslij()
        {
            ErrMsg = "Metoda nie jest zaimplementowana!";
            return false;
        }
    }
}
