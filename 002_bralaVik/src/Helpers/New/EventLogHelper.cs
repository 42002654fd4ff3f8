using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace bralaVik.Helpers.New
{
    /// <summary>
    /// The program's log. Built with a connection string it is the writer of one shop's log: each
    /// WriteEntry goes to the program's log file when errSystem is set and to the EventLog table of
    /// the program's database when errDB is set (both switches come from the shop's product
    /// settings). Built with no arguments it is one entry (ErrMsg, Type, ShopId, SKU, StackTrace)
    /// that a job collects in its evLog list and the caller later passes to a writer.
    /// </summary>
    public class EventLogHelper : IDisposable
    {
        private static readonly object fileLock = new object();
        private readonly string connStr;
        private readonly int idUstawienia;
        private readonly bool errSystem;
        private readonly bool errDB;

        public EventLogHelper()
        {
        }

        public EventLogHelper(string connStr, int idUstawienia, string source, bool errSystem, bool errDB)
        {
            this.connStr = connStr;
            this.idUstawienia = idUstawienia;
            this.errSystem = errSystem;
            this.errDB = errDB;
            Source = source;
        }

        public string ErrMsg { get; set; }
        public EventType Type { get; set; }
        public int ShopId { get; set; }
        public string SKU { get; set; }
        public string StackTrace { get; set; }
        public int ErpId { get; set; }

        /// <summary>
        /// Name of the program part that writes; it names the log file.
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Folder of the log files: "Log" beside the program.
        /// </summary>
        public static string LogFolder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log"); }
        }

        public void WriteEntry(string message)
        {
            WriteEntry(message, string.Empty, EventType.Information);
        }

        public void WriteEntry(string message, EventLogEntryType type)
        {
            WriteEntry(message, string.Empty, (EventType)(int)type);
        }

        public void WriteEntry(string message, EventType type)
        {
            WriteEntry(message, string.Empty, type);
        }

        public void WriteEntry(string message, string sku, EventType type)
        {
            if (errSystem)
            {
                WriteFile(message, sku, type);
            }
            if (errDB && !string.IsNullOrEmpty(connStr))
            {
                try
                {
                    using (var conn = new SqlConnection(connStr))
                    using (var cmd = new SqlCommand("INSERT INTO EventLog (ev_Msg, ev_Data, ev_Sklep, ev_Type, ev_SKU) VALUES (@msg, @data, @sklep, @type, @sku)", conn))
                    {
                        cmd.Parameters.AddWithValue("@msg", (object)message ?? DBNull.Value);
                        cmd.Parameters.AddWithValue("@data", DateTime.Now);
                        cmd.Parameters.AddWithValue("@sklep", idUstawienia > 0 ? (object)idUstawienia : DBNull.Value);
                        cmd.Parameters.AddWithValue("@type", (int)type);
                        cmd.Parameters.AddWithValue("@sku", sku ?? string.Empty);
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                }
                catch (Exception ex)
                {
                    // A log that can't reach its database must not stop the job: the entry and the
                    // reason go to the log file instead.
                    WriteFile(message + " (" + ex.Message + ")", sku, type);
                }
            }
        }

        private void WriteFile(string message, string sku, EventType type)
        {
            try
            {
                var line = new StringBuilder()
                    .Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")).Append('\t')
                    .Append(Errors.Name(type)).Append('\t')
                    .Append(idUstawienia).Append('\t')
                    .Append(sku).Append('\t')
                    .Append((message ?? string.Empty).Replace("\r", " ").Replace("\n", " "))
                    .AppendLine().ToString();
                lock (fileLock)
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(FilePath(Source), line, Encoding.UTF8);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Log file of a source: Log/&lt;source&gt;.log beside the program.
        /// </summary>
        public static string FilePath(string source)
        {
            var name = string.IsNullOrEmpty(source) ? "wapro2sklep" : source;
            foreach (var c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            return Path.Combine(LogFolder, name + ".log");
        }

        /// <summary>
        /// What a writer was built with, so a new writer can be built from it later.
        /// </summary>
        public Variables GetVariables()
        {
            return new Variables { ConnStr = connStr, IdUstawienia = idUstawienia, AppName = Source, ErrSystem = errSystem, ErrEmo = errDB };
        }

        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }

        public class Variables
        {
            public string ConnStr { get; set; }
            public int IdUstawienia { get; set; }
            public string AppName { get; set; }
            public bool ErrSystem { get; set; }
            public bool ErrEmo { get; set; }
        }
    }
}
