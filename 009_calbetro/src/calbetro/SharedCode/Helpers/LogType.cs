namespace calbetro.SharedCode.Helpers
{
    /// <summary>
    /// The kind of a session log entry.
    /// </summary>
    public enum LogType
    {
        Info
    }
}
