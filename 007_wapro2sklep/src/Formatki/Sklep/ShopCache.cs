/*
 * Fills a read-only grid once, on load, with the CacheShop rows of the given shop settings,
 * showing only the identifying columns and the update time.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// What the program keeps of the shop (table CacheShop: products, categories and carts the shop
    /// reported), most recently updated first.
    /// </summary>
    public class ShopCache : RadForm
    {
        private readonly string connStrEmo;
        private readonly int idUstawienia;

        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        /// <summary>
        /// Both values are fixed here, so later changes to the cache are seen only in a newly
        /// opened window.
        /// </summary>
        public ShopCache(string connStrEmo, int idUstawienia)
        {
            this.connStrEmo = connStrEmo;
            this.idUstawienia = idUstawienia;
            Text = "Sklepowy cache i koszyk";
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
                    // Rows match on the Settings column, and ordering by Updated descending puts
                    // the latest changes on top; ToList runs the query before the context is
                    // disposed.
                    grid.DataSource = db.CacheShops.Where(c => c.Settings == idUstawienia)
                        .OrderByDescending(c => c.Updated)
                        .Select(c => new { c.Id, c.Typ, c.ShopId, c.SKU, c.Name, c.ParentSKU, c.Updated })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors go to the event log when evLog is set and always to a warning box, and
                // the grid stays empty.
                evLog?.WriteEntry(Text + ": " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
