using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using SqlServerStandIn;
using wapro2sklep.Formatki.Sklep;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// The appSettings of the shipped App.config (the tests' own .config is that file): Sklep > Zamówienia
    /// (s_zam) reads "project" when it is built, then loads its orders from the database.
    /// </summary>
    [Collection("Windows Forms display")]
    public class AppConfigTests : IDisposable
    {
        readonly TdsLoginServer sql = new TdsLoginServer();
        static readonly Type Db = typeof(Form1).Assembly.GetType("wapro2sklep.DbConfigParameters");

        public AppConfigTests()
        {
            Db.GetProperty("cmdServer").SetValue(null, "127.0.0.1," + sql.Port);
            Db.GetProperty("cmdDatabase").SetValue(null, "w2s");
            Db.GetProperty("cmdUser").SetValue(null, "sa");
            Db.GetProperty("cmdPwd").SetValue(null, "x");
            Db.GetProperty("cmdIsAuth").SetValue(null, (bool?)false);
        }

        public void Dispose()
        {
            foreach (var name in new[] { "cmdServer", "cmdDatabase", "cmdUser", "cmdPwd", "cmdIsAuth" })
                Db.GetProperty(name).SetValue(null, null);
            sql.Dispose();
        }

        [Fact]
        public void OrdersWindowOpensAndLoadsWithTheShippedAppConfig()
        {
            // A message box the window shows is answered (and noted) from inside its own loop.
            var messages = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add(box.Text); box.Close(); }
            };
            timer.Start();

            // Built as Form1's Sklep > Zamówienia builds it, for a shop whose settings are not filled in yet.
            using (var form = new s_zam(Form1.GetConnStr(10), Form1.GetConnStr("emow2s", 10), Form1.GetProgram(), "", "")
            { IdUstawienia = 1, FirmaId = 1, uProdukty = new Produkty(Form1.GetConnStr("obvinia", 5), "Produkty", 1) })
            {
                form.Show();
                Assert.True(form.Visible);
                var watch = Stopwatch.StartNew();
                while (form.Visible && watch.Elapsed < TimeSpan.FromSeconds(60)) Application.DoEvents();
                timer.Dispose();

                // The load ran against the database, then the window said the shop has no status for
                // accepted orders and closed.
                Assert.Contains(sql.Requests, r => r.Contains("documents_processing"));
                Assert.Equal(new[] { "Produkty" }, messages);
                Assert.False(form.Visible);
            }
        }
    }
}
