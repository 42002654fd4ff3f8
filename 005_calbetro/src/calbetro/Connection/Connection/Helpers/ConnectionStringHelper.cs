using System;
using System.Data.SqlClient;
using bralaVik.Cryptography;
using calbetro.Connection.Connection.Configuration;

namespace calbetro.Connection.Connection.Helpers
{
    /// <summary>
    /// Builds the SQL Server connection string of a connection configuration. The stored user and
    /// password are coded with the program's key (CryptoDES); a value that is not coded is taken
    /// as it is.
    /// </summary>
    public class ConnectionStringHelper
    {
        private readonly IDbConnectionConfiguration config;
        private readonly ApplicationParameters appParameters;

        public ConnectionStringHelper(IDbConnectionConfiguration config, ApplicationParameters appParameters)
        {
            this.config = config;
            this.appParameters = appParameters;
        }

        /// <summary>
        /// The connection string of the configured database: the second database when one is set,
        /// otherwise the main one.
        /// </summary>
        public string BuildConnectionString(int timeOut = 0)
        {
            return BuildConnectionString(string.IsNullOrEmpty(config.SecondDatabaseName) ? config.DatabaseName : config.SecondDatabaseName, timeOut);
        }

        /// <summary>
        /// The connection string of the configured server for the database dbName.
        /// </summary>
        public string BuildConnectionString(string dbName, int timeOut)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = config.Server ?? string.Empty;
            builder.PersistSecurityInfo = true;
            builder.InitialCatalog = dbName ?? string.Empty;
            if (appParameters != null && !string.IsNullOrEmpty(appParameters.AppName))
                builder.ApplicationName = appParameters.AppName;
            builder.ConnectTimeout = timeOut;
            if (config.IsWindowsAuthentication)
            {
                builder.IntegratedSecurity = true;
            }
            else
            {
                builder.IntegratedSecurity = false;
                builder.UserID = Plain(config.UserName);
                builder.Password = Plain(config.Password);
            }
            return builder.ToString();
        }

        public static string BuildConnectionString(IDbConnectionConfiguration config, ApplicationParameters appParameters, int timeOut)
        {
            return new ConnectionStringHelper(config, appParameters).BuildConnectionString(timeOut);
        }

        /// <summary>
        /// The database the configuration connects to, as the server reports it (the login's
        /// default database when none is configured); the configured name when the server can't
        /// be reached within timeOut seconds.
        /// </summary>
        public static string GetDataBaseName(IDbConnectionConfiguration config, ApplicationParameters appParameters, int timeOut)
        {
            string connStr = BuildConnectionString(config, appParameters, timeOut);
            try
            {
                using (SqlConnection connection = new SqlConnection(connStr))
                {
                    connection.Open();
                    return connection.Database;
                }
            }
            catch (Exception)
            {
                return new SqlConnectionStringBuilder(connStr).InitialCatalog;
            }
        }

        private static string Plain(string stored)
        {
            if (string.IsNullOrEmpty(stored)) return string.Empty;
            string plain = CryptoDES.Decrypt(stored);
            return string.IsNullOrEmpty(plain) ? stored : plain;
        }
    }
}
