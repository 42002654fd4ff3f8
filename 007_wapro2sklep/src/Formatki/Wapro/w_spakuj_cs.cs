/*
 * Shows orders waiting to be packed, lets the user tick some and opens a packing dialog for them.
 * Loading starts when the form loads, on F5, and after each packing dialog closes. Each load runs
 * on the bWLoad worker: DoWork builds the shop list and reads flags and order rows into lists,
 * then RunWorkerCompleted binds those lists to the grid on the UI thread. errMsg carries a read
 * error from DoWork to RunWorkerCompleted, which shows it and clears it. The public properties are
 * read by the worker and by the pack handlers, so the caller must set them before showing the
 * form.
 */
#region Using directive
using bralaVik;
using bralaVik.Helpers;
using bralaVik.Helpers.New;
using bralaVik.Rejestry;
using bralaVik.Rejestry.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using Newtonsoft.Json;
using lormeVan.Get.Query;
using ixraLio.formatki;
using wapro2sklep.model;
using ixraLio.Parcel.Formatki;
using Delivery = bralaVik.Rejestry.Helpers.Delivery;
#endregion


namespace wapro2sklep.Formatki.Wapro
{
    public class w_spakuj_cs : RadForm
    {
        /// <summary>
        /// Must be set before packing or closing: the pack handlers read PackServices, GetItemQuery
        /// reads ShowImage and FormClosed reads NoSaveGrid from it without a null check.
        /// </summary>
        public Delivery uDeliveryMain { get; set; }

        public string QueryFlag { get; set; }
        public bool ShowServices { get; set; }
        public bool DoNotPrintLabelWhenPacking { get; set; }

        /// <summary>
        /// Shop ids whose orders are listed; if still empty when a load runs, IdUstawienia is
        /// added, so a load always filters by at least one id.
        /// </summary>
        public List<int> Settings { get; set; }

        public string QueryDeliveryAddress { get; set; }

        /// <summary>
        /// Written on the worker thread in DoWork and read on the UI thread in RunWorkerCompleted;
        /// an empty string means the last load had no error.
        /// </summary>
        string errMsg;

        public string ERPDB { get; set; }
        public int UserID { get; set; }
        public Guid? EmoUserID { get; set; }

        public int FirmaId { get; set; }
        public int IdUstawienia { get; set; }

        public int IdProgramu { get; set; }

        public int PackedFlagID { get; set; }
        public EventLogHelper evLog { get; set; }

        public int UserFlagID { get; set; }
        /// <summary>
        /// A value of 0 is turned into 7 by DoWork before it is passed as the third positional
        /// parameter of the packing query.
        /// </summary>
        public int Days { get; set; }

        #region FormatkaColumns
        List<FormVisibilityColumns.SortAndVisible> lVisibleColumns;
        #endregion

        /// <summary>
        /// Data source of the "Setting" combo column, so s_Id values must cover the Setting values
        /// of the listed orders.
        /// </summary>
        List<sklepy> lSettings;
        /// <summary>
        /// Data source of the "Flag" combo column, matched to Packing.Flag by Id.
        /// </summary>
        List<Flag> lFlag;
        /// <summary>
        /// Grid rows; the Pack values the user ticks are written back into these objects, which the
        /// pack handlers then read.
        /// </summary>
        List<Packing> lPacking;
        List<Flag> lSource;

        private string ConnStr;
        private string ConnStrEmo;

        /// <summary>
        /// connStr is used for the ERP queries and as the ERP connection of the packing dialog;
        /// connStrEmo is used for the shop list.
        /// </summary>
        public w_spakuj_cs(string connStr, string connStrEmo)
        {
            InitializeComponent();

            Settings = new List<int>();

            errMsg = String.Empty;
            lVisibleColumns = new List<FormVisibilityColumns.SortAndVisible>();

            lSettings = new List<sklepy>();
            lFlag = new List<Flag>();
            lPacking = new List<Packing>();

            #region Columns
            lSource = new List<Flag>()
			{
                new Flag()
                {
                    Id = 0,
                    Name = "Wapro"
                },
                 new Flag()
                {
                    Id = 1,
                    Name = "Akeneo"
                },
                new Flag()
                {
                    Id = 2,
                    Name = "Shoper"
                },
            };
            #endregion

            ConnStr = String.Empty;
            ConnStrEmo = String.Empty;

            ConnStr = connStr;
            ConnStrEmo = connStrEmo;
        }
        /// <summary>
        /// Starts the first load; the waiting bar overlays the panel until RunWorkerCompleted stops
        /// it.
        /// </summary>
        private void s_spakuj_cs_Load(object sender, EventArgs e)
        {
            radWaitingBar1.AssociatedControl = panel;
            radWaitingBar1.StartWaiting();
            bWLoad.RunWorkerAsync();
        }

        private void bWLoad_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The shop list starts with one extra entry, s_Id 0, named after the program,
                // followed by every row of sklepy. Example: Settings empty and IdUstawienia 3
                // gives Settings [3], so lSettings keeps only the shop with s_Id 3; the id 0 entry
                // stays only if 0 is in Settings.
                using (emow2s ctx = new emow2s(ConnStrEmo))
                {
                    List<sklepy> temp = new List<sklepy>();
                    var valueProgram = config_cs.GetProgramName(IdProgramu);
                    temp.Add(new sklepy()
                    {
                        s_Id = 0,
                        s_Nazwa = valueProgram
                        
                    });
                    temp.AddRange(ctx.sklepy.ToList());
                    if (Settings.Count == 0)
                    {
                        Settings.Add(IdUstawienia);
                    }
                    lSettings = temp.Where(f => Settings.Contains(f.s_Id)).OrderBy(f => f.s_Nazwa).ToList();
                }

                using (emow2s ctxERP = new emow2s(ConnStr))
                {
                    // Id flagi w erp
                    string query = ConfigurationManager.GetWartosc(IdProgramu, "emo2/Packing/w_pakuj_cs_QueryFlag");
                    // The company id is put into the SQL text by plain string replacement, while
                    // the other three values go in as positional parameters below.
                    query = query.Replace("@Flag_FirmyId", FirmaId.ToString());

                    string queryFlag = ConfigurationManager.GetWartosc(IdProgramu, "emo2/Packing/w_zam_op_QueryFlag");
                    // Domyślnie 7 dni
                    if (Days == 0)
                    {
                        Days = 7;
                    }
                    lFlag = ctxERP.Database.SqlQuery<Flag>(queryFlag).ToList();
                    // PackedFlagID, UserFlagID and Days are passed in this order, so the
                    // configured query must use its parameters in the same order.
                    lPacking = ctxERP.Database.SqlQuery<Packing>(query, PackedFlagID,
                        UserFlagID,Days).ToList();

                    if(Settings.Count == 0)
                    {
                        Settings.Add(IdUstawienia);
                    }
                    // Drops orders from shops not in Settings, so the grid matches the shops in
                    // the Setting combo.
                    lPacking = lPacking.Where(f => Settings.Contains(f.Setting)).ToList();
                }

            }
            catch (Exception ex)
            {
                // On failure, lists assigned before the exception keep their new values and the
                // others keep the previous ones, which are empty lists on the first load; the grid
                // is then bound to those.
                errMsg = "Wystąpił poniższy błąd (odczyt).\n\r"
                    + ex.Message;
            }
        }

        /// <summary>
        /// Binds the combo columns before the grid rows so the Flag and Setting cells show names
        /// instead of ids; columns are found by the Name values set in InitializeComponent.
        /// </summary>
        private void bWLoad_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GridViewComboBoxColumn gcbTransactionStatus = dGVzam.Columns["Flag"] as
            GridViewComboBoxColumn;
            gcbTransactionStatus.DataSource = lFlag;
            gcbTransactionStatus.DisplayMember = "Name";
            gcbTransactionStatus.ValueMember = "Id";

            GridViewComboBoxColumn gcbCasinoSiteID = dGVzam.Columns["Setting"] as
            GridViewComboBoxColumn;
            gcbCasinoSiteID.DataSource = lSettings;
            gcbCasinoSiteID.DisplayMember = "s_Nazwa";
            gcbCasinoSiteID.ValueMember = "s_Id";

            dGVzam.DataSource = lPacking;

            // Restores column order under the same keys that FormClosed saves with.
            FormVisibilityColumns.LoadTableOrder("w_spakuj",
                "dGVzam", dGVzam, evLog);
            dGVzam.ContextMenuOpening
                    += FormVisibilityColumns.ContextMenuOpening;


            radWaitingBar1.StopWaiting();

            if (!String.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg, "Dane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                errMsg = String.Empty;
            }
        }

        /// <summary>
        /// Collects every ticked order, opens the packing dialog modally, and reloads the list once
        /// the dialog closes so packed orders drop out. With nothing ticked only a message is
        /// shown.
        /// </summary>
        private void butSpakuj_Click(object sender, EventArgs e)
        {
            var export = lPacking.Where(f => (bool)f.Pack).ToList();
            if (export.Count > 0)
            {
                // tutaj doszedł warunek, co do uslug - czy odczytywać
                // lub nie odczutywać
                #region Query format
                string query = GetItemQuery(export);

                #endregion
                try
                {
                    w_pakuj_item_cs f = new w_pakuj_item_cs(query, ConnStr, ConnStrEmo, QueryFlag, ERPDB)
                    {
                        IdProgramu = IdProgramu,
                        uDeliveryMain = uDeliveryMain,
                        PackServices = uDeliveryMain.PackServices,
                        IdUstawienia = IdUstawienia,
                        DoNotPrintLabelWhenPacking = DoNotPrintLabelWhenPacking,
                        evLog = this.evLog,
                        UserID = UserID,
                        Orders = export,
                        QueryDeliveryAddress = QueryDeliveryAddress,
                        ERPDB = ERPDB,
                        EmoUserID = EmoUserID,
                        FlagaID = PackedFlagID
                    };
                    f.WindowState = FormWindowState.Maximized;

                    f.ShowDialog();
                    radWaitingBar1.AssociatedControl = panel;
                    radWaitingBar1.StartWaiting();
                    bWLoad.RunWorkerAsync();
                }

                catch (Exception ex)
                {
                    // Exceptions from building or running the dialog are only written to the event
                    // log, and only when evLog is set; the user sees nothing.
                    if (evLog != null)
                        evLog.WriteEntry("Wystąpił poniższy błąd (faktury paragony).\n\r"
                                        + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                }
            }
            else
            {
                MessageBox.Show("Nie wybrano żadnych wierszy.", "Do przemyślenia.", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces the grid's own copy with the text of the current cell only; when that cell is
        /// null the clipboard is left unchanged because the default copy is already cancelled.
        /// </summary>
        private void dGVzam_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;

            if (dGVzam.CurrentCell.Value != null)
            {
                e.DataObject.SetData(DataFormats.Text, false, dGVzam.CurrentCell.Value.ToString());

                Clipboard.SetDataObject(e.DataObject);
            }
        }
        private void s_spakuj_cs_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormVisibilityColumns.SaveTableOrder("w_spakuj",
                "dGVzam", dGVzam, evLog, uDeliveryMain.NoSaveGrid);
        }

        /// <summary>
        /// F5 reloads only when the worker is idle, because RunWorkerAsync on a busy
        /// BackgroundWorker throws InvalidOperationException.
        /// </summary>
        private void s_spakuj_cs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (!bWLoad.IsBusy)
                {
                    radWaitingBar1.AssociatedControl = panel;
                    radWaitingBar1.StartWaiting();
                    bWLoad.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Trwa odczyt danych, spróbuj za kilka sekund .", "Dane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same F5 refresh as the form handler, for when the grid has focus.
        /// </summary>
        private void dGVzam_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                if (!bWLoad.IsBusy)
                {
                    radWaitingBar1.AssociatedControl = panel;
                    radWaitingBar1.StartWaiting();
                    bWLoad.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Trwa odczyt danych, spróbuj za kilka sekund .", "Dane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Class
        public class ColumnVisible
        {
            public ColumnVisible()
            {
                Name = string.Empty;
            }
            /// <summary>
            /// Nazwa kolumny (Name)
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Pokazuj odczytywanie kolumny
            /// </summary>
            public bool IsVisible { get; set; }
        }

        /// <summary>
        /// Row shape for the flag query; Id and Name are the combo column's ValueMember and
        /// DisplayMember.
        /// </summary>
        public class Flag
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        public class DescriptionOrder
        {
            public int Id { get; set; }
            public string DescriptionDocument { get; set; }
        }

        /// <summary>
        /// Row shape of the packing query, filled by property name. Pack backs the check box
        /// column, Setting is matched to sklepy.s_Id, and Flag to Flag.Id.
        /// </summary>
        public class Packing
        {
            public int Id { get; set; }
            public bool Pack { get; set; }
            public string Number { get; set; }
            public string ExternalNumber { get; set; }
            public DateTime Date { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string DeliveryMethod { get; set; }
            public string PaymentName
            { get; set; }
            public string DescriptionDocument { get; set; }
            public int Flag { get; set; }
            public int Source { get; set; }

            public int? DeliveryAddressId { get; set; }
            public string DeliveryPoint { get; set; }
            public string Currency { get; set; }
            public string Customer { get; set; }
            public decimal Amount { get; set; }
            public string TaxID { get; set; }
            public int Setting { get; set; }
        }
        #endregion

        /// <summary>
        /// Fills the configured item query template with five values: {0} the comma-joined ids of
        /// the chosen orders, for example ids 12 and 15 give "12,15"; {1} an empty string; {2} the
        /// services fragment when ShowServices is set; {3} the image column and {4} its join when
        /// uDeliveryMain.ShowImage is set, otherwise empty strings.
        /// </summary>
        private string GetItemQuery(List<Packing> export)
        {
            #region Przekształcenie zestawienia
            string queryServices = string.Empty;

            if (ShowServices)
            {
                queryServices = UniversalControl.AddShowServices(IdProgramu);
            }


            var queryImage = (uDeliveryMain.ShowImage) ? string.Format(ConfigurationManager.GetWartosc(IdProgramu, "emo2/Packing/w_pakuj_cs_Image"), string.Empty)
                            : string.Empty;

            var joinImage = (uDeliveryMain.ShowImage) ? ConfigurationManager.GetWartosc(IdProgramu, "emo2/Packing/w_pakuj_cs_JoinImage")
                : string.Empty;

            string query = string.Format(ConfigurationManager.GetWartosc(IdProgramu, "emo2/packing/w_pakuj_cs_query"),
                 new object[] { string.Join(",",
                    export.Select(f => f.Id)), string.Empty, queryServices, queryImage, joinImage });

            #endregion
            return query;
        }

        /// <summary>
        /// A double-click on a data row in the first or second column ticks every order with that
        /// row's Id and unticks all others, then opens the packing dialog for just that selection,
        /// as the button does. Header rows have index -1 and are ignored.
        /// </summary>
        private void dGVzam_CellDoubleClick(object sender, GridViewCellEventArgs e)
        {
            if (e.Row.Index > -1)
            {
                // zaznaczenie/odznaczenie
                if ((e.ColumnIndex == 1) || (e.ColumnIndex == 0))
                {
                    foreach (Packing packing in lPacking)
                    {
                        if (packing.Id == (int)e.Row.Cells["Id"].Value)
                        {
                            packing.Pack = true;
                        }
                        else
                        {
                            packing.Pack = false;
                        }
                    }

                    var export = lPacking.Where(f => (bool)f.Pack).ToList();
                    if (export.Count > 0)
                    {
                        // tutaj doszedł warunek, co do uslug - czy odczytywać
                        // lub nie odczutywać
                        #region Query format
                        string query = GetItemQuery(export);

                        #endregion
                        try
                        {
                            w_pakuj_item_cs f = new w_pakuj_item_cs(query, ConnStr, ConnStrEmo, QueryFlag, ERPDB)
                            {
                                IdProgramu = IdProgramu,
                                uDeliveryMain = uDeliveryMain,
                                PackServices = uDeliveryMain.PackServices,
                                IdUstawienia = IdUstawienia,
                                DoNotPrintLabelWhenPacking = DoNotPrintLabelWhenPacking,
                                evLog = this.evLog,
                                UserID = UserID,
                                Orders = export,
                                QueryDeliveryAddress = QueryDeliveryAddress,
                                ERPDB = ERPDB,
                                EmoUserID = EmoUserID,
                                FlagaID = PackedFlagID
                            };
                            f.WindowState = FormWindowState.Maximized;

                            f.ShowDialog();
                            radWaitingBar1.AssociatedControl = panel;
                            radWaitingBar1.StartWaiting();
                            bWLoad.RunWorkerAsync();
                        }

                        catch (Exception ex)
                        {
                            if (evLog != null)
                                evLog.WriteEntry("Wystąpił poniższy błąd (faktury paragony).\n\r"
                                                + ex.Message, System.Diagnostics.EventLogEntryType.Error);
                        }
                    }
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer-managed component container, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The column Names "Id", "Flag" and "Setting" are looked up by code
        /// elsewhere, and FieldName values must match Packing property names for binding.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn6 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn7 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn9 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_spakuj_cs));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.panel = new System.Windows.Forms.Panel();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.dGVzam = new Telerik.WinControls.UI.RadGridView();
            this.butSpakuj = new Telerik.WinControls.UI.RadButton();
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.panel.SuspendLayout();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butSpakuj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tlpMain);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1302, 498);
            this.panel.TabIndex = 4;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMain.Controls.Add(this.dGVzam, 0, 0);
            this.tlpMain.Controls.Add(this.butSpakuj, 0, 1);
            this.tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMain.Location = new System.Drawing.Point(0, 0);
            this.tlpMain.Margin = new System.Windows.Forms.Padding(4);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.Size = new System.Drawing.Size(1302, 498);
            this.tlpMain.TabIndex = 0;
            // 
            // dGVzam
            // 
            this.dGVzam.AutoScroll = true;
            this.tlpMain.SetColumnSpan(this.dGVzam, 2);
            this.dGVzam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVzam.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.dGVzam.Location = new System.Drawing.Point(4, 4);
            this.dGVzam.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVzam.MasterTemplate.AllowAddNewRow = false;
            this.dGVzam.MasterTemplate.AllowCellContextMenu = false;
            this.dGVzam.MasterTemplate.AllowColumnReorder = false;
            this.dGVzam.MasterTemplate.AllowDeleteRow = false;
            this.dGVzam.MasterTemplate.AllowDragToGroup = false;
            this.dGVzam.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewCheckBoxColumn1.AllowResize = false;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.Expression = "";
            gridViewCheckBoxColumn1.FieldName = "Pack";
            gridViewCheckBoxColumn1.HeaderText = "Pakuj";
            gridViewCheckBoxColumn1.Name = "Pack";
            gridViewCheckBoxColumn1.Width = 70;
            gridViewTextBoxColumn2.AllowResize = false;
            gridViewTextBoxColumn2.FieldName = "Number";
            gridViewTextBoxColumn2.HeaderText = "Numer";
            gridViewTextBoxColumn2.Name = "Number";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 130;
            gridViewTextBoxColumn3.FieldName = "ExternalNumber";
            gridViewTextBoxColumn3.HeaderText = "Numer zewnętrzny";
            gridViewTextBoxColumn3.Name = "ExternalNumber";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 158;
            gridViewTextBoxColumn4.AllowResize = false;
            gridViewTextBoxColumn4.DataType = typeof(System.DateTime);
            gridViewTextBoxColumn4.FieldName = "Date";
            gridViewTextBoxColumn4.HeaderText = "Data";
            gridViewTextBoxColumn4.Name = "Date";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 125;
            gridViewTextBoxColumn5.FieldName = "Amount";
            gridViewTextBoxColumn5.HeaderText = "Kwota";
            gridViewTextBoxColumn5.Name = "Amount";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 98;
            gridViewTextBoxColumn6.FieldName = "DeliveryMethod";
            gridViewTextBoxColumn6.HeaderText = "Dostawa";
            gridViewTextBoxColumn6.Name = "DeliveryMethod";
            gridViewTextBoxColumn6.ReadOnly = true;
            gridViewTextBoxColumn6.Width = 110;
            gridViewTextBoxColumn7.FieldName = "PaymentName";
            gridViewTextBoxColumn7.HeaderText = "Płatność";
            gridViewTextBoxColumn7.Name = "PaymentName";
            gridViewTextBoxColumn7.ReadOnly = true;
            gridViewTextBoxColumn7.Width = 97;
            gridViewTextBoxColumn8.FieldName = "Customer";
            gridViewTextBoxColumn8.HeaderText = "Kontrahent";
            gridViewTextBoxColumn8.Name = "Customer";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 139;
            gridViewComboBoxColumn1.FieldName = "Flag";
            gridViewComboBoxColumn1.HeaderText = "Flaga";
            gridViewComboBoxColumn1.Name = "Flag";
            gridViewComboBoxColumn1.ReadOnly = true;
            gridViewComboBoxColumn1.Width = 97;
            gridViewComboBoxColumn2.FieldName = "Setting";
            gridViewComboBoxColumn2.HeaderText = "Sklep";
            gridViewComboBoxColumn2.Name = "Setting";
            gridViewComboBoxColumn2.ReadOnly = true;
            gridViewComboBoxColumn2.Width = 97;
            gridViewTextBoxColumn9.FieldName = "DescriptionDocument";
            gridViewTextBoxColumn9.HeaderText = "Opis";
            gridViewTextBoxColumn9.Name = "DescriptionDocument";
            gridViewTextBoxColumn9.Width = 97;
            this.dGVzam.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewCheckBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5,
            gridViewTextBoxColumn6,
            gridViewTextBoxColumn7,
            gridViewTextBoxColumn8,
            gridViewComboBoxColumn1,
            gridViewComboBoxColumn2,
            gridViewTextBoxColumn9});
            this.dGVzam.MasterTemplate.EnableFiltering = true;
            this.dGVzam.MasterTemplate.EnableGrouping = false;
            this.dGVzam.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVzam.Name = "dGVzam";
            this.dGVzam.ShowGroupPanel = false;
            this.dGVzam.Size = new System.Drawing.Size(1294, 390);
            this.dGVzam.TabIndex = 2;
            this.dGVzam.ThemeName = "Windows11";
            this.dGVzam.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dGVzam_CellDoubleClick);
            this.dGVzam.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVzam_Copying);
            this.dGVzam.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGVzam_KeyDown);
            // 
            // butSpakuj
            // 
            this.tlpMain.SetColumnSpan(this.butSpakuj, 2);
            this.butSpakuj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butSpakuj.Font = new System.Drawing.Font("Segoe UI", 15F);
            this.butSpakuj.Image = ((System.Drawing.Image)(resources.GetObject("butSpakuj.Image")));
            this.butSpakuj.Location = new System.Drawing.Point(4, 402);
            this.butSpakuj.Margin = new System.Windows.Forms.Padding(4);
            this.butSpakuj.Name = "butSpakuj";
            this.butSpakuj.Size = new System.Drawing.Size(1294, 92);
            this.butSpakuj.TabIndex = 1;
            this.butSpakuj.Text = "Spakuj";
            this.butSpakuj.ThemeName = "Windows11";
            this.butSpakuj.Click += new System.EventHandler(this.butSpakuj_Click);
            // 
            // bWLoad
            // 
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(411, 157);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(168, 118);
            this.radWaitingBar1.TabIndex = 5;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsRingWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 50;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsRing;
            // 
            // dotsRingWaitingBarIndicatorElement1
            // 
            this.dotsRingWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.Name = "dotsRingWaitingBarIndicatorElement1";
            this.dotsRingWaitingBarIndicatorElement1.Text = "";
            this.dotsRingWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // w_spakuj_cs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1302, 498);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_spakuj_cs";
            this.Text = "Pakowanie zamówień";
            this.ThemeName = "Windows11";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.s_spakuj_cs_FormClosed);
            this.Load += new System.EventHandler(this.s_spakuj_cs_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.s_spakuj_cs_KeyDown);
            this.panel.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butSpakuj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private Telerik.WinControls.UI.RadGridView dGVzam;
        private Telerik.WinControls.UI.RadButton butSpakuj;
        /// <summary>
        /// The single loader; every refresh path goes through it, so only one load can run at a
        /// time.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bWLoad;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        #endregion
    }
}
