namespace ixraLio.Helpers
{
    /// <summary>
    /// Tryb uruchomienia usługi Windows (Local Service Manager)
    /// </summary>
    public enum StartMode
    {
        /// <summary>
        /// Uruchamiana automatycznie przy starcie systemu
        /// </summary>
        Automatic = 0,

        /// <summary>
        /// Uruchamiana z opóźnieniem po starcie systemu
        /// </summary>
        AutomaticDelayed = 1,

        /// <summary>
        /// Uruchamiana ręcznie przez użytkownika
        /// </summary>
        Manual = 2,

        /// <summary>
        /// Wyłączona (nie można uruchomić)
        /// </summary>
        Disabled = 3
    }
}
