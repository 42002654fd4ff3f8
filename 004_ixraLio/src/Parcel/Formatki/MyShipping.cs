/*
 * Keeps a grid of shipping entries in step with a database. A background worker loads the saved
 * entries from the ConnStrEmo database, and two Id/Name lookup lists from the ConnStr database
 * using SQL supplied by the caller. When loading finishes, the lists feed the grid's combo columns
 * and the entries become the grid's data source. Each row added, removed or edited is written
 * straight back to the ConnStrEmo database; if a write fails, the grid reloads. The context menu
 * opens a carrier-specific settings dialog for the selected row, and the grid's column layout is
 * loaded, saved and reset through an XML file named after the form.
 */
namespace ixraLio.Parcel.Formatki
{
    using ixraLio.formatki;
    using ixraLio.Parcel.model;
    using bralaVik.Helpers;
    using bralaVik.Helpers.New;
    using bralaVik.Rejestry.Helpers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Entity;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.Enumerations;
    using Telerik.WinControls.UI;
    using Delivery = bralaVik.Rejestry.Helpers.Delivery;
    using Clipboard = global::System.Windows.Forms.Clipboard;
    using Control = global::System.Windows.Forms.Control;

    public class MyShipping : RadForm
    {
        /// <summary>
        /// SQL run against ConnStr to fill the Flag column's choices; it must be set before the
        /// form loads and must return columns named Id (int) and Name, because SqlQuery maps result
        /// columns onto DDL properties by name.
        /// </summary>
        public string QueryFlag { get; set; }
        /// <summary>
        /// SQL run against ConnStr to fill the ShippingERP column's choices, with the same Id/Name
        /// column requirement as QueryFlag.
        /// </summary>
        public string QueryShipping { get; set; }
        /// <summary>
        /// Connection for the database holding the Shippings table that the grid edits.
        /// </summary>
        private string ConnStrEmo;
        /// <summary>
        /// Connection used only for the two lookup queries.
        /// </summary>
        private string ConnStr;
        public string EmoProgramName { get; set; }
        public EventLogHelper evLog { get; set; }
        public Delivery uDeliveryMain { get; set; }
        /// <summary>
        /// Taken from the constructor's idSklepu and passed on to each Delivery built in the
        /// settings handler.
        /// </summary>
        private int IdUstawienia;

        private IContainer components;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private BackgroundWorker bWload;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Panel panel1;
        private RadGridView dGVShipping;
        private RadWaitingBar radWaitingBar1;
        private DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private ContextMenuStrip cmsMain;
        private ToolStripMenuItem tsmiShippingConfig;

        /// <summary>
        /// Filled on the worker thread and bound in the completed handler; the empty initial lists
        /// are what get bound if loading fails before they are reassigned.
        /// </summary>
        private List<Shipping> lShippings = new List<Shipping>();
        private List<DDL> lFlags = new List<DDL>();
        private List<DDL> lShippingERPs = new List<DDL>();

        public MyShipping(string connStrEmo, string connStr, int idSklepu)
        {
            InitializeComponent();
            ConnStrEmo = connStrEmo;
            ConnStr = connStr;
            IdUstawienia = idSklepu;
        }

        /// <summary>
        /// The waiting bar is tied to panel1 so it covers the grid while the worker is loading.
        /// </summary>
        private void MyShipping_Load(object sender, EventArgs e)
        {
            radWaitingBar1.Text = "Trwa ładowanie danych...";
            radWaitingBar1.AssociatedControl = panel1;
            radWaitingBar1.StartWaiting();
            bWload.RunWorkerAsync();
        }

        /// <summary>
        /// Runs off the UI thread, so it only fills the three lists and touches no controls. If any
        /// query throws, the error is only logged, and any list not yet reassigned keeps its
        /// earlier contents.
        /// </summary>
        private void bWload_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                using (ModelPackage ctx = new ModelPackage(ConnStrEmo))
                {
                    lShippings = ctx.Shippings.ToList();
                }
                using (ModelPackage ctx = new ModelPackage(ConnStr))
                {
                    lFlags = ctx.Database.SqlQuery<DDL>(QueryFlag).ToList();                   
                    lShippingERPs = ctx.Database.SqlQuery<DDL>(QueryShipping).ToList();
                }
            }
            catch (Exception error)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy ładwoanie MarketPlace. Opis : " + error.Message, EventType.Error);
            }
        }

        /// <summary>
        /// Runs back on the UI thread after DoWork. The combo sources are set before the grid's
        /// DataSource so that stored Ids show as names as soon as the rows appear.
        /// </summary>
        private void bWload_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            GridViewComboBoxColumn gvTypeShipping = dGVShipping.Columns["TypeShipping"] as GridViewComboBoxColumn;
            gvTypeShipping.DataSource = ixraLio.Parcel.Shipping.GetCurriers();
            gvTypeShipping.DisplayMember = "Name";
            gvTypeShipping.ValueMember = "Id";

            GridViewComboBoxColumn gvERPShippings = dGVShipping.Columns["ShippingERP"] as GridViewComboBoxColumn;
            gvERPShippings.DataSource = lShippingERPs;
            gvERPShippings.DisplayMember = "Name";
            gvERPShippings.ValueMember = "Id";

            GridViewComboBoxColumn gvFlag = dGVShipping.Columns["Flag"] as GridViewComboBoxColumn;
            gvFlag.DataSource = lFlags;
            gvFlag.DisplayMember = "Name";
            gvFlag.ValueMember = "Id";

            // Binding the grid to the list means rows the user adds or deletes also change
            // lShippings.
            dGVShipping.DataSource = lShippings;
            dGVShipping.BestFitColumns();
            // Removing the handler before adding it keeps a single subscription when this method
            // runs again after the reload triggered by a failed save.
            dGVShipping.ContextMenuOpening -= new ContextMenuOpeningEventHandler(FormVisibilityColumns.ContextMenuOpening);
            dGVShipping.ContextMenuOpening += new ContextMenuOpeningEventHandler(FormVisibilityColumns.ContextMenuOpening);
            // The file name comes from the form's Name, which InitializeComponent sets to
            // "MyShipping", so it is "MyShipping.xml". That name is shared with the save on close
            // and the Ctrl+F8 reset.
            FormVisibilityColumns.LoadTableOrder(string.Format("{0}.xml", Name), EmoProgramName, dGVShipping, evLog);
            dGVShipping.ContextMenuStrip = cmsMain;
            dGVShipping.MasterTemplate.Refresh();
            radWaitingBar1.StopWaiting();

        }

        /// <summary>
        /// Only the first item of each change is handled. An Add inserts a new Shipping, a Remove
        /// deletes the entry matching the row's Id, and any other action copies the cell values
        /// onto the stored entry. Empty cells become false, 0 or an empty string.
        /// </summary>
        private void dGVShipping_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                try
                {
                    var rowInfo = e.NewItems[0] as GridViewDataRowInfo;
                    if (rowInfo != null)
                    {                        
                        // A row that has not been saved yet has no Id, so it is looked up as 0.
                        int Id = rowInfo.Cells["Id"].Value == null ? 0 : (int)rowInfo.Cells["Id"].Value;
                        using (ModelPackage ctx = new ModelPackage(ConnStrEmo))
                        {
                            if (e.Action == NotifyCollectionChangedAction.Add)
                            {
                                Shipping shipping = new Shipping
                                {
                                    Active = rowInfo.Cells["Active"].Value == null ? false : (bool)rowInfo.Cells["Active"].Value,
                                    TypeShipping = rowInfo.Cells["TypeShipping"].Value == null ? 0 : (int)rowInfo.Cells["TypeShipping"].Value,
                                    Name = rowInfo.Cells["Name"].Value == null ? string.Empty :  rowInfo.Cells["Name"].Value.ToString(),
                                    ShippingERP = rowInfo.Cells["ShippingERP"].Value == null ? 0 : (int)rowInfo.Cells["ShippingERP"].Value,
                                    Flag = rowInfo.Cells["Flag"].Value == null ? 0 : (int)rowInfo.Cells["Flag"].Value
                                };
                                ctx.SingleInsert(shipping);
                                // Writes the generated key back into the read-only Id cell, so
                                // that later edits or deletes of this row find it in the database.
                                rowInfo.Cells["Id"].Value = shipping.Id;
                            }
                            else
                            {                                
                                Shipping shipping = ctx.Shippings.Where(a => a.Id == Id).FirstOrDefault();
                                if (e.Action == NotifyCollectionChangedAction.Remove)
                                {
                                    ctx.SingleDelete(shipping);
                                }
                                else
                                {                                    
                                    // An Id with no matching stored entry is skipped without
                                    // writing anything.
                                    if (shipping != null)
                                    {
                                        shipping.Name = rowInfo.Cells["Name"].Value == null ? string.Empty : rowInfo.Cells["Name"].Value.ToString();
                                        shipping.Active = rowInfo.Cells["Active"].Value == null ? false : (bool)rowInfo.Cells["Active"].Value;
                                        shipping.TypeShipping = rowInfo.Cells["TypeShipping"].Value == null ? 0 : (int)rowInfo.Cells["TypeShipping"].Value;
                                        shipping.ShippingERP = rowInfo.Cells["ShippingERP"].Value == null ? 0 : (int)rowInfo.Cells["ShippingERP"].Value;
                                        shipping.Flag = rowInfo.Cells["Flag"].Value == null ? 0 : (int)rowInfo.Cells["Flag"].Value;
                                        ctx.SingleUpdate(shipping);
                                    }
                                }                                    
                            }
                        }
                    }
                }
                catch (Exception error)
                {
                    if (evLog != null)
                        evLog.WriteEntry("Błąd przy zmianie spedytorów dla modułu Paczka. Opis: " + error.Message, System.Diagnostics.EventLogEntryType.Error);
                    MessageBox.Show("Nie udało się zapisać zmian spedytora. Opis: " + error.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Reloads the grid from the database after the current change event has finished.
                    BeginInvoke(new Action(() => { if (!bWload.IsBusy) { radWaitingBar1.StartWaiting(); bWload.RunWorkerAsync(); } }));
                }
            }
        }

        /// <summary>
        /// A row with no carrier type chosen (TypeShipping 0) is refused. A row not yet saved is
        /// passed on with IdShipping 0. uDeliveryMain must already be set by the caller, because it
        /// supplies the debug flag; any exception here is only logged.
        /// </summary>
        private void tsmiShippingConfig_Click(object sender, EventArgs e)
        {
            GridViewRowInfo row = dGVShipping.SelectedRows.FirstOrDefault();
            try
            {
                if (row != null)
                {
                    int type = row.Cells["TypeShipping"].Value == null ? 0 : (int)row.Cells["TypeShipping"].Value;
                    int IdShipping = row.Cells["Id"].Value == null ? 0 : (int)row.Cells["Id"].Value;
                    if (type == 0)
                    {
                        MessageBox.Show("Proszę wybrać spedytora", "Brak wyboru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Each opening builds its own Delivery for the selected entry, and the dialog
                    // receives the carrier type as Key.
                    Delivery uDelivery = new Delivery(ConnStrEmo, EmoProgramName, IdUstawienia, IdShipping);
                    spedytorzy_cs f = new spedytorzy_cs(ConnStrEmo);
                    f.Key = type;
                    f.uDelivery = uDelivery;
                    f.evLog = evLog;
                    f.EnableDebug = uDeliveryMain.EnableDebug;
                    f.ShowDialog();
                }
                else
                    MessageBox.Show("Proszę zaznaczyć wiersz", "Brak zaznaczenia", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (Exception error)
            {
                if (evLog != null)
                    evLog.WriteEntry("Błąd przy otwieraniu okna konfiguracji spedytora. Opis: " + error.Message, System.Diagnostics.EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// Cancels the grid's own copy and puts only the current cell's text on the clipboard as
        /// plain text; an empty cell copies nothing.
        /// </summary>
        private void dGVShipping_Copying(object sender, GridViewClipboardEventArgs e)
        {
            e.Cancel = true;
            if (dGVShipping.CurrentCell.Value != null)
            {
                try
                {
                    e.DataObject.SetData(DataFormats.Text, false, dGVShipping.CurrentCell.Value.ToString());
                    Clipboard.SetDataObject(e.DataObject);
                }
                catch (System.Exception ede)
                {
                    MessageBox.Show("Błąd podczas kopiowania. Opis: " + ede.Message);
                }
            }
        }

        /// <summary>
        /// Row shape for both lookup queries and for the combo columns' Name/Id display and value
        /// members.
        /// </summary>
        public class DDL
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        /// <summary>
        /// Saves the column layout under the same file name that the loader uses. This runs outside
        /// any try block, so uDeliveryMain must be set before the form closes.
        /// </summary>
        private void MyShipping_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormVisibilityColumns.SaveTableOrder(string.Format("{0}.xml", Name), EmoProgramName, dGVShipping, evLog, uDeliveryMain.NoSaveGrid);

        }

        private void dGVShipping_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+F8 deletes the saved layout file for this grid.
            if (e.Control && e.KeyCode == Keys.F8)
            {
                FormVisibilityColumns.RemoveTableOrder(string.Format("{0}.xml", Name), EmoProgramName, dGVShipping, evLog);
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid's six columns by FieldName to match Shipping properties, and wires the
        /// worker, grid, menu and form events. The Id column is read-only with a range from 1 to
        /// 1000000, and its DataType is int so that the handlers' int casts fit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            GridViewDecimalColumn colId = new GridViewDecimalColumn();
            GridViewTextBoxColumn colName = new GridViewTextBoxColumn();
            GridViewCheckBoxColumn colActive = new GridViewCheckBoxColumn();
            GridViewComboBoxColumn colTypeShipping = new GridViewComboBoxColumn();
            GridViewComboBoxColumn colFlag = new GridViewComboBoxColumn();
            GridViewComboBoxColumn colShippingERP = new GridViewComboBoxColumn();
            TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MyShipping));
            windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            bWload = new BackgroundWorker();
            windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            panel1 = new Panel();
            dGVShipping = new RadGridView();
            cmsMain = new ContextMenuStrip(components);
            tsmiShippingConfig = new ToolStripMenuItem();
            radWaitingBar1 = new RadWaitingBar();
            dotsSpinnerWaitingBarIndicatorElement1 = new DotsSpinnerWaitingBarIndicatorElement();
            panel1.SuspendLayout();
            ((ISupportInitialize)dGVShipping).BeginInit();
            ((ISupportInitialize)dGVShipping.MasterTemplate).BeginInit();
            cmsMain.SuspendLayout();
            ((ISupportInitialize)radWaitingBar1).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // bWload
            // 
            bWload.DoWork += new DoWorkEventHandler(bWload_DoWork);
            bWload.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bWload_RunWorkerCompleted);
            // 
            // panel1
            // 
            panel1.Controls.Add(dGVShipping);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(937, 479);
            panel1.TabIndex = 1;
            // 
            // dGVShipping
            // 
            dGVShipping.AutoScroll = true;
            dGVShipping.ContextMenuStrip = cmsMain;
            dGVShipping.Dock = DockStyle.Fill;
            dGVShipping.EnableGestures = false;
            dGVShipping.EnableHotTracking = false;
            dGVShipping.Font = new Font("Microsoft Sans Serif", 10.2F);
            dGVShipping.Location = new Point(0, 0);
            dGVShipping.Margin = new Padding(0);
            dGVShipping.MasterTemplate.AllowCellContextMenu = false;
            dGVShipping.MasterTemplate.AllowDragToGroup = false;
            dGVShipping.MasterTemplate.AllowRowHeaderContextMenu = false;
            colId.DataType = typeof(int);
            colId.FieldName = "Id";
            colId.HeaderText = "Id";
            colId.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            colId.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            colId.Name = "Id";
            colId.ReadOnly = true;
            colId.Width = 70;
            colName.FieldName = "Name";
            colName.HeaderText = "Nazwa";
            colName.Name = "Name";
            colName.Width = 150;
            colActive.FieldName = "Active";
            colActive.HeaderText = "Aktywne";
            colActive.Name = "Active";
            colActive.Width = 80;
            colTypeShipping.FieldName = "TypeShipping";
            colTypeShipping.HeaderText = "Typ ";
            colTypeShipping.Name = "TypeShipping";
            colTypeShipping.Width = 100;
            colFlag.FieldName = "Flag";
            colFlag.HeaderText = "Zmiana flaga";
            colFlag.Name = "Flag";
            colFlag.Width = 250;
            colShippingERP.FieldName = "ShippingERP";
            colShippingERP.HeaderText = "Zmiana sposobu dostawy w ERP";
            colShippingERP.Name = "ShippingERP";
            colShippingERP.Width = 250;
            dGVShipping.MasterTemplate.Columns.AddRange(new GridViewDataColumn[] {
            colId,
            colName,
            colActive,
            colTypeShipping,
            colFlag,
            colShippingERP});
            dGVShipping.MasterTemplate.EnableFiltering = true;
            dGVShipping.MasterTemplate.EnableGrouping = false;
            dGVShipping.MasterTemplate.ViewDefinition = tableViewDefinition1;
            dGVShipping.Name = "dGVShipping";
            dGVShipping.Size = new Size(937, 479);
            dGVShipping.TabIndex = 1;
            dGVShipping.ThemeName = "Windows8";
            dGVShipping.RowsChanged += new GridViewCollectionChangedEventHandler(dGVShipping_RowsChanged);
            dGVShipping.Copying += new GridViewClipboardEventHandler(dGVShipping_Copying);
            dGVShipping.KeyDown += new KeyEventHandler(dGVShipping_KeyDown);
            // 
            // cmsMain
            // 
            cmsMain.Items.AddRange(new ToolStripItem[] {
            tsmiShippingConfig});
            cmsMain.Name = "contextMenuStrip1";
            cmsMain.Size = new Size(181, 48);
            // 
            // tsmiShippingConfig
            // 
            tsmiShippingConfig.Image = (Image)resources.GetObject("tsmiShippingConfig.Image");
            tsmiShippingConfig.Name = "tsmiShippingConfig";
            tsmiShippingConfig.Size = new Size(180, 22);
            tsmiShippingConfig.Text = "Konfiguracja";
            tsmiShippingConfig.Click += new EventHandler(tsmiShippingConfig_Click);
            // 
            // radWaitingBar1
            // 
            radWaitingBar1.Location = new Point(98, 140);
            radWaitingBar1.Margin = new Padding(6);
            radWaitingBar1.Name = "radWaitingBar1";
            radWaitingBar1.ShowText = true;
            radWaitingBar1.Size = new Size(588, 185);
            radWaitingBar1.TabIndex = 4;
            radWaitingBar1.ThemeName = "Windows11";
            radWaitingBar1.WaitingIndicators.Add(dotsSpinnerWaitingBarIndicatorElement1);
            radWaitingBar1.WaitingIndicatorSize = new Size(294, 195);
            radWaitingBar1.WaitingSpeed = 100;
            radWaitingBar1.WaitingStyle = WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // MyShipping
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(937, 479);
            Controls.Add(radWaitingBar1);
            Controls.Add(panel1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "MyShipping";
            Text = "Twoje konta";
            ThemeName = "Windows8";
            FormClosed += new FormClosedEventHandler(MyShipping_FormClosed);
            Load += new EventHandler(MyShipping_Load);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)dGVShipping.MasterTemplate).EndInit();
            ((ISupportInitialize)dGVShipping).EndInit();
            cmsMain.ResumeLayout(false);
            ((ISupportInitialize)radWaitingBar1).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }
    }
}
