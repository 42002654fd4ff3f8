/*
 * Shows logged requests for the current setting, plus those with setting 0, in a grid, and lets
 * the user delete them all or open one. Queries run on two BackgroundWorkers: bWLoad fills
 * lRequests and binds it to the grid when it completes. bWdel does two jobs, chosen by ActionId: 0
 * bulk-deletes the listed rows and then reloads, and 1 fetches the row whose id was double-clicked
 * into Current and shows its bodies. The waiting bar is started before each worker runs and
 * stopped in the completion handlers.
 */
using ixraLio.DataNew;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ixraLio.formatki
{
    public partial class fRequest : RadForm
    {
        /// <summary>
        /// Each worker run opens and disposes its own ModelERP context with this connection string.
        /// </summary>
        private string ConnStrEmo;
        private request Current;
        /// <summary>
        /// Chooses what bWdel does: 0 deletes, 1 loads the row with id. It is read again in the
        /// completion handler to decide how to show the result.
        /// </summary>
        public int ActionId;
        private long id;
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        /// <summary>
        /// Rows whose req_Setting equals this value or 0 are listed and deleted. It is read when
        /// the load worker runs, which Load starts.
        /// </summary>
        public int IdUstawienia { get; set; }
        /// <summary>
        /// Replaced on the worker thread and bound to the grid only in the completion handler on
        /// the UI thread. If a load fails, it keeps the previous list.
        /// </summary>
        private System.Collections.Generic.List<RequestModelView> lRequests = new System.Collections.Generic.List<RequestModelView>();

        public fRequest(string connStrEmo)
        {
            InitializeComponent();
            ConnStrEmo = connStrEmo;
        }

        private void fRequest_Load(object sender, EventArgs e)
        {
            this.bWLoad.RunWorkerAsync();

            this.radWaitingBar1.AssociatedControl = this.panelMain;
            this.radWaitingBar1.StartWaiting();
        }

        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (ModelERP erp = new ModelERP(this.ConnStrEmo))
                {
                    // The projection leaves out the request and response bodies. Those are fetched
                    // for a single row on double-click.
                    lRequests = erp.requests.AsNoTracking().Where(a => a.req_Setting == IdUstawienia || a.req_Setting == 0).
                        Select(a => new RequestModelView()
                        {
                            req_Date = a.req_Date,
                            req_HttpCode = a.req_HttpCode,
                            req_Id = a.req_Id,
                            req_Key = a.req_Key,
                            req_Time = a.req_Time,
                            req_Url = a.req_Url
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The completion handler still runs and rebinds whatever
                // lRequests held before.
                if (this.evLog != null)
                    this.evLog.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dgvEV.DataSource = this.lRequests;
            this.radWaitingBar1.StopWaiting();
        }

        private void bWdel_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (ModelERP erp = new ModelERP(this.ConnStrEmo))
                {
                    if (this.ActionId == 0)
                    {
                        // Uses the same filter as the load, so the rows deleted are the same rows
                        // the grid lists.
                        var q = erp.requests.AsNoTracking().Where(a => a.req_Setting == IdUstawienia || a.req_Setting == 0).ToList();
                        erp.BulkDelete(q);
                    }
                    else if (this.ActionId == 1)
                    {
                        // Returns null when the id no longer exists, which the completion handler
                        // checks.
                        Current = erp.requests.Where(a => a.req_Id == this.id).FirstOrDefault();
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.evLog != null)
                    this.evLog.WriteEntry(ex.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        private void bWdel_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.ActionId == 0)
            {
                // After a delete, the list is reloaded so the grid stops showing removed rows,
                // unless a load is already running. The delete worker has already finished here,
                // so the delete and the reload never overlap.
                if (!this.bWLoad.IsBusy)
                {
                    this.bWLoad.RunWorkerAsync();
                    this.radWaitingBar1.StartWaiting();
                }
            }
            else if (this.ActionId == 1)
            {
                // When the row was not found, the text boxes keep their previous content.
                if (this.Current != null)
                {
                    txtRequest.Text = this.Current.req_Request;
                    txtResponse.Text = this.Current.req_Response;
                    this.lbUrl.Text = $"Url: {this.Current.req_Url}";
                }
                this.radWaitingBar1.StopWaiting();
            }
        }

        /// <summary>
        /// F8 deletes every listed row and F5 reloads. Either key shows a message instead if its
        /// worker is still busy.
        /// </summary>
        private void dgvEV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8)
            {
                this.ActionId = 0;
                if (!this.bWdel.IsBusy)
                {
                    this.radWaitingBar1.StartWaiting();
                    this.bWdel.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Proszę czekać na zakończenie poprzedniego procesu");
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                if (!this.bWLoad.IsBusy)
                {
                    this.radWaitingBar1.StartWaiting();
                    this.bWLoad.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Proszę czekać na zakończenie poprzedniego procesu");
                }
            }
        }

        /// <summary>
        /// Replaces the default copy so that only the current cell's value is copied, as plain
        /// text. A null value copies nothing.
        /// </summary>
        private void dgvEV_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (this.dgvEV.CurrentCell.Value != null)
            {
                e.DataObject.SetData(DataFormats.Text, false, this.dgvEV.CurrentCell.Value.ToString());
                Clipboard.SetDataObject(e.DataObject);
            }
        }

        private void dgvEV_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.Row is GridViewDataRowInfo && e.Column is GridViewDataColumn)
            {
                try
                {
                    // The req_Id column holds long values. A failed cast is caught and logged
                    // below. If bWdel is busy, the click is ignored without a message.
                    this.id = (long)e.Row.Cells["req_Id"].Value;
                    this.ActionId = 1;
                    if (!this.bWdel.IsBusy)
                    {
                        this.radWaitingBar1.StartWaiting();
                        this.bWdel.RunWorkerAsync();
                    }
                }
                catch (Exception ex)
                {
                    if (this.evLog != null)
                        this.evLog.WriteEntry("Podczsa ładowania zapytania do strony:. Opis: " + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }

        private void fRequest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while either worker runs, so no completion handler runs against a
            // closed form.
            if (this.bWLoad.IsBusy || this.bWdel.IsBusy)
            {
                e.Cancel = true;
                MessageBox.Show("Proszę czekać na zakończenie procesu");
            }
        }
    }
}
