namespace ixraLio.formatki.ListaPlikow
{
    partial class ac_pliki
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ac_pliki));
            this.dGPliki = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.chkNieUsuwaj = new System.Windows.Forms.CheckBox();
            this.cMSrun = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiPrzetwarzanie = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDodajPlik = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUsun = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWlasnyPlik = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiwpDodajZDysku = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiwpPobierzOnline = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIonlineNowy = new System.Windows.Forms.ToolStripMenuItem();
            this.usuńWszystkiePlikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bWwork = new System.ComponentModel.BackgroundWorker();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.bWdownload = new System.ComponentModel.BackgroundWorker();
            this.oFDhdd = new System.Windows.Forms.OpenFileDialog();
            this.windows11Theme = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows8Theme = new Telerik.WinControls.Themes.Windows8Theme();
            this.otworzLokalizacjePlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dGPliki)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.cMSrun.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // dGPliki
            // 
            this.dGPliki.AllowUserToAddRows = false;
            this.dGPliki.AllowUserToDeleteRows = false;
            this.dGPliki.AllowUserToOrderColumns = true;
            this.dGPliki.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGPliki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGPliki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGPliki.Location = new System.Drawing.Point(4, 4);
            this.dGPliki.Margin = new System.Windows.Forms.Padding(4);
            this.dGPliki.MultiSelect = false;
            this.dGPliki.Name = "dGPliki";
            this.dGPliki.ReadOnly = true;
            this.dGPliki.RowHeadersWidth = 51;
            this.dGPliki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGPliki.Size = new System.Drawing.Size(803, 307);
            this.dGPliki.TabIndex = 0;
            this.dGPliki.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dGPliki_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(811, 343);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.dGPliki, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkNieUsuwaj, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(811, 343);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // chkNieUsuwaj
            // 
            this.chkNieUsuwaj.AutoSize = true;
            this.chkNieUsuwaj.Location = new System.Drawing.Point(4, 319);
            this.chkNieUsuwaj.Margin = new System.Windows.Forms.Padding(4);
            this.chkNieUsuwaj.Name = "chkNieUsuwaj";
            this.chkNieUsuwaj.Size = new System.Drawing.Size(215, 17);
            this.chkNieUsuwaj.TabIndex = 1;
            this.chkNieUsuwaj.Text = "Nie usuwaj plików po przetworzeniu";
            this.chkNieUsuwaj.UseVisualStyleBackColor = true;
            this.chkNieUsuwaj.CheckedChanged += new System.EventHandler(this.chkNieUsuwaj_CheckedChanged);
            // 
            // cMSrun
            // 
            this.cMSrun.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cMSrun.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPrzetwarzanie,
            this.tsmiDodajPlik,
            this.tsmiUsun,
            this.tsmiWlasnyPlik,
            this.TSMIonlineNowy,
            this.usuńWszystkiePlikiToolStripMenuItem,
            this.otworzLokalizacjePlikuToolStripMenuItem});
            this.cMSrun.Name = "cMSrun";
            this.cMSrun.Size = new System.Drawing.Size(203, 208);
            // 
            // tsmiPrzetwarzanie
            // 
            this.tsmiPrzetwarzanie.Image = ((System.Drawing.Image)(resources.GetObject("tsmiPrzetwarzanie.Image")));
            this.tsmiPrzetwarzanie.Name = "tsmiPrzetwarzanie";
            this.tsmiPrzetwarzanie.Size = new System.Drawing.Size(202, 26);
            this.tsmiPrzetwarzanie.Text = "Przetwarzanie pliku";
            this.tsmiPrzetwarzanie.Click += new System.EventHandler(this.przetwarzaniePlikuToolStripMenuItem_Click);
            // 
            // tsmiDodajPlik
            // 
            this.tsmiDodajPlik.Image = ((System.Drawing.Image)(resources.GetObject("tsmiDodajPlik.Image")));
            this.tsmiDodajPlik.Name = "tsmiDodajPlik";
            this.tsmiDodajPlik.Size = new System.Drawing.Size(202, 26);
            this.tsmiDodajPlik.Text = "Dodaj plik";
            // 
            // tsmiUsun
            // 
            this.tsmiUsun.Image = ((System.Drawing.Image)(resources.GetObject("tsmiUsun.Image")));
            this.tsmiUsun.Name = "tsmiUsun";
            this.tsmiUsun.Size = new System.Drawing.Size(202, 26);
            this.tsmiUsun.Text = "Usuń plik";
            this.tsmiUsun.Click += new System.EventHandler(this.usuńPlikToolStripMenuItem_Click);
            // 
            // tsmiWlasnyPlik
            // 
            this.tsmiWlasnyPlik.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiwpDodajZDysku,
            this.tsmiwpPobierzOnline});
            this.tsmiWlasnyPlik.Image = ((System.Drawing.Image)(resources.GetObject("tsmiWlasnyPlik.Image")));
            this.tsmiWlasnyPlik.Name = "tsmiWlasnyPlik";
            this.tsmiWlasnyPlik.Size = new System.Drawing.Size(202, 26);
            this.tsmiWlasnyPlik.Text = "Własny plik";
            this.tsmiWlasnyPlik.Visible = false;
            // 
            // tsmiwpDodajZDysku
            // 
            this.tsmiwpDodajZDysku.Image = ((System.Drawing.Image)(resources.GetObject("tsmiwpDodajZDysku.Image")));
            this.tsmiwpDodajZDysku.Name = "tsmiwpDodajZDysku";
            this.tsmiwpDodajZDysku.Size = new System.Drawing.Size(184, 26);
            this.tsmiwpDodajZDysku.Text = "Dodaj z dysku";
            // 
            // tsmiwpPobierzOnline
            // 
            this.tsmiwpPobierzOnline.Image = ((System.Drawing.Image)(resources.GetObject("tsmiwpPobierzOnline.Image")));
            this.tsmiwpPobierzOnline.Name = "tsmiwpPobierzOnline";
            this.tsmiwpPobierzOnline.Size = new System.Drawing.Size(184, 26);
            this.tsmiwpPobierzOnline.Text = "Pobierz online";
            // 
            // TSMIonlineNowy
            // 
            this.TSMIonlineNowy.Image = global::ixraLio.Properties.Resources.online;
            this.TSMIonlineNowy.Name = "TSMIonlineNowy";
            this.TSMIonlineNowy.Size = new System.Drawing.Size(202, 26);
            this.TSMIonlineNowy.Text = "Pobierz online";
            // 
            // usuńWszystkiePlikiToolStripMenuItem
            // 
            this.usuńWszystkiePlikiToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("usuńWszystkiePlikiToolStripMenuItem.Image")));
            this.usuńWszystkiePlikiToolStripMenuItem.Name = "usuńWszystkiePlikiToolStripMenuItem";
            this.usuńWszystkiePlikiToolStripMenuItem.Size = new System.Drawing.Size(202, 26);
            this.usuńWszystkiePlikiToolStripMenuItem.Text = "Usuń wszystkie pliki";
            this.usuńWszystkiePlikiToolStripMenuItem.Click += new System.EventHandler(this.UsuńWszystkiePlikiToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 343);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(811, 24);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tSPBar
            // 
            this.tSPBar.Name = "tSPBar";
            this.tSPBar.Size = new System.Drawing.Size(133, 18);
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(23, 19);
            this.tSSLabel.Text = "OK";
            // 
            // bWwork
            // 
            this.bWwork.WorkerReportsProgress = true;
            this.bWwork.WorkerSupportsCancellation = true;
            this.bWwork.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWwork_DoWork);
            this.bWwork.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWwork_ProgressChanged);
            this.bWwork.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWwork_RunWorkerCompleted);
            // 
            // bWload
            // 
            this.bWload.WorkerReportsProgress = true;
            this.bWload.WorkerSupportsCancellation = true;
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // bWdownload
            // 
            this.bWdownload.WorkerReportsProgress = true;
            this.bWdownload.WorkerSupportsCancellation = true;
            this.bWdownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWdownload_DoWork);
            this.bWdownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWdownload_ProgressChanged);
            this.bWdownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWdownload_RunWorkerCompleted);
            // 
            // oFDhdd
            // 
            this.oFDhdd.FileName = "Wskaż plik";
            this.oFDhdd.Title = "Wskaż plik";
            // 
            // otworzLokalizacjePlikuToolStripMenuItem
            // 
            this.otworzLokalizacjePlikuToolStripMenuItem.Name = "otworzLokalizacjePlikuToolStripMenuItem";
            this.otworzLokalizacjePlikuToolStripMenuItem.Size = new System.Drawing.Size(202, 26);
            this.otworzLokalizacjePlikuToolStripMenuItem.Text = "Otwórz lokalizację pliku";
            this.otworzLokalizacjePlikuToolStripMenuItem.Click += new System.EventHandler(this.otworzLokalizacjePlikuToolStripMenuItem_Click);
            // 
            // ac_pliki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(811, 367);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ac_pliki";
            this.Text = "Lista plików";
            this.ThemeName = "Windows8";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ac_pliki_FormClosing);
            this.Load += new System.EventHandler(this.ac_pliki_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGPliki)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.cMSrun.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dGPliki;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip cMSrun;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tSPBar;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.ComponentModel.BackgroundWorker bWwork;
        private System.Windows.Forms.ToolStripMenuItem tsmiPrzetwarzanie;
        private System.Windows.Forms.ToolStripMenuItem tsmiDodajPlik;
        private System.ComponentModel.BackgroundWorker bWload;
        private System.Windows.Forms.ToolStripMenuItem tsmiUsun;
        private System.ComponentModel.BackgroundWorker bWdownload;
        private System.Windows.Forms.OpenFileDialog oFDhdd;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.CheckBox chkNieUsuwaj;
        private System.Windows.Forms.ToolStripMenuItem tsmiWlasnyPlik;
        private System.Windows.Forms.ToolStripMenuItem tsmiwpDodajZDysku;
        private System.Windows.Forms.ToolStripMenuItem tsmiwpPobierzOnline;
        private System.Windows.Forms.ToolStripMenuItem TSMIonlineNowy;
        private System.Windows.Forms.ToolStripMenuItem usuńWszystkiePlikiToolStripMenuItem;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme;
        private System.Windows.Forms.ToolStripMenuItem otworzLokalizacjePlikuToolStripMenuItem;
    }
}
