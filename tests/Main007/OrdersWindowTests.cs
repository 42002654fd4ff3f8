using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using bralaVik.web;
using SqlServerStandIn;
using Telerik.WinControls.UI;
using Xunit;

namespace wapro2sklep.tests.Main007
{
    /// <summary>
    /// Sklep > Zamówienia: s_zam built as Form1.OtwarcieFormatkiZamowien builds it, its load ending
    /// (bWload_RunWorkerCompleted) with the rows the load (s_zam.Zaladunek) makes of a shop's order.
    /// </summary>
    [Collection("Windows Forms display")]
    public class OrdersWindowTests
    {
        static T Field<T>(s_zamWindow w, string name) => (T)typeof(Formatki.Sklep.s_zam).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(w.Form);

        sealed class s_zamWindow : IDisposable
        {
            public readonly Formatki.Sklep.s_zam Form;
            public s_zamWindow(string connStr)
            {
                // The window reads appSettings "project" (a key App.config does not ship yet): the test's own,
                // in memory (System.Web first: under Mono its configuration system then keeps the collection).
                _ = System.Web.HttpRuntime.AppDomainAppVirtualPath;
                NameValueCollection app = ConfigurationManager.AppSettings;
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(app, false);
                app["project"] = "wapro2sklep";
                Form = new Formatki.Sklep.s_zam(connStr, connStr, 3, "user", "pwd") { IdUstawienia = 1, FirmaId = 1 };
            }
            public void Dispose() => Form.Dispose();
        }

        [Fact]
        public void TheLoadedOrderShowsInTheWindowsOwnColumnsAndTheWindowStaysOpen()
        {
            using (var sql = new TdsLoginServer())
            using (var w = new s_zamWindow(sql.ConnStr))
            {
                w.Form.uProdukty = new Produkty(sql.ConnStr, "Produkty", 1) { StatusPrzyjecia = 1 };
                w.Form.showOrder.Add(new OrderViewModel
                {
                    Id = 501, Import = true, Number = "501", IdERP = 0, Customer = "Jan Kowalski", Email = "jan@example.pl",
                    Date = new DateTime(2026, 12, 10), Total = 135.30m, Currency = "PLN", Payment = "Przelew", MarketPlace = 0
                });

                typeof(Formatki.Sklep.s_zam).GetMethod("bWload_RunWorkerCompleted", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(w.Form, new object[] { null, new RunWorkerCompletedEventArgs(null, null, false) });

                Assert.False(w.Form.IsDisposed);
                Assert.True(Field<Button>(w, "butExport").Enabled);
                Assert.StartsWith("Eksport zamówień [1/", w.Form.Text);
                RadGridView grid = Field<RadGridView>(w, "dGVzam");
                GridViewRowInfo row = Assert.Single(grid.Rows);
                Assert.Equal(true, row.Cells["clmn_choosen"].Value);
                Assert.Equal(501L, row.Cells["clmn_id"].Value);
                Assert.Equal("501", row.Cells["clmn_sourceOrderId"].Value);
                Assert.Equal("jan@example.pl", row.Cells["clmn_email"].Value);
                Assert.Equal("Jan Kowalski", row.Cells["clmn_name"].Value);
                Assert.Equal(new DateTime(2026, 12, 10), row.Cells["clmn_date_add"].Value);
                // Without marketplaces the buyer's billing name column is hidden.
                Assert.False(grid.Columns["Billing_Firstname"].IsVisible);

                // Ticking the window's own column ticks the order for the export.
                row.Cells["clmn_choosen"].Value = false;
                Assert.False(w.Form.showOrder[0].Import);
            }
        }
    }
}
