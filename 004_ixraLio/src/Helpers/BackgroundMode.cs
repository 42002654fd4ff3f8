namespace ixraLio.Helpers
{
    /// <summary>
    /// Tryb działania Wycinarki białego tła
    /// </summary>
    public enum BackgroundMode
    {
        /// <summary>
        /// Robi przeźroczyste tło
        /// </summary>
        MakeTransparentWhite,

        /// <summary>
        /// Robi białe tło
        /// </summary>
        ClearWhite
    }
}
