using calbetro.Connection;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Kategorie
{
    /// <summary>
    /// BOL has no category support here; every method returns false and sets ErrMsg.
    /// </summary>
    internal class BOL : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public BOL()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        // Pobieranie (ściąganie) listy kategorii ze sklepu (BOL)
        public bool Pobierz()
        {
            // Returns false so callers know no XML was produced.
            ErrMsg = "Metoda pobierania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu (BOL)
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu (BOL)
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy, string _rodzic)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Funkcja nie jest używana, ale zdefiniowana w interfejsie
        // Pozostawiamy dla zachowania zgodności
        public bool Wyslij()
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }
    }
}
