namespace lormeVan.Set.Faktury
{
    /// <summary>
    /// The stock effect asked of a sales document (Invoice.SkutekMagazynowy), as the settings
    /// store it.
    /// </summary>
    public static class _Doc
    {
        public static class StatusDokumentu
        {
            public const int Sprzedaz_WydanoWykonano = 1;
            public const int Sprzedaz_OdlozoneWykonanie = 2;
            public const int Sprzedaz_BezWydania = 3;
            /// <summary>
            /// Issued when every line is in stock, otherwise without issue.
            /// </summary>
            public const int Sprzedaz_StandardFakPar = 4;
            public const int Sprzedaz_CzesciowaRezerwacjaDostawy = 5;
        }
    }
}
