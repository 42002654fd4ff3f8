/*
 * Opens the product-export report window with three items of different status codes. It checks
 * which rows the grid shows as the status buttons and the search box change the filter. The grid
 * and buttons are private fields, reached through Field by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.Formatki.Wapro;
using Xunit;

namespace wapro2sklep.tests.Telerik
{
    // The product-export report window (w_produkty_raport): its grid is bound to the report's items
    // through a BindingSource, and the status buttons and the search box narrow the rows shown.
    [Collection("Windows Forms display")]
    public class ExportReportWindowTests
    {
        /// <summary>
        /// Reads a private instance field by name; a wrong name makes GetField return null and
        /// GetValue throw.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void StatusButtonsAndSearchNarrowTheRowsShown()
        {
            var items = new List<w_produkty_raport.RaportItem>
            {
                new w_produkty_raport.RaportItem { Symbol = "A-1", Nazwa = "Kubek", StatusKod = 1, Informacja = "Wysłano." },
                new w_produkty_raport.RaportItem { Symbol = "B-2", Nazwa = "Talerz", StatusKod = 2, Informacja = "Brak ceny. Szczegóły" },
                new w_produkty_raport.RaportItem { Symbol = "C-3", Nazwa = "Kubek duży", StatusKod = 3 },
            };
            using (var form = new w_produkty_raport { Items = items, NazwaSklep = "Sklep" })
            {
                form.Show();
                // Lets pending messages run so the grid is bound before its rows are read.
                Application.DoEvents();
                var grid = Field<RadGridView>(form, "dgvRaport");
                // The Symbols of the rows the grid shows, in order and joined by commas.
                string Symbols() => string.Join(",", grid.ChildRows.Select(r => (string)r.Cells["Symbol"].Value));

                Assert.Equal("A-1,B-2,C-3", Symbols());
                Assert.Equal("Talerz", grid.Rows[1].Cells["Nazwa"].Value);
                // Status code 2 is shown as Błąd in the StatusTekst column.
                Assert.Equal("Błąd", grid.Rows[1].Cells["StatusTekst"].Value);

                // The errors button leaves only B-2, and the footer counts the rows shown against
                // all three.
                Field<RadButton>(form, "btnBledy").PerformClick();
                Assert.Equal("B-2", Symbols());
                Assert.StartsWith("Wyświetlono: 1 z 3", Field<RadLabel>(form, "lblFooter").Text);

                Field<RadButton>(form, "btnWszystkie").PerformClick();
                // With all statuses shown again, the search "kubek" matches both names holding
                // "Kubek" whatever the case, giving A-1 and C-3.
                Field<RadTextBox>(form, "txtSearch").Text = "kubek";
                Assert.Equal("A-1,C-3", Symbols());
                form.Close();
            }
        }
    }
}
