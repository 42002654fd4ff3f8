/*
 * Reads the AdminShutdownToken value from the emoms.SystemKeys table with a parameterized query.
 * It returns null for a blank connection string, for a missing, NULL or blank value, and for any
 * exception.
 */
using System;
using System.Data.SqlClient;

namespace ixraLio.Helpers
{
    public static class AdminTokenLoader
    {
        const string KeyName = "AdminShutdownToken";
        const string Query = "SELECT TOP 1 KeyValue FROM emoms.SystemKeys WHERE KeyName = @KeyName";

        public static string TryLoad(string connStr)
        {
            if (string.IsNullOrWhiteSpace(connStr)) return null;
            try
            {
                using (var cn = new SqlConnection(connStr))
                {
                    cn.Open();
                    using (var cmd = cn.CreateCommand())
                    {
                        cmd.CommandText = Query;
                        // The 5-second limit covers the query only. Opening the connection uses
                        // the timeout set in the connection string.
                        cmd.CommandTimeout = 5;
                        cmd.Parameters.AddWithValue("@KeyName", KeyName);
                        var scalar = cmd.ExecuteScalar();
                        if (scalar == null || scalar == DBNull.Value) return null;
                        var val = scalar.ToString();
                        return string.IsNullOrWhiteSpace(val) ? null : val;
                    }
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
