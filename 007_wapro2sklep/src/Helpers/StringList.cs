namespace wapro2sklep.Helpers
{
    /// <summary>
    /// Texts of the shop settings screen (s_ustawienia): its help topic, its title in marketplace
    /// mode ({0} is the marketplace name) and the messages of the SMTP test (KomunikatSMTPTest is
    /// the program name that the test mail names) and of saving.
    /// </summary>
    public static class StringList
    {
        public const string UstawieniaStrona = "help.chm";
        public const string UstawieniaSklepProduktyWszystkie = "Ustawienia sklepu - produkty";
        public const string UstawieniaTytulEdycja = "Ustawienia - {0}";

        public const string KomunikatSMTPTest = "wapro2sklep";
        public const string KomunikatSMTPOk = "Wiadomość testowa została wysłana.";
        public const string KomunikatSMTPErr = "Nie udało się wysłać wiadomości testowej.";
        public const string KomunikatSMTPTitleErr = "Błąd SMTP";

        public const string KomunikatSklepErr = "Błąd zapisu ustawień sklepu: ";
        public const string KomunikatSklepBlad = "Błąd";

        public const string MessageBoxTitleDone = "Gotowe";
    }
}
