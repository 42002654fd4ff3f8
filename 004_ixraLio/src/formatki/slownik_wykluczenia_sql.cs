/*
 * Shows a name search box above a grid, with a status strip and a context menu item tied to the
 * click handler below.
 */
using System;
using System.Windows.Forms;

namespace ixraLio.formatki
{
    public partial class slownik_wykluczenia_sql : Form
    {
        public slownik_wykluczenia_sql()
        {
            InitializeComponent();
           
        }

        private void usuńSłowoToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

       
    }
}
