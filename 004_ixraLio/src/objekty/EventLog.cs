using System;
using System.Data.SqlClient;
using System.Diagnostics;
using bralaVik.Helpers.New;

namespace ixraLio.objekty
{
    /// <summary>
    /// The program's own event log, written in place of the system's event log: an
    /// entry goes to the EventLog table of the program's database named by the connection, else
    /// (no connection given, or the database can't be reached) to the program's log file named
    /// after Source. Handed on to EventLogHelper, which writes both.
    /// </summary>
    public partial class EventLog : IDisposable
    {
        private readonly string connStr;

        public EventLog()
        {
        }

        public EventLog(string connStr)
        {
            this.connStr = connStr;
        }

        public EventLog(SqlConnection conn)
            : this(conn?.ConnectionString)
        {
        }

        public string Source { get; set; }

        /// <summary>
        /// The shop whose work is logged: the main window sets it when a shop is chosen, and each
        /// entry in the database carries it.
        /// </summary>
        public static int IdUstawienia { get; set; }

        public void WriteEntry(string message)
        {
            WriteEntry(message, EventLogEntryType.Information);
        }

        public void WriteEntry(string message, EventLogEntryType type)
        {
            bool toDb = !string.IsNullOrEmpty(connStr);
            new EventLogHelper(connStr, IdUstawienia, Source, !toDb, toDb).WriteEntry(message, type);
        }

        /// <summary>
        /// Holds nothing open: each entry opens and closes its own connection or file.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
