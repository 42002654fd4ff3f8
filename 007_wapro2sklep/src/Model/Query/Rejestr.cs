namespace wapro2sklep.Model.Query
{
    /// <summary>
    /// Names under which the program's configuration (lormeVan.Get.Query.ConfigurationManager)
    /// keeps the ERP queries of the register screens; the contractors screen (w_konrahent) reads
    /// the customers, contacts and addresses not yet sent to the shop with them.
    /// </summary>
    public static class Rejestr
    {
        public static class Klient
        {
            public const string szukaj_NIE_WYSLANY = "Rejestr/Klient/szukaj_NIE_WYSLANY";
        }

        public static class Kontakty
        {
            public const string szukaj_NIE_WYSLANY = "Rejestr/Kontakty/szukaj_NIE_WYSLANY";
        }

        public static class Adres
        {
            public const string szukaj_NIE_WYSLANY = "Rejestr/Adres/szukaj_NIE_WYSLANY";
        }
    }
}
