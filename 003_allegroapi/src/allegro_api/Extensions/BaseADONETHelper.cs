/*
 * Loads the result of one SQL text command or stored procedure into a named table of a caller's
 * DataSet, over a connection the caller owns.
 */
namespace allegro_api.Extensions
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    internal static class BaseADONETHelper
    {
        /// <summary>
        /// Fill adds the rows to the table named dt in DSA and creates that table if it is missing.
        /// A null or empty parameter list runs the command without parameters.
        /// </summary>
        public static void FillDT(SqlConnection pol, string query, string dt, ref DataSet DSA, List<SqlParameter> parametry = null, CommandType typ = CommandType.Text)
        {
            // Any failure is passed on to the caller as an exception; the target table may then be
            // left unfilled or partly filled.
            try
            {
                using (SqlCommand comm = new SqlCommand(query, pol))
                {
                    if (parametry != null)
                    {
                        if (parametry.Count > 0)
                        {
                            foreach (SqlParameter item in parametry)
                            {
                                comm.Parameters.Add(item);
                            }
                        }
                    }
                    comm.CommandType = typ;
                    // Zero removes the command timeout, so a long query waits as long as the
                    // server takes.
                    comm.CommandTimeout = 0;
                    using (SqlDataAdapter A = new SqlDataAdapter(comm))
                    {
                        // The adapter opens a closed connection and closes it again afterwards. An
                        // already open connection is left open.
                        A.Fill(DSA, dt);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
