using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using Xunit;

namespace wapro2sklep.tests.Main
{
    /// <summary>
    /// Sklep > Zamówienia: s_zam built as Form1.OtwarcieFormatkiZamowien builds it, its load ending
    /// (bWload_RunWorkerCompleted) with the rows the load (s_zam.Zaladunek) makes of a shop's order,
    /// and its export ("Eksportuj zamówienia") writing the ticked order into WAPRO MAG, then its report (s_zam_rap).
    /// </summary>
    [Collection("Windows Forms display")]
    public class OrdersWindowTests
    {
        /// <summary>
        /// GetField returns null for an unknown name, so a renamed private field fails here with a
        /// NullReferenceException rather than a clear message.
        /// </summary>
        static T Field<T>(s_zamWindow w, string name) => (T)typeof(Formatki.Sklep.s_zam).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w.Form);

        /// <summary>
        /// Pairs the window with its disposal, so a using block closes it even when an assertion
        /// fails.
        /// </summary>
        sealed class s_zamWindow : IDisposable
        {
            public readonly Formatki.Sklep.s_zam Form;
            public s_zamWindow(string connStr)
            {
                // The window reads appSettings "project" (a key App.config does not ship yet): the test's own,
                // in memory (System.Web first: under Mono its configuration system then keeps the collection).
                _ = System.Web.HttpRuntime.AppDomainAppVirtualPath;
                NameValueCollection app = ConfigurationManager.AppSettings;
                // The settings collection is read-only, and without this the assignment below is
                // refused; the change lasts for the whole process, not just this test.
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app, false);
                app["project"] = "wapro2sklep";
                Form = new Formatki.Sklep.s_zam(connStr, connStr, 3, "user", "pwd") { IdUstawienia = 1, FirmaId = 1 };
            }
            public void Dispose() => Form.Dispose();
        }

        [Fact]
        public void TheLoadedOrderShowsInTheWindowsOwnColumnsAndTheWindowStaysOpen()
        {
            // The usings dispose in reverse order, so the window is closed before its server
            // stops.
            using (var sql = new TdsLoginServer())
            using (var w = new s_zamWindow(sql.ConnStr))
            {
                w.Form.uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { StatusPrzyjecia = 1 };
                // One order, ticked for import (Import = true), with MarketPlace 0; these are the
                // values the grid assertions below read back.
                w.Form.showOrder.Add(new OrderViewModel
                {
                    Id = 501, Import = true, Number = "501", IdERP = 0, Customer = "Jan Kowalski", Email = "jan@example.pl",
                    Date = new DateTime(2026, 12, 10), Total = 135.30m, Currency = "PLN", Payment = "Przelew", MarketPlace = 0
                });

                // The handler is called directly, with a null sender and arguments meaning no
                // result, no error and not cancelled, so the test skips the worker's own load.
                typeof(Formatki.Sklep.s_zam).GetMethod("bWload_RunWorkerCompleted", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(w.Form, new object[] { null, new RunWorkerCompletedEventArgs(null, null, false) });

                // Finishing the load must leave the window open, not dispose it.
                Assert.False(w.Form.IsDisposed);
                Assert.True(Field<Button>(w, "butExport").Enabled);
                // Only the prefix is fixed: the 1 follows from the single order shown, and the
                // rest of the title is not checked.
                Assert.StartsWith("Eksport zamówień [1/", w.Form.Text);
                RadGridView grid = Field<RadGridView>(w, "dGVzam");
                // Assert.Single fails on zero or several rows and returns the one row for the cell
                // checks.
                GridViewRowInfo row = Assert.Single(grid.Rows);
                Assert.Equal(true, row.Cells["clmn_choosen"].Value);
                // The cell holds a long; an int 501 would be compared as a different boxed type
                // and the assertion would fail.
                Assert.Equal(501L, row.Cells["clmn_id"].Value);
                Assert.Equal("501", row.Cells["clmn_sourceOrderId"].Value);
                Assert.Equal("jan@example.pl", row.Cells["clmn_email"].Value);
                Assert.Equal("Jan Kowalski", row.Cells["clmn_name"].Value);
                Assert.Equal(new DateTime(2026, 12, 10), row.Cells["clmn_date_add"].Value);
                // Without marketplaces the buyer's billing name column is hidden.
                Assert.False(grid.Columns["Billing_Firstname"].IsVisible);

                // Ticking the window's own column ticks the order for the export.
                row.Cells["clmn_choosen"].Value = false;
                // Writing the cell updates the bound view model, which is the flag the export
                // reads to pick orders.
                Assert.False(w.Form.showOrder[0].Import);
            }
        }

        [Fact]
        public void ExportWritesTheOrderIntoWaproAndTheReportShowsItsNumber()
        {
            // WAPRO MAG: the retail customer DETAL is 77, the new order 900, the order's document type 12,
            // its number once approved "ZO 900/2026"; each procedure returns 0. The shop (WooCommerce) takes the status.
            using (var shop = new Eksport.LocalHttpServer(r => new Eksport.LocalHttpServer.Answer { Body = "{}" }))
            using (var sql = new TdsLoginServer
            {
                Results = text =>
                {
                    var t = new DataTable();
                    // The number query needs a string column, so it is matched before the integer
                    // cases.
                    if (text.Contains("SELECT NUMER FROM ZAMOWIENIE"))
                    {
                        t.Columns.Add("NUMER", typeof(string));
                        t.Rows.Add("ZO 900/2026");
                        return t;
                    }
                    // The checks run in order and the first match wins: text with FROM KONTRAHENT
                    // WHERE NAZWA gives 77, text with both [ZAMOWIENIE] and DESC gives 900, text
                    // with [TYP_DOKUMENTU_MAGAZYNOWEGO] gives 12, and anything else gives 0.
                    int value = text.Contains("FROM KONTRAHENT WHERE NAZWA") ? 77 : text.Contains("[ZAMOWIENIE]") && text.Contains("DESC") ? 900
                        : text.Contains("[TYP_DOKUMENTU_MAGAZYNOWEGO]") ? 12 : 0;
                    // A 0 result returns no table at all, rather than a row holding 0.
                    if (value == 0) return null;
                    t.Columns.Add("value", typeof(int));
                    t.Rows.Add(value);
                    return t;
                }
            })
            // The export opens the default ERP database of the stored login (Open(null)): the stand-in.
            using (new StoredLogin(sql))
            using (var w = new s_zamWindow(sql.ConnStr))
            {
                // The report is declared outside try, so finally can dispose a report that opened
                // even when an assertion failed.
                Formatki.Sklep.s_zam_rap report = null;
                try
                {
                    w.Form.uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { StatusPrzyjecia = 1, SubMagazyn = 1, PustyNipDetal = true, SymbolWymuszonegoKontrahenta = "DETAL" };
                    w.Form.uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1) { typWebserwisu = "WooCommerce", Serwis = shop.Url, Login = "ck_demo", Pwd = "cs_demo" };
                    // The loaded order (as the load leaves it), ticked for the export.
                    var order = new dok { Id = 501, Numer = "501", Data = "2026-12-10", Waluta = "PLN", F_Nazwa = "Jan Kowalski", F_NIP = "", Suma = 135.30m };
                    order.Linie.Add(new dok_line { ERP_ID = 5, Symbol = "KUB-1", Ilosc = 1, CenaNetto = 110m, CenaBrutto = 135.30m, VatS = "23", VatW = 0.23m });
                    // The order and its view model share Id 501; the view model's Import flag is
                    // what ticks this order for the export.
                    typeof(Formatki.Sklep.s_zam).GetField("lOrders", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w.Form, new List<dok> { order });
                    w.Form.showOrder.Add(new OrderViewModel { Id = 501, Import = true, Number = "501", Customer = "Jan Kowalski" });

                    // A message box (the report's error) is answered and noted from inside its own loop.
                    var messages = new List<string>();
                    // A Windows Forms timer ticks only while the UI thread pumps messages, which
                    // happens inside a message box's own loop or in the DoEvents calls below.
                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // ToList copies the open modal forms first, because closing a form while
                        // enumerating OpenForms would change the collection.
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { messages.Add(box.Text); box.Close(); }
                    };
                    timer.Start();
                    // The export may open its report on a later message, so the handler's return
                    // does not mean the report exists yet.
                    typeof(Formatki.Sklep.s_zam).GetMethod("butExport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Form, new object[] { null, EventArgs.Empty });
                    // The loop polls every 20 ms for up to 60 s and stops as soon as a s_zam_rap
                    // form is open.
                    for (var end = DateTime.Now.AddSeconds(60); report == null && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    {
                        Application.DoEvents();
                        report = Application.OpenForms.OfType<Formatki.Sklep.s_zam_rap>().FirstOrDefault();
                    }
                    // One more pass lets any message still queued after the report opened be
                    // handled, including a box for the timer to note.
                    Application.DoEvents();
                    // Disposing the timer stops it from closing dialogs in later tests.
                    timer.Dispose();

                    Assert.Contains(sql.Requests, r => r.Contains("[RM_DodajZamowienie]"));
                    Assert.Contains(sql.Requests, r => r.Contains("[RM_DodajPozycjeZamowienia]"));
                    Assert.Contains(sql.Requests, r => r.Contains("[RM_ZatwierdzZamowienie]"));
                    Assert.NotNull(report);
                    // An empty list means the timer closed no modal box, so no error was shown.
                    Assert.Empty(messages);
                    var grid = (RadGridView)typeof(Formatki.Sklep.s_zam_rap).GetField("dGVrap", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report);
                    GridViewRowInfo row = Assert.Single(grid.Rows);
                    Assert.Equal(501L, row.Cells["Id"].Value);
                    Assert.Equal("Jan Kowalski", row.Cells["Klient"].Value);
                    // The order number comes from the NUMER row the callback returns.
                    Assert.Equal("ZO 900/2026", row.Cells["Zamowienie"].Value);
                    Assert.Equal(true, row.Cells["Subiekt"].Value);
                    // The shop's status is sent; its log row then meets the Z.EntityFramework licence refusal (kept).
                    Assert.Contains("SingleInsert refused", (string)row.Cells["Komunikat"].Value);
                    // There must be exactly one PUT, and its path ends with the shop order's Id,
                    // 501.
                    Assert.EndsWith("/orders/501", Assert.Single(shop.Requests, r => r.Method == "PUT").Path);
                    Assert.False(grid.Columns["Document"].IsVisible);
                }
                finally
                {
                    // The report is disposed here because it is open after the export and nothing
                    // else in the test closes it.
                    report?.Dispose();
                }
            }
        }

        [Fact]
        public void AnOrderWithoutItsOwnDatabaseAfterOneWithItGoesIntoTheDefaultDatabase()
        {
            // Two WAPRO MAG databases answering alike: the stored login's (the default) and another one that
            // the first order names as its own (dok.ConnString). The second order names none.
            Func<string, DataTable> wapro = text =>
            {
                if (text.Contains("SELECT NUMER FROM ZAMOWIENIE"))
                {
                    var n = new DataTable();
                    n.Columns.Add("NUMER", typeof(string));
                    n.Rows.Add("ZO 900/2026");
                    return n;
                }
                int value = text.Contains("FROM KONTRAHENT WHERE NAZWA") ? 77 : text.Contains("[ZAMOWIENIE]") && text.Contains("DESC") ? 900
                    : text.Contains("[TYP_DOKUMENTU_MAGAZYNOWEGO]") ? 12 : 0;
                if (value == 0) return null;
                var t = new DataTable();
                t.Columns.Add("value", typeof(int));
                t.Rows.Add(value);
                return t;
            };
            using (var shop = new Eksport.LocalHttpServer(r => new Eksport.LocalHttpServer.Answer { Body = "{}" }))
            using (var sql = new TdsLoginServer { Results = wapro })
            using (var other = new TdsLoginServer { Results = wapro })
            using (new StoredLogin(sql))
            using (var w = new s_zamWindow(sql.ConnStr))
            {
                Formatki.Sklep.s_zam_rap report = null;
                try
                {
                    w.Form.uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { StatusPrzyjecia = 1, SubMagazyn = 1, PustyNipDetal = true, SymbolWymuszonegoKontrahenta = "DETAL" };
                    w.Form.uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1) { typWebserwisu = "WooCommerce", Serwis = shop.Url, Login = "ck_demo", Pwd = "cs_demo" };
                    var orders = new List<dok>();
                    foreach (var (id, connString) in new[] { (501, other.ConnStr), (502, string.Empty) })
                    {
                        var order = new dok { Id = id, Numer = id.ToString(), Data = "2026-12-10", Waluta = "PLN", F_Nazwa = "Jan Kowalski", F_NIP = "", Suma = 135.30m, ConnString = connString };
                        order.Linie.Add(new dok_line { ERP_ID = 5, Symbol = "KUB-1", Ilosc = 1, CenaNetto = 110m, CenaBrutto = 135.30m, VatS = "23", VatW = 0.23m });
                        orders.Add(order);
                        w.Form.showOrder.Add(new OrderViewModel { Id = id, Import = true, Number = id.ToString(), Customer = "Jan Kowalski" });
                    }
                    // The list is set only after the loop has filled it, so the export sees both
                    // orders.
                    typeof(Formatki.Sklep.s_zam).GetField("lOrders", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w.Form, orders);

                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        // This timer closes modal boxes without recording them; this test checks
                        // only where the inserts go.
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) box.Close();
                    };
                    timer.Start();
                    typeof(Formatki.Sklep.s_zam).GetMethod("butExport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Form, new object[] { null, EventArgs.Empty });
                    for (var end = DateTime.Now.AddSeconds(60); report == null && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    {
                        Application.DoEvents();
                        report = Application.OpenForms.OfType<Formatki.Sklep.s_zam_rap>().FirstOrDefault();
                    }
                    timer.Dispose();

                    Assert.NotNull(report);
                    // Exactly one order insert reaches the other database, so 502 does not carry
                    // on into the database that 501 named.
                    Assert.Single(other.Requests, r => r.Contains("[RM_DodajZamowienie]"));
                    // The other insert, for 502, reaches the stored login's default database.
                    Assert.Single(sql.Requests, r => r.Contains("[RM_DodajZamowienie]"));
                }
                finally
                {
                    report?.Dispose();
                }
            }
        }

        [Fact]
        public void TwoOrdersNamingTheSameOwnDatabaseBothGoIntoIt()
        {
            // Two WAPRO MAG databases answering alike: the stored login's (the default) and another one that
            // the first two orders name as their own (dok.ConnString). The third order names none.
            Func<string, DataTable> wapro = text =>
            {
                if (text.Contains("SELECT NUMER FROM ZAMOWIENIE"))
                {
                    var n = new DataTable();
                    n.Columns.Add("NUMER", typeof(string));
                    n.Rows.Add("ZO 900/2026");
                    return n;
                }
                int value = text.Contains("FROM KONTRAHENT WHERE NAZWA") ? 77 : text.Contains("[ZAMOWIENIE]") && text.Contains("DESC") ? 900
                    : text.Contains("[TYP_DOKUMENTU_MAGAZYNOWEGO]") ? 12 : 0;
                if (value == 0) return null;
                var t = new DataTable();
                t.Columns.Add("value", typeof(int));
                t.Rows.Add(value);
                return t;
            };
            using (var shop = new Eksport.LocalHttpServer(r => new Eksport.LocalHttpServer.Answer { Body = "{}" }))
            using (var sql = new TdsLoginServer { Results = wapro })
            using (var other = new TdsLoginServer { Results = wapro })
            using (new StoredLogin(sql))
            using (var w = new s_zamWindow(sql.ConnStr))
            {
                Formatki.Sklep.s_zam_rap report = null;
                try
                {
                    w.Form.uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { StatusPrzyjecia = 1, SubMagazyn = 1, PustyNipDetal = true, SymbolWymuszonegoKontrahenta = "DETAL" };
                    w.Form.uWebserwis = new Webserwis(sql.ConnStr, "Webserwis", 1) { typWebserwisu = "WooCommerce", Serwis = shop.Url, Login = "ck_demo", Pwd = "cs_demo" };
                    var orders = new List<dok>();
                    foreach (var (id, connString) in new[] { (501, other.ConnStr), (502, other.ConnStr), (503, string.Empty) })
                    {
                        var order = new dok { Id = id, Numer = id.ToString(), Data = "2026-12-10", Waluta = "PLN", F_Nazwa = "Jan Kowalski", F_NIP = "", Suma = 135.30m, ConnString = connString };
                        order.Linie.Add(new dok_line { ERP_ID = 5, Symbol = "KUB-1", Ilosc = 1, CenaNetto = 110m, CenaBrutto = 135.30m, VatS = "23", VatW = 0.23m });
                        orders.Add(order);
                        w.Form.showOrder.Add(new OrderViewModel { Id = id, Import = true, Number = id.ToString(), Customer = "Jan Kowalski" });
                    }
                    typeof(Formatki.Sklep.s_zam).GetField("lOrders", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(w.Form, orders);

                    var timer = new Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) box.Close();
                    };
                    timer.Start();
                    typeof(Formatki.Sklep.s_zam).GetMethod("butExport_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(w.Form, new object[] { null, EventArgs.Empty });
                    for (var end = DateTime.Now.AddSeconds(60); report == null && DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    {
                        Application.DoEvents();
                        report = Application.OpenForms.OfType<Formatki.Sklep.s_zam_rap>().FirstOrDefault();
                    }
                    timer.Dispose();

                    Assert.NotNull(report);
                    Assert.Equal(2, other.Requests.Count(r => r.Contains("[RM_DodajZamowienie]")));
                    // Only 503 reaches the default database.
                    Assert.Single(sql.Requests, r => r.Contains("[RM_DodajZamowienie]"));
                }
                finally
                {
                    report?.Dispose();
                }
            }
        }
    }
}
