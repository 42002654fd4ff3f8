namespace calbetro.Connection.Service
{
    /// <summary>
    /// Captions of the message boxes the error log screen (w_error) shows.
    /// </summary>
    public static class Language
    {
        public const string Error = "Błąd";
        public const string Info = "Informacja";
        public const string Sprawdz = "Sprawdź";
    }
}
