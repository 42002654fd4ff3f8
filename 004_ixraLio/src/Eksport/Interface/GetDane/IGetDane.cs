
namespace ixraLio.Eksport.Interface.GetDane
{
    public interface IGetDane
    {

        /// <summary>
        /// Czy używać przekierowania na nowe adresy URL
        /// </summary>
        bool ModRewrite { get; set; }

        /// <summary>
        /// Do jakiego programu podłącza się sklep
        /// </summary>
        int AplikacjaID { get; set; }

        /// <summary>
        /// Czy ma używać autoryzacji podstawowej (przy wykorzystaniu IIS)
        /// </summary>
        bool BasicAuth { get; set; }

        /// <summary>
        /// Login do autoryzacji
        /// </summary>
        string BasicLogin { get; set; }

        /// <summary>
        /// Hasło do autoryzacji
        /// </summary>
        string BasicPwd { get; set; }

        /// <summary>
        /// Aplikacja (Sklep internetowy)
        /// </summary>
        string Aplikacja { get; set; }

        /// <summary>
        /// Adres sklepu internetowego
        /// </summary>
        string Url { get; set; }

        /// <summary>
        /// Używany login w trakcie logowania się do sklepu
        /// </summary>
        string Login { get; set; }

        /// <summary>
        /// Używane hasło w trakcie logowania się do sklepu
        /// </summary>
        string Pwd { get; set; }

        /// <summary>
        /// Komentarz do klastra, czym się różni od innych
        /// </summary>
        string Zrodlo { get; set; }

        /// <summary>
        /// Klaster
        /// </summary>
        string Webserwis { get; set; }

        /// <summary>
        /// Jeżeli parametr będzie se składał z: Kolor-Czerwony spearator wskazany tutaj podzieli parametr na kolor i czerwony
        /// </summary>
        string SeparatorAtrybutu { get; set; }

        /// <summary>
        /// W przypadku gdy tento atrybut jest zaznaczony nie dostajemy nidy wartości nazwa tylko id, trzeba to rozwiązać inteligentniej.
        /// Eksportując towar z parametrami np. Kolor najpierw trzeba eksportować kolory i dopiero wtedy jak dostajemy kod to podmienimy
        /// w zależności od symbolu bo ten jest wysyłany. Podobnie ma się natomiast dla poziomu progów cenowych
        /// </summary>
        bool SymbolToId { get; set; }

        /// <summary>
        /// Określa co jaki czas ma być komunikat o zasypianiu klastra
        /// </summary>
        int CzasPostoju { get; set; }

        /// <summary>
        /// Id magazynu z którego ma pobierać dostawę do zamówienia
        /// </summary>
        long MagazynId { get; set; }

        /// <summary>
        /// Id magazynu z którego ma pobierać stany do zamówienia (dopóki nie zmienimy magazynu), ustawiane z whELRALIN.warehouseID2
        /// </summary>
        long Magazyn2 { get; set; }

        /// <summary>
        /// Client ID używane do autoryzacj
        /// </summary>
        string ClientID { get; set; }

        /// <summary>
        /// Client Secret używane do autoryzacji
        /// </summary>
        string ClientSecret { get; set; }

        /// <summary>
        /// The token date is kept as a string, so parsing and format are left to each
        /// implementation.
        /// </summary>
        string TokenDate { get; set; }

        /// <summary>
        /// The authorization code is stored alongside ClientID and ClientSecret for the token
        /// exchange.
        /// </summary>
        string KodAutoryzacji { get; set; }

        /// <summary>
        /// Debug switch passed through to the export modules.
        /// </summary>
        bool DebugMode { get; set; }

        /// <summary>
        /// Czy testujemy
        /// </summary>
        bool Sandbox { get; set; }

        /// <summary>
        /// Fills these settings for the given settings id from the webservice and product
        /// registers. Call it before reading the properties.
        /// </summary>
        void Pobierz(int idUstawienia, bralaVik.Rejestry.Helpers.Webserwis uWebserwis, bralaVik.Rejestry.Helpers.Produkty uProdukty);

    }
}
