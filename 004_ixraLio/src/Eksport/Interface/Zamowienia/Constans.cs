namespace ixraLio.Eksport.Interface.Zamowienia
{
    /// <summary>
    /// Rodzaje adresów dokumentu (adres.Typ), jak je zapisują pozostałe importy zamówień.
    /// </summary>
    static class Types
    {
        public const string Podstawowy = "1";
        public const string Klienta = "2";
        public const string Dostawa = "3";
    }

    /// <summary>
    /// Stałe odpowiedzi BaseLinkera.
    /// </summary>
    static class Constans
    {
        public static class Variables
        {
            /// <summary>
            /// Rodzaj faktury (invoice.type) zwykłej; korekta ma "correcting".
            /// </summary>
            public const string Faktura = "normal";
        }
    }
}
