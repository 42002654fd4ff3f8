using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using calbetro.Connection.Connection.Configuration;
using calbetro.Connection.Formatka;
using SqlServerStandIn;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The connection windows of the main menu: Sklep > Połączenie (the shop's address and logins)
    /// and WaPro2Sklep > Połączenie z Sklepem (the ERP database dialog, dbConfig).
    /// </summary>
    [Collection("Windows Forms display")]
    public class ShopConnectionTests : IDisposable
    {
        readonly TdsLoginServer sql = new TdsLoginServer();
        /// <summary>
        /// The type is looked up by name in Form1's assembly; its properties are static, so each
        /// SetValue passes a null target.
        /// </summary>
        static readonly Type Parameters = typeof(Form1).Assembly.GetType("wapro2sklep.DbConfigParameters");

        public void Dispose()
        {
            // Only these four values are set here, and each goes back to null so the next test
            // starts without a stored login.
            foreach (var name in new[] { "cmdServer", "cmdDatabase", "cmdUser", "cmdPwd" })
                Parameters.GetProperty(name).SetValue(null, null);
            Form1.SklepId = 0;
            sql.Dispose();
        }

        [Fact]
        public void SklepPolaczenie_EditsTheSectionTheMainWindowReadsTheShopFrom()
        {
            using (var form = new Form1())
            {
                Parameters.GetProperty("cmdServer").SetValue(null, "127.0.0.1," + sql.Port);
                Parameters.GetProperty("cmdDatabase").SetValue(null, "w2s");
                Form1.SklepId = 1;
                form.OdpalUstawienia();
                // The request count is taken after OdpalUstawienia, so the check below sees only
                // the queries sent by the menu click.
                int read = sql.Requests.Count;

                typeof(Form1).GetMethod("połaczenieToolStripMenuItem1_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, EventArgs.Empty });

                // Single over the filtered list means exactly one MDI child is titled "Webserwis".
                Assert.Single(form.MdiChildren.Where(f => f.Text == "Webserwis"));
                Assert.Contains(sql.Requests.Skip(read), r => r.Contains("sklepy_ustawienia") && r.Contains(@"Webserwis\Webserwis"));
            }
        }

        [Fact]
        public void DatabaseDialog_WithASecondDatabase_ChangesTheErpDatabase()
        {
            var stored = new Allegro.ConnectionSetupTests.Stored { Server = "127.0.0.1," + sql.Port, DatabaseName = "Firma", SecondDatabaseName = "Firma_Sklep1", UserName = "sa", Password = "x" };
            var app = new ApplicationParameters { AppName = "wapro2sklep", IdUstawienia = 1 };
            // Form1.polaczenieZBazaDanychToolStripMenuItem_Click with the shop's uDB.dbMultiple set
            using (var dialog = new dbConfig(new DbConnectionConfiguration(stored, null, app), app, stored, null, true, false))
            {
                // With a second database stored, tbBaza shows SecondDatabaseName, not
                // DatabaseName.
                var database = (TextBox)typeof(dbConfig).GetField("tbBaza", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                Assert.Equal("Firma_Sklep1", database.Text);

                database.Text = "Firma_Sklep2";
                typeof(dbConfig).GetMethod("butZapisz_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });

                Assert.True(dialog.IsConnectionCorrect);
                // The edit goes to the second database, and the primary database name stays as it
                // was.
                Assert.Equal("Firma_Sklep2", stored.SecondDatabaseName);
                Assert.Equal("Firma", stored.DatabaseName);
            }
        }
    }
}
