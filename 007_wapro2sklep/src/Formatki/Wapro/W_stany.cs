/*
 * Shows a list of ExportWarehouse rows in a read-only grid. The caller sets lStany and IsKomplet
 * before the form loads, and the Load handler binds the list and decides whether the Field4 column
 * is shown.
 */
using ixraLio.Eksport.Interface.Produkt;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls.Themes;
using ExportWarehouse = wapro2sklep.Formatki.Wapro.w_produkty.ExportWarehouse;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_Stany : Telerik.WinControls.UI.RadForm
    {

        private List<ExportWarehouse> clf;

        public List<ExportWarehouse> lStany
        {
            get { return clf; }
            set { clf = value; }
        }


        private bool clg;

        public bool IsKomplet
        {
            get { return clg; }
            set { clg = value; }
        }


        public w_Stany()
        {
            InitializeComponent();
        }

        private void w_prices_Load(object sender, EventArgs e)
        {
            // The designer-defined columns pick values from each row by field name.
            radGVPrices.DataSource = lStany;

            foreach (GridViewDataColumn column in radGVPrices.Columns)
            {
                if (column.FieldName == "Field4")
                {
                    // Field4 stays visible only when IsKomplet is true, so it must be set before
                    // the form loads.
                    if (!this.IsKomplet)
                    {
                        column.IsVisible = false;
                    }
                }
            }
        }
    }
}
