namespace calbetro.Connection
{
    /// <summary>
    /// Names of the program's databases as the screens hand them to Form1.GetConnStr: Modules is
    /// the program's own database ("emo", as the version screen names it), where the settings of
    /// the marketplace modules are kept.
    /// </summary>
    public static class EmoConnectionStringManager
    {
        public const string Modules = "emo";
    }
}
