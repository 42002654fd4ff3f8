using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// The products' attributes the shop holds (table atrybuty_produkty).
    /// </summary>
    public class sklep_block_cs : RadForm
    {

        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public int IdUstawienia { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        public sklep_block_cs()
        {

            Text = "Cechy produktów sklepu";
            Size = new System.Drawing.Size(900, 500);
            Controls.Add(grid);
            // IdUstawienia must be set before the form is shown, because the grid loads only once,
            // on Load.
            Load += (sender, e) => Zaladuj();
        }

        private void Zaladuj()
        {
            try
            {
                using (var db = new emow2s(Form1.GetConnStr("emow2s", 10)))
                {
                    // ToList runs the query before the using block disposes the context. A
                    // deferred query would be enumerated by the grid only after that.
                    grid.DataSource = db.atrybuty_produkty.Where(a => a.atrw_Sklep == IdUstawienia)
                        .Select(a => new { a.atrw_Id, a.atrw_Subiekt, a.atrw_Atrybut, a.atrw_Wartosc, a.atrw_Atrybut2, a.atrw_Wartosc2, a.atrw_Atrybut3, a.atrw_Wartosc3, a.atrw_Atrybut4, a.atrw_Wartosc4 })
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
