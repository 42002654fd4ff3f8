using calbetro.Connection;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Kategorie
{
    /// <summary>
    /// Fallback for shops without category support; every member fails with a message.
    /// </summary>
    internal class NotImplemented : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public NotImplemented()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        // Pobieranie (ściąganie) listy kategorii ze sklepu
        public bool Pobierz()
        {
            // Returns false so callers know no XML was produced.
            ErrMsg = "Metoda pobierania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            // Nothing is sent to a shop.
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu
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
