/*
 * Form listing the status history of waybills that belong to one setting. Loading the form or
 * pressing F5 runs bwLoad, which reads Waybill_states for waybills whose Setting equals
 * IdUstawienia and projects each row into a WayBillStateViewModel. On completion the list is bound
 * to the grid, the saved column layout named after the form is restored and the waiting bar stops.
 * Ctrl+F8 removes the saved layout, and closing the form saves it, passing NoSaveGrid along.
 */
using ixraLio.Parcel.model;
using CsvHelper;
using CsvHelper.Configuration;
using ixraLio.formatki;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace ixraLio.Parcel.Formatki
{
    public partial class WayBillStates : RadForm
    {
        #region Constructor..

        public WayBillStates(string connStr, string connStrEmo, string emoProgramName)
        {
            InitializeComponent();

            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
            EmoProgramName = emoProgramName;
        }
        #endregion

        #region Properties...
        public bool NoSaveGrid { get; set; }
        /// <summary>
        /// Filters waybills by Setting. It must be set before the form is shown, because Load
        /// starts the query at once.
        /// </summary>
        public int IdUstawienia { get; set; }
        #endregion

        #region Global...

        readonly string ConnStrEmo;
        readonly string ConnStr;
        readonly string EmoProgramName;

        /// <summary>
        /// Filled on the worker thread and bound on the UI thread in RunWorkerCompleted; if a load
        /// fails it keeps its previous contents, which start empty.
        /// </summary>
        List<WayBillStateViewModel> lStates = new List<WayBillStateViewModel>();

        /// <summary>
        /// Optional; when null, load errors are dropped without any record.
        /// </summary>
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }

        #endregion

        #region Page events...
        private void WayBillStates_Load(object sender, EventArgs e)
        {
            // Wait...
            radWaitingBar1.AssociatedControl = dGVWaybill;
            radWaitingBar1.StartWaiting();

            // Run...
            bwLoad.RunWorkerAsync();
        }
        private void bwLoad_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                using (ModelPackage dbmodel = new ModelPackage(ConnStrEmo))
                {
                    // ToList runs the query inside the using block, so the context is still open
                    // when rows are read.
                    lStates = dbmodel.Waybill_states
                        .Where(a => a.Waybills.Setting == IdUstawienia)
                        .Select(a => new WayBillStateViewModel
                        {
                            Id = a.way_state_Id,
                            TrackingNumber = a.Waybills.TrackingNumber,
                            Date = a.way_state_Date,
                            Code = a.way_state_Code,
                            Description = a.way_state_Desc,
                            Depot = a.way_state_Depot
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                // Catching here leaves e.Error null, so completion still binds whatever lStates
                // held before.
                if (this.evLog != null)
                    evLog.WriteEntry("Błąd podczas ładowania statusów dla listów przewozowych. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.FailureAudit);
            }
        }

        private void bwLoad_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            dGVWaybill.DataSource = lStates;

            dGVWaybill.ContextMenuOpening += FormVisibilityColumns.ContextMenuOpening;
            // Runs after DataSource is set so that the grid's columns exist when the stored layout
            // is applied.
            FormVisibilityColumns.LoadTableOrder(
                string.Format("{0}.xml", this.Name), EmoProgramName, dGVWaybill, evLog);

            dGVWaybill.MasterTemplate.Refresh();

            // Stop...
            radWaitingBar1.StopWaiting();
        }
        #endregion

        #region Verification

        private void dGVWaybill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // RunWorkerAsync throws InvalidOperationException on a busy worker, so a refresh
                // during a load only shows a message.
                if (bwLoad.IsBusy == false)
                {
                    radWaitingBar1.AssociatedControl = dGVWaybill;
                    radWaitingBar1.StartWaiting();

                    bwLoad.RunWorkerAsync();
                }
                else
                    MessageBox.Show("Trwa inny proces...", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else if (e.Control && e.KeyCode == Keys.F8)
            {
                FormVisibilityColumns.RemoveTableOrder(
                                string.Format("{0}.xml", this.Name), EmoProgramName, dGVWaybill, evLog);
            }
        }

        private void dGVWaybill_Copying(object sender, GridViewClipboardEventArgs e)
        {
            // Cancels the grid's own copy and places only the current cell's text on the
            // clipboard; a null cell copies nothing.
            e.Cancel = true;
            if (dGVWaybill.CurrentCell.Value != null)
            {
                try
                {
                    e.DataObject.SetData(DataFormats.Text, false, dGVWaybill.CurrentCell.Value.ToString());
                    System.Windows.Forms.Clipboard.SetDataObject(e.DataObject);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(@"Błąd podczas kopiowania. Opis: " + ex.Message);
                }
            }
        }

        private void WayBillStates_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Passes NoSaveGrid so the helper can skip saving the column layout.
            FormVisibilityColumns.SaveTableOrder(
                            string.Format("{0}.xml", this.Name), EmoProgramName, dGVWaybill, evLog, this.NoSaveGrid);
        }
        #endregion
    }
}
