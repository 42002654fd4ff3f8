using System.Data.SqlClient;

namespace ixraLio.Eksport.Helpers
{
    /// <summary>Database names that the export screens build their queries on.</summary>
    public static class DBControl
    {
        /// <summary>
        /// The database the connection string points at, whose catalogue tables (CDN.NrKatalogu)
        /// the settings screen reads.
        /// </summary>
        public static string GetCDNKontEmo(string connStr)
        {
            return new SqlConnectionStringBuilder(connStr).InitialCatalog;
        }
    }
}
