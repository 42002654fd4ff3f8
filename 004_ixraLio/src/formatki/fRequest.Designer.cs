namespace ixraLio.formatki {
    partial class fRequest {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fRequest));
            this.dgvEV = new Telerik.WinControls.UI.RadGridView();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.bWLoad = new System.ComponentModel.BackgroundWorker();
            this.bWdel = new System.ComponentModel.BackgroundWorker();
            this.panelMain = new System.Windows.Forms.Panel();
            this.tplMain = new System.Windows.Forms.TableLayoutPanel();
            this.lbUrl = new Telerik.WinControls.UI.RadLabel();
            this.txtRequest = new System.Windows.Forms.TextBox();
            this.lbRequest = new Telerik.WinControls.UI.RadLabel();
            this.txtResponse = new System.Windows.Forms.TextBox();
            this.lbResponse = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV.MasterTemplate)).BeginInit();
            this.dgvEV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.panelMain.SuspendLayout();
            this.tplMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvEV
            // 
            this.dgvEV.AutoScroll = true;
            this.dgvEV.Controls.Add(this.radWaitingBar1);
            this.dgvEV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEV.EnableGestures = false;
            this.dgvEV.EnableHotTracking = false;
            this.dgvEV.Location = new System.Drawing.Point(4, 4);
            this.dgvEV.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dgvEV.MasterTemplate.AllowAddNewRow = false;
            this.dgvEV.MasterTemplate.AllowCellContextMenu = false;
            this.dgvEV.MasterTemplate.AllowColumnChooser = false;
            this.dgvEV.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dgvEV.MasterTemplate.AllowDeleteRow = false;
            this.dgvEV.MasterTemplate.AllowEditRow = false;
            this.dgvEV.MasterTemplate.AllowRowHeaderContextMenu = false;
            this.dgvEV.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewTextBoxColumn4.AllowResize = false;
            gridViewTextBoxColumn4.DataType = typeof(long);
            gridViewTextBoxColumn4.FieldName = "req_Id";
            gridViewTextBoxColumn4.HeaderText = "Id";
            gridViewTextBoxColumn4.Name = "req_Id";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 86;
            gridViewDecimalColumn1.DataType = typeof(int);
            gridViewDecimalColumn1.DecimalPlaces = 0;
            gridViewDecimalColumn1.FieldName = "req_HttpCode";
            gridViewDecimalColumn1.HeaderText = "Kod odpowiedzi";
            gridViewDecimalColumn1.Name = "req_HttpCode";
            gridViewDecimalColumn1.ReadOnly = true;
            gridViewDecimalColumn1.Width = 141;
            gridViewTextBoxColumn5.FieldName = "req_Url";
            gridViewTextBoxColumn5.HeaderText = "Url";
            gridViewTextBoxColumn5.Name = "req_Url";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 197;
            gridViewDateTimeColumn1.AllowResize = false;
            gridViewDateTimeColumn1.FieldName = "req_Date";
            gridViewDateTimeColumn1.HeaderText = "Data";
            gridViewDateTimeColumn1.Name = "req_Date";
            gridViewDateTimeColumn1.ReadOnly = true;
            gridViewDateTimeColumn1.Width = 125;
            gridViewDecimalColumn2.FieldName = "req_Time";
            gridViewDecimalColumn2.HeaderText = "Czas wykonania";
            gridViewDecimalColumn2.Name = "req_Time";
            gridViewDecimalColumn2.ReadOnly = true;
            gridViewDecimalColumn2.Width = 72;
            this.dgvEV.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewDecimalColumn1);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewDateTimeColumn1);
            this.dgvEV.MasterTemplate.Columns.Add(gridViewDecimalColumn2);
            this.dgvEV.MasterTemplate.EnableFiltering = true;
            this.dgvEV.MasterTemplate.EnableGrouping = false;
            this.dgvEV.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dgvEV.Name = "dgvEV";
            this.dgvEV.ReadOnly = true;
            this.tplMain.SetRowSpan(this.dgvEV, 5);
            this.dgvEV.Size = new System.Drawing.Size(638, 598);
            this.dgvEV.TabIndex = 1;
            this.dgvEV.ThemeName = "Windows8";
            this.dgvEV.CellDoubleClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dgvEV_CellDoubleClick);
            this.dgvEV.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dgvEV_Copying);
            this.dgvEV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvEV_KeyDown);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(377, 155);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(168, 118);
            this.radWaitingBar1.TabIndex = 1;
            this.radWaitingBar1.Text = "radWaitingBar1";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsRingWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingSpeed = 50;
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.Dots;
            // 
            // 
            // 
            this.dotsRingWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.Name = "dotsRingWaitingBarIndicatorElement1";
            this.dotsRingWaitingBarIndicatorElement1.Text = "Trwa ładowanie błędów";
            this.dotsRingWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // bWLoad
            // 
            this.bWLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWLoad_DoWork);
            this.bWLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWLoad_RunWorkerCompleted);
            // 
            // bWdel
            // 
            this.bWdel.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWdel_DoWork);
            this.bWdel.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWdel_RunWorkerCompleted);
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.tplMain);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1077, 606);
            this.panelMain.TabIndex = 2;
            // 
            // tplMain
            // 
            this.tplMain.AutoScroll = true;
            this.tplMain.ColumnCount = 2;
            this.tplMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tplMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tplMain.Controls.Add(this.lbUrl, 1, 0);
            this.tplMain.Controls.Add(this.txtRequest, 1, 2);
            this.tplMain.Controls.Add(this.lbRequest, 1, 1);
            this.tplMain.Controls.Add(this.dgvEV, 0, 0);
            this.tplMain.Controls.Add(this.txtResponse, 1, 4);
            this.tplMain.Controls.Add(this.lbResponse, 1, 3);
            this.tplMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tplMain.Location = new System.Drawing.Point(0, 0);
            this.tplMain.Name = "tplMain";
            this.tplMain.RowCount = 5;
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tplMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tplMain.Size = new System.Drawing.Size(1077, 606);
            this.tplMain.TabIndex = 2;
            // 
            // lbUrl
            // 
            this.lbUrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUrl.Location = new System.Drawing.Point(651, 0);
            this.lbUrl.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbUrl.Name = "lbUrl";
            this.lbUrl.Size = new System.Drawing.Size(421, 25);
            this.lbUrl.TabIndex = 44;
            this.lbUrl.Text = "Url:";
            // 
            // txtRequest
            // 
            this.txtRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRequest.Location = new System.Drawing.Point(650, 54);
            this.txtRequest.Margin = new System.Windows.Forms.Padding(4);
            this.txtRequest.Multiline = true;
            this.txtRequest.Name = "txtRequest";
            this.txtRequest.Size = new System.Drawing.Size(423, 257);
            this.txtRequest.TabIndex = 42;
            // 
            // lbRequest
            // 
            this.lbRequest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbRequest.Location = new System.Drawing.Point(651, 28);
            this.lbRequest.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbRequest.Name = "lbRequest";
            this.lbRequest.Size = new System.Drawing.Size(58, 18);
            this.lbRequest.TabIndex = 40;
            this.lbRequest.Text = "Zapytanie:";
            // 
            // txtResponse
            // 
            this.txtResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtResponse.Location = new System.Drawing.Point(650, 344);
            this.txtResponse.Margin = new System.Windows.Forms.Padding(4);
            this.txtResponse.Multiline = true;
            this.txtResponse.Name = "txtResponse";
            this.txtResponse.Size = new System.Drawing.Size(423, 258);
            this.txtResponse.TabIndex = 43;
            // 
            // lbResponse
            // 
            this.lbResponse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbResponse.Location = new System.Drawing.Point(651, 318);
            this.lbResponse.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbResponse.Name = "lbResponse";
            this.lbResponse.Size = new System.Drawing.Size(66, 18);
            this.lbResponse.TabIndex = 41;
            this.lbResponse.Text = "Odpowiedź:";
            // 
            // fRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1077, 606);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fRequest";
            this.Text = "Zapytania do strony";
            this.ThemeName = "Windows8";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fRequest_FormClosing);
            this.Load += new System.EventHandler(this.fRequest_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEV)).EndInit();
            this.dgvEV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.tplMain.ResumeLayout(false);
            this.tplMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Telerik.WinControls.UI.RadGridView dgvEV;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.ComponentModel.BackgroundWorker bWLoad;
        private System.ComponentModel.BackgroundWorker bWdel;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.TableLayoutPanel tplMain;
        private Telerik.WinControls.UI.RadLabel lbRequest;
        private Telerik.WinControls.UI.RadLabel lbResponse;
        private System.Windows.Forms.TextBox txtResponse;
        private System.Windows.Forms.TextBox txtRequest;
        private Telerik.WinControls.UI.RadLabel lbUrl;
    }
}
