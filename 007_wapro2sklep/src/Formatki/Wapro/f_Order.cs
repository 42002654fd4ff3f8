/*
 * Shows a caller-supplied list of w_produkty.SortAndVisible items in a filterable grid: a
 * read-only text column, a check box column and an integer column sorted ascending.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Wapro
{
    public partial class f_Order : Telerik.WinControls.UI.RadForm
    {
        private List<w_produkty.SortAndVisible> _dataSource;
        public List<w_produkty.SortAndVisible> dataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        private bool _Save;
        public bool Save
        {
            get { return _Save; }
            set { _Save = value; }
        }

        public f_Order()
        {
            InitializeComponent();
        }

        private void f_Order_Load(object sender, EventArgs e)
        {
            // Binding happens only here on Load, so dataSource must be set before the form is
            // shown.
            rGVColumn.DataSource = dataSource;
        }
    }
}
