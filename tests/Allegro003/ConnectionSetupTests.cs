using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using bralaVik.Cryptography;
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;
using calbetro.Connection.Formatka;
using Xunit;

namespace wapro2sklep.tests.Allegro003
{
    /// <summary>
    /// The start's connection setup: the connection string built from the stored settings over
    /// the program's defaults (wapro2sklep.DbConfigParametersDefault), and checkPolaczenie's check
    /// against a server that does not answer.
    /// </summary>
    [Collection("Windows Forms display")]
    public class ConnectionSetupTests
    {
        private class Stored : IDbConnectionConfigurationParameters
        {
            public string Server { get; set; }
            public string DatabaseName { get; set; }
            public string SecondDatabaseName { get; set; }
            public string UserName { get; set; }
            public string Password { get; set; }
            public string AppUserName { get; set; }
            public string AppPassword { get; set; }
            public bool IsWindowsAuthentication { get; set; }
            public bool IsNavireo { get; set; }
            public void Save() { }
        }

        private static IDbConnectionConfigurationParameters ProgramDefaults()
        {
            var type = typeof(ApplicationParameters).Assembly.GetType("wapro2sklep.DbConfigParametersDefault", true);
            return (IDbConnectionConfigurationParameters)Activator.CreateInstance(type, true);
        }

        private static readonly ApplicationParameters App = new ApplicationParameters { AppName = "wapro2sklep", IdUstawienia = 1 };

        [Fact]
        public void StoredSettingsOverTheDefaults_MakeTheConnectionString()
        {
            var stored = new Stored
            {
                DatabaseName = "Firma",
                Password = CryptoDES.Encrypt("tajne", CryptoKey.getCryptoKey())
            };
            var config = new DbConnectionConfiguration(stored, ProgramDefaults(), App);

            var b = new SqlConnectionStringBuilder(ConnectionStringHelper.BuildConnectionString(config, App, 10));

            Assert.Equal("(local)", b.DataSource);      // no stored server: the program's default
            Assert.Equal("Firma", b.InitialCatalog);
            Assert.Equal("sa", b.UserID);               // default login, stored as it is
            Assert.Equal("tajne", b.Password);          // stored coded, sent plain
            Assert.False(b.IntegratedSecurity);
            Assert.Equal("wapro2sklep", b.ApplicationName);
            Assert.Equal(10, b.ConnectTimeout);

            stored.SecondDatabaseName = "Firma2";
            stored.Server = @"srv\SQL";
            b = new SqlConnectionStringBuilder(new ConnectionStringHelper(config, App).BuildConnectionString(0));
            Assert.Equal("Firma2", b.InitialCatalog);   // the second database wins when set
            Assert.Equal(@"srv\SQL", b.DataSource);
            Assert.Equal("Baza", new SqlConnectionStringBuilder(new ConnectionStringHelper(config, App).BuildConnectionString("Baza", 0)).InitialCatalog);

            stored.IsWindowsAuthentication = true;
            b = new SqlConnectionStringBuilder(ConnectionStringHelper.BuildConnectionString(config, App, 10));
            Assert.True(b.IntegratedSecurity);
            Assert.Equal(string.Empty, b.UserID);
        }

        [Fact]
        public void CheckPolaczenie_ServerThatDoesNotAnswer_IsAnError()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var stored = new Stored { Server = "127.0.0.1," + port, DatabaseName = "Firma", UserName = "sa", Password = "x" };
            var config = new DbConnectionConfiguration(stored, ProgramDefaults(), App);
            using (var form = new checkPolaczenie(string.Empty, config, App))
            {
                typeof(checkPolaczenie).GetMethod("bWCheck_DoWork", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, new DoWorkEventArgs(null) });

                Assert.True(form.Error);
                Assert.Equal("Niepoprawna konfiguracja połączenia!", form.Msg);
            }

            string message;
            Assert.False(ConnectionHelper.CheckConnection(ConnectionStringHelper.BuildConnectionString(config, App, 5), out message));
            Assert.False(string.IsNullOrEmpty(message));
            Assert.False(baza_lista.CheckDB(ConnectionStringHelper.BuildConnectionString(config, App, 5), "Subiekt Nexo", "Firma"));
        }
    }
}
