namespace wapro2sklep.Formatki.Sklep
{
    partial class s_kategorie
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(s_kategorie));
            this.butPrzerwa = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tLPkategoria = new System.Windows.Forms.TableLayoutPanel();
            this.butExport = new System.Windows.Forms.Button();
            this.tVkat = new System.Windows.Forms.TreeView();
            this.butUsun = new System.Windows.Forms.Button();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.panel = new System.Windows.Forms.Panel();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.statusStrip1.SuspendLayout();
            this.tLPkategoria.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // butPrzerwa
            // 
            this.butPrzerwa.Enabled = false;
            this.butPrzerwa.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwa.Image")));
            this.butPrzerwa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwa.Location = new System.Drawing.Point(205, 394);
            this.butPrzerwa.Name = "butPrzerwa";
            this.butPrzerwa.Size = new System.Drawing.Size(145, 39);
            this.butPrzerwa.TabIndex = 0;
            this.butPrzerwa.Text = "Przerwij";
            this.butPrzerwa.UseVisualStyleBackColor = true;
            this.butPrzerwa.Click += new System.EventHandler(this.butPrzerwa_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 438);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(605, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSPBar
            // 
            this.tSPBar.Name = "tSPBar";
            this.tSPBar.Size = new System.Drawing.Size(100, 16);
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(23, 17);
            this.tSSLabel.Text = "...";
            // 
            // tLPkategoria
            // 
            this.tLPkategoria.ColumnCount = 3;
            this.tLPkategoria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tLPkategoria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tLPkategoria.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tLPkategoria.Controls.Add(this.butPrzerwa, 1, 1);
            this.tLPkategoria.Controls.Add(this.butExport, 0, 1);
            this.tLPkategoria.Controls.Add(this.tVkat, 0, 0);
            this.tLPkategoria.Controls.Add(this.butUsun, 2, 1);
            this.tLPkategoria.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tLPkategoria.Location = new System.Drawing.Point(0, 13);
            this.tLPkategoria.Name = "tLPkategoria";
            this.tLPkategoria.RowCount = 2;
            this.tLPkategoria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPkategoria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tLPkategoria.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tLPkategoria.Size = new System.Drawing.Size(607, 436);
            this.tLPkategoria.TabIndex = 0;
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(3, 394);
            this.butExport.Name = "butExport";
            this.butExport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.butExport.Size = new System.Drawing.Size(145, 39);
            this.butExport.TabIndex = 1;
            this.butExport.Text = "Wyślij";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // tVkat
            // 
            this.tLPkategoria.SetColumnSpan(this.tVkat, 3);
            this.tVkat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tVkat.Location = new System.Drawing.Point(3, 3);
            this.tVkat.Name = "tVkat";
            this.tVkat.Size = new System.Drawing.Size(601, 385);
            this.tVkat.TabIndex = 2;
            // 
            // butUsun
            // 
            this.butUsun.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.butUsun.Image = ((System.Drawing.Image)(resources.GetObject("butUsun.Image")));
            this.butUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butUsun.Location = new System.Drawing.Point(407, 394);
            this.butUsun.Name = "butUsun";
            this.butUsun.Size = new System.Drawing.Size(145, 39);
            this.butUsun.TabIndex = 4;
            this.butUsun.Text = "Usuń";
            this.butUsun.UseVisualStyleBackColor = true;
            this.butUsun.Click += new System.EventHandler(this.butUsun_Click);
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tLPkategoria);
            this.panel.Location = new System.Drawing.Point(0, -11);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(607, 449);
            this.panel.TabIndex = 3;
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // s_kategorie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 460);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "s_kategorie";
            this.Text = "Kategorie";
            this.ThemeName = "Windows11";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.s_kategorie_FormClosing);
            this.Load += new System.EventHandler(this.s_kategorie_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.tLPkategoria.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button butPrzerwa;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tSPBar;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.Windows.Forms.TableLayoutPanel tLPkategoria;
        private System.Windows.Forms.Button butExport;
        private System.Windows.Forms.TreeView tVkat;
        private System.Windows.Forms.Button butUsun;
        private System.ComponentModel.BackgroundWorker bWload;
        private System.Windows.Forms.Panel panel;
        private System.ComponentModel.BackgroundWorker bWexport;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
    }
}
