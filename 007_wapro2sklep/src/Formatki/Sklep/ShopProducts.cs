/*
 * Lists the produkty_sklep rows of one shop's settings in a read-only grid once, on load, with the
 * shop's ids, code, symbol, name, price, quantity, status and pairing columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// The products the shop holds as the program last read them (table produkty_sklep).
    /// </summary>
    public class ShopProducts : RadForm
    {
        private readonly string connStrEmo;
        private readonly int idUstawienia;

        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public ShopProducts(string connStrEmo, int idUstawienia)
        {
            this.connStrEmo = connStrEmo;
            this.idUstawienia = idUstawienia;
            Text = "Informacja o produktach ze sklepu";
            Size = new System.Drawing.Size(900, 500);
            Controls.Add(grid);
            Load += (sender, e) => Zaladuj();
        }

        private void Zaladuj()
        {
            try
            {
                using (var db = new emow2s(connStrEmo))
                {
                    // No ordering is applied, so rows appear in whatever order the database
                    // returns; ToList materialises them while the context is still open.
                    grid.DataSource = db.produkty_sklep.Where(p => p.psk_Sklep == idUstawienia)
                        .Select(p => new { p.psk_Id, p.psk_IdSklepu, p.psk_Kod, p.psk_SymbolSklepu, p.psk_Nazwa, p.psk_Cena, p.psk_Ilosc, p.psk_Status, p.psk_Sparowany, p.psk_Produkt, p.psk_Modyfikacja })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under the window's title when evLog is set and shown as a
                // warning; the window stays open with an empty grid.
                evLog?.WriteEntry(Text + ": " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
