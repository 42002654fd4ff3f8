using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using bralaVik.Helpers.New;
using bralaVik.Rejestry.Helpers;
using ixraLio.Eksport.Interface.Status;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using wapro2sklep.Formatki.Sklep;
using wapro2sklep.Formatki.Wapro;
using wapro2sklep.tests.Eksport;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// The appSettings of the shipped App.config (the tests' own .config is that file): Sklep > Zamówienia
    /// (s_zam) reads "project" when it is built, then loads its orders from the database; WaPro2Sklep > Ikony
    /// Potwierdzonych Dokumentów (w_statusy) without status mapping loads its orders with "statuswZakonczeniu"
    /// (with status mapping, with its own query).
    /// </summary>
    [Collection("Windows Forms display")]
    public class AppConfigTests : IDisposable
    {
        readonly TdsLoginServer sql = new TdsLoginServer();
        readonly StoredLogin login;

        public AppConfigTests()
        {
            login = new StoredLogin(sql);
        }

        public void Dispose()
        {
            login.Dispose();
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

        [Fact]
        public void StatusWindowShowsTheOrderMappedAsCompleteAndSendsItsStatusToTheShop()
        {
            sql.Results = text =>
            {
                var t = new DataTable();
                if (text.Contains("FROM ZAMOWIENIE z"))
                {
                    // As SQL Server answers it: a status's type is its xlzWaproEmail row for these settings (1 where
                    // there is none) when the query joins that table; "Zrealizowane" is mapped as complete (2).
                    bool joined = Regex.IsMatch(text, @"JOIN xlzWaproEmail\b.*xlzIdUstawienia = 1\b");
                    foreach (var c in new[] { "Identyfikator", "Magazyn", "StatusSklep", "TypeStatus" }) t.Columns.Add(c, typeof(int));
                    foreach (var c in new[] { "Status", "Numer", "SklepNumer", "NumerListu" }) t.Columns.Add(c);
                    t.Columns.Add("SklepId", typeof(long)); t.Columns.Add("DataWystawienia", typeof(DateTime));
                    t.Rows.Add(101, 1, 0, joined ? 2 : 1, "Zrealizowane", "ZO 1/2026", "501", "", 501L, new DateTime(2026, 12, 10));
                    t.Rows.Add(102, 1, 0, 1, "Nowe", "ZO 2/2026", "502", "", 502L, new DateTime(2026, 12, 11));
                }
                else if (text.Contains("FROM [dbo].[statusy]") && text.Contains("AS [C2]"))
                {
                    // The shop's statuses, in the columns Entity Framework's query names (C2 the status's id).
                    t.Columns.Add("C1", typeof(int)); t.Columns.Add("C2", typeof(int)); t.Columns.Add("st_Nazwa");
                    t.Rows.Add(1, 5, "Zrealizowane"); t.Rows.Add(1, 3, "W trakcie przetwarzania");
                }
                else return null;
                return t;
            };
            using (var shop = new LocalHttpServer(r => new LocalHttpServer.Answer { Body = "{}" }))
            {
                string cs = Form1.GetConnStr("obvinia", 5);
                var web = new Webserwis(cs, "Webserwis", 1) { typWebserwisu = "WooCommerce", Serwis = shop.Url, Login = "ck_demo", Pwd = "cs_demo" };
                // Built as Form1's menu item builds it, for a shop whose final status is "completed" (5).
                using (var form = new w_statusy(Form1.GetConnStr(10), Form1.GetConnStr("", 0))
                {
                    IdUstawienia = 1, uSMTP = new SMTP(cs, "SMTP", 1), uWebserwis = web, uProdukty = new Produkty(cs, "Produkty", 1) { StatusZakonczenia = 5 },
                    uSMS = new SMS(cs, "SMS", 1), evLog = new EventLogHelper(cs, 1, " #Centrum# ", false, true)
                })
                {
                    T Field<T>(string name) => (T)typeof(w_statusy).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    var load = Field<BackgroundWorker>("bWload");
                    form.Show();
                    var watch = Stopwatch.StartNew();
                    while (load.IsBusy && watch.Elapsed < TimeSpan.FromSeconds(60)) Application.DoEvents();

                    var grid = Field<RadGridView>("dGVzam");
                    Assert.Equal(101, Assert.Single(grid.Rows).Cells["Identyfikator"].Value);
                    var shopStatuses = (List<ShopStatus>)((GridViewComboBoxColumn)grid.Columns["SKLEPIDSTATUS"]).DataSource;
                    Assert.Equal(new[] { "5 Zrealizowane", "3 W trakcie przetwarzania" }, shopStatuses.Select(x => x.Id + " " + x.Name));
                    Assert.DoesNotContain(sql.Requests, r => r.Contains("Błąd wczytania"));

                    Field<Button>("butExport").PerformClick();
                    while ((form.bWexport.IsBusy || load.IsBusy) && watch.Elapsed < TimeSpan.FromSeconds(120)) Application.DoEvents();

                    var sent = Assert.Single(shop.Requests, r => r.Method == "PUT");
                    Assert.EndsWith("/orders/501", sent.Path);
                    Assert.Contains("\"completed\"", sent.Body);
                }
            }
        }

        [Fact]
        public void StatusWindowWithStatusMappingShowsTheOrdersNumber()
        {
            sql.Results = text =>
            {
                var t = new DataTable();
                if (text.Contains("from dokumentMag"))
                {
                    // As SQL Server answers it: each column named by its alias in the query.
                    string As(string column) => Regex.Match(text, column + @" as '?(\w+)'?").Groups[1].Value;
                    foreach (var c in new[] { "wofID", "wofMag", "sm_Status" }) t.Columns.Add(As(c), typeof(int));
                    t.Columns.Add("TypeStatus", typeof(int));
                    foreach (var c in new[] { "wofPlatnosc", "wofSymbol" }) t.Columns.Add(As(c));
                    t.Columns.Add(As("sm_SklepID"), typeof(long)); t.Columns.Add("DataWystawienia", typeof(DateTime));
                    t.Rows.Add(101, 1, 3, 2, "Zrealizowane", "ZO 1/2026", 501L, new DateTime(2026, 12, 10));
                }
                else return null;
                return t;
            };
            string cs = Form1.GetConnStr("obvinia", 5);
            using (var form = new w_statusy(Form1.GetConnStr(10), Form1.GetConnStr("", 0))
            {
                IdUstawienia = 1, uSMTP = new SMTP(cs, "SMTP", 1), uWebserwis = new Webserwis(cs, "Webserwis", 1),
                uProdukty = new Produkty(cs, "Produkty", 1) { WlaczMapowanieStatusow = true },
                uSMS = new SMS(cs, "SMS", 1), evLog = new EventLogHelper(cs, 1, " #Centrum# ", false, true)
            })
            {
                var load = (BackgroundWorker)typeof(w_statusy).GetField("bWload", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                form.Show();
                var watch = Stopwatch.StartNew();
                while (load.IsBusy && watch.Elapsed < TimeSpan.FromSeconds(60)) Application.DoEvents();

                var row = Assert.Single(((RadGridView)typeof(w_statusy).GetField("dGVzam", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Rows);
                Assert.Equal("ZO 1/2026", row.Cells["Numer"].Value);
            }
        }
    }
}
