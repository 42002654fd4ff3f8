using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Wapro
{
    /// <summary>
    /// The attributes defined for the shop (table atrybuty).
    /// </summary>
    public class w_atrybuty : RadForm
    {
        private readonly string connStrEmo;

        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public int IdUstawienia { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public w_atrybuty(string connStrEmo)
        {
            this.connStrEmo = connStrEmo;
            Text = "Cechy produktów";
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
                    grid.DataSource = db.atrybuty.Where(a => a.atr_Sklep == IdUstawienia)
                        .Select(a => new { a.atr_Id, a.atr_Nazwa })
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
