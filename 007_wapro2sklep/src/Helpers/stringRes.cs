namespace wapro2sklep
{
    /// <summary>
    /// Captions of the message boxes that report the outcome of a web API service action on the
    /// settings screen: an error (komunikat) or a confirmation (potwierdzenie).
    /// </summary>
    public static class stringRes
    {
        public const string komunikat = "Komunikat";
        public const string potwierdzenie = "Potwierdzenie";
    }
}
