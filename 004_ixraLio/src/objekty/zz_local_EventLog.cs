// LOCAL SCAFFOLD (not committed): stands for ixraLio.objekty.EventLog until the objekty owner lands it.
namespace ixraLio.objekty
{
    public class EventLog
    {
        public EventLog(string connStr) { }
        public string Source { get; set; }
        public void WriteEntry(string message, System.Diagnostics.EventLogEntryType type) { }
        public void WriteEntry(string message) { }
    }
}
