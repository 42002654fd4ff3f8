/*
 * Manages a SQL Server connection for a third set of application parameters, storing it in
 * Dane.Conn with any transaction in Dane.Trans. Open(object) builds the connection string from
 * configuration and also remembers the connection in connOrginal. Open(string) opens a given
 * string and replaces only Dane.Conn. GetSQLConnORG returns the remembered connection and
 * GetSQLConn the current one, so the two differ after an Open(string) that follows Open(object).
 * Failures return false with the text in ErrMsg.
 */
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;
using bralaVik;
using System;
using System.Data;
using System.Data.SqlClient;

namespace lormeVan.Set.Connection
{
    public class WFMAG : iConnection
    {
        /// <summary>
        /// Holds the connection opened from configuration; only GetSQLConnORG reads it.
        /// </summary>
        private object connOrginal;

        #region iConnection Members

        public bool IsReconnect{get;set;}
        public string ErrMsg { get; set; }
        public string ConnStr { get; set; }

        #region Open

        public Wejcie Dane { get; set; }

        /// <summary>
        /// Opens the connection string as given. ConnStr is only updated after the pre-check
        /// passes. This overload does not set connOrginal. The callers' Open(null) lands here: it
        /// opens the default ERP database, as Open(object) does.
        /// </summary>
        public bool Open(string connString)
        { 
            if (connString == null)
                return Open((object)null);
            bool result = false;
            try
            {
                string err = string.Empty;
                // On a failed pre-check it returns false with the check's error text in ErrMsg.
                if (calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(connString, out err))
                {
                    ConnStr = connString;
                    SqlConnection conn = new SqlConnection(ConnStr);
                    conn.Open();
                    // Without an else branch, a connection that returns in another state gives
                    // false while ErrMsg keeps its earlier text.
                    if (conn.State == ConnectionState.Open)
                    {
                        Dane.Conn = conn;
                        result = true;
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
        /// <summary>
        /// dbName is not used; the database comes from Dane's configuration. A null Dane throws on
        /// the IdUstawienia read, and the catch turns that into false.
        /// </summary>
        public bool Open(object dbName = null)
        {
            bool result = false;
            try
            {
                ApplicationParameters appConfig = new ApplicationParameters()
                {
                    AppName = "Wapro2sklep",
                    BazaEmo = "emow2s",
                    DB = @"e-mo.pl\w2s\DB",
                    dbMultiple = "dbMultiple",
                    DBName = "dbName",
                    IdUstawienia = this.Dane.IdUstawienia
                };

                DbConnectionConfiguration dbConfig = new DbConnectionConfiguration(this.Dane.AppConfig, this.Dane.DefaultConfig, appConfig);
                ConnectionStringHelper CollectionHelper = new ConnectionStringHelper(dbConfig, appConfig);
                // Unlike Open(string), ConnStr is overwritten before the pre-check, so it holds
                // the built string even when opening fails.
                this.ConnStr = CollectionHelper.BuildConnectionString(0);

                string err = string.Empty;
                if (calbetro.Connection.Connection.Helpers.ConnectionHelper.CheckConnection(ConnStr, out err))
                {
                    SqlConnection conn = new SqlConnection(ConnStr);
                    conn.Open();
                    if (conn.State == ConnectionState.Open)
                    {
                        // Storing the same object in both places lets GetSQLConnORG still reach it
                        // after an Open(string) replaces Dane.Conn.
                        connOrginal = conn;
                        Dane.Conn = conn;
                        result = true;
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
        #endregion
        public void BeginTransaction()
        {
            // Skipped unless a SqlConnection is stored, so no transaction starts before a
            // successful Open.
            if (Dane.Conn != null && Dane.Conn is System.Data.SqlClient.SqlConnection) { Dane.Trans = ((System.Data.SqlClient.SqlConnection)Dane.Conn).BeginTransaction(); }
        }
        public void Commit()
        {
            if (Dane.Trans != null && Dane.Trans is System.Data.SqlClient.SqlTransaction) { ((System.Data.SqlClient.SqlTransaction)Dane.Trans).Commit(); }
        }
        public void Rollback()
        {
            if (Dane.Trans != null && Dane.Trans is System.Data.SqlClient.SqlTransaction) { ((System.Data.SqlClient.SqlTransaction)Dane.Trans).Rollback(); }
        }
        #region Dispose
        /// <summary>
        /// Skips closing when Dane.Conn is null. connOrginal is not cleared and still refers to the disposed
        /// connection.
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
        /// Returns the current Dane.Conn cast to SqlConnection, which is null after Dispose.
        /// </summary>
        public System.Data.SqlClient.SqlConnection GetSQLConn()
        {
            return (System.Data.SqlClient.SqlConnection)Dane.Conn;
        }
        /// <summary>
        /// Returns the connection from the last successful Open(object), which may differ from
        /// Dane.Conn.
        /// </summary>
        public System.Data.SqlClient.SqlConnection GetSQLConnORG()
        {
            return (System.Data.SqlClient.SqlConnection)connOrginal;
        }

        /// <summary>
        /// Acts on the current Dane.Conn, not connOrginal, and throws when no connection is stored.
        /// </summary>
        public void ChangeDatabase(string dbName)
        {
            ((System.Data.SqlClient.SqlConnection)Dane.Conn).ChangeDatabase(dbName);
        }

        #endregion
        #endregion
    }
}
