namespace wapro2sklep
{
    /// <summary>
    /// Texts the products screen shows for its export methods and their progress.
    /// </summary>
    internal static class Metody
    {
        internal const string txtPelnyEksport = "Pełny eksport";
        internal const string txtPelnyEksportRoznicowy = "Pełny eksport różnicowy";
        internal const string txtEksportRoznicowy = "Eksport różnicowy";
        internal const string txtStanWysylania = "Wysyłanie produktów do sklepu...";
        /// <summary>
        /// Format string with three arguments in this order: all products, those in stock, those
        /// without stock. string.Format throws FormatException if fewer than three are passed.
        /// </summary>
        internal const string txtPelnyEksportProduktow = "Produkty: {0}, na stanie: {1}, bez stanu: {2}";
        internal const string txtOcenaOpracowanychProduktow = "Nie udało się pobrać produktów.";
        internal const string txtWniosekOdProduktow = "Produkty";
        internal const string txtWniosekON = "Nie udało się pobrać produktów.";
        internal const string txtWyszukiwanieProduktyNieZnalezione = "Nie wybrano magazynów, z których pobierane są produkty.";
        internal const string txtWyszukiwanieNieZnalezionoProduktow = "Nie wybrano magazynów, z których pobierane są produkty. Wybierz je w ustawieniach sklepu.";
        internal const string txtPoszukiwaniaProduktowNieOceniono = "Produkty";
        internal const string txtMetodaAproksymacji = "Eksport produktów...";
        /// <summary>
        /// Pass {0} as a bare number, because the % sign is already in the text: 40 gives "Wysłano
        /// 40% produktów".
        /// </summary>
        internal const string txtLiczbaPostepuProdukty = "Wysłano {0}% produktów";
    }
}
