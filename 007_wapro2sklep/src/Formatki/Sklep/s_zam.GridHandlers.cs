/*
 * Event handlers for the shop-orders grid. They copy the Import checkbox from grid rows into the
 * bound showOrder view models, open detail dialogs for orders found in lOrders, and delete
 * processing-marker rows in the emow2s database. Grid rows and lOrders are matched only through
 * the value of the row's "Id" cell. Closing the form is refused while either background worker
 * runs; otherwise it deletes the markers of the loaded orders. Removing all of this shop's markers
 * reloads orders through bWload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ixraLio.formatki;
using wapro2sklep.model;
using bralaVik.web;
using Telerik.WinControls.UI;
using bralaVik.Helpers;
using System.Transactions;
using DocumentFormat.OpenXml.EMMA;

namespace wapro2sklep.Formatki.Sklep
{
    public partial class s_zam : RadForm
    {
        /// <summary>
        /// Only the first changed row is read. Its Id cell is parsed, falling back to 0 if it
        /// cannot be parsed. Its Import value is then copied onto every showOrder item with that
        /// Id. A null Id cell or a non-bool Import value throws; the exception is caught and
        /// written to evLog when one exists.
        /// </summary>
        private void dGVzam_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo dr = e.NewItems[0] as GridViewDataRowInfo;
                    if (dr != null)
                    {
                        int idZam = 0;
                        int.TryParse(dr.Cells["Id"].Value.ToString(), out idZam);
                        bool val = (bool)dr.Cells["Import"].Value;
                        foreach (var item in showOrder.Where(w => w.Id == idZam))
                        {
                            item.Import = val;
                        }
                    }                    
                }
                catch (Exception x)
                {
                    if (evLog != null)
                        evLog.WriteEntry("RowsChanged:" + x.Message, EventLogEntryType.Error);
                }
            }
        }

        /// <summary>
        /// For each order in lOrders, this loads the Document_Processing rows with this shop
        /// setting (IdUstawienia), type 0 and that order's Id, then bulk-deletes them. One database
        /// context serves the whole loop. Errors are logged and not rethrown, so closing the form
        /// still completes.
        /// </summary>
        private void RemoveCurrentOrders()
        {
            try
            {
                using (emow2s db = new emow2s(Form1.GetConnStr("emow2s", 10)))
                {

                    foreach (dok zDok in lOrders)
                    {
                        IEnumerable<Document_Processing> doc_po = db.Document_Processings.Where(w => w.proc_SklepId == IdUstawienia && w.proc_TypeId == 0 && w.proc_NumberId == zDok.Id).ToList();
                        db.BulkDelete(doc_po);
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("CloseRemove:" + ex.Message, EventLogEntryType.Error);
            }
        }

        private void sklep_zam_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled while bWexport or bWload is busy, so the background work cannot
            // outlive the form. The user must wait and close the form again.
            if (bWexport.IsBusy || bWload.IsBusy)
            {
                MessageBox.Show(this,"Proszę zaczekać na zakończenie czynności w tle", "INFORMACJA", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }

            // The event log is closed here, before RemoveCurrentOrders runs.
            if(evLog!=null)
                evLog.Close();

            GC.SuppressFinalize(this);
            RemoveCurrentOrders();
        }

        private void tsmiOrderContent_Click(object sender, EventArgs e)
        {
            // CurrentRow is the focused row, not the multi-selection, so this dialog shows a
            // single order.
            if (dGVzam.CurrentRow != null)
            {
                long idzam = 0;
                long.TryParse(dGVzam.CurrentRow.Cells["Id"].Value.ToString(), out idzam);
                // If no order in lOrders has this Id, null is passed to the dialog as-is.
                var xorder = lOrders.Where(w => w.Id == idzam).FirstOrDefault();
                sklep_zamowienia zFrm = new sklep_zamowienia();
                zFrm.Order = xorder;
                zFrm.ShowDialog();
            }
            else
            {
                MessageBox.Show("Proszę wybrać zamówienie do wyświetlenia", "INFORMACJA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// One modal products dialog opens per selected row. Each opens only after the previous one
        /// is closed, so selecting three rows shows three dialogs in turn.
        /// </summary>
        private void pokażLinieZamówieniaToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (dGVzam.SelectedRows.Count > 0)
            {
                foreach (GridViewRowInfo row in dGVzam.SelectedRows)
                {
                    long idzam=0;
                    long.TryParse(dGVzam.Rows[row.Index].Cells["Id"].Value.ToString(), out idzam);
                    var zam = lOrders.Where(w => w.Id == idzam).FirstOrDefault();
                    sklep_zamowienia_produkty zFrm = new sklep_zamowienia_produkty();
                    zFrm.Order = zam;
                    zFrm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Proszę wybrać zamówienie do wyświetlenia", "INFORMACJA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tmsiShowAddresses_Click(object sender, EventArgs e)
        {
            if (dGVzam.SelectedRows.Count > 0)
            {
                foreach (GridViewRowInfo row in dGVzam.SelectedRows)
                {
                    long idzam=0;
                    long.TryParse(dGVzam.Rows[row.Index].Cells["Id"].Value.ToString(), out idzam);
                    var zam = lOrders.Where(w => w.Id == idzam).FirstOrDefault();
                    sklep_zamowienia_adresy zFrm = new sklep_zamowienia_adresy();
                    // Adresy is cast element by element to adres and copied into a new list for
                    // the dialog.
                    zFrm.lAdresses = zam.Adresy.Cast<adres>().ToList<adres>(); ;
                    zFrm.Order = zam;
                    zFrm.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show("Proszę wybrać zamówienie do wyświetlenia", "INFORMACJA", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void tsmiSelectAll_Click(object sender, EventArgs e)
        {
            foreach (OrderViewModel item in showOrder)
            {
                item.Import = true;
            }
            // A new BindingSource is assigned after the flags change, so the grid re-reads
            // showOrder and shows the updated checkboxes.
            BindingSource bs = new BindingSource();
            bs.DataSource = showOrder;
            dGVzam.DataSource = bs;
        }

        private void tmsiUnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (OrderViewModel item in showOrder)
            {
                item.Import = false;
            }
            // The same rebinding as in select-all, here showing every Import box cleared.
            BindingSource bs = new BindingSource();
            bs.DataSource = showOrder;
            dGVzam.DataSource = bs;
        }

        private void tSMIRemoveProcessing_Click(object sender, EventArgs e)
        {
            try
            {
                // After confirmation, this deletes every type-0 processing marker for this shop
                // setting, not only those of the loaded orders. It then shows the waiting bar over
                // panel and starts bWload to fetch the orders again.
                if (MessageBox.Show("Czy chcesz usunąć zakończenie przetwarzania zamówień?", "POTWIERDZENIE", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    using (emow2s db = new emow2s(Form1.GetConnStr("emow2s", 10)))
                    {
                        IEnumerable<Document_Processing> doc_po = db.Document_Processings.Where(w => w.proc_SklepId == IdUstawienia && w.proc_TypeId == 0).ToList();
                        db.BulkDelete(doc_po);
                    }

                    radWaitingBar1.Text = "Trwa pobieranie zamówień ze sklępu: " + string.Join(",",Form1.lSklep);
                    radWaitingBar1.AssociatedControl = panel;
                    radWaitingBar1.StartWaiting();

                    // RunWorkerAsync throws if bWload is already running. That exception is caught
                    // below and logged.
                    bWload.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("RemoveProcessing:" + ex.Message, EventLogEntryType.Error);
            }
        }

        private void dGVzam_Copying(object sender, GridViewClipboardEventArgs e)
        {
            // The grid's own copy is cancelled, so only the current cell's text goes to the
            // clipboard. Nothing is copied when that cell's value is null.
            e.Cancel = true;
            if (dGVzam.CurrentCell.Value != null)
                System.Windows.Forms.Clipboard.SetText(dGVzam.CurrentCell.Value.ToString());
        }

        private void dGVzam_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            try
            {
                // The handler acts only on data cells (row and column index both 0 or more) in the
                // column headed "Wyświetl/Drukuj". Header cells give -1 and are ignored.
                if (e.ColumnIndex > -1 && e.RowIndex > -1 && dGVzam.Columns[e.ColumnIndex].HeaderText == "Wyświetl/Drukuj")
                {
                    long idzam = 0;
                    long.TryParse(dGVzam.Rows[e.RowIndex].Cells["Id"].Value.ToString(), out idzam);
                    bralaVik.web.dok xdok = lOrders.Where(w => w.Id == idzam).FirstOrDefault();

                    // The products dialog opens only when the user answers Yes; No leaves the grid
                    // as it is.
                    if (MessageBox.Show("Czy chcesz przejść do formatki zamówienia? " + idzam.ToString() + " " + Environment.NewLine + "UWAGA!!! Odpowiedz 'Nie' jeśli korzystasz z czytnika kodu paskowego." + Environment.NewLine + "Ta opcj spowoduje zwolnienie blokady zamówienia na ERP", "INFORMACJA", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    {
                        sklep_zamowienia_produkty zFrm = new sklep_zamowienia_produkty();
                        zFrm.Order = xdok;
                        zFrm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("CellDoubleClick:" + ex.Message, EventLogEntryType.Error);
            }
        }

        private void dGVzam_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // After filtering, the first remaining visible row becomes current, so later actions
            // on CurrentRow use a visible order. When the filter leaves no rows, CurrentRow is
            // left unchanged.
            if (dGVzam.ChildRows.Count > 0)
                dGVzam.CurrentRow = dGVzam.ChildRows[0];
        }

    }
}
