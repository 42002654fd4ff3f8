/*
 * Shows the stored export errors for one shop settings record (IdUstawienia) in a read-only grid
 * and lets the user delete them all. Loading and deleting run on two BackgroundWorkers: each
 * DoWork fills lErrors and errMsg off the UI thread, and its RunWorkerCompleted, back on the UI
 * thread, either shows errMsg or uses the data, then stops the waiting bar. F5 reloads, and F8
 * deletes, then chains a reload. The form cannot close while either worker runs.
 */
using ixraLio.Eksport.Interface.Status;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using wapro2sklep.model;
using wapro2sklep.Formatki.Wapro;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class w_error_repeat : RadForm
    {
        /// <summary>
        /// Set this before the form loads, because both queries keep only rows whose pe_Sklep
        /// equals it.
        /// </summary>
        public int IdUstawienia;

        /// <summary>
        /// Holds the message from the last worker run. Empty means success, and both completed
        /// handlers test it against string.Empty.
        /// </summary>
        private string 
            errMsg;

        private HelpProvider helpProvider;
        private List<ShopStatus> lType;
        /// <summary>
        /// Replaced by each worker on its background thread; bound to the grid only after a load
        /// succeeds.
        /// </summary>
        private List<permanent_error> lErrors;
        
        public w_error_repeat()
        {
            errMsg = string.Empty;
            lType = new List<ShopStatus>();
            lErrors = new List<permanent_error>();
            InitializeComponent();
        }

        private void w_error_Load(object sender, EventArgs e)
        {
            // With this provider, F1 on the form opens the Wapro_Sklep_Bledy topic of help.chm.
            HelpProvider helpProvider = new HelpProvider();
            helpProvider.HelpNamespace = "help.chm";
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(this, "Wapro_Sklep_Bledy");

            // RunWorkerCompleted runs on the UI thread, so it cannot run before Load returns and
            // the spinner has been started.
            bWLoad.RunWorkerAsync();
            radWaitingBar1.Text = "Pobieranie danych...";
            radWaitingBar1.AssociatedControl = panel1;
            radWaitingBar1.StartWaiting();
        }

        private void dgvEV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                // A delete starts only while no delete or load runs, because both workers share
                // errMsg and lErrors. Otherwise F8 only shows a message.
                if (bWdel.IsBusy != true && bWLoad.IsBusy != true)
                {
                    // On success the spinner is not stopped by the delete: the chained reload
                    // stops it when it completes.
                    bWdel.RunWorkerAsync();
                    radWaitingBar1.Text = "Usuwanie danych...";
                    radWaitingBar1.AssociatedControl = panel1;
                    radWaitingBar1.StartWaiting();                    
                }
                else
                {
                    MessageBox.Show(this, "Przed rozpoczęciem nowej procedury poczekaj na zakończenie wszystkich poprzednich...", "Proszę czekać", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Only the load worker is checked, so F5 may start a reload while a delete is
                // running.
                if (bWLoad.IsBusy != true)
                {
                    radWaitingBar1.Text = "Pobieranie danych...";
                    radWaitingBar1.AssociatedControl = panel1;
                    radWaitingBar1.StartWaiting();
                    bWLoad.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show(this, "Przed rozpoczęciem nowej procedury poczekaj na zakończenie wszystkich poprzednich...", "Proszę czekać", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void w_error_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling keeps the form open until both workers finish and their completed
            // handlers have run on it.
            if (bWLoad.IsBusy || bWdel.IsBusy)
            {
                MessageBox.Show(this, "Przed rozpoczęciem nowej procedury poczekaj na zakończenie wszystkich poprzednich...", "Proszę czekać", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
            GC.Collect();
        }

        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared first so a message from an earlier run is not reported as this run's
            // failure.
            errMsg = string.Empty;
            try
            {
                // ToList loads the rows before the context is disposed, so the grid binds to
                // objects already in memory.
                using (emow2s dCT = new emow2s(Form1.GetConnStr(), 10))
                {
                    lErrors = dCT.permanent_errors.Where(x => x.pe_Sklep == IdUstawienia).ToList();
                }

                lType.Add(new ShopStatus { Id = 1, Name = "Każda edycja" });
                lType.Add(new ShopStatus { Id = 2, Name = "Symbol" });
                lType.Add(new ShopStatus { Id = 3, Name = "Nie znaleziono w Waproe2sklep" });
            }
            catch (Exception ex)
            {
                // The exception is caught here, so RunWorkerCompleted sees no e.Error and relies
                // on errMsg alone.
                errMsg = $"{ex.Message}";
            }
        }

        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the grid keeps the data source it already had.
            if (errMsg != string.Empty)
            {
                MessageBox.Show(this, "Błąd podczas pobierania danych.\n\n" + errMsg, "Wystąpił błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                dgvEV.DataSource = lErrors;
                var cmbColumn = dgvEV.Columns["Przyczyna"] as GridViewComboBoxColumn;
                cmbColumn.DataSource = lType;
                cmbColumn.DisplayMember = "Name";
                cmbColumn.ValueMember = "Id";
                w_produkty.TimeAutoFilterDelay(dgvEV, 1000);
            }
            // The spinner stops on both branches.
            radWaitingBar1.Text = string.Empty;
            radWaitingBar1.StopWaiting();
        }

        private void bWdel_DoWork(object sender, DoWorkEventArgs e)
        {
            errMsg = string.Empty;

            try
            {
                using (emow2s dCT = new emow2s(Form1.GetConnStr(), 10))
                {
                    // The rows are queried again here, so every current row for the shop is
                    // deleted, not just the rows the grid shows.
                    lErrors = dCT.permanent_errors.Where(x => x.pe_Sklep == IdUstawienia).ToList();
                    dCT.BulkDelete(lErrors);
                }
            }
            catch (Exception ex)
            {
                errMsg = $"{ex.Message}";
            }
        }

        private void bWdel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The spinner stops here only on failure; on success it keeps turning through the
            // reload.
            if (errMsg != string.Empty)
            {
                MessageBox.Show(this, "Błąd podczas usuwania danych.\n\n" + errMsg, "Wystąpił błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                radWaitingBar1.Text = string.Empty;
                radWaitingBar1.StopWaiting();
            }
            else
            {
                // If a load is already running, for example one started by F5 during the delete,
                // no second load starts, and that load's completion stops the spinner.
                if (bWLoad.IsBusy != true)
                {
                    bWLoad.RunWorkerAsync();
                }
            }
        }

        private void dgvEV_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            // Negative row indexes are skipped.
            if (e.RowIndex >= 0)
            {
                // Index 5 is the sixth column, Komunikat (pe_Desc); the dialog shows the message
                // taken from the first selected row.
                if (e.ColumnIndex == 5)
                {
                    var dialogOpis = new w_error_opis
                    {
                        ErrMsg = dgvEV.SelectedRows[0].Cells[5].Value.ToString()
                    };
                    dialogOpis.ShowDialog();
                }
            }
        }
    }
}
