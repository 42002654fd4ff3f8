namespace ixraLio.objekty
{
    public partial class EventLog
    {
        /// <summary>
        /// The setting (shop) the program works on, set by the main window when a setting is
        /// chosen: the log's entries belong to it.
        /// </summary>
        public static int IdUstawienia { get; set; }
    }
}
