/*
 * Handles the invoice form's grid, menu and background-worker events. The menu items set the tmp
 * and ukryj fields and then start bwZmienEksport. Its DoWork passes those fields to OdkryjUkryj,
 * which sets the Eksport flag on every loaded document and, unless tmp is set, writes each grid
 * row's flag through Method2Model.ZmienEksport. When that worker finishes, bWload is started to
 * refill the data. bWexport's handlers show export progress and, when it ends, either a status
 * with an optional report or, with wTle set, close the form.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
namespace wapro2sklep.Formatki.Wapro
{
    public partial class w_faktury : RadForm
    {
        /// <summary>
        /// Runs on the UI thread once the export worker ends. Either way, the export button is
        /// turned back on and the abort button off, so a new export can only start after this
        /// point.
        /// </summary>
        private void bWexport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!wTle)
            {
                if (przerwij)
                {
                    tSSLabel.Text = "Przerwano";
                }
                else
                {
                    tSSLabel.Text = "Zakończono pobieranie";
                }
                // The report dialog is modal, so the button states below change only after it is
                // closed.
                if (chkRaport.Checked == true)
                {
                    new Sklep.s_zam_rap() { xReportInvoice = report }.ShowDialog();
                }
            }
            else
            {
                Enabled = true;
                Close();
            }
            butExport.Enabled = true;
            butPrzerwa.Enabled = false;
        }

        private void bWexport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value is assigned straight to the progress bar, so it must stay within the bar's
            // Minimum to Maximum range.
            tSPBar.Value = e.ProgressPercentage;
            tSSLabel.Text = string.Format("{0} dokumentów do eksportu...", e.UserState);
        }

        /// <summary>
        /// Runs on bwZmienEksport's worker thread. It first sets Eksport on each item in
        /// lDocuments. Then, unless tmp is set, it stores the flag for each grid row's document id
        /// and reports i as progress, so with 3 rows the messages read 0/3, 1/3 and 2/3. An
        /// exception is kept in errMsg rather than rethrown, so the worker still completes
        /// normally.
        /// </summary>
        private void OdkryjUkryj(string _tekst, bool _eksport, bool _tmp)
        {
            try
            {
                int i = 0;
                int count = lDocuments.Count;
                foreach (Documents row in lDocuments)
                {
                    row.Eksport = _eksport;
                }

                if (!tmp)
                {
                    SqlConnection connEmo123 = Form1.GetConnemoDB();

                    foreach (GridViewRowInfo row in dGVzam.Rows)
                    {
                        int dokid = 0;
                        // A value that does not parse leaves dokid at 0, and ZmienEksport is still
                        // called with that id.
                        int.TryParse(row.Cells["DokumentEkspor"].Value.ToString(), out dokid);
                        wapro2sklep.model.Method2Model.ZmienEksport(dokid, _eksport, IdUstawienia, ConnStrEmo);
                        bwZmienEksport.ReportProgress(i, string.Format("{0}/{1} Przetworzony dokument {2}", i, count, _tekst));
                        i++;
                    }
                    connEmo123.Close();
                }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
        }

        /// <summary>
        /// Saves a single row's flag as soon as its Eksport cell changes, and ignores other
        /// columns. Parse failures fall back to false and 0. Errors, such as a null cell value, are
        /// shown in a message box.
        /// </summary>
        private void dGVzam_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                var dgv = (DataGridView)sender;
                if (dgv.Columns[e.ColumnIndex].Name == "Eksport")
                {
                    bool eks = false;
                    int dokumentEksp = 0;
                    bool.TryParse(dgv.Rows[e.RowIndex].Cells["Eksport"].Value.ToString(), out eks);
                    int.TryParse(dgv.Rows[e.RowIndex].Cells["DokumentEkspor"].Value.ToString(), out dokumentEksp);

                    // With tmp set, the change stays in the grid only.
                    if (!tmp)
                    {
                        wapro2sklep.model.Method2Model.ZmienEksport(dokumentEksp, eks, IdUstawienia, ConnStrEmo);
                    }
                }
            }
            catch (Exception ex)
            { MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void bwZmienEksport_DoWork(object sender, DoWorkEventArgs e)
        {
            OdkryjUkryj("Eksport", ukryj, tmp);
        }

        private void bwZmienEksport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            tSPBar.Value = e.ProgressPercentage;
            tSSLabel.Text = e.UserState.ToString();
        }

        /// <summary>
        /// Reloads the data after the flags change, but starts no reload if bWload is already busy.
        /// </summary>
        private void bwZmienEksport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!bWload.IsBusy)
            {
                tSPBar.Style = ProgressBarStyle.Marquee;
                bWload.RunWorkerAsync();
                tSSLabel.Text = "Usupełnienie danych";
            }
        }

        /// <summary>
        /// Clears the flag for all documents, both in memory and in the database.
        /// </summary>
        private void odznaczDoEksportuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bwZmienEksport.IsBusy)
            {
                tmp = false;
                ukryj = false;
                tSPBar.Style = ProgressBarStyle.Continuous;
                tSPBar.Maximum = lDocuments.Count;
                bwZmienEksport.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Works like the clear item but sets the flag to true.
        /// </summary>
        private void zaznaczDoEksportuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bwZmienEksport.IsBusy)
            {
                tmp = false;
                ukryj = true;
                tSPBar.Style = ProgressBarStyle.Continuous;
                tSPBar.Maximum = lDocuments.Count;
                bwZmienEksport.RunWorkerAsync();
            }
        }

        private void załadujLinieDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!bWload.IsBusy)
            {
                tSPBar.Style = ProgressBarStyle.Marquee;
                bWload.RunWorkerAsync();
                tSSLabel.Text = "Usupełnienie danych";
            }
        }

        private void s_faktury_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Clears the flag in memory only: tmp makes OdkryjUkryj skip every database write, so no
        /// progress is reported.
        /// </summary>
        private void odznaczDoEksportuToolStripMenuItemTmp_Click(object sender, EventArgs e)
        {
            if (!bwZmienEksport.IsBusy)
            {
                tmp = true;
                ukryj = false;
                tSPBar.Style = ProgressBarStyle.Continuous;
                tSPBar.Maximum = lDocuments.Count;
                bwZmienEksport.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Replaces the grid's built-in copy so that only the current cell's text goes to the
        /// clipboard. With no current cell or a null value, the clipboard keeps its old content.
        /// </summary>
        private void dGVzam_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (dGVzam.CurrentCell?.Value != null)
            {
                Clipboard.SetText(dGVzam.CurrentCell.Value.ToString());
            }
        }
    }
}
