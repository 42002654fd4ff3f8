/*
 * Both tests open the connection that Fabryka.GetConn(3) gives. The first runs a TdsLoginServer
 * with a StoredLogin pointing at it, so Open(null) takes its database from the stored login
 * settings. The second takes a port that has just been released and expects a reason and a
 * disposal that does not throw.
 */
using System;
using System.Data;
using calbetro.Connection.Connection.Configuration;
using lormeVan.Set.Connection;
using SqlServerStandIn;
using wapro2sklep.tests.Main;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The WAPRO MAG connection (Fabryka.GetConn(3)) as packing's ERP update (w_pakuj_item_cs.TheEnd)
    /// and the order import open it: Open(null), with the stored login.
    /// </summary>
    [Collection("Windows Forms display")]
    public class WaproConnectionTests
    {
        [Fact]
        public void OpenNull_OpensTheDefaultErpDatabaseOfTheStoredLogin()
        {
            using (var sql = new TdsLoginServer())
            using (new StoredLogin(sql))
            {
                // The settings types are found by name in Form1's assembly. Passing true lets
                // Activator use their non-public constructors.
                Type login = typeof(Form1).Assembly.GetType("wapro2sklep.DbConfigParameters");
                using (iConnection conn = lormeVan.Set.Fabryka.GetConn(3))
                {
                    conn.Dane = new Wejcie
                    {
                        AppConfig = (IDbConnectionConfigurationParameters)Activator.CreateInstance(login, true),
                        DefaultConfig = (IDbConnectionConfigurationParameters)Activator.CreateInstance(typeof(Form1).Assembly.GetType("wapro2sklep.DbConfigParametersDefault"), true),
                        IdUstawienia = 1,
                        EmoDB = "connStr_emow2s"
                    };
                    Assert.True(conn.Open(null));
                    Assert.Equal(ConnectionState.Open, conn.GetSQLConn().State);
                    // Checking DataSource ties the open connection to this test's server port.
                    Assert.Equal("127.0.0.1," + sql.Port, conn.GetSQLConn().DataSource);
                }
            }
        }

        [Fact]
        public void Open_WithTheServerDown_GivesTheReasonAndDisposesWithoutAConnection()
        {
            int port;
            // The server closes when this using ends, so nothing listens on the port afterwards.
            using (var sql = new TdsLoginServer())
                port = sql.Port;
            iConnection conn = lormeVan.Set.Fabryka.GetConn(3);
            conn.Dane = new Wejcie { IdUstawienia = 1 };

            Assert.False(conn.Open("Data Source=127.0.0.1," + port + ";Initial Catalog=w2s;User ID=sa;Password=x;Connect Timeout=1"));
            Assert.False(string.IsNullOrEmpty(conn.ErrMsg));
            // Dispose runs on a connection that never opened and must not throw.
            conn.Dispose();
        }
    }
}
