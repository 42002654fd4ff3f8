/*
 * Loads the shop's recent orders into a read-only grid once, when the window is shown. The
 * constructor fixes the connection, the shop's settings id and the number of days, so reopening
 * the window is the only way to refresh it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// The shop's orders taken in the last days (table zamowienia), newest first.
    /// </summary>
    public class OrderHistory : RadForm
    {
        private readonly string connStrEmo;
        private readonly int idUstawienia;
        private readonly int days;

        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public bool IsCheckFileBWS { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public OrderHistory(string connStrEmo, int idUstawienia, int days)
        {
            this.connStrEmo = connStrEmo;
            this.idUstawienia = idUstawienia;
            this.days = days;
            Text = "Historia zamówień";
            Size = new System.Drawing.Size(900, 500);
            Controls.Add(grid);
            Load += (sender, e) => Zaladuj();
        }

        private void Zaladuj()
        {
            try
            {
                // Counts back from the current moment, not from midnight: with days = 7 at 14:00
                // the list starts at 14:00 seven days earlier, and days = 0 leaves only orders
                // dated now or later.
                DateTime from = DateTime.Now.AddDays(-days);
                using (var db = new emow2s(connStrEmo))
                {
                    // ToList runs the query inside the using block, so the grid gets plain rows
                    // that outlive the disposed context.
                    grid.DataSource = db.zamowienia.Where(z => z.lz_Sklep == idUstawienia && z.lz_Data >= from)
                        .OrderByDescending(z => z.lz_Data)
                        .Select(z => new { z.lz_Id, z.lz_NumerSklepu, z.lz_Data, z.lz_eMail, z.lz_Dostawa, z.lz_Platnosc, z.lz_Suma, z.lz_Zaplacono, z.lz_Status, z.lz_Wyslano, z.lz_Uwagi })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                evLog?.WriteEntry(Text + ": " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
