/*
 * Edits, for one setting id, a map from carrier shipment status codes to ERP flags, kept in a grid
 * whose row changes are written straight to the database. A background worker loads the saved map
 * and the flag list, and builds the status list. Before building the status list it seeds an empty
 * status dictionary and adds any unseen status codes found on existing waybills. When the worker
 * completes, the combo columns and grid are bound on the UI thread, and the saved column layout is
 * restored. Adding, editing or removing a grid row then inserts, updates or deletes the matching
 * database record.
 */
using ixraLio.Parcel.model;
using static ixraLio.Parcel.Formatki.UniversalControl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace ixraLio.Parcel.Formatki
{
    public partial class WayBillFlags : RadForm
    {
        #region PROPERTIES

        /// <summary>
        /// Used as the {0} argument when formatting QueryFlag, so it must be set before the form
        /// loads.
        /// </summary>
        public string ERPDB { get; set; }
        public bralaVik.Helpers.New.EventLogHelper evLog { get; set; }
        /// <summary>
        /// The worker thread fills this field and the completion handler binds it as the grid
        /// source. If loading fails, the previous list stays bound.
        /// </summary>
        private List<waybill_flag> lMaps = new List<waybill_flag>();
        /// <summary>
        /// Combo items for the Status column: each dictionary entry, with its code and a readable
        /// label.
        /// </summary>
        private List<StateDelivery> lStates = new List<StateDelivery>();
        /// <summary>
        /// Rows from the QueryFlag query, used as the Flag combo items (Id as value, Name as text).
        /// </summary>
        private List<Flag> lFlags { get; set; } = new List<Flag>();
        /// <summary>
        /// A composite format string; DoWork replaces {0} with ERPDB and runs the result as raw SQL
        /// against ConnStr.
        /// </summary>
        public string QueryFlag { get; set; }
        /// <summary>
        /// Every read, insert and duplicate check is limited to records with this setting id.
        /// </summary>
        public int IdUstawienia { get; set; }
        /// <summary>
        /// Passed to SaveTableOrder when the form closes.
        /// </summary>
        public bool NoSaveGrid { get; set; }
        /// <summary>
        /// Database holding the flag map, the status dictionary and the waybill states.
        /// </summary>
        private readonly string ConnStrEmo;
        /// <summary>
        /// Database the flag list is queried from.
        /// </summary>
        private readonly string ConnStr;
        private readonly string EmoProgramName = string.Empty;
        #endregion

        #region FORM
        public WayBillFlags(string connStr,
                            string connStrEmo,
                            string emoProgramName)
        {
            // Runs first so the Designer wires the worker and grid handlers before any field is
            // set.
            InitializeComponent();
            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
            EmoProgramName = emoProgramName;
        }
        private void WayBillFlags_Load(object sender, EventArgs e)
        {
            // The waiting bar covers the grid until bwLoad_RunWorkerCompleted calls StopWaiting.
            radWaitingBar1.AssociatedControl = dGVMaps;
            radWaitingBar1.StartWaiting();
            bwLoad.RunWorkerAsync();
        }
        #endregion


        /// <summary>
        /// Seeds the status dictionary with a fixed list of codes and names for several carrier
        /// ids. DoWork calls it only when the dictionary table has no rows.
        /// </summary>
        public void PakietStart(ModelPackage dc)
        {
            var l = JsonConvert.DeserializeObject<List<waybill_dict_state>>(@"[
	{
		
		""wayds_Carrier"": 2,
		""wayds_Code"": ""030103"",
		""wayds_Name"": ""Zarejestrowano dane przesyłki, przesyłka jeszcze nie nadana""
	},
	{
		
		""wayds_Carrier"": 2,
		""wayds_Code"": ""040101"",
		""wayds_Name"": ""Przesyłka odebrana przez Kuriera""
	},
	{
		
		""wayds_Carrier"": 2,
		""wayds_Code"": ""170102"",
		""wayds_Name"": ""Wydanie przesyłki do doręczenia""
	},
	{
		
		""wayds_Carrier"": 2,
		""wayds_Code"": ""170310"",
		""wayds_Name"": ""Powiadomienie mail""
	},
	{
		
		""wayds_Carrier"": 2,
		""wayds_Code"": ""330135"",
		""wayds_Name"": ""Przyjęcie przesyłki w oddziale DPD ""
	},
	{
		
		""wayds_Carrier"": 2,
		""wayds_Code"": ""330137"",
		""wayds_Name"": ""Przyjęcie przesyłki w oddziale DPD ""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""DELD"",
		""wayds_Name"": ""Zmiana daty dostawy""
	},
	{
		
		""wayds_Carrier"": 1,
		""wayds_Code"": ""DOR"",
		""wayds_Name"": ""przesyłka doręczona do odbiorcy""
	},
	{
		
		""wayds_Carrier"": 1,
		""wayds_Code"": ""DWP"",
		""wayds_Name"": ""przesyłka odebrana od nadawcy""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""J_CR"",
		""wayds_Name"": ""Rejestracja w systemie spedycyjnym""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""KOL"",
		""wayds_Name"": ""Zaplanowano do odbioru""
	},
	{
		
		""wayds_Carrier"": 1,
		""wayds_Code"": ""LK"",
		""wayds_Name"": ""przesyłka przekazana kurierowi do doręczenia""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""LOAD"",
		""wayds_Name"": ""Odebrana""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""M_DYS"",
		""wayds_Name"": ""Zaplanowano dystrybucję""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""ROZ"",
		""wayds_Name"": ""Przesyłka przyjęta na terminal""
	},
	{
		
		""wayds_Carrier"": 1,
		""wayds_Code"": ""SORT"",
		""wayds_Name"": ""przesyłka jest obsługiwana w centrum sortowania""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""UNLO"",
		""wayds_Name"": ""Dostarczono do odbiorcy""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""ZAFF"",
		""wayds_Name"": ""Zafakturowano""
	},
	{
		
		""wayds_Carrier"": 6,
		""wayds_Code"": ""ZAL"",
		""wayds_Name"": ""Przesyłka w drodze do odbiorcy""
	}
]");



            dc.BulkInsert(l);
        }

        #region DATA LOAD
        /// <summary>
        /// Runs on the worker thread, so it only fills fields and touches no controls. Any
        /// exception is logged, and the completion handler still binds whatever lists the fields
        /// hold at that point.
        /// </summary>
        private void bwLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (ModelPackage dc = new ModelPackage(ConnStrEmo))
                {
                    var lData = dc.Waybill_flags.Where(a => a.wayf_Setting == IdUstawienia).ToList();
                    lMaps = lData;

                    // Seeds only a completely empty dictionary, so later runs never insert the
                    // fixed list twice.
                    if (dc.Waybill_dict_states.Count() == 0)
                        PakietStart(dc);


                    // Gives one entry per distinct code, description and carrier among waybills of
                    // this setting. One code can appear more than once when its descriptions
                    // differ.
                    var lDataState = dc.Waybill_states.Where(a => a.Waybills.Setting == IdUstawienia)
                        .GroupBy(a => new { Code = a.way_state_Code, Desc = a.way_state_Desc, a.Waybills.Carrier })
                        .Select(a => new { Code = a.Key.Code, Carrier = a.Key.Carrier, Desc = a.Key.Desc })
                        .ToList();

                    var lremoveState = new List<waybill_dict_state>();
                    foreach (var item in lDataState)
                    {
                        // The match is case-insensitive and ignores surrounding spaces. For
                        // example, a state code " dor " on carrier 1 matches a stored "DOR" and is
                        // not inserted.
                        var checkRecord = dc.Waybill_dict_states.Where(a =>
                            a.wayds_Carrier == item.Carrier &&
                            a.wayds_Code.Trim().ToLower() == item.Code.Trim().ToLower()
                        ).FirstOrDefault();

                        // Also checks the pending list, so a code that appears in several groups
                        // with different descriptions is queued only once. Queued codes are
                        // already trimmed.
                        if (checkRecord == null && !lremoveState.Any(a =>
                            a.wayds_Carrier == item.Carrier &&
                            a.wayds_Code.ToLower() == item.Code.Trim().ToLower()))
                        {
                            var isertRec = new waybill_dict_state()
                            {
                                wayds_Carrier = item.Carrier,
                                wayds_Code = item.Code.Trim(),
                                wayds_Name = string.IsNullOrEmpty(item.Desc) ? item.Code : item.Desc
                            };
                            lremoveState.Add(isertRec);
                        }
                    }

                    var l = JsonConvert.SerializeObject(lremoveState);

                    // Only new codes reach the dictionary, so the reread below includes both the
                    // seeded entries and the discovered ones.
                    dc.BulkInsert(lremoveState);
                    

                    var List_Slownik_Stat = dc.Waybill_dict_states.ToList();

                    lStates = new List<StateDelivery>();
                    foreach (var item in List_Slownik_Stat)
                    {
                        // The carrier is looked up by id to add its name to the label. If no
                        // carrier matches, getCarrier is null.
                        var getCarrier = Shipping.GetCurriers()
                            .Where(a => a.Id == item.wayds_Carrier)
                            .FirstOrDefault();

                        // For example, a carrier named "X" with name "Odebrana" and code "LOAD"
                        // gives "X-Odebrana [LOAD]". Without a carrier match it gives "-Odebrana
                        // [LOAD]".
                        lStates.Add(new StateDelivery()
                        {
                            Code = item.wayds_Code,
                            Description = string.Format("{1}-{0} [{2}]", item.wayds_Name, getCarrier?.Name, item.wayds_Code),
                            Carrier = item.wayds_Carrier
                        });
                    }
                }


                using (ModelPackage dc = new ModelPackage(ConnStr))
                {

                    // For example, with QueryFlag "SELECT ... FROM {0}.dbo.t" and ERPDB "Erp", the
                    // query runs against Erp.dbo.t.
                    var queryFormat = string.Format(QueryFlag, ERPDB);
                    var lFlags = dc.Database.SqlQuery<Flag>(queryFormat).ToList();
                    this.lFlags = lFlags;
                }
            }
            catch (Exception ex)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd podczas ładowania statusów dla listów przewozowych. Opis: " + ex.Message, bralaVik.Helpers.New.EventType.Error);
            }
        }
        /// <summary>
        /// Runs on the UI thread. The combo sources are bound before the grid source so that stored
        /// codes and flag ids show as labels when the rows first appear.
        /// </summary>
        private void bwLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GridViewComboBoxColumn cbStates = (this.dGVMaps.Columns["wayf_Code"] as GridViewComboBoxColumn);
            cbStates.DataSource = lStates;
            cbStates.DisplayMember = "Description";
            cbStates.ValueMember = "Code";

            GridViewComboBoxColumn cbFlags = (this.dGVMaps.Columns["wayf_Flag"] as GridViewComboBoxColumn);
            cbFlags.DataSource = lFlags;
            cbFlags.DisplayMember = "Name";
            cbFlags.ValueMember = "Id";

            dGVMaps.DataSource = lMaps;

            // A handler is added on each completed load, including every reload started with F5.
            dGVMaps.ContextMenuOpening += ixraLio.formatki.FormVisibilityColumns.ContextMenuOpening; ;
            // Restores the column layout saved under "<form name>.xml" for this program name. It
            // runs after binding, so it works on the columns the data has populated.
            ixraLio.formatki.FormVisibilityColumns.LoadTableOrder(string.Format("{0}.xml", this.Name), EmoProgramName, dGVMaps, evLog);


            radWaitingBar1.StopWaiting();
        }
        #endregion


        /// <summary>
        /// One Status combo item: Code is the value stored in wayf_Code, and Description is the
        /// label built in DoWork.
        /// </summary>
        public class StateDelivery
        {
            public string Code { get; set; }
            public string Description { get; set; }
            public int? Carrier { get; set; }
        }

        #region EVENTS

        #region Grid
        /// <summary>
        /// Writes each grid change straight to the database, using only the first item of the
        /// change. Errors are logged and the grid is left as it is.
        /// </summary>
        private void dGVMaps_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    GridViewDataRowInfo row = e.NewItems[0] as GridViewDataRowInfo;

                    if (row != null)
                    {
                        // A new row has no id yet, so it falls back to 0. That id matters only for
                        // the update and remove branches.
                        int Id = row.Cells["wayf_Id"].Value == null ? 0 : (int)row.Cells["wayf_Id"].Value;

                        using (ModelPackage dcEmo = new ModelPackage(ConnStrEmo))
                        {
                            if (e.Action == NotifyCollectionChangedAction.Add)
                            {
                                waybill_flag nMap = new waybill_flag()
                                {
                                    wayf_Setting = IdUstawienia,
                                    wayf_Code = row.Cells["wayf_Code"].Value == null ? string.Empty : (string)row.Cells["wayf_Code"].Value,
                                    wayf_Flag = row.Cells["wayf_Flag"].Value == null ? 0 : (int)row.Cells["wayf_Flag"].Value
                                };

                                // After the insert, the entity's wayf_Id is copied into the row,
                                // so later edits and deletes of that row find the record.
                                dcEmo.SingleInsert(nMap);
                                row.Cells["wayf_Id"].Value = nMap.wayf_Id;
                            }
                            else
                            {
                                // The lookup is by setting and id together. A row with id 0 or a
                                // record from another setting finds nothing.
                                var OMap = dcEmo.Waybill_flags
                                    .Where(a => a.wayf_Setting == IdUstawienia && a.wayf_Id == Id)
                                    .FirstOrDefault();

                                switch (e.Action)
                                {
                                    case NotifyCollectionChangedAction.Remove:
                                        {
                                            dcEmo.SingleDelete(OMap);
                                            break;
                                        }
                                    // Any other action, such as an item change after a cell edit,
                                    // saves both combo values. If no record is found, nothing is
                                    // written.
                                    default:
                                        {
                                            if (OMap != null)
                                            {
                                                OMap.wayf_Code = row.Cells["wayf_Code"].Value == null ? string.Empty : (string)row.Cells["wayf_Code"].Value;
                                                OMap.wayf_Flag = row.Cells["wayf_Flag"].Value == null ? 0 : (int)row.Cells["wayf_Flag"].Value;
                                                dcEmo.SingleUpdate(OMap);
                                            }
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                        evLog.WriteEntry("Błąd przy zmianie mapy flag dla paczek. Opis: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }
        /// <summary>
        /// Checks only the new-row entry line (GridViewNewRowInfo). Edits to existing rows skip
        /// these checks and go straight to the RowsChanged update.
        /// </summary>
        private void dGVMaps_RowValidating(object sender, RowValidatingEventArgs e)
        {
            if (e.Row != null)
            {
                try
                {
                    GridViewNewRowInfo row = e.Row as GridViewNewRowInfo;

                    if (row != null)
                    {
                        int Flag = row.Cells["wayf_Flag"].Value == null ? 0 : (int)row.Cells["wayf_Flag"].Value;
                        string Code = row.Cells["wayf_Code"].Value == null ? string.Empty : (string)row.Cells["wayf_Code"].Value;

                        // Setting Cancel keeps the new row in edit mode and shows ErrorText, so
                        // the row is not added and RowsChanged does not insert it.
                        if (string.IsNullOrWhiteSpace(Code))
                        {
                            e.Cancel = true;
                            e.Row.ErrorText = "Musisz wybrać status.";
                            return;
                        }

                        if (Flag == 0)
                        {
                            e.Cancel = true;
                            e.Row.ErrorText = "Musisz wybrać flagę";
                            return;
                        }

                        using (ModelPackage dcEmo = new ModelPackage(ConnStrEmo))
                        {
                            // Rejects a pair that is already saved for this setting. For example,
                            // code "DOR" with flag 5 cannot be added twice.
                            var check = dcEmo.Waybill_flags
                                .Where(a => a.wayf_Setting == IdUstawienia && a.wayf_Flag == Flag && a.wayf_Code == Code).FirstOrDefault();
                            if (check != null)
                            {
                                e.Cancel = true;
                                e.Row.ErrorText = "Nie można wybrać takich samych danych garravan razy.";
                                return;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    if (evLog != null)
                        evLog.WriteEntry("Błąd przy zmianie mapy flag dla paczek. Opis: " + ex.Message, EventLogEntryType.Error);
                }
            }
        }
        /// <summary>
        /// F5 reloads everything. RunWorkerAsync throws if the worker is still running, so a busy
        /// worker shows a message instead.
        /// </summary>
        private void dGVMaps_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (!bwLoad.IsBusy)
                {
                    radWaitingBar1.AssociatedControl = dGVMaps;
                    radWaitingBar1.StartWaiting();
                    bwLoad.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Trwa inny proces...", "Komunikat", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// Cancels the grid's own copy and puts only the current cell's value on the clipboard as
        /// plain text. A null value copies nothing.
        /// </summary>
        private void dGVMaps_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;

            if (dGVMaps.CurrentCell.Value != null)
            {
                try
                {
                    e.DataObject.SetData(DataFormats.Text, false, dGVMaps.CurrentCell.Value.ToString());
                    Clipboard.SetDataObject(e.DataObject);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Błąd podczas kopiowania. Opis: " + ex.Message);
                }
            }
        }
        #endregion
        /// <summary>
        /// Saves the column layout under the same "&lt;form name&gt;.xml" key that LoadTableOrder
        /// reads. NoSaveGrid is passed along with it.
        /// </summary>
        private void WayBillFlags_FormClosed(object sender, FormClosedEventArgs e)
        {
            ixraLio.formatki.FormVisibilityColumns.SaveTableOrder(string.Format("{0}.xml", this.Name), EmoProgramName, dGVMaps, evLog, NoSaveGrid);

        }
        private void WayBillFlags_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F8)
            {


                // Ctrl+F8 removes the saved layout for this form and program name.
                ixraLio.formatki.FormVisibilityColumns.RemoveTableOrder(string.Format("{0}.xml", this.Name), EmoProgramName, dGVMaps, evLog);
            }
        }
        #endregion
    }
}
