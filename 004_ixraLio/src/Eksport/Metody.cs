namespace ixraLio.Eksport
{
    /// <summary>
    /// Lista metod, które wysyłane są do danego webserwisu
    /// </summary>
    enum Metody
    {
        /// <summary>
        /// Metoda do szybkiego zapisu (metoda synchronizacji wykorzystuje MAGIC_STRING z uwagi na duplikowanie kodu)
        /// </summary>
        Szybka,

        /// <summary>
        /// Metoda do dokładnego zapisu
        /// </summary>
        Dokladna,

        /// <summary>
        /// Metoda do autoryzacji
        /// </summary>
        Autoryzacja,

        /// <summary>
        /// Metoda ProKat
        /// </summary>
        ProKat,

        /// <summary>
        /// Metoda pobierająca Kategoria ze sklepu
        /// </summary>
        PobierzKategorie,

        /// <summary>
        /// Metoda wysyłająca zdjęcie do sklepu
        /// </summary>
        WyslijZdjecie,

        /// <summary>
        /// Metoda pobierająca adres zdjęć z serwera sklepu
        /// </summary>
        PobierzZdjecia,

        /// <summary>
        /// Metoda pobierająca produkty z serwera sklepu
        /// </summary>
        PobierzProdukty,

        /// <summary>
        /// Metoda pobierająca zamówienia z serwera sklepu
        /// </summary>
        PobierzZamowienia,

        /// <summary>
        /// Metoda pobierająca statusy zamówień z serwera sklepu
        /// </summary>
        PobierzStatusyZamowien,

        /// <summary>
        /// Metoda wysyłająca zamówienie
        /// </summary>
        WyslijZamowienie,

        /// <summary>
        /// Metoda zmieniająca status zamówienia
        /// </summary>
        ZamowienieZmienStatus,

        /// <summary>
        /// Metoda zmieniająca flagę zamówienia
        /// </summary>
        ZamowienieZmienFlaga,

        /// <summary>
        /// Metoda do szybkiego z pobierania atrybutów
        /// </summary>
        DokladnaAtrybuty,

        /// <summary>
        /// Metoda czyszcząca cache
        /// </summary>
        WyczyscCache,

        /// <summary>
        /// Metoda do dodawania klientów
        /// </summary>
        DodajKlientow,

        /// <summary>
        /// Metoda pobierająca parangony z serwera
        /// </summary>
        PobierzParagony,

        /// <summary>
        /// Metoda pobierająca faktury z serwera
        /// </summary>
        PobierzFaktury,

        /// <summary>
        /// Metoda do wysyłania paragonów na serwer WWW
        /// </summary>
        WyslijParagony,

        /// <summary>
        /// Metoda wysyłająca faktury na serwer WWW
        /// </summary>
        WyslijFaktury,

        /// <summary>
        /// Metoda dodająca prarametry
        /// </summary>
        DodajParametry,

        /// <summary>
        /// Metoda pobierająca dane na temat sposobu dostawy zamowienia z sklepu
        /// </summary>
        PobierzDostawyZamowien,

        /// <summary>
        /// Metoda pobierająca dane na temat sposobu platnosci zamowienia z sklepu
        /// </summary>
        PobierzPlatnosciZamowien,

        /// <summary>
        /// Metoda wysłająca Rozrachunki na serwer WWW
        /// </summary>
        WyslijRozrachunki,

        /// <summary>
        /// Pobierz kanał z którego pochodzi zamówienie
        /// </summary>
        PobierzZrodlaZamowien,

        /// <summary>
        /// Pobierz zamówienia, których nie ma jeszcze w ERP
        /// </summary>
        PobierzZamowienieNoERP

    }
}
