namespace ixraLio.Parcel.Formatki
{
    partial class DeliveryAdresses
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeliveryAdresses));
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.bwChangeAddress = new System.ComponentModel.BackgroundWorker();
            this.tlPEdit = new System.Windows.Forms.TableLayoutPanel();
            this.rWaitingBar = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsRingWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement();
            this.bwLoad = new System.ComponentModel.BackgroundWorker();
            this.tlPEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rWaitingBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // bwChangeAddress
            // 
            this.bwChangeAddress.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwChangeAddress_DoWork);
            this.bwChangeAddress.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwChangeAddress_RunWorkerCompleted);
            // 
            // tlPEdit
            // 
            this.tlPEdit.AutoScroll = true;
            this.tlPEdit.ColumnCount = 2;
            this.tlPEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPEdit.Controls.Add(this.rWaitingBar, 0, 0);
            this.tlPEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPEdit.Location = new System.Drawing.Point(0, 0);
            this.tlPEdit.Name = "tlPEdit";
            this.tlPEdit.RowCount = 2;
            this.tlPEdit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPEdit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlPEdit.Size = new System.Drawing.Size(1076, 464);
            this.tlPEdit.TabIndex = 0;
            // 
            // rWaitingBar
            // 
            this.rWaitingBar.Location = new System.Drawing.Point(3, 3);
            this.rWaitingBar.Name = "rWaitingBar";
            this.rWaitingBar.Size = new System.Drawing.Size(70, 70);
            this.rWaitingBar.TabIndex = 4;
            this.rWaitingBar.Text = "radWaitingBar1";
            this.rWaitingBar.Visible = false;
            this.rWaitingBar.WaitingIndicators.Add(this.dotsRingWaitingBarIndicatorElement1);
            this.rWaitingBar.WaitingSpeed = 50;
            this.rWaitingBar.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsRing;
            // 
            // dotsRingWaitingBarIndicatorElement1
            // 
            this.dotsRingWaitingBarIndicatorElement1.DisabledTextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.Name = "dotsRingWaitingBarIndicatorElement1";
            this.dotsRingWaitingBarIndicatorElement1.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.dotsRingWaitingBarIndicatorElement1.UseCompatibleTextRendering = false;
            // 
            // bwLoad
            // 
            this.bwLoad.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwLoad_DoWork);
            this.bwLoad.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwLoad_RunWorkerCompleted);
            // 
            // DeliveryAdresses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 464);
            this.Controls.Add(this.tlPEdit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DeliveryAdresses";
            this.Text = "Adres Dostawy";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.DeliveryAdresses_Load);
            this.tlPEdit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rWaitingBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private System.ComponentModel.BackgroundWorker bwChangeAddress;
        private System.Windows.Forms.TableLayoutPanel tlPEdit;
        private Telerik.WinControls.UI.RadWaitingBar rWaitingBar;
        private Telerik.WinControls.UI.DotsRingWaitingBarIndicatorElement dotsRingWaitingBarIndicatorElement1;
        private System.ComponentModel.BackgroundWorker bwLoad;
    }
}
