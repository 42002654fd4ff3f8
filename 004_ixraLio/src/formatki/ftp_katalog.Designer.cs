namespace ixraLio.formatki
{
    partial class ftp_katalog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ftp_katalog));
            this.tVftp = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lbSciezka = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tLPButtony = new System.Windows.Forms.TableLayoutPanel();
            this.butZwrot = new System.Windows.Forms.Button();
            this.butStworzKatalogWebserwis = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.windows11Theme = new Telerik.WinControls.Themes.Windows11Theme();
            this.tableLayoutPanel1.SuspendLayout();
            this.tLPButtony.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tVftp
            // 
            this.tVftp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tVftp.ImageIndex = 0;
            this.tVftp.ImageList = this.imageList1;
            this.tVftp.Location = new System.Drawing.Point(3, 25);
            this.tVftp.Name = "tVftp";
            this.tVftp.SelectedImageIndex = 0;
            this.tVftp.Size = new System.Drawing.Size(410, 223);
            this.tVftp.TabIndex = 0;
            this.tVftp.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tVftp_NodeMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder2.gif");
            this.imageList1.Images.SetKeyName(1, "komp.gif");
            this.imageList1.Images.SetKeyName(2, "folder.gif");
            this.imageList1.Images.SetKeyName(3, "plik_3.gif");
            this.imageList1.Images.SetKeyName(4, "skrot.jpg");
            this.imageList1.Images.SetKeyName(5, "warning.gif");
            // 
            // lbSciezka
            // 
            this.lbSciezka.AutoSize = true;
            this.lbSciezka.Location = new System.Drawing.Point(3, 2);
            this.lbSciezka.Name = "lbSciezka";
            this.lbSciezka.Size = new System.Drawing.Size(63, 13);
            this.lbSciezka.TabIndex = 1;
            this.lbSciezka.Text = "Serwer FTP";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.tVftp, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbSciezka, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tLPButtony, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(416, 337);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tLPButtony
            // 
            this.tLPButtony.ColumnCount = 2;
            this.tLPButtony.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPButtony.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPButtony.Controls.Add(this.butZwrot, 0, 0);
            this.tLPButtony.Controls.Add(this.butStworzKatalogWebserwis, 1, 0);
            this.tLPButtony.Location = new System.Drawing.Point(3, 263);
            this.tLPButtony.Name = "tLPButtony";
            this.tLPButtony.RowCount = 1;
            this.tLPButtony.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPButtony.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLPButtony.Size = new System.Drawing.Size(410, 58);
            this.tLPButtony.TabIndex = 3;
            // 
            // butZwrot
            // 
            this.butZwrot.Image = ((System.Drawing.Image)(resources.GetObject("butZwrot.Image")));
            this.butZwrot.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butZwrot.Location = new System.Drawing.Point(3, 3);
            this.butZwrot.Name = "butZwrot";
            this.butZwrot.Size = new System.Drawing.Size(199, 52);
            this.butZwrot.TabIndex = 2;
            this.butZwrot.Text = "Zapamiętaj scieżkę";
            this.butZwrot.UseVisualStyleBackColor = true;
            this.butZwrot.Click += new System.EventHandler(this.butZwrot_Click);
            // 
            // butStworzKatalogWebserwis
            // 
            this.butStworzKatalogWebserwis.Image = ((System.Drawing.Image)(resources.GetObject("butStworzKatalogWebserwis.Image")));
            this.butStworzKatalogWebserwis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butStworzKatalogWebserwis.Location = new System.Drawing.Point(208, 3);
            this.butStworzKatalogWebserwis.Name = "butStworzKatalogWebserwis";
            this.butStworzKatalogWebserwis.Size = new System.Drawing.Size(199, 52);
            this.butStworzKatalogWebserwis.TabIndex = 3;
            this.butStworzKatalogWebserwis.Text = "Stwórz katalog webserwis";
            this.butStworzKatalogWebserwis.UseVisualStyleBackColor = true;
            this.butStworzKatalogWebserwis.Click += new System.EventHandler(this.butStworzKatalogWebserwis_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5);
            this.panel1.Size = new System.Drawing.Size(426, 347);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(416, 337);
            this.panel2.TabIndex = 2;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 347);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(426, 22);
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
            this.tSSLabel.Text = "OK";
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // ftp_katalog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(426, 369);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ftp_katalog";
            this.Text = "FTP - lista katalogów";
            this.ThemeName = "Windows8";
            this.Load += new System.EventHandler(this.ftp_katalog_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tLPButtony.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tVftp;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label lbSciezka;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button butZwrot;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar tSPBar;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.ComponentModel.BackgroundWorker bWload;
        private System.Windows.Forms.TableLayoutPanel tLPButtony;
        private System.Windows.Forms.Button butStworzKatalogWebserwis;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme;
    }
}
