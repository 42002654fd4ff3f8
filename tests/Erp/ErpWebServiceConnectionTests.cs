/*
 * Exercises the web-service connection returned by Fabryka.GetConn(7) without opening it. Connect
 * fills its input with two database settings, a settings id and the local server's URL, and each
 * test sets the session id by hand. The server answers every request with success and a message,
 * so the tests check what was posted: the close call from Dispose, and the order removal from
 * Rollback, including that a second Rollback adds no removal.
 */
using System.Linq;
using calbetro.Connection.Connection.Configuration;
using lormeVan.Set;
using lormeVan.Set.Connection;
using Newtonsoft.Json.Linq;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Erp
{
    /// <summary>
    /// The connection to the program's ERP web service (Fabryka.GetConn(7)) against a local server:
    /// withdrawing the order saved last and closing the session. (Open first checks the SQL
    /// connection with no time limit, which waits for ever where no SQL Server answers.)
    /// </summary>
    [Collection("SendHelperREST")]
    public class ErpWebServiceConnectionTests
    {
        /// <summary>
        /// Server is empty, so these parameters name no SQL Server host.
        /// </summary>
        private sealed class Settings : IDbConnectionConfigurationParameters
        {
            public string Server { get; set; } = string.Empty;
            public string DatabaseName { get; set; } = "FIRMA";
            public string SecondDatabaseName { get; set; } = string.Empty;
            public string UserName { get; set; } = "sa";
            public string Password { get; set; } = "tajne";
            public string AppUserName { get; set; } = "Admin";
            public string AppPassword { get; set; } = string.Empty;
            public bool IsWindowsAuthentication { get; set; }
            public bool IsNavireo { get; set; }
            public void Save() { }
        }

        private static iConnection Connect(LocalHttpServer server)
        {
            iConnection conn = Fabryka.GetConn(7);
            // Open is never called on this connection; the tests set Dane.Conn to a session id
            // directly instead.
            conn.Dane = new lormeVan.Set.Connection.Wejcie { AppConfig = new Settings(), DefaultConfig = new Settings(), IdUstawienia = 5, UrlAPI = server.Url };
            return conn;
        }

        [Fact]
        public void Dispose_closes_the_session_as_a_soft_connection()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{\"Result\":true,\"Msg\":\"Zamknięto\"}" }))
            {
                iConnection conn = Connect(server);
                conn.Dane.Conn = "SESJA";

                conn.Dispose();

                Assert.Equal("/api/Connection/close", server.Requests[0].Path);
                var close = JObject.Parse(server.Requests[0].Body);
                Assert.Equal("SESJA", (string)close["SessionId"]);
                Assert.True((bool)close["IsSoftConnection"]);
                // ErrMsg takes the service's Msg even though the close succeeded.
                Assert.Equal("Zamknięto", conn.ErrMsg);
            }
        }

        [Fact]
        public void Rollback_withdraws_the_saved_order_once()
        {
            using (var server = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{\"Result\":true,\"Msg\":\"OK\"}" }))
            {
                iConnection conn = Connect(server);
                conn.Dane.Conn = "SESJA";
                conn.Dane.OrderId = 123;

                conn.Rollback();
                // After the first call OrderId is 0, and the second call adds no removal request,
                // which Assert.Single below checks.
                conn.Rollback();

                // The removal goes to the Order/add route with RemoveOrder set, not to a separate
                // delete route.
                var removals = server.Requests.Where(r => r.Path == "/api/Order/add").ToList();
                Assert.Single(removals);
                var body = JObject.Parse(removals[0].Body);
                Assert.Equal("SESJA", (string)body["SessionId"]);
                Assert.Equal(123, (int)body["dane"]["Id"]);
                Assert.True((bool)body["dane"]["RemoveOrder"]);
                Assert.Equal(0, conn.Dane.OrderId);
            }
        }
    }
}
