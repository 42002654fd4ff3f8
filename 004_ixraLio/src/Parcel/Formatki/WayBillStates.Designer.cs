namespace ixraLio.Parcel.Formatki
{
    partial class WayBillStates
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WayBillStates));
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.dGVWaybill = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme2 = new Telerik.WinControls.Themes.Windows8Theme();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme3 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme2 = new Telerik.WinControls.Themes.Windows11Theme();
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill.MasterTemplate)).BeginInit();
            this.dGVWaybill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // bwLoad
            // 
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // dGVWaybill
            // 
            this.dGVWaybill.Controls.Add(this.radWaitingBar1);
            this.dGVWaybill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVWaybill.Location = new System.Drawing.Point(0, 0);
            this.dGVWaybill.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVWaybill.MasterTemplate.AllowAddNewRow = false;
            this.dGVWaybill.MasterTemplate.AllowCellContextMenu = false;
            this.dGVWaybill.MasterTemplate.AllowColumnReorder = false;
            this.dGVWaybill.MasterTemplate.AllowDeleteRow = false;
            this.dGVWaybill.MasterTemplate.AllowDragToGroup = false;
            this.dGVWaybill.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVWaybill.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(long);
            gridViewTextBoxColumn1.FieldName = "Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewTextBoxColumn2.FieldName = "TrackingNumber";
            gridViewTextBoxColumn2.HeaderText = "Numer listu";
            gridViewTextBoxColumn2.Name = "TrackingNumber";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 250;
            gridViewDateTimeColumn1.FieldName = "Date";
            gridViewDateTimeColumn1.HeaderText = "Data wysyłki";
            gridViewDateTimeColumn1.Name = "Date";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 250;
            gridViewTextBoxColumn3.FieldName = "Code";
            gridViewTextBoxColumn3.HeaderText = "Status";
            gridViewTextBoxColumn3.Name = "Code";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 250;
            gridViewTextBoxColumn4.FieldName = "Description";
            gridViewTextBoxColumn4.HeaderText = "Opis";
            gridViewTextBoxColumn4.Name = "Description";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 254;
            gridViewTextBoxColumn5.FieldName = "Depot";
            gridViewTextBoxColumn5.HeaderText = "Miejsce / Magazyn";
            gridViewTextBoxColumn5.Name = "Depot";
            gridViewTextBoxColumn5.Width = 266;
            this.dGVWaybill.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewTextBoxColumn2,
            gridViewDateTimeColumn1,
            gridViewTextBoxColumn3,
            gridViewTextBoxColumn4,
            gridViewTextBoxColumn5});
            this.dGVWaybill.MasterTemplate.EnableFiltering = true;
            this.dGVWaybill.MasterTemplate.EnableGrouping = false;
            this.dGVWaybill.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVWaybill.Name = "dGVWaybill";
            this.dGVWaybill.ShowGroupPanel = false;
            this.dGVWaybill.Size = new System.Drawing.Size(1366, 462);
            this.dGVWaybill.TabIndex = 5;
            this.dGVWaybill.ThemeName = "Windows8";
            this.dGVWaybill.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVWaybill_Copying);
            this.dGVWaybill.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGVWaybill_KeyDown);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(533, 184);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            this.radWaitingBar1.TabIndex = 7;
            this.radWaitingBar1.ThemeName = "Windows8";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(150, 100);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // WayBillStates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 462);
            this.Controls.Add(this.dGVWaybill);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WayBillStates";
            this.Text = "WayBillStates";
            this.ThemeName = "Windows8";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WayBillStates_FormClosed);
            this.Load += new System.EventHandler(this.WayBillStates_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVWaybill)).EndInit();
            this.dGVWaybill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.UI.RadGridView dGVWaybill;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme2;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme3;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme2;
    }
}
