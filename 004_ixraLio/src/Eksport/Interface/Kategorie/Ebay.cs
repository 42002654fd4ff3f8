using calbetro.Connection;
using bralaVik.Helpers.New;

namespace ixraLio.Eksport.Interface.Kategorie
{
    /// <summary>
    /// eBay has no category support here; every method returns false and sets ErrMsg.
    /// </summary>
    internal class Ebay : IKategorie
    {
        public input Wejscie { get; set; }
        public output Wyjscie { get; set; }
        public string ErrMsg { get; set; }

        public Ebay()
        {
            Wejscie = new input();
            Wyjscie = new output();
        }

        // Pobieranie (ściąganie) listy kategorii ze sklepu (Ebay)
        public bool Pobierz()
        {
            // Returns false so callers treat the download as not done.
            ErrMsg = "Metoda pobierania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu (Ebay)
        public bool Wyslij(string _nazwaKategorii, string _kluczObcy)
        {
            ErrMsg = "Metoda dodawania kategorii nie jest zaimplementowana.";
            return false;
        }

        // Dodawanie (wysyłanie) nowej kategorii do sklepu (Ebay)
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
