/*
 * Shows the products in lProducts in a grid so the user can tick them, and collects the ticked
 * ones. Loading starts bwLoad, which resets every product's Dodaj flag off the UI thread; its
 * completion handler binds the list to the grid. The button starts bWclose, which adds a rezultat
 * for each ticked product with a positive Id to wieleZaznaczen, and its completion closes the
 * form. lProducts must be set before the form loads.
 */
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using erp_powiazane;

namespace ixraLio.formatki
{
    public partial class erp_symbol : Form
    {
        public List<Product> lProducts { get; set; }
        public EventLogHelper evLog { get; set; }

        /// <summary>
        /// Never cleared here, so each run of bWclose appends to what is already there.
        /// </summary>
        public List<rezultat> wieleZaznaczen = new List<rezultat>();

        public string App = string.Empty;

        public erp_symbol()
        {
            InitializeComponent();
        }

        private void erp_symbol_Load(object sender, EventArgs e)
        {
            bwLoad.RunWorkerAsync();
            tslbStatus.Text = "Ładowanie danych";
            tspbProgress.Style = ProgressBarStyle.Marquee;
        }

        private void butExport_Click(object sender, EventArgs e)
        {
            bWclose.RunWorkerAsync();
            tslbStatus.Text = "Proszę czekać ...";
            // Disabling the button stops a second RunWorkerAsync while bWclose is busy, which
            // would throw.
            butExport.Enabled = false;
        }

        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            foreach (var item in lProducts)
            {
                item.Dodaj = false;
            }
        }

        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            rGVSymbol.DataSource = lProducts;
            tslbStatus.Text = "OK";
            tspbProgress.Style = ProgressBarStyle.Continuous;
        }

        private void bWclose_DoWork(object sender, DoWorkEventArgs e)
        {            
            foreach (Product item in lProducts)
            {
                int id = item.Id;
                bool dodaj = item.Dodaj;

                // Both operands are bool, so the non-short-circuit & gives the same result as &&.
                // A ticked product with Id 0 is skipped.
                if (id > 0 & dodaj == true)
                {
                    rezultat r = new rezultat();
                    r.TwId = id;

                    wieleZaznaczen.Add(r);
                }
            }
        }

        private void bWclose_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }
    }
}
