namespace allegro_api.Formatki
{
    partial class a_aukcje_nowe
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
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn5 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn4 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn6 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.Data.SortDescriptor sortDescriptor1 = new Telerik.WinControls.Data.SortDescriptor();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tLPpro = new System.Windows.Forms.TableLayoutPanel();
            this.butExport = new System.Windows.Forms.Button();
            this.butPrzerwij = new System.Windows.Forms.Button();
            this.bWexport = new System.ComponentModel.BackgroundWorker();
            this.bWload = new System.ComponentModel.BackgroundWorker();
            this.panel = new System.Windows.Forms.Panel();
            this.dGProdukty = new Telerik.WinControls.UI.RadGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.odznaczDoEkspotruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczDoEksportuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zwinWszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rozwinWszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ilośćPrzedmiotówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktualizacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calaOfertaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.edytujOpisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pobierzPolaDodatkoweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.porownajCenyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.przyrostowaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.przyrostowaBatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sprawdźAukcjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produktyzacjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wznówAukcjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cenyBatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stanyBatchToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filtrKategoriiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bwZaznacz = new System.ComponentModel.BackgroundWorker();
            this.chkAktualizujKolumne = new System.Windows.Forms.CheckBox();
            this.radWaitingBar1 = new Telerik.WinControls.UI.RadWaitingBar();
            this.dotsSpinnerWaitingBarIndicatorElement1 = new Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement();
            this.windows11Theme1 = new Telerik.WinControls.Themes.Windows11Theme();
            this.windows11DarkTheme1 = new Telerik.WinControls.Themes.Windows11DarkTheme();
            this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
            this.bwChanges = new System.ComponentModel.BackgroundWorker();
            this.butClearFilter = new Telerik.WinControls.UI.RadButton();
            this.panel1.SuspendLayout();
            this.tLPpro.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.butClearFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tLPpro);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 993);
            this.panel1.Margin = new System.Windows.Forms.Padding(11, 12, 11, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2942, 74);
            this.panel1.TabIndex = 12;
            this.panel1.Visible = true;
            // 
            // tLPpro
            // 
            this.tLPpro.BackColor = System.Drawing.Color.Transparent;
            this.tLPpro.ColumnCount = 3;
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tLPpro.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tLPpro.Controls.Add(this.butExport, 0, 0);
            this.tLPpro.Controls.Add(this.butPrzerwij, 2, 0);
            this.tLPpro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPpro.Location = new System.Drawing.Point(0, 0);
            this.tLPpro.Margin = new System.Windows.Forms.Padding(11, 12, 11, 12);
            this.tLPpro.Name = "tLPpro";
            this.tLPpro.RowCount = 1;
            this.tLPpro.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tLPpro.Size = new System.Drawing.Size(2942, 74);
            this.tLPpro.TabIndex = 12;
            // 
            // butExport
            // 
            this.butExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.butExport.BackColor = System.Drawing.SystemColors.Control;
            this.butExport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.butExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butExport.Image = global::allegro_api.Properties.Resources.Publish;
            this.butExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butExport.Location = new System.Drawing.Point(1249, 17);
            this.butExport.Margin = new System.Windows.Forms.Padding(220, 7, 110, 7);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(225, 39);
            this.butExport.TabIndex = 10;
            this.butExport.Text = "&Eksportuj";
            this.butExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butExport.UseVisualStyleBackColor = false;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // butPrzerwij
            // 
            this.butPrzerwij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.butPrzerwij.BackColor = System.Drawing.SystemColors.Control;
            this.butPrzerwij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.butPrzerwij.Enabled = false;
            this.butPrzerwij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butPrzerwij.Image = global::allegro_api.Properties.Resources.Cancel;
            this.butPrzerwij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPrzerwij.Location = new System.Drawing.Point(1607, 17);
            this.butPrzerwij.Margin = new System.Windows.Forms.Padding(110, 7, 220, 7);
            this.butPrzerwij.Name = "butPrzerwij";
            this.butPrzerwij.Size = new System.Drawing.Size(225, 39);
            this.butPrzerwij.TabIndex = 9;
            this.butPrzerwij.Text = "&Przerwij";
            this.butPrzerwij.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butPrzerwij.UseVisualStyleBackColor = false;
            this.butPrzerwij.Click += new System.EventHandler(this.butPrzerwij_Click);
            // 
            // bWexport
            // 
            this.bWexport.WorkerReportsProgress = true;
            this.bWexport.WorkerSupportsCancellation = true;
            this.bWexport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bWexport_DoWork);
            this.bWexport.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bWexport_ProgressChanged);
            this.bWexport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bWexport_RunWorkerCompleted);
            // 
            // bWload
            // 
            this.bWload.WorkerSupportsCancellation = true;
            this.bWload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BWload_DoWork);
            this.bWload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BWload_ProgressChanged);
            this.bWload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BWload_RunWorkerCompleted);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.dGProdukty);
            this.panel.Controls.Add(this.butClearFilter);
            this.panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel.Font = new System.Drawing.Font("Tahoma", 10.8F, System.Drawing.FontStyle.Bold);
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Margin = new System.Windows.Forms.Padding(11, 12, 11, 12);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(2942, 993);
            this.panel.TabIndex = 15;
            // 
            // dGProdukty
            // 
            this.dGProdukty.BackColor = System.Drawing.SystemColors.Control;
            this.dGProdukty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGProdukty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dGProdukty.Location = new System.Drawing.Point(0, 0);
            this.dGProdukty.Margin = new System.Windows.Forms.Padding(11, 12, 11, 12);
            gridViewDecimalColumn5.DataType = typeof(decimal);
            gridViewDecimalColumn5.FieldName = "ap_Wirtualny";
            gridViewDecimalColumn5.HeaderText = "Wirt";
            gridViewDecimalColumn5.Name = "ap_Wirtualny";
            gridViewDecimalColumn3.DataType = typeof(int);
            gridViewDecimalColumn3.FieldName = "ap_Subiekt";
            gridViewDecimalColumn3.HeaderText = "Subiekt";
            gridViewDecimalColumn3.Name = "ap_Subiekt";
            gridViewDecimalColumn3.Width = 100;
            gridViewDecimalColumn4.DataType = typeof(int);
            gridViewDecimalColumn4.DecimalPlaces = 2;
            gridViewDecimalColumn4.FieldName = "au_Ilosc";
            gridViewDecimalColumn4.HeaderText = "Ilosc";
            gridViewDecimalColumn4.Name = "au_Ilosc";
            gridViewDecimalColumn4.ThousandsSeparator = true;
            gridViewDecimalColumn6.DataType = typeof(decimal);
            gridViewDecimalColumn6.FieldName = "au_Aukcja";
            gridViewDecimalColumn6.HeaderText = "Aukcja";
            gridViewDecimalColumn6.Name = "Aukcja";
            this.dGProdukty.MasterTemplate.Columns.Add(gridViewDecimalColumn5);
            this.dGProdukty.MasterTemplate.Columns.Add(gridViewDecimalColumn3);
            this.dGProdukty.MasterTemplate.Columns.Add(gridViewDecimalColumn4);
            this.dGProdukty.MasterTemplate.Columns.Add(gridViewDecimalColumn6);
            this.dGProdukty.Name = "dGProdukty";
            sortDescriptor1.PropertyName = "Symbol";
            this.dGProdukty.SortDescriptors.AddRange(new Telerik.WinControls.Data.SortDescriptor[] {
            sortDescriptor1});
            this.dGProdukty.Size = new System.Drawing.Size(2942, 993);
            this.dGProdukty.TabIndex = 17;
            this.dGProdukty.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dGProdukty_ViewCellFormatting);
            this.dGProdukty.CellEditorInitialized += new Telerik.WinControls.UI.GridViewCellEventHandler(this.dGProdukty_CellEditorInitialized);
            this.dGProdukty.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dGProdukty_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.odznaczDoEkspotruToolStripMenuItem,
            this.zaznaczDoEksportuToolStripMenuItem,
            this.zwinWszystkoToolStripMenuItem,
            this.rozwinWszystkoToolStripMenuItem,
            this.ilośćPrzedmiotówToolStripMenuItem,
            this.aktualizacjaToolStripMenuItem,
            this.edytujOpisToolStripMenuItem,
            this.pobierzPolaDodatkoweToolStripMenuItem,
            this.porownajCenyToolStripMenuItem,
            this.przyrostowaToolStripMenuItem,
            this.przyrostowaBatchToolStripMenuItem,
            this.sprawdźAukcjeToolStripMenuItem,
            this.produktyzacjaToolStripMenuItem,
            this.wznówAukcjeToolStripMenuItem,
            this.cenyBatchToolStripMenuItem,
            this.stanyBatchToolStripMenuItem,
            this.filtrKategoriiToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.Size = new System.Drawing.Size(334, 428);
            // 
            // odznaczDoEkspotruToolStripMenuItem
            // 
            this.odznaczDoEkspotruToolStripMenuItem.Name = "odznaczDoEkspotruToolStripMenuItem";
            this.odznaczDoEkspotruToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.odznaczDoEkspotruToolStripMenuItem.Text = "Odznacz wszystkie";
            this.odznaczDoEkspotruToolStripMenuItem.Click += new System.EventHandler(this.odznaczDoEkspotruToolStripMenuItem_Click);
            // 
            // zaznaczDoEksportuToolStripMenuItem
            // 
            this.zaznaczDoEksportuToolStripMenuItem.Name = "zaznaczDoEksportuToolStripMenuItem";
            this.zaznaczDoEksportuToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.zaznaczDoEksportuToolStripMenuItem.Text = "Zaznacz wszystkie";
            this.zaznaczDoEksportuToolStripMenuItem.Click += new System.EventHandler(this.zaznaczDoEksportuToolStripMenuItem_Click);
            // 
            // zwinWszystkoToolStripMenuItem
            // 
            this.zwinWszystkoToolStripMenuItem.Name = "zwinWszystkoToolStripMenuItem";
            this.zwinWszystkoToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.zwinWszystkoToolStripMenuItem.Text = "Zwiń wszystko";
            this.zwinWszystkoToolStripMenuItem.Click += new System.EventHandler(this.zwinWszystkoToolStripMenuItem_Click);
            // 
            // rozwinWszystkoToolStripMenuItem
            // 
            this.rozwinWszystkoToolStripMenuItem.Name = "rozwinWszystkoToolStripMenuItem";
            this.rozwinWszystkoToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.rozwinWszystkoToolStripMenuItem.Text = "Rozwiń wszystko";
            this.rozwinWszystkoToolStripMenuItem.Click += new System.EventHandler(this.rozwinWszystkoToolStripMenuItem_Click);
            // 
            // ilośćPrzedmiotówToolStripMenuItem
            // 
            this.ilośćPrzedmiotówToolStripMenuItem.Name = "ilośćPrzedmiotówToolStripMenuItem";
            this.ilośćPrzedmiotówToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.ilośćPrzedmiotówToolStripMenuItem.Text = "Standard Szablony";
            this.ilośćPrzedmiotówToolStripMenuItem.Click += new System.EventHandler(this.ilośćPrzedmiotówToolStripMenuItem_Click);
            // 
            // aktualizacjaToolStripMenuItem
            // 
            this.aktualizacjaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cenToolStripMenuItem});
            this.aktualizacjaToolStripMenuItem.Name = "aktualizacjaToolStripMenuItem";
            this.aktualizacjaToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.aktualizacjaToolStripMenuItem.Text = "Aktualizacja";
            // 
            // cenToolStripMenuItem
            // 
            this.cenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.calaOfertaToolStripMenuItem});
            this.cenToolStripMenuItem.Name = "cenToolStripMenuItem";
            this.cenToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.cenToolStripMenuItem.Text = "Cen";
            this.cenToolStripMenuItem.Click += new System.EventHandler(this.cenToolStripMenuItem_Click);
            // 
            // calaOfertaToolStripMenuItem
            // 
            this.calaOfertaToolStripMenuItem.Name = "calaOfertaToolStripMenuItem";
            this.calaOfertaToolStripMenuItem.Size = new System.Drawing.Size(246, 32);
            this.calaOfertaToolStripMenuItem.Text = "Cała oferta";
            this.calaOfertaToolStripMenuItem.Visible = false;
            // 
            // edytujOpisToolStripMenuItem
            // 
            this.edytujOpisToolStripMenuItem.Name = "edytujOpisToolStripMenuItem";
            this.edytujOpisToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.edytujOpisToolStripMenuItem.Text = "Aktualizacja Warunków";
            this.edytujOpisToolStripMenuItem.Click += new System.EventHandler(this.edytujOpisToolStripMenuItem_Click);
            // 
            // pobierzPolaDodatkoweToolStripMenuItem
            // 
            this.pobierzPolaDodatkoweToolStripMenuItem.Enabled = false;
            this.pobierzPolaDodatkoweToolStripMenuItem.Name = "pobierzPolaDodatkoweToolStripMenuItem";
            this.pobierzPolaDodatkoweToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.pobierzPolaDodatkoweToolStripMenuItem.Text = "Pobierz pola dodatkowe";
            this.pobierzPolaDodatkoweToolStripMenuItem.Visible = false;
            this.pobierzPolaDodatkoweToolStripMenuItem.Click += new System.EventHandler(this.pobierzPolaDodatkoweToolStripMenuItem_Click);
            // 
            // porownajCenyToolStripMenuItem
            // 
            this.porownajCenyToolStripMenuItem.Name = "porownajCenyToolStripMenuItem";
            this.porownajCenyToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.porownajCenyToolStripMenuItem.Text = "Porównaj ceny";
            this.porownajCenyToolStripMenuItem.Visible = false;
            this.porownajCenyToolStripMenuItem.Click += new System.EventHandler(this.porownajCenyToolStripMenuItem_Click);
            // 
            // przyrostowaToolStripMenuItem
            // 
            this.przyrostowaToolStripMenuItem.Name = "przyrostowaToolStripMenuItem";
            this.przyrostowaToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.przyrostowaToolStripMenuItem.Text = "Sprawdź stan Aukcji";
            this.przyrostowaToolStripMenuItem.Click += new System.EventHandler(this.przyrostowaToolStripMenuItem_Click);
            // 
            // przyrostowaBatchToolStripMenuItem
            // 
            this.przyrostowaBatchToolStripMenuItem.Name = "przyrostowaBatchToolStripMenuItem";
            this.przyrostowaBatchToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.przyrostowaBatchToolStripMenuItem.Text = "Sprawdź stan Aukcji 2.0 (BATCH)";
            this.przyrostowaBatchToolStripMenuItem.Click += new System.EventHandler(this.przyrostowaBatchToolStripMenuItem_Click);
            // 
            // sprawdźAukcjeToolStripMenuItem
            // 
            this.sprawdźAukcjeToolStripMenuItem.Name = "sprawdźAukcjeToolStripMenuItem";
            this.sprawdźAukcjeToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.sprawdźAukcjeToolStripMenuItem.Text = "Sprawdź Aukcje";
            this.sprawdźAukcjeToolStripMenuItem.Visible = false;
            this.sprawdźAukcjeToolStripMenuItem.Click += new System.EventHandler(this.sprawdźAukcjeToolStripMenuItem_Click);
            // 
            // produktyzacjaToolStripMenuItem
            // 
            this.produktyzacjaToolStripMenuItem.Name = "produktyzacjaToolStripMenuItem";
            this.produktyzacjaToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.produktyzacjaToolStripMenuItem.Text = "Produktyzacja";
            this.produktyzacjaToolStripMenuItem.Click += new System.EventHandler(this.produktyzacjaToolStripMenuItem_Click);
            // 
            // wznówAukcjeToolStripMenuItem
            // 
            this.wznówAukcjeToolStripMenuItem.Enabled = false;
            this.wznówAukcjeToolStripMenuItem.Name = "wznówAukcjeToolStripMenuItem";
            this.wznówAukcjeToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.wznówAukcjeToolStripMenuItem.Text = "Wznów Aukcje";
            this.wznówAukcjeToolStripMenuItem.Visible = false;
            this.wznówAukcjeToolStripMenuItem.Click += new System.EventHandler(this.wznówAukcjeToolStripMenuItem_Click);
            // 
            // cenyBatchToolStripMenuItem
            // 
            this.cenyBatchToolStripMenuItem.Enabled = false;
            this.cenyBatchToolStripMenuItem.Name = "cenyBatchToolStripMenuItem";
            this.cenyBatchToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.cenyBatchToolStripMenuItem.Text = "Ceny (BATCH)";
            this.cenyBatchToolStripMenuItem.Visible = false;
            // 
            // stanyBatchToolStripMenuItem
            // 
            this.stanyBatchToolStripMenuItem.Enabled = false;
            this.stanyBatchToolStripMenuItem.Name = "stanyBatchToolStripMenuItem";
            this.stanyBatchToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.stanyBatchToolStripMenuItem.Text = "Stany (BATCH)";
            this.stanyBatchToolStripMenuItem.Visible = false;
            // 
            // filtrKategoriiToolStripMenuItem
            // 
            this.filtrKategoriiToolStripMenuItem.Name = "filtrKategoriiToolStripMenuItem";
            this.filtrKategoriiToolStripMenuItem.Size = new System.Drawing.Size(333, 32);
            this.filtrKategoriiToolStripMenuItem.Text = "Filtr Kategorii";
            this.filtrKategoriiToolStripMenuItem.Visible = false;
            this.filtrKategoriiToolStripMenuItem.Click += new System.EventHandler(this.FiltrKategoriiToolStripMenuItem_Click);
            // 
            // bwZaznacz
            // 
            this.bwZaznacz.WorkerReportsProgress = true;
            this.bwZaznacz.WorkerSupportsCancellation = true;
            this.bwZaznacz.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwZaznacz_DoWork);
            this.bwZaznacz.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwZaznacz_ProgressChanged);
            this.bwZaznacz.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwZaznacz_RunWorkerCompleted);
            // 
            // chkAktualizujKolumne
            // 
            this.chkAktualizujKolumne.AutoSize = true;
            this.chkAktualizujKolumne.Location = new System.Drawing.Point(18, 14);
            this.chkAktualizujKolumne.Margin = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.chkAktualizujKolumne.Name = "chkAktualizujKolumne";
            this.chkAktualizujKolumne.Size = new System.Drawing.Size(138, 29);
            this.chkAktualizujKolumne.TabIndex = 27;
            this.chkAktualizujKolumne.Text = "Odśwież dane";
            this.chkAktualizujKolumne.UseVisualStyleBackColor = true;
            // 
            // radWaitingBar1
            // 
            this.radWaitingBar1.AssociatedControl = this.panel;
            this.radWaitingBar1.Location = new System.Drawing.Point(590, 0);
            this.radWaitingBar1.Name = "radWaitingBar1";
            this.radWaitingBar1.Size = new System.Drawing.Size(353, 40);
            this.radWaitingBar1.TabIndex = 18;
            this.radWaitingBar1.Text = "Trwa pobieranie danych...";
            this.radWaitingBar1.ThemeName = "Windows11";
            this.radWaitingBar1.WaitingIndicators.Add(this.dotsSpinnerWaitingBarIndicatorElement1);
            this.radWaitingBar1.WaitingStyle = Telerik.WinControls.Enumerations.WaitingBarStyles.DotsSpinner;
            ((Telerik.WinControls.UI.WaitingBarTextElement)(this.radWaitingBar1.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Text = "Trwa pobieranie danych...";
            ((Telerik.WinControls.UI.WaitingBarTextElement)(this.radWaitingBar1.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Alignment = System.Drawing.ContentAlignment.MiddleCenter;
            ((Telerik.WinControls.UI.WaitingBarTextElement)(this.radWaitingBar1.GetChildAt(0).GetChildAt(1).GetChildAt(1))).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            // 
            // butClearFilter
            // 
            this.butClearFilter.Location = new System.Drawing.Point(149, 14);
            this.butClearFilter.Margin = new System.Windows.Forms.Padding(2);
            this.butClearFilter.Name = "butClearFilter";
            this.butClearFilter.Size = new System.Drawing.Size(103, 28);
            this.butClearFilter.TabIndex = 32;
            this.butClearFilter.Text = "Wyczyść filtr";
            this.butClearFilter.Click += new System.EventHandler(this.butClearFilter_Click);
            // 
            // a_aukcje_nowe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 22F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(2942, 1067);
            this.Controls.Add(this.radWaitingBar1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkAktualizujKolumne);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = global::allegro_api.Properties.Resources.Allegro2;
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "a_aukcje_nowe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.a_aukcje_nowe_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.a_aukcje_FormClosing);
            this.panel1.ResumeLayout(false);
            this.tLPpro.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGProdukty)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radWaitingBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.butClearFilter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tLPpro;
        public System.Windows.Forms.Button butExport;
        public System.Windows.Forms.Button butPrzerwij;
        public System.ComponentModel.BackgroundWorker bWexport;
        public System.ComponentModel.BackgroundWorker bWload;
        private System.Windows.Forms.Panel panel;
        private System.ComponentModel.BackgroundWorker bwZaznacz;
        private System.Windows.Forms.CheckBox chkAktualizujKolumne;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem odznaczDoEkspotruToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zaznaczDoEksportuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aktualizacjaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ilośćPrzedmiotówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calaOfertaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem edytujOpisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem przyrostowaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem przyrostowaBatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stanyBatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cenyBatchToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pobierzPolaDodatkoweToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sprawdźAukcjeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wznówAukcjeToolStripMenuItem;
        private Telerik.WinControls.UI.RadWaitingBar radWaitingBar1;
        private Telerik.WinControls.UI.DotsSpinnerWaitingBarIndicatorElement dotsSpinnerWaitingBarIndicatorElement1;
        private Telerik.WinControls.UI.RadGridView dGProdukty;
        private Telerik.WinControls.Themes.Windows11Theme windows11Theme1;
        private Telerik.WinControls.Themes.Windows11DarkTheme windows11DarkTheme1;
        private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
        private System.ComponentModel.BackgroundWorker bwChanges;
        private System.Windows.Forms.ToolStripMenuItem zwinWszystkoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rozwinWszystkoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem porownajCenyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produktyzacjaToolStripMenuItem;
        private Telerik.WinControls.UI.RadButton butClearFilter;
        private System.Windows.Forms.ToolStripMenuItem filtrKategoriiToolStripMenuItem;
    }
}
