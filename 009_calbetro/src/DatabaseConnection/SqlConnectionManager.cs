/*
 * Builds a SQL Server connection string from the settings in Dane, opens the connection and stores
 * it in Dane.Conn, then runs a single transaction on it through Dane.Trans. Open has to succeed
 * before the transaction, cast and database-switch methods can act, because each of them reads
 * Dane.Conn or Dane.Trans rather than fields of its own. Open reports failure through its bool
 * result and ErrMsg instead of throwing, and Dispose closes the connection and clears both shared
 * references.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;
using lormeVan.Set.Connection;

namespace DatabaseConnection
{
    class SqlConnectionManager : iConnection , System.IDisposable
    {
        private string errMsg;
        private string connStr;
        /// <summary>
        /// Shared state: Open reads the configuration and identifier from it and writes the open
        /// connection back into it, and the transaction and cleanup methods work on its Conn and
        /// Trans.
        /// </summary>
        private Wejcie dane;

        public string ErrMsg
        {
            get
            {
                return errMsg;
            }
            set
            {
                errMsg = value;
            }
        }

        public string ConnStr
        {
            get
            {
                return connStr;
            }
            set
            {
                connStr = value;
            }
        }

        public Wejcie Dane
        {
            get
            {
                return dane;
            }
            set
            {
                dane = value;
            }
        }

        /// <summary>
        /// Returns true only when the preliminary check passes and the new connection reports Open;
        /// any exception, including one from a null Dane, is caught, its message goes to ErrMsg and
        /// the result is false.
        /// </summary>
        public bool Open()
        {
            bool result = false;
            try
            {
                ApplicationParameters parameters = new ApplicationParameters
                    {
                        AppName = "emo",
                        BazaEmo = "lormeVan",
                        DB = "lormeVan",
                        dbMultiple = "emo",
                        DBName = "lormeVan",
                        IdUstawienia = Dane.IdUstawienia
                    };

                DbConnectionConfiguration configuration = new DbConnectionConfiguration(Dane.AppConfig,
                    Dane.DefaultConfig, parameters);
                ConnectionStringHelper helper = new ConnectionStringHelper(configuration, parameters);
                // ConnStr keeps the built string even when the check or the open that follows
                // fails.
                ConnStr = helper.BuildConnectionString();

                System.String checkMessage = System.String.Empty;

                if (calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(ConnStr, out checkMessage) == true)
                {
                    SqlConnection conn = new SqlConnection(ConnStr);
                    conn.Open();
                    if (conn.State == System.Data.ConnectionState.Open)
                    {
                        // Dane now holds the open connection, so Dispose closes it, not this
                        // method.
                        Dane.Conn = conn;
                        result = true;
                    }
                    else
                    {
                        ErrMsg = "Nie można połączyć z bazą danych: " + configuration.DatabaseName;
                        result = false;
                    }
                }
            }
            catch (Exception exc)
            {
                result = false;
                ErrMsg = exc.Message;
            }
            return result;
        }

        public void BeginTransaction()
        {
            // Does nothing unless Open stored a SqlConnection; a new transaction replaces whatever
            // Dane.Trans held.
            if (Dane.Conn != null && Dane.Conn is SqlConnection)
            {
                Dane.Trans = ((SqlConnection)Dane.Conn).BeginTransaction();
            }
        }

        public void Commit()
        {
            if (Dane.Trans != null && Dane.Trans is SqlTransaction)
            {
                ((SqlTransaction)Dane.Trans).Commit();
                // With Trans cleared, a repeated Commit or Rollback does nothing until
                // BeginTransaction runs again.
                Dane.Trans = null;
            }
        }

        public void Rollback()
        {
            if (Dane.Trans != null && Dane.Trans is SqlTransaction)
            {
                ((SqlTransaction)Dane.Trans).Rollback();
                Dane.Trans = null;
            }
        }

        public void Dispose()
        {
            (Dane.Conn as SqlConnection)?.Close();
            Dane.Conn = null;
            Dane.Trans = null;
        }

        /// <summary>
        /// A plain cast: it gives null when no connection is stored and throws InvalidCastException
        /// if Dane.Conn holds another type.
        /// </summary>
        public SqlConnection GetSQLConn()
        {
            return (SqlConnection)Dane.Conn;
        }

        /// <summary>
        /// Needs a successful Open first, because Dane.Conn is cast and used without a check.
        /// </summary>
        public void ChangeDatabase(string dbname)
        {
            ((SqlConnection)Dane.Conn).ChangeDatabase(dbname);

        }
    }
}
