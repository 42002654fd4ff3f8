/*
 * On load, shows the queue entries of one shop's settings that have not ended, in a read-only grid
 * with the oldest first.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// The documents waiting in the queue of the shop (table queue), oldest first. Without the
    /// module licence (IsDemo) the window only shows the queue.
    /// </summary>
    public class Queues_cs : RadForm
    {

        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        /// <summary>
        /// Must be set before the window loads; left at 0, the grid lists only entries whose
        /// Setting is 0.
        /// </summary>
        public int IdUstawienia { get; set; }
        public bool IsDemo { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public Queues_cs()
        {

            Text = "Kolejka";
            Size = new System.Drawing.Size(900, 500);
            Controls.Add(grid);
            Load += (sender, e) => Zaladuj();
        }

        private void Zaladuj()
        {
            try
            {
                // Gets its connection through Form1.GetConnStr by database name rather than taking
                // a connection string as the sibling windows do.
                using (var db = new emow2s(Form1.GetConnStr("emow2s", 10)))
                {
                    // An entry counts as pending when Ended is null or false; ToList fills the
                    // grid before the context is disposed.
                    grid.DataSource = db.Queues.Where(q => q.Setting == IdUstawienia && (q.Ended == null || q.Ended == false))
                        .OrderBy(q => q.Date)
                        .Select(q => new { q.Id, q.OrderID, q.DocType, q.State, q.Date, q.Block, q.UnlockDate })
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
