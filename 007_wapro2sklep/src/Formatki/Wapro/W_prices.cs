/*
 * Shows a list of GroupPrice items in a read-only grid. The caller fills lPrices before the form
 * opens, and the Load handler binds it.
 */
using ixraLio.Eksport.Interface.Produkt;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_prices : Telerik.WinControls.UI.RadForm
    {
        private List<GroupPrice> clh;

        public List<GroupPrice> lPrices
        {
            get { return clh; }
            set { clh = value; }
        }

        public w_prices()
        {
            InitializeComponent();
        }

        private void w_prices_Load(object sender, EventArgs e)
        {
            // Binding happens once at load, so reassigning lPrices afterwards does not rebind the
            // grid.
            radGVPrices.DataSource = lPrices;
        }
    }
}
