namespace ixraLio.formatki {
    partial class MyUser {
        
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyUser));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.panelMain = new Telerik.WinControls.UI.RadPanel();
            this.radNVSettings = new Telerik.WinControls.UI.RadNavigationView();
            this.radPVPPrint = new Telerik.WinControls.UI.RadPageViewPage();
            this.tLPPrint = new System.Windows.Forms.TableLayoutPanel();
            this.butPrintSave = new Telerik.WinControls.UI.RadButton();
            this.cbPrinterType = new Telerik.WinControls.UI.RadDropDownList();
            this.lbTypePrinter = new Telerik.WinControls.UI.RadLabel();
            this.cbPrinter = new Telerik.WinControls.UI.RadDropDownList();
            this.lbPrinter = new Telerik.WinControls.UI.RadLabel();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.radPVPSettings = new Telerik.WinControls.UI.RadPageViewPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.cbFlag = new Telerik.WinControls.UI.RadDropDownList();
            this.lbFlaga = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radNVSettings)).BeginInit();
            this.radNVSettings.SuspendLayout();
            this.radPVPPrint.SuspendLayout();
            this.tLPPrint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butPrintSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinterType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTypePrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPrinter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            this.radPVPSettings.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFlaga)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Controls.Add(this.radNVSettings);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(786, 534);
            this.panelMain.TabIndex = 7;
            // 
            // radNVSettings
            // 
            this.radNVSettings.Controls.Add(this.radPVPPrint);
            this.radNVSettings.Controls.Add(this.radPVPSettings);
            this.radNVSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radNVSettings.HeaderHeight = 24;
            this.radNVSettings.Location = new System.Drawing.Point(0, 0);
            this.radNVSettings.Name = "radNVSettings";
            this.radNVSettings.SelectedPage = this.radPVPSettings;
            this.radNVSettings.Size = new System.Drawing.Size(786, 534);
            this.radNVSettings.TabIndex = 1;
            this.radNVSettings.ThemeName = "Windows8";
            // 
            // radPVPPrint
            // 
            this.radPVPPrint.Controls.Add(this.tLPPrint);
            this.radPVPPrint.Image = ((System.Drawing.Image)(resources.GetObject("radPVPPrint.Image")));
            this.radPVPPrint.ItemSize = new System.Drawing.SizeF(142F, 46F);
            this.radPVPPrint.Location = new System.Drawing.Point(281, 25);
            this.radPVPPrint.Name = "radPVPPrint";
            this.radPVPPrint.Size = new System.Drawing.Size(504, 508);
            this.radPVPPrint.Text = "Drukarka globalna";
            // 
            // tLPPrint
            // 
            this.tLPPrint.ColumnCount = 2;
            this.tLPPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPPrint.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPPrint.Controls.Add(this.butPrintSave, 1, 2);
            this.tLPPrint.Controls.Add(this.cbPrinterType, 1, 1);
            this.tLPPrint.Controls.Add(this.lbTypePrinter, 0, 1);
            this.tLPPrint.Controls.Add(this.cbPrinter, 1, 0);
            this.tLPPrint.Controls.Add(this.lbPrinter, 0, 0);
            this.tLPPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPPrint.Location = new System.Drawing.Point(0, 0);
            this.tLPPrint.Name = "tLPPrint";
            this.tLPPrint.RowCount = 4;
            this.tLPPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tLPPrint.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPPrint.Size = new System.Drawing.Size(504, 508);
            this.tLPPrint.TabIndex = 1;
            // 
            // butPrintSave
            // 
            this.butPrintSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.butPrintSave.Location = new System.Drawing.Point(252, 60);
            this.butPrintSave.Margin = new System.Windows.Forms.Padding(0);
            this.butPrintSave.Name = "butPrintSave";
            this.butPrintSave.Size = new System.Drawing.Size(252, 30);
            this.butPrintSave.TabIndex = 128;
            this.butPrintSave.Text = "Zapisz";
            this.butPrintSave.ThemeName = "Windows8";
            this.butPrintSave.Click += new System.EventHandler(this.butPrintSave_Click);
            // 
            // cbPrinterType
            // 
            this.cbPrinterType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrinterType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbPrinterType.Location = new System.Drawing.Point(255, 33);
            this.cbPrinterType.Name = "cbPrinterType";
            this.cbPrinterType.Size = new System.Drawing.Size(246, 24);
            this.cbPrinterType.TabIndex = 123;
            this.cbPrinterType.Text = "radDropDownList1";
            this.cbPrinterType.ThemeName = "Windows8";
            // 
            // lbTypePrinter
            // 
            this.lbTypePrinter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbTypePrinter.Location = new System.Drawing.Point(177, 36);
            this.lbTypePrinter.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbTypePrinter.Name = "lbTypePrinter";
            this.lbTypePrinter.Size = new System.Drawing.Size(70, 18);
            this.lbTypePrinter.TabIndex = 122;
            this.lbTypePrinter.Text = "Typ wydruku";
            // 
            // cbPrinter
            // 
            this.cbPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPrinter.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbPrinter.Location = new System.Drawing.Point(255, 3);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(246, 24);
            this.cbPrinter.TabIndex = 121;
            this.cbPrinter.Text = "radDropDownList1";
            this.cbPrinter.ThemeName = "Windows8";
            // 
            // lbPrinter
            // 
            this.lbPrinter.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbPrinter.Location = new System.Drawing.Point(196, 6);
            this.lbPrinter.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbPrinter.Name = "lbPrinter";
            this.lbPrinter.Size = new System.Drawing.Size(51, 18);
            this.lbPrinter.TabIndex = 2;
            this.lbPrinter.Text = "Drukarka";
            // 
            // bwLoad
            // 
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.Location = new System.Drawing.Point(243, 220);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.ShowText = true;
            this.radWaitingBar1.Size = new System.Drawing.Size(301, 94);
            this.radWaitingBar1.TabIndex = 8;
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
            // radPVPSettings
            // 
            this.radPVPSettings.Controls.Add(this.tableLayoutPanel1);
            this.radPVPSettings.Image = ((System.Drawing.Image)(resources.GetObject("radPVPSettings.Image")));
            this.radPVPSettings.ItemSize = new System.Drawing.SizeF(142F, 46F);
            this.radPVPSettings.Location = new System.Drawing.Point(281, 25);
            this.radPVPSettings.Name = "radPVPSettings";
            this.radPVPSettings.Size = new System.Drawing.Size(504, 508);
            this.radPVPSettings.Text = "Ustawienia";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.radButton1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbFlag, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbFlaga, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(504, 508);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // radButton1
            // 
            this.radButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radButton1.Location = new System.Drawing.Point(252, 60);
            this.radButton1.Margin = new System.Windows.Forms.Padding(0);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(252, 30);
            this.radButton1.TabIndex = 128;
            this.radButton1.Text = "Zapisz";
            this.radButton1.ThemeName = "Windows8";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // cbFlag
            // 
            this.cbFlag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbFlag.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cbFlag.Location = new System.Drawing.Point(255, 3);
            this.cbFlag.Name = "cbFlag";
            this.cbFlag.Size = new System.Drawing.Size(246, 24);
            this.cbFlag.TabIndex = 121;
            this.cbFlag.Text = "radDropDownList1";
            this.cbFlag.ThemeName = "Windows8";
            // 
            // lbFlaga
            // 
            this.lbFlaga.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbFlaga.Location = new System.Drawing.Point(188, 6);
            this.lbFlaga.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbFlaga.Name = "lbFlaga";
            this.lbFlaga.Size = new System.Drawing.Size(59, 18);
            this.lbFlaga.TabIndex = 2;
            this.lbFlaga.Text = "Moja flaga";
            // 
            // MyUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(786, 534);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.panelMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MyUser";
            this.Text = "Dane użytkownika";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.MyUser_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radNVSettings)).EndInit();
            this.radNVSettings.ResumeLayout(false);
            this.radPVPPrint.ResumeLayout(false);
            this.tLPPrint.ResumeLayout(false);
            this.tLPPrint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butPrintSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinterType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbTypePrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbPrinter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            this.radPVPSettings.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbFlaga)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.UI.RadPanel panelMain;
        private Telerik.WinControls.UI.RadNavigationView radNVSettings;
        private Telerik.WinControls.UI.RadPageViewPage radPVPPrint;
        private System.Windows.Forms.TableLayoutPanel tLPPrint;
        private Telerik.WinControls.UI.RadButton butPrintSave;
        private Telerik.WinControls.UI.RadDropDownList cbPrinterType;
        private Telerik.WinControls.UI.RadLabel lbTypePrinter;
        private Telerik.WinControls.UI.RadDropDownList cbPrinter;
        private Telerik.WinControls.UI.RadLabel lbPrinter;
        private System.ComponentModel.BackgroundWorker bwLoad;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadPageViewPage radPVPSettings;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadDropDownList cbFlag;
        private Telerik.WinControls.UI.RadLabel lbFlaga;
    }
}
