/*
 * Opens and manages a SQL Server connection for one set of application parameters, keeping it in
 * the shared Dane object so other code reaches it through Dane.Conn and Dane.Trans. Open(object)
 * builds the connection string from Dane's configuration, pre-checks it, opens a SqlConnection and
 * stores it. The transaction methods, Dispose, ChangeDatabase and the GetSQLConn accessors all
 * cast Dane.Conn back to SqlConnection, so they depend on a successful Open. Failures inside Open
 * return false with the text in ErrMsg instead of throwing.
 */
using System;
using InsERT;
using System.Data.SqlClient;
using System.Data;
using bralaVik;
namespace lormeVan.Set.Connection
{
    public partial class Error
    {
        public Error()
        { 
        }
    }
    public class SubiektGT : iConnection
    {
        #region iConnection Members
        public bool IsReconnect{get; set;}
        public string ErrMsg { get; set; }
        public string ConnStr { get; set; }
        public Wejcie Dane { get; set; }

        #endregion
        #region Open

        /// <summary>
        /// Not supported: it returns false with an error text in ErrMsg and does not use the
        /// argument, so callers have to use Open(object).
        /// </summary>
        public bool Open(string ConnStr)
        {
            bool result = false;
            ErrMsg = "Nie zaimplementowano";
            return result;
        }

        /// <summary>
        /// The dbName argument is not read; the target database comes from Dane.AppConfig,
        /// Dane.DefaultConfig and the fixed parameters below. Dane must be set first, otherwise
        /// reading Dane.IdUstawienia throws inside the try and Open returns false with that
        /// exception's message.
        /// </summary>
        public bool Open(object dbName=null)
        {
            bool result = false;
            try
            {
                calbetro.Connection.Connection.Configuration.ApplicationParameters appConfig = new calbetro.Connection.Connection.Configuration.ApplicationParameters()
                {
                    AppName = "s2s",
                    BazaEmo = "emos2s",
                    DB = @"e-mo.pl\s2s\DB",
                    dbMultiple = "dbMultiple",
                    DBName = "dbName",
                    IdUstawienia = this.Dane.IdUstawienia
                };

                calbetro.Connection.Connection.Configuration.DbConnectionConfiguration dbConfig = new calbetro.Connection.Connection.Configuration.DbConnectionConfiguration(this.Dane.AppConfig, this.Dane.DefaultConfig, appConfig);
                calbetro.Connection.Connection.Helpers.ConnectionStringHelper CollectionHelper = new calbetro.Connection.Connection.Helpers.ConnectionStringHelper(dbConfig, appConfig);
                // The built string stays in ConnStr even when the pre-check or the open that
                // follows fails.
                this.ConnStr = CollectionHelper.BuildConnectionString(0);

                string err = string.Empty;
                // When the pre-check fails, result stays false and ErrMsg takes the check's error
                // text.
                if (calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(this.ConnStr, out err))
                {
                    SqlConnection conn = new SqlConnection(this.ConnStr);
                    conn.Open();
                    // An exception from conn.Open goes to the catch below, so this branch only
                    // handles a connection that returned without reaching the Open state.
                    if (conn.State == ConnectionState.Open)
                    {
                        Dane.Conn = conn;
                        result = true;
                    }
                    else
                    {
                        // The message names the configured database, not the connection string, so
                        // no credentials reach ErrMsg.
                        this.ErrMsg = "Brak połączenia z bazą danych:" + dbConfig.DatabaseName;
                        result = false;
                    }
                }
                else
                {
                    this.ErrMsg = err;
                }
            }
            catch (Exception ex)
            {
                result = false;
                this.ErrMsg = ex.Message;
            }
            return result;
        }
        public void BeginTransaction()
        {
            // Does nothing when no SqlConnection is stored, so calling it before a successful Open
            // starts no transaction; the new transaction goes into Dane.Trans for commands and for
            // Commit or Rollback.
            if (Dane.Conn != null && Dane.Conn is System.Data.SqlClient.SqlConnection){Dane.Trans = ((System.Data.SqlClient.SqlConnection)Dane.Conn).BeginTransaction();}
        }
        public void Commit()
        {
            // Dane.Trans is cleared after the commit, so a later Commit or Rollback does nothing
            // until BeginTransaction runs again.
            if (Dane.Trans != null && Dane.Trans is System.Data.SqlClient.SqlTransaction){((System.Data.SqlClient.SqlTransaction)Dane.Trans).Commit();Dane.Trans = null;}
        }
        public void Rollback()
        {
            if (Dane.Trans != null && Dane.Trans is System.Data.SqlClient.SqlTransaction){((System.Data.SqlClient.SqlTransaction)Dane.Trans).Rollback();Dane.Trans = null;}
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Skips closing when Dane.Conn is null, as after a failed Open or a second Dispose; throws
        /// if it is not a SqlConnection.
        /// </summary>
        public void Dispose()
        {
            if (Dane.Conn != null)
            {
                ((System.Data.SqlClient.SqlConnection)Dane.Conn).Close();
                ((System.Data.SqlClient.SqlConnection)Dane.Conn).Dispose();
            }
            Dane.Conn = null;
            Dane.Trans = null;
            System.GC.SuppressFinalize(this);
        }
        #endregion
        #region GetSQLConn
        /// <summary>
        /// Both accessors return the same object cast from Dane.Conn: null after Dispose, and an
        /// InvalidCastException if Dane.Conn holds another type.
        /// </summary>
        public System.Data.SqlClient.SqlConnection GetSQLConn()
        {
            return (System.Data.SqlClient.SqlConnection)Dane.Conn;
        }
        public System.Data.SqlClient.SqlConnection GetSQLConnORG()
        {
            return (System.Data.SqlClient.SqlConnection)Dane.Conn;
        }

        /// <summary>
        /// Switches the database of the live connection; it throws when no connection is stored, as
        /// before Open or after Dispose.
        /// </summary>
        public void ChangeDatabase(string dbName)
        {
            ((System.Data.SqlClient.SqlConnection)Dane.Conn).ChangeDatabase(dbName);
        }

        #endregion
    }
}
