using Telerik.WinControls.UI;

namespace ixraLio.Parcel.Formatki
{
    partial class WayBillFlags
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private RadGridView dGVMaps;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn1 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.GridViewComboBoxColumn gridViewComboBoxColumn2 = new Telerik.WinControls.UI.GridViewComboBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WayBillFlags));
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.dGVMaps = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            ((System.ComponentModel.ISupportInitialize)(this.dGVMaps)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVMaps.MasterTemplate)).BeginInit();
            this.dGVMaps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // bwLoad
            // 
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // dGVMaps
            // 
            this.dGVMaps.Controls.Add(this.radWaitingBar1);
            this.dGVMaps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVMaps.Location = new System.Drawing.Point(0, 0);
            this.dGVMaps.Margin = new System.Windows.Forms.Padding(4);
            this.dGVMaps.MasterTemplate.AllowCellContextMenu = false;
            this.dGVMaps.MasterTemplate.AllowDeleteRow = false;
            this.dGVMaps.MasterTemplate.AllowDragToGroup = false;
            this.dGVMaps.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dGVMaps.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn1.AllowResize = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "wayf_Id";
            gridViewTextBoxColumn1.HeaderText = "Id";
            gridViewTextBoxColumn1.Name = "wayf_Id";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 80;
            gridViewComboBoxColumn1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn1.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn1.FieldName = "wayf_Code";
            gridViewComboBoxColumn1.HeaderText = "Status";
            gridViewComboBoxColumn1.Name = "wayf_Code";
            gridViewComboBoxColumn1.Width = 298;
            gridViewComboBoxColumn2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            gridViewComboBoxColumn2.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            gridViewComboBoxColumn2.FieldName = "wayf_Flag";
            gridViewComboBoxColumn2.HeaderText = "Flaga";
            gridViewComboBoxColumn2.Name = "wayf_Flag";
            gridViewComboBoxColumn2.Width = 406;
            this.dGVMaps.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewTextBoxColumn1,
            gridViewComboBoxColumn1,
            gridViewComboBoxColumn2});
            this.dGVMaps.MasterTemplate.EnableFiltering = true;
            this.dGVMaps.MasterTemplate.EnableGrouping = false;
            this.dGVMaps.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVMaps.Name = "dGVMaps";
            this.dGVMaps.ShowGroupPanel = false;
            this.dGVMaps.Size = new System.Drawing.Size(803, 378);
            this.dGVMaps.TabIndex = 6;
            this.dGVMaps.ThemeName = "Windows8";
            this.dGVMaps.RowValidating += new Telerik.WinControls.UI.RowValidatingEventHandler(this.dGVMaps_RowValidating);
            this.dGVMaps.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.dGVMaps_RowsChanged);
            this.dGVMaps.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVMaps_Copying);
            this.dGVMaps.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGVMaps_KeyDown);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(251, 142);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            this.radWaitingBar1.TabIndex = 7;
            this.radWaitingBar1.ThemeName = "Windows8";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingIndicatorSize = new System.Drawing.Size(150, 100);
            this.radWaitingBar1.WaitingSpeed = 100;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.Fans;
            // 
            // dotsSpinnerWaitingBarIndicatorElement1
            // 
            this.dotsSpinnerWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.Name = "dotsSpinnerWaitingBarIndicatorElement1";
            this.dotsSpinnerWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsSpinnerWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // WayBillFlags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(803, 378);
            this.Controls.Add(this.dGVMaps);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WayBillFlags";
            this.Text = "Mapa flag";
            this.ThemeName = "Windows8";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WayBillFlags_FormClosed);
            this.Load += new System.EventHandler(this.WayBillFlags_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WayBillFlags_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dGVMaps.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVMaps)).EndInit();
            this.dGVMaps.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
