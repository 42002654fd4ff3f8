/*
 * Manages a SQL Server connection for another set of application parameters, keeping the open
 * SqlConnection in Dane.Conn and the current transaction in Dane.Trans. Open(object) builds the
 * connection string from Dane's configuration and the fixed parameters, pre-checks it and opens
 * it. Every later member casts Dane.Conn back to SqlConnection, so they rely on a successful Open.
 * Errors come back as false with the text in ErrMsg.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using bralaVik;
using lormeVan;
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;
namespace lormeVan.Set.Connection
{
    internal class ELRALIN : iConnection
    {
        #region iConnection Members
        public bool IsReconnect{get;set;}
        public string ErrMsg { get; set; }
        public string ConnStr { get; set; }

        public Wejcie Dane { get; set; }

        /// <summary>
        /// Not supported: it returns false with an error text in ErrMsg and ignores the argument.
        /// </summary>
        public bool Open(string ConnStr)
        {
            bool result = false;
            ErrMsg = "Nie zaimplementowano";
            return result;
        }
        /// <summary>
        /// dbName is not used. Dane must be set, because a null Dane throws on the IdUstawienia
        /// read and comes back through the catch as false.
        /// </summary>
        public bool Open(object dbName=null)
        {
            bool result = false;
            try
            {
                ApplicationParameters appConfig = new ApplicationParameters()
                {
                    AppName = "Action2osCommerce",
                    BazaEmo = "emoa2c",
                    DB = @"e-mo.pl\Action2sklep\DB",
                    dbMultiple = "dbMultiple",
                    DBName = "emoa2c",
                    IdUstawienia = this.Dane.IdUstawienia
                };

                DbConnectionConfiguration dbConfig = new DbConnectionConfiguration(this.Dane.AppConfig, this.Dane.DefaultConfig, appConfig);
                ConnectionStringHelper CollectionHelper = new ConnectionStringHelper(dbConfig, appConfig);
                // The string stays in ConnStr whether or not the connection then opens.
                this.ConnStr = CollectionHelper.BuildConnectionString(0);

                string err = string.Empty;
                // On a failed pre-check result stays false and ErrMsg takes the error text of the check.
                if (calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(ConnStr, out err))
                {
                    SqlConnection conn = new SqlConnection(ConnStr);
                    conn.Open();
                    // An exception from conn.Open goes to the catch; this branch only covers a
                    // connection that returned in another state.
                    if (conn.State == ConnectionState.Open)
                    {
                        Dane.Conn = conn;
                        result = true;
                    }
                    else
                    {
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
            // Skipped when no SqlConnection is stored, so no transaction starts before a
            // successful Open.
            if (Dane.Conn != null && Dane.Conn is System.Data.SqlClient.SqlConnection) { Dane.Trans = ((System.Data.SqlClient.SqlConnection)Dane.Conn).BeginTransaction(); }
        }
        public void Commit()
        {
            // Dane.Trans is cleared after the commit, so a second Commit or Rollback does nothing.
            if (Dane.Trans != null && Dane.Trans is System.Data.SqlClient.SqlTransaction) { ((System.Data.SqlClient.SqlTransaction)Dane.Trans).Commit(); Dane.Trans = null; }
        }
        public void Rollback()
        {
            if (Dane.Trans != null && Dane.Trans is System.Data.SqlClient.SqlTransaction) { ((System.Data.SqlClient.SqlTransaction)Dane.Trans).Rollback(); Dane.Trans = null; }
        }
        /// <summary>
        /// Only closes the connection, without Dispose. It skips closing when Dane.Conn is already
        /// null, so a second Dispose does nothing.
        /// </summary>
        public void Dispose()
        {
            if (Dane.Conn != null)
                ((System.Data.SqlClient.SqlConnection)Dane.Conn).Close();            
            Dane.Conn = null;
            Dane.Trans = null;
        }
        #region GetSQLConn
        /// <summary>
        /// Both accessors return Dane.Conn cast to SqlConnection: null after Dispose, and an
        /// InvalidCastException for any other stored type.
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
        /// Throws when no connection is stored, as before Open or after Dispose.
        /// </summary>
        public void ChangeDatabase(string dbName)
        {
            ((System.Data.SqlClient.SqlConnection)Dane.Conn).ChangeDatabase(dbName);
        }

        #endregion
        #endregion
    }
}
