using System;
using System.Data;
using System.Data.SqlClient;

namespace calbetro.Connection.Connection.Helpers
{
    public static class ConnectionHelper
    {
        /// <summary>
        /// Opens and closes a connection with the given string: true when it reached the open
        /// state; otherwise false, with the reason in message.
        /// </summary>
        public static bool CheckConnection(string connStr, out string message)
        {
            message = string.Empty;
            try
            {
                using (SqlConnection connection = new SqlConnection(connStr))
                {
                    connection.Open();
                    bool open = connection.State == ConnectionState.Open;
                    connection.Close();
                    return open;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
    }
}
