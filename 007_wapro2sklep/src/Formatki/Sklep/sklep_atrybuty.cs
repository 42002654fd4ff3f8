using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using bralaVik.web.ProduktyPomoc;

namespace wapro2sklep.Formatki.Sklep
{
    /// <summary>
    /// The products screen's window with the variants (features and their values) of one product,
    /// out of the variants it has loaded.
    /// </summary>
    public class sklep_atrybuty : RadForm
    {
        private readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public sklep_atrybuty(List<Wariant> warianty, int produkt)
        {
            Text = "Atrybuty produktu " + produkt;
            Size = new System.Drawing.Size(900, 400);
            Controls.Add(grid);
            grid.DataSource = (warianty ?? new List<Wariant>()).Where(w => w.Produkt == produkt).ToList();
        }
    }
}
