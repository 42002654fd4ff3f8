/*
 * Reads the wyslane rows of one shop's settings into a read-only grid once, when the window loads,
 * with the latest log_Data on top.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// The order statuses sent to the shop (table wyslane), newest first.
    /// </summary>
    public class fSendStatus : RadForm
    {
        private readonly string connStrEmo;

        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        /// <summary>
        /// Needs setting before Show, because the query reads it at Load; an unset value of 0
        /// matches only rows whose log_Sklep is 0.
        /// </summary>
        public int IdUstawienia { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public fSendStatus(string connStrEmo)
        {
            this.connStrEmo = connStrEmo;
            Text = "Statusy zamówień";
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
                    // ToList runs the query inside the using block, so the grid gets finished rows
                    // rather than a query on a disposed context.
                    grid.DataSource = db.wyslane.Where(w => w.log_Sklep == IdUstawienia)
                        .OrderByDescending(w => w.log_Data)
                        .Select(w => new { w.log_Id, w.log_Dokument, w.log_Typ, w.log_Data, w.log_Status, w.log_ShopStatus, w.log_Msg, w.log_ExecutionDate })
                        .ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are logged when evLog is set and shown as a warning, and the grid stays
                // empty.
                evLog?.WriteEntry(Text + ": " + ex.Message, bralaVik.Helpers.New.EventType.Error);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
