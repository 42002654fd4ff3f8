using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Wapro
{
    partial class w_faktury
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(w_faktury));
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn1 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn8 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn10 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn11 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn12 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn13 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new Telerik.WinControls.UI.GridViewCheckBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn14 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn15 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn16 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn17 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn18 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn19 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn20 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.butPrzerwa = new System.Windows.Forms.Button();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.tSSLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSPBar = new System.Windows.Forms.ToolStripProgressBar();
            this.panel = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dGVzam = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.odznaczDoEksportuToolStripMenuItemTmp = new System.Windows.Forms.ToolStripMenuItem();
            this.odznaczDoEksportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczDoEksportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.załadujLinieDokumentuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkRaport = new System.Windows.Forms.CheckBox();
            this.butExport = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.bwZmienEksport = new System.ComponentModel.BackgroundWorker();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // butPrzerwa
            // 
            this.butPrzerwa.Enabled = false;
            this.butPrzerwa.Image = ((System.Drawing.Image)(resources.GetObject("butPrzerwa.Image")));
            this.butPrzerwa.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwa.Location = new System.Drawing.Point(720, 582);
            this.butPrzerwa.Margin = new System.Windows.Forms.Padding(4);
            this.butPrzerwa.Name = "butPrzerwa";
            this.butPrzerwa.Size = new System.Drawing.Size(189, 52);
            this.butPrzerwa.TabIndex = 0;
            this.butPrzerwa.Text = "Przerwij";
            this.butPrzerwa.UseVisualStyleBackColor = true;
            this.butPrzerwa.Click += new System.EventHandler(this.butPrzerwa_Click);
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // tSSLabel
            // 
            this.tSSLabel.Name = "tSSLabel";
            this.tSSLabel.Size = new System.Drawing.Size(23, 21);
            this.tSSLabel.Text = "...";
            // 
            // tSPBar
            // 
            this.tSPBar.Name = "tSPBar";
            this.tSPBar.Size = new System.Drawing.Size(133, 20);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(1432, 638);
            this.panel.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.butPrzerwa, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.dGVzam, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1432, 638);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // dGVzam
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.dGVzam, 2);
            this.dGVzam.ContextMenuStrip = this.contextMenuStrip1;
            this.dGVzam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGVzam.Location = new System.Drawing.Point(4, 4);
            this.dGVzam.Margin = new System.Windows.Forms.Padding(4);
            // 
            // 
            // 
            this.dGVzam.MasterTemplate.AllowAddNewRow = false;
            this.dGVzam.MasterTemplate.AllowCellContextMenu = false;
            this.dGVzam.MasterTemplate.AllowColumnChooser = false;
            this.dGVzam.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dGVzam.MasterTemplate.AllowColumnReorder = false;
            this.dGVzam.MasterTemplate.AllowDeleteRow = false;
            this.dGVzam.MasterTemplate.AllowDragToGroup = false;
            this.dGVzam.MasterTemplate.AllowRowHeaderContextMenu = false;
            gridViewTextBoxColumn1.DataType = typeof(int);
            gridViewTextBoxColumn1.FieldName = "idDokumentu";
            gridViewTextBoxColumn1.HeaderText = "id Dokumentu";
            gridViewTextBoxColumn1.Name = "idDokumentu";
            gridViewTextBoxColumn1.ReadOnly = true;
            gridViewTextBoxColumn1.Width = 75;
            gridViewCheckBoxColumn1.CheckFilteredRows = false;
            gridViewCheckBoxColumn1.EnableHeaderCheckBox = true;
            gridViewCheckBoxColumn1.Expression = "";
            gridViewCheckBoxColumn1.FieldName = "Eksport";
            gridViewCheckBoxColumn1.HeaderText = "Eksport";
            gridViewCheckBoxColumn1.Name = "Eksport";
            gridViewCheckBoxColumn1.Width = 75;
            gridViewTextBoxColumn2.DataType = typeof(System.DateTime);
            gridViewTextBoxColumn2.FieldName = "Data";
            gridViewTextBoxColumn2.HeaderText = "Data";
            gridViewTextBoxColumn2.Name = "Data";
            gridViewTextBoxColumn2.ReadOnly = true;
            gridViewTextBoxColumn2.Width = 125;
            gridViewTextBoxColumn3.DataType = typeof(System.DateTime);
            gridViewTextBoxColumn3.FieldName = "DataW";
            gridViewTextBoxColumn3.HeaderText = "DataW";
            gridViewTextBoxColumn3.Name = "DataW";
            gridViewTextBoxColumn3.ReadOnly = true;
            gridViewTextBoxColumn3.Width = 125;
            gridViewTextBoxColumn4.DataType = typeof(short);
            gridViewTextBoxColumn4.FieldName = "Drukowano";
            gridViewTextBoxColumn4.HeaderText = "Druk";
            gridViewTextBoxColumn4.Name = "Drukowano";
            gridViewTextBoxColumn4.ReadOnly = true;
            gridViewTextBoxColumn4.Width = 65;
            gridViewTextBoxColumn5.FieldName = "Faktura";
            gridViewTextBoxColumn5.HeaderText = "Data sprzedaży";
            gridViewTextBoxColumn5.Name = "Faktura";
            gridViewTextBoxColumn5.ReadOnly = true;
            gridViewTextBoxColumn5.Width = 125;
            gridViewTextBoxColumn8.FieldName = "KSK_DataWystawienia";
            gridViewTextBoxColumn8.HeaderText = "KSK_DataWystawienia";
            gridViewTextBoxColumn8.Name = "KSK_DataWystawienia";
            gridViewTextBoxColumn8.ReadOnly = true;
            gridViewTextBoxColumn8.Width = 150;
            gridViewTextBoxColumn10.FieldName = "KSK_TerminPlatnosci";
            gridViewTextBoxColumn10.HeaderText = "KSK_TerminPlatnosci";
            gridViewTextBoxColumn10.Name = "KSK_TerminPlatnosci";
            gridViewTextBoxColumn10.ReadOnly = true;
            gridViewTextBoxColumn10.Width = 150;
            gridViewTextBoxColumn11.FieldName = "NamePayment";
            gridViewTextBoxColumn11.HeaderText = "NamePayment";
            gridViewTextBoxColumn11.Name = "NamePayment";
            gridViewTextBoxColumn11.ReadOnly = true;
            gridViewTextBoxColumn11.Width = 125;
            gridViewTextBoxColumn12.DataType = typeof(decimal);
            gridViewTextBoxColumn12.FieldName = "KSK_WartoscDokumentu";
            gridViewTextBoxColumn12.HeaderText = "KSK_WartoscDokumentu";
            gridViewTextBoxColumn12.Name = "KSK_WartoscDokumentu";
            gridViewTextBoxColumn12.ReadOnly = true;
            gridViewTextBoxColumn12.Width = 125;
            gridViewTextBoxColumn13.FieldName = "KSK_Anulowany";
            gridViewTextBoxColumn13.HeaderText = "KSK_Anulowany";
            gridViewTextBoxColumn13.Name = "KSK_Anulowany";
            gridViewTextBoxColumn13.ReadOnly = true;
            gridViewTextBoxColumn13.Width = 75;
            gridViewCheckBoxColumn2.FieldName = "KSK_Naleznosc";
            gridViewCheckBoxColumn2.HeaderText = "KSK_Naleznosc";
            gridViewCheckBoxColumn2.Name = "KSK_Naleznosc";
            gridViewCheckBoxColumn2.ReadOnly = true;
            gridViewCheckBoxColumn2.VisibleInColumnChooser = false;
            gridViewCheckBoxColumn2.Width = 75;
            gridViewTextBoxColumn14.FieldName = "Symbol";
            gridViewTextBoxColumn14.HeaderText = "Symbol";
            gridViewTextBoxColumn14.Name = "Symbol";
            gridViewTextBoxColumn14.ReadOnly = true;
            gridViewTextBoxColumn15.AllowResize = false;
            gridViewTextBoxColumn15.FieldName = "Symbol_w";
            gridViewTextBoxColumn15.HeaderText = "Symbol magazynu";
            gridViewTextBoxColumn15.MaxWidth = 100;
            gridViewTextBoxColumn15.MinWidth = 100;
            gridViewTextBoxColumn15.Name = "Symbol_w";
            gridViewTextBoxColumn15.ReadOnly = true;
            gridViewTextBoxColumn15.Width = 100;
            gridViewTextBoxColumn16.FieldName = "KSK_CenaLacznaNetto";
            gridViewTextBoxColumn16.HeaderText = "Wartość netto";
            gridViewTextBoxColumn16.MaxWidth = 180;
            gridViewTextBoxColumn16.MinWidth = 120;
            gridViewTextBoxColumn16.Name = "WartoscNetto";
            gridViewTextBoxColumn16.ReadOnly = true;
            gridViewTextBoxColumn16.Width = 120;
            gridViewTextBoxColumn17.FieldName = "numerFV";
            gridViewTextBoxColumn17.HeaderText = "Numer faktury";
            gridViewTextBoxColumn17.Name = "KSK_NumerPelnyVAT";
            gridViewTextBoxColumn17.ReadOnly = true;
            gridViewTextBoxColumn17.Width = 150;
            gridViewTextBoxColumn18.FieldName = "type";
            gridViewTextBoxColumn18.HeaderText = "type";
            gridViewTextBoxColumn18.Name = "type";
            gridViewTextBoxColumn18.ReadOnly = true;
            gridViewTextBoxColumn18.Width = 125;
            gridViewTextBoxColumn19.FieldName = "forma_platnosci";
            gridViewTextBoxColumn19.HeaderText = "forma_platnosci";
            gridViewTextBoxColumn19.Name = "forma_platnosci";
            gridViewTextBoxColumn19.ReadOnly = true;
            gridViewTextBoxColumn19.Width = 125;
            gridViewTextBoxColumn20.FieldName = "Inf.dod.";
            gridViewTextBoxColumn20.HeaderText = "Inf. dod.";
            gridViewTextBoxColumn20.MinWidth = 150;
            gridViewTextBoxColumn20.Name = "Uwagi";
            gridViewTextBoxColumn20.ReadOnly = true;
            gridViewTextBoxColumn20.Width = 250;
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewCheckBoxColumn1);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewCheckBoxColumn2);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn16);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn17);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn18);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn19);
            this.dGVzam.MasterTemplate.Columns.Add(gridViewTextBoxColumn20);
            this.dGVzam.MasterTemplate.EnableFiltering = true;
            this.dGVzam.MasterTemplate.EnableGrouping = false;
            this.dGVzam.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.dGVzam.Name = "dGVzam";
            this.dGVzam.ShowGroupPanel = false;
            this.dGVzam.Size = new System.Drawing.Size(1424, 570);
            this.dGVzam.TabIndex = 2;
            this.dGVzam.ThemeName = "Windows11";
            this.dGVzam.Copying += new Telerik.WinControls.UI.GridViewClipboardEventHandler(this.dGVzam_Copying);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.odznaczDoEksportuToolStripMenuItemTmp,
            this.odznaczDoEksportuToolStripMenuItem,
            this.zaznaczDoEksportuToolStripMenuItem,
            this.załadujLinieDokumentuToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(311, 108);
            // 
            // odznaczDoEksportuToolStripMenuItemTmp
            // 
            this.odznaczDoEksportuToolStripMenuItemTmp.Image = ((System.Drawing.Image)(resources.GetObject("odznaczDoEksportuToolStripMenuItemTmp.Image")));
            this.odznaczDoEksportuToolStripMenuItemTmp.Name = "odznaczDoEksportuToolStripMenuItemTmp";
            this.odznaczDoEksportuToolStripMenuItemTmp.Size = new System.Drawing.Size(310, 26);
            this.odznaczDoEksportuToolStripMenuItemTmp.Text = "Odznacz do eksportu";
            this.odznaczDoEksportuToolStripMenuItemTmp.Click += new System.EventHandler(this.odznaczDoEksportuToolStripMenuItemTmp_Click);
            // 
            // odznaczDoEksportuToolStripMenuItem
            // 
            this.odznaczDoEksportuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("odznaczDoEksportuToolStripMenuItem.Image")));
            this.odznaczDoEksportuToolStripMenuItem.Name = "odznaczDoEksportuToolStripMenuItem";
            this.odznaczDoEksportuToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
            this.odznaczDoEksportuToolStripMenuItem.Text = "Odznacz do eksportu";
            this.odznaczDoEksportuToolStripMenuItem.Click += new System.EventHandler(this.odznaczDoEksportuToolStripMenuItem_Click);
            // 
            // zaznaczDoEksportuToolStripMenuItem
            // 
            this.zaznaczDoEksportuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zaznaczDoEksportuToolStripMenuItem.Image")));
            this.zaznaczDoEksportuToolStripMenuItem.Name = "zaznaczDoEksportuToolStripMenuItem";
            this.zaznaczDoEksportuToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
            this.zaznaczDoEksportuToolStripMenuItem.Text = "Zaznacz do eksportu";
            this.zaznaczDoEksportuToolStripMenuItem.Click += new System.EventHandler(this.zaznaczDoEksportuToolStripMenuItem_Click);
            // 
            // załadujLinieDokumentuToolStripMenuItem
            // 
            this.załadujLinieDokumentuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("załadujLinieDokumentuToolStripMenuItem.Image")));
            this.załadujLinieDokumentuToolStripMenuItem.Name = "załadujLinieDokumentuToolStripMenuItem";
            this.załadujLinieDokumentuToolStripMenuItem.Size = new System.Drawing.Size(310, 26);
            this.załadujLinieDokumentuToolStripMenuItem.Text = "Załaduj linie dokumentu";
            this.załadujLinieDokumentuToolStripMenuItem.Visible = false;
            this.załadujLinieDokumentuToolStripMenuItem.Click += new System.EventHandler(this.załadujLinieDokumentuToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkRaport);
            this.panel1.Controls.Add(this.butExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(4, 582);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(708, 52);
            this.panel1.TabIndex = 4;
            // 
            // chkRaport
            // 
            this.chkRaport.AutoSize = true;
            this.chkRaport.Location = new System.Drawing.Point(204, 17);
            this.chkRaport.Margin = new System.Windows.Forms.Padding(4);
            this.chkRaport.Name = "chkRaport";
            this.chkRaport.Size = new System.Drawing.Size(91, 17);
            this.chkRaport.TabIndex = 2;
            this.chkRaport.Text = "Wygeneruj rap";
            this.chkRaport.UseVisualStyleBackColor = true;
            // 
            // butExport
            // 
            this.butExport.Image = ((System.Drawing.Image)(resources.GetObject("butExport.Image")));
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(4, 1);
            this.butExport.Margin = new System.Windows.Forms.Padding(4);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(171, 50);
            this.butExport.TabIndex = 1;
            this.butExport.Text = "Eksport";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSPBar,
            this.tSSLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 638);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1432, 26);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // bWload
            // 
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWload_DoWork);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWload_RunWorkerCompleted);
            // 
            // bwZmienEksport
            // 
            this.bwZmienEksport.WorkerReportsProgress = true;
            this.bwZmienEksport.WorkerSupportsCancellation = true;
            this.bwZmienEksport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZmienEksport_DoWork);
            this.bwZmienEksport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwZmienEksport_ProgressChanged);
            this.bwZmienEksport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZmienEksport_RunWorkerCompleted);
            // 
            // w_faktury
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1432, 664);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "w_faktury";
            this.Text = "Faktury";
            this.ThemeName = "Windows11";
            this.Load += new System.EventHandler(this.s_faktury_Load);
            this.panel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dGVzam)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button butPrzerwa;
        private System.ComponentModel.BackgroundWorker bWexport;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.ToolStripStatusLabel tSSLabel;
        private System.Windows.Forms.ToolStripProgressBar tSPBar;
        private Telerik.WinControls.UI.RadGridView dGVzam;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem odznaczDoEksportuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem załadujLinieDokumentuToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker bWload;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button butExport;
        private System.Windows.Forms.CheckBox chkRaport;
        private System.Windows.Forms.ToolStripMenuItem odznaczDoEksportuToolStripMenuItemTmp;
        private System.ComponentModel.BackgroundWorker bwZmienEksport;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private System.Windows.Forms.ToolStripMenuItem zaznaczDoEksportuToolStripMenuItem;
    }
}
