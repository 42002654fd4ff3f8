using System;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using bralaVik.Cryptography;
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Connection.Helpers;
using calbetro.Connection.Formatka;
using Xunit;

namespace wapro2sklep.tests.Allegro
{
    /// <summary>
    /// The start's connection setup: the program's connection string built from the stored settings,
    /// and checkPolaczenie's check against a server that does not answer.
    /// </summary>
    [Collection("Windows Forms display")]
    public class ConnectionSetupTests
    {
        // Connection settings as a test stores them (shared by the tests that open a connection dialog or an ERP connection).
        internal class Stored : IDbConnectionConfigurationParameters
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
        public void StoredSettings_MakeTheProgramsConnectionString()
        {
            // The program's stored login (Properties.Settings, user and password coded), read by
            // DbConfigParameters as every job's Form1.GetConnStr reads it; put back afterwards. The first run's
            // upgrade of an earlier version's settings (UpdateConfig) is taken as done, as after the program's first run.
            var settings = (ApplicationSettingsBase)typeof(wapro2sklep.Form1).Assembly.GetType("wapro2sklep.Properties.Settings", true)
                .GetProperty("Default").GetValue(null);
            var names = new[] { "UpdateConfig", "sqlServer", "sqlBaza", "sqlBaza2", "sqlUser", "sqlPwd", "sqlNT" };
            var saved = Array.ConvertAll(names, n => settings[n]);
            try
            {
                settings["UpdateConfig"] = false;
                settings["sqlServer"] = @"srv\SQL";
                settings["sqlBaza"] = "Firma";
                settings["sqlBaza2"] = string.Empty;
                settings["sqlUser"] = CryptoDES.Encrypt("sa", "YOUR_DES_KEY");
                settings["sqlPwd"] = CryptoDES.Encrypt("tajne", "YOUR_DES_KEY");
                settings["sqlNT"] = false;

                var b = new SqlConnectionStringBuilder(wapro2sklep.Form1.GetConnStr(10));
                Assert.Equal(@"srv\SQL", b.DataSource);
                Assert.Equal("Firma", b.InitialCatalog);
                Assert.Equal("sa", b.UserID);               // stored coded, sent plain
                Assert.Equal("tajne", b.Password);
                Assert.False(b.IntegratedSecurity);
                Assert.Equal("wapro2sklep", b.ApplicationName);
                Assert.Equal(10, b.ConnectTimeout);

                settings["sqlBaza2"] = "Firma2";
                Assert.Equal("Firma2", new SqlConnectionStringBuilder(wapro2sklep.Form1.GetConnStr(10)).InitialCatalog);   // the second database wins when set
                Assert.Equal("Baza", new SqlConnectionStringBuilder(wapro2sklep.Form1.GetConnStr("Baza", 10)).InitialCatalog);

                settings["sqlNT"] = true;
                b = new SqlConnectionStringBuilder(wapro2sklep.Form1.GetConnStr(10));
                Assert.True(b.IntegratedSecurity);
                Assert.Equal(string.Empty, b.UserID);
            }
            finally
            {
                for (int i = 0; i < names.Length; i++) settings[names[i]] = saved[i];
            }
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

            // The server's database list (baza_lista, opened to pick a database) says the connection is wrong and closes.
            var boxes = new System.Collections.Generic.List<string>();
            using (var list = new baza_lista(ConnectionStringHelper.BuildConnectionString(config, App, 5), "Subiekt Nexo"))
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) => { foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal && f != list).ToList()) { boxes.Add(box.Text); box.Close(); } };
                timer.Start();
                list.ShowDialog();
            }
            Assert.Equal(new[] { "Program ralvaRio" }, boxes);
        }
    }
}
